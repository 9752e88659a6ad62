/*
 * Manages a meter's protection settings through a grid: voltage and power thresholds, protection
 * time and related flags. gridRele_Init builds a DataTable whose row order (6 rows for
 * single-phase, 11 for three-phase) every other method indexes by position. Values reach the table
 * in three ways: typed by the user (CellParsing clamps them to model-specific ranges), loaded as
 * defaults by the standard-limits button, or decoded from meter replies by getReleConfig and
 * getProtectionCase. The read button queues request frames and calls SendNext. The save button
 * packs the table into the same byte layout getReleConfig decodes, stores it in an MtrObjects
 * entry and queues a write frame. Both buttons do nothing unless AssertEmptyQueue returns true.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlTypes;

namespace MeterTool
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Fills the table with default settings for the current model without sending anything to
        /// the meter, so the user still has to save. Row indices assume gridRele_Init built the
        /// table for the matching meter type. The single-phase branch writes rows 0–5 and the
        /// others write rows 0–10, so an index past the table's rows throws. Models not listed fall
        /// to default and leave the table unchanged.
        /// </summary>
        private void btnReleStandartLimits_Click(object sender, EventArgs e)
        {
            // Only the first branch uses this. The single-phase power default is 26500 for M2019
            // meters and 21200 otherwise, the same upper bounds CellParsing applies to row 2 for
            // Milandr105/107.
            string standardUpperPowerLimitMax = meterInfo.generation == MeterGeneration.M2019 ? "26500" : "21200";

            // Branching is on meterModel here but on meterType in gridRele_Init, so the two must
            // agree on how many rows exist.
            switch(meterInfo.meterModel)
            {
                case MeterModel.Milandr107:
                case MeterModel.Milandr104:
                case MeterModel.Milandr105:
                case MeterModel.Teridian104:
                case MeterModel.Teridian105:
                    // Single-phase layout: rows 0 and 1 are lower and upper voltage, 2 power, 3
                    // magnetic field sensor, 4 protection time, 5 auto-on. Only protection time
                    // gets activity set, and every Case flag is cleared. "-" marks rows with no
                    // number, which btnReleSaveLimits leaves as zero bytes.
                    rele.Rows[0]["Value"] = "184";
                    rele.Rows[0]["activity"] = false;
                    rele.Rows[0]["Case"] = false;
                    rele.Rows[1]["Value"] = "265";
                    rele.Rows[1]["activity"] = false;
                    rele.Rows[1]["Case"] = false;
                    rele.Rows[2]["Value"] = standardUpperPowerLimitMax;
                    rele.Rows[2]["activity"] = false;
                    rele.Rows[2]["Case"] = false;
                    rele.Rows[3]["Value"] = "-";
                    rele.Rows[3]["activity"] = false;
                    rele.Rows[3]["Case"] = false;
                    rele.Rows[4]["Value"] = "10";
                    rele.Rows[4]["activity"] = true;
                    rele.Rows[4]["Case"] = false;
                    rele.Rows[5]["Value"] = "-";
                    rele.Rows[5]["activity"] = false;
                    rele.Rows[5]["Case"] = false;
                    break;
                case MeterModel.Milandr305_32:
                case MeterModel.Milandr307_42:
                case MeterModel.Milandr307_42_bidir:
                case MeterModel.Milandr307_62:
                case MeterModel.Milandr307_52:
                case MeterModel.Milandr307_52_bidir:
                    // Three-phase layout: rows 0–2 lower voltage per phase, 3–5 upper voltage per
                    // phase, 6 total power, 7 magnetic sensor, 8 phase sequence, 9 protection
                    // time, 10 auto-on. The three-phase groups differ only in their voltage and
                    // row 6 power defaults.
                    rele.Rows[0]["Value"] = "184";
                    rele.Rows[0]["activity"] = false;
                    rele.Rows[0]["Case"] = false;
                    rele.Rows[1]["Value"] = "184";
                    rele.Rows[1]["activity"] = false;
                    rele.Rows[1]["Case"] = false;
                    rele.Rows[2]["Value"] = "184";
                    rele.Rows[2]["activity"] = false;
                    rele.Rows[2]["Case"] = false;
                    rele.Rows[3]["Value"] = "265";
                    rele.Rows[3]["activity"] = false;
                    rele.Rows[3]["Case"] = false;
                    rele.Rows[4]["Value"] = "265";
                    rele.Rows[4]["activity"] = false;
                    rele.Rows[4]["Case"] = false;
                    rele.Rows[5]["Value"] = "265";
                    rele.Rows[5]["activity"] = false;
                    rele.Rows[5]["Case"] = false;
                    // 26500 lies inside the 24000–27000 range CellParsing enforces for this group.
                    rele.Rows[6]["Value"] = "26500";
                    rele.Rows[6]["activity"] = false;
                    rele.Rows[6]["Case"] = false;
                    rele.Rows[7]["Value"] = "-";
                    rele.Rows[7]["activity"] = false;
                    rele.Rows[7]["Case"] = false;
                    rele.Rows[8]["Value"] = "-";
                    rele.Rows[8]["activity"] = false;
                    rele.Rows[8]["Case"] = false;
                    rele.Rows[9]["Value"] = "10";
                    rele.Rows[9]["activity"] = true;
                    rele.Rows[9]["Case"] = false;
                    rele.Rows[10]["Value"] = "-";
                    rele.Rows[10]["activity"] = false;
                    rele.Rows[10]["Case"] = false;
                    break;
                case MeterModel.Milandr306_22:
                case MeterModel.Milandr307_32:
                case MeterModel.Milandr307_32_bidir:
                    rele.Rows[0]["Value"] = "184";
                    rele.Rows[0]["activity"] = false;
                    rele.Rows[0]["Case"] = false;
                    rele.Rows[1]["Value"] = "184";
                    rele.Rows[1]["activity"] = false;
                    rele.Rows[1]["Case"] = false;
                    rele.Rows[2]["Value"] = "184";
                    rele.Rows[2]["activity"] = false;
                    rele.Rows[2]["Case"] = false;
                    rele.Rows[3]["Value"] = "265";
                    rele.Rows[3]["activity"] = false;
                    rele.Rows[3]["Case"] = false;
                    rele.Rows[4]["Value"] = "265";
                    rele.Rows[4]["activity"] = false;
                    rele.Rows[4]["Case"] = false;
                    rele.Rows[5]["Value"] = "265";
                    rele.Rows[5]["activity"] = false;
                    rele.Rows[5]["Case"] = false;
                    // 21200 is the upper end of this group's 920–21200 range in CellParsing.
                    rele.Rows[6]["Value"] = "21200";
                    rele.Rows[6]["activity"] = false;
                    rele.Rows[6]["Case"] = false;
                    rele.Rows[7]["Value"] = "-";
                    rele.Rows[7]["activity"] = false;
                    rele.Rows[7]["Case"] = false;
                    rele.Rows[8]["Value"] = "-";
                    rele.Rows[8]["activity"] = false;
                    rele.Rows[8]["Case"] = false;
                    rele.Rows[9]["Value"] = "10";
                    rele.Rows[9]["activity"] = true;
                    rele.Rows[9]["Case"] = false;
                    rele.Rows[10]["Value"] = "-";
                    rele.Rows[10]["activity"] = false;
                    rele.Rows[10]["Case"] = false;
                    break;
                case MeterModel.Milandr305_12:
                case MeterModel.Milandr306_12:
                case MeterModel.Milandr307_22:
                case MeterModel.Milandr307_12:
                case MeterModel.Milandr307_22_bidir:
                case MeterModel.Milandr307_12_bidir:
                    rele.Rows[0]["Value"] = "184";
                    rele.Rows[0]["activity"] = false;
                    rele.Rows[0]["Case"] = false;
                    rele.Rows[1]["Value"] = "184";
                    rele.Rows[1]["activity"] = false;
                    rele.Rows[1]["Case"] = false;
                    rele.Rows[2]["Value"] = "184";
                    rele.Rows[2]["activity"] = false;
                    rele.Rows[2]["Case"] = false;
                    rele.Rows[3]["Value"] = "265";
                    rele.Rows[3]["activity"] = false;
                    rele.Rows[3]["Case"] = false;
                    rele.Rows[4]["Value"] = "265";
                    rele.Rows[4]["activity"] = false;
                    rele.Rows[4]["Case"] = false;
                    rele.Rows[5]["Value"] = "265";
                    rele.Rows[5]["activity"] = false;
                    rele.Rows[5]["Case"] = false;
                    // 2650 sits inside this group's 2400–2700 range in CellParsing.
                    rele.Rows[6]["Value"] = "2650";
                    rele.Rows[6]["activity"] = false;
                    rele.Rows[6]["Case"] = false;
                    rele.Rows[7]["Value"] = "-";
                    rele.Rows[7]["activity"] = false;
                    rele.Rows[7]["Case"] = false;
                    rele.Rows[8]["Value"] = "-";
                    rele.Rows[8]["activity"] = false;
                    rele.Rows[8]["Case"] = false;
                    rele.Rows[9]["Value"] = "10";
                    rele.Rows[9]["activity"] = true;
                    rele.Rows[9]["Case"] = false;
                    rele.Rows[10]["Value"] = "-";
                    rele.Rows[10]["activity"] = false;
                    rele.Rows[10]["Case"] = false;
                    break;
                case MeterModel.Milandr305_11:
                case MeterModel.Milandr306_11:
                case MeterModel.Milandr307_21:
                case MeterModel.Milandr307_11:
                case MeterModel.Milandr307_21_bidir:
                case MeterModel.Milandr307_11_bidir:
                    // This group has lower voltage defaults (46 and 67) and power 670. These sit
                    // inside the 40–56, 60–75 and 600–750 ranges CellParsing applies to it.
                    rele.Rows[0]["Value"] = "46";
                    rele.Rows[0]["activity"] = false;
                    rele.Rows[0]["Case"] = false;
                    rele.Rows[1]["Value"] = "46";
                    rele.Rows[1]["activity"] = false;
                    rele.Rows[1]["Case"] = false;
                    rele.Rows[2]["Value"] = "46";
                    rele.Rows[2]["activity"] = false;
                    rele.Rows[2]["Case"] = false;
                    rele.Rows[3]["Value"] = "67";
                    rele.Rows[3]["activity"] = false;
                    rele.Rows[3]["Case"] = false;
                    rele.Rows[4]["Value"] = "67";
                    rele.Rows[4]["activity"] = false;
                    rele.Rows[4]["Case"] = false;
                    rele.Rows[5]["Value"] = "67";
                    rele.Rows[5]["activity"] = false;
                    rele.Rows[5]["Case"] = false;
                    rele.Rows[6]["Value"] = "670";
                    rele.Rows[6]["activity"] = false;
                    rele.Rows[6]["Case"] = false;
                    rele.Rows[7]["Value"] = "-";
                    rele.Rows[7]["activity"] = false;
                    rele.Rows[7]["Case"] = false;
                    rele.Rows[8]["Value"] = "-";
                    rele.Rows[8]["activity"] = false;
                    rele.Rows[8]["Case"] = false;
                    rele.Rows[9]["Value"] = "10";
                    rele.Rows[9]["activity"] = true;
                    rele.Rows[9]["Case"] = false;
                    rele.Rows[10]["Value"] = "-";
                    rele.Rows[10]["activity"] = false;
                    rele.Rows[10]["Case"] = false;
                    break;
                default:
                    break;
            }
            
        }

        /// <summary>
        /// Recreates the table from scratch, so every shown value is lost. Rows start with an empty
        /// Value and with activity set only on protection time. An unrecognised meter type leaves a
        /// table with columns but no rows. Labels are chosen once from english_language, so a
        /// language change shows only after another call.
        /// </summary>
        private void gridRele_Init()
        {
            try
            {
                // Column order matters: CellParsing and EditingControlShowing treat index 1 as
                // Value and index 2 as activity.
                rele = new DataTable();
                rele.Columns.Add("Name", typeof(string));
                rele.Columns.Add("Value", typeof(string));
                rele.Columns.Add("activity", typeof(bool));
                rele.Columns.Add("Case", typeof(bool));

                switch (meterInfo.meterType)
                {
                    case MeterType.SinglePhase:
                        // Row positions here are the contract used by every other method.
                        // Reordering or inserting a row shifts the meaning of every index and
                        // every bit mask elsewhere.
                        rele.Rows.Add(english_language ? "Lower voltage threshold, V" : "Нижний порог по напряжению, В", "", false, false);
                        rele.Rows.Add(english_language ? "Upper voltage threshold, V" : "Верхний порог по напряжению, В", "", false, false);
                        rele.Rows.Add(english_language ? "Upper active power threshold, W" : "Верхний порог по активной мощности, Вт", "", false, false);
                        rele.Rows.Add(english_language ? "Magnetic Field Sensor" : "Датчик магнитного поля", "", false, false);
                        rele.Rows.Add(english_language ? "Protection time" : "Время срабатывания защиты, сек", "", true, false);
                        rele.Rows.Add(english_language ? "Auto-on when voltage is restored" : "Автовключение при восстановлении напряжения", "", false, false);
                        break;
                    case MeterType.ThreePhase:
                        // Three-phase rows keep the same order as the single-phase ones but repeat
                        // the voltage thresholds per phase and add phase sequence, giving 11 rows
                        // that map to bits 0–10 of the masks.
                        rele.Rows.Add(english_language ? "Lower voltage threshold, phase A, V" : "Нижний порог по напряжению, фаза A, В", "", false, false);
                        rele.Rows.Add(english_language ? "Lower voltage threshold, phase B, V" : "Нижний порог по напряжению, фаза B, В", "", false, false);
                        rele.Rows.Add(english_language ? "Lower voltage threshold, phase C, V" : "Нижний порог по напряжению, фаза C, В", "", false, false);
                        rele.Rows.Add(english_language ? "Upper voltage threshold, phase A, V" : "Верхний порог по напряжению, фаза A, В", "", false, false);
                        rele.Rows.Add(english_language ? "Upper voltage threshold, phase B, V" : "Верхний порог по напряжению, фаза B, В", "", false, false);
                        rele.Rows.Add(english_language ? "Upper voltage threshold, phase C, V" : "Верхний порог по напряжению, фаза C, В", "", false, false);
                        rele.Rows.Add(english_language ? "Upper active power threshold, phases A,B,C, W" : "Верхний порог по активной мощности, фазы A, B, C, Вт", "", false, false);
                        rele.Rows.Add(english_language ? "Magnetic Field Sensor" : "Датчик магнитного поля", "", false, false);
                        rele.Rows.Add(english_language ? "Phases sequence" : "Порядок чередования фаз", "", false, false);
                        rele.Rows.Add(english_language ? "Protection time" : "Время срабатывания защиты, сек", "", true, false);
                        rele.Rows.Add(english_language ? "Auto-on when voltage is restored" : "Автовключение при восстановлении напряжения", "", false, false);
                        break;
                }
                // Binding makes the grid edit this DataTable directly, so values written into rows
                // by other methods show up in the grid.
                gridReleConfig.DataSource = rele;
            }
            catch (Exception ex)
            {
                // Any exception while building or binding appears as a warning box instead of
                // propagating to the caller.
                MessageBox.Show(english_language ? " Short-cut table init error: " + ex.Message : " Ошибка инициализации таблицы параметров защитного отключения: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Attaches the digit-and-dash key filter to the editor whenever a Value cell starts
        /// editing. The checkbox columns keep their default editing.
        /// </summary>
        private void gridReleConfig_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The cast relies on the Value column editing through a TextBox.
            if (gridReleConfig.CurrentCell.ColumnIndex == 1)
            {
                ((TextBox)e.Control).KeyPress += digitAndDash_KeyPress;
            }    
        }
      
        /// <summary>
        /// Turns the text typed into a cell into the stored value. It sets ParsingApplied so the
        /// grid keeps that value instead of running its own conversion. For the Value column the
        /// text is parsed as a whole number and clamped to a range chosen by model and row: on a
        /// Milandr307_42, 30000 typed in row 6 is stored as "27000", and 100 in row 0 becomes
        /// "150". Rows without numbers are forced back to "-", and the protection-time activity box
        /// cannot be cleared.
        /// </summary>
        private void gridReleConfig_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                // The text comes from the live editor rather than e.Value. Without an editor there
                // is nothing to parse, and returning here also skips ParsingApplied.
                if (gridReleConfig.EditingControl == null)
                    return;
         
                // Text that does not parse as a long, such as "" or "-", goes to the else branch
                // and becomes an empty string.
                if (long.TryParse(this.gridReleConfig.EditingControl.Text, out long i))
                {
                    // Milandr104, Teridian104 and Teridian105 are not listed, so they fall to
                    // default and get no range here.
                    switch (meterInfo.meterModel)
                    {
                        case MeterModel.Milandr105:
                        case MeterModel.Milandr107:
                            if (e.RowIndex == 0)
                            {
                                if (i > 207)
                                    i = 207;
                                if (i < 150)
                                    i = 150;
                            }
                            if (e.RowIndex == 1)
                            {
                                if (i > 299)
                                    i = 299;
                                if (i < 253)
                                    i = 253;
                            }
                            if (e.RowIndex == 2)
                            {
                                // The upper power bound for these models follows the meter
                                // generation. The lower bound of 920 applies either way.
                                if (meterInfo.generation == MeterGeneration.M2019)
                                {
                                    if (i > 26500)
                                        i = 26500;
                                }
                                else
                                {
                                    if (i > 21200)
                                        i = 21200;

                                }
                                if (i < 920)
                                    i = 920;
                            }
                            break;
                        case MeterModel.Milandr305_32:
                        case MeterModel.Milandr307_42:
                        case MeterModel.Milandr307_42_bidir:
                        case MeterModel.Milandr307_62:
                        case MeterModel.Milandr307_52:
                        case MeterModel.Milandr307_52_bidir:
                            // The first three three-phase groups share the voltage bounds 150–207
                            // for rows 0–2 and 253–299 for rows 3–5, and differ only in their row
                            // 6 power bounds. The last group uses 40–56 and 60–75 instead.
                            if (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2)
                            {
                                if (i > 207)
                                    i = 207;
                                if (i < 150)
                                    i = 150;
                            }
                            if (e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5)
                            {
                                if (i > 299)
                                    i = 299;
                                if (i < 253)
                                    i = 253;
                            }
                            if (e.RowIndex == 6)
                            {
                                if (i > 27000)
                                    i = 27000;
                                if (i < 24000)
                                    i = 24000;
                            }
                            break;
                        case MeterModel.Milandr306_22:
                        case MeterModel.Milandr307_32:
                        case MeterModel.Milandr307_32_bidir:
                            if (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2)
                            {
                                if (i > 207)
                                    i = 207;
                                if (i < 150)
                                    i = 150;
                            }
                            if (e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5)
                            {
                                if (i > 299)
                                    i = 299;
                                if (i < 253)
                                    i = 253;
                            }
                            if (e.RowIndex == 6)
                            {
                                if (i > 21200)
                                    i = 21200;
                                if (i < 920)
                                    i = 920;
                            }
                            break;
                        case MeterModel.Milandr305_12:
                        case MeterModel.Milandr306_12:
                        case MeterModel.Milandr307_22:
                        case MeterModel.Milandr307_12:
                        case MeterModel.Milandr307_22_bidir:
                        case MeterModel.Milandr307_12_bidir:
                            if (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2)
                            {
                                if (i > 207)
                                    i = 207;
                                if (i < 150)
                                    i = 150;
                            }
                            if (e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5)
                            {
                                if (i > 299)
                                    i = 299;
                                if (i < 253)
                                    i = 253;
                            }
                            if (e.RowIndex == 6)
                            {
                                if (i > 2700)
                                    i = 2700;
                                if (i < 2400)
                                    i = 2400;
                            }
                            break;
                        case MeterModel.Milandr305_11:
                        case MeterModel.Milandr306_11:
                        case MeterModel.Milandr307_21:
                        case MeterModel.Milandr307_11:
                        case MeterModel.Milandr307_21_bidir:
                        case MeterModel.Milandr307_11_bidir:
                            if (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2)
                            {
                                if (i > 56)
                                    i = 56;
                                if (i < 40)
                                    i = 40;
                            }
                            if (e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5)
                            {
                                if (i > 75)
                                    i = 75;
                                if (i < 60)
                                    i = 60;
                            }
                            if (e.RowIndex == 6)
                            {
                                if (i > 750)
                                    i = 750;
                                if (i < 600)
                                    i = 600;
                            }
                            break;
                        default:
                            break;
                    }
                    // Row 4 is protection time only on single-phase meters. Limiting this clamp to
                    // Milandr105/107 keeps a three-phase row 4, an upper voltage threshold, at its
                    // own 253–299 range. Entering 5 here gives 10, and 90 gives 60.
                    if (e.RowIndex == 4)
                    {
                        if (meterInfo.meterModel == MeterModel.Milandr105 || meterInfo.meterModel == MeterModel.Milandr107)
                        {
                            if (i > 60)
                                i = 60;
                            if (i < 10)
                                i = 10;
                        }
                    }
                    // Row 9 is protection time on three-phase meters and gets the same 10–60
                    // second range for every model. Single-phase tables have no row 9.
                    if (e.RowIndex == 9)
                    {
                        if (i > 60)
                            i = 60;
                        if (i < 10)
                            i = 10;
                    }

                    // Stored as text because the Value column is a string column, which also lets
                    // "-" sit in the same column.
                    e.Value = i.ToString();
                }
                else
                {
                    // An unparseable entry clears the cell. The save path then skips that row,
                    // leaving zero bytes.
                    e.Value = "";
                }
                // These rows hold no numeric setting, so anything typed, even a number, is
                // replaced by "-". Rows 3 and 5 are forced only on Milandr105/107. Rows 7, 8 and
                // 10 are forced on any model, but they exist only in three-phase tables.
                if (e.RowIndex == 3 && (meterInfo.meterModel == MeterModel.Milandr105 || meterInfo.meterModel == MeterModel.Milandr107) || e.RowIndex == 5 && (meterInfo.meterModel == MeterModel.Milandr105 || meterInfo.meterModel == MeterModel.Milandr107))
                {
                    e.Value = "-";
                }
                else if (e.RowIndex == 7 || e.RowIndex == 8 || e.RowIndex == 10)
                {
                    e.Value = "-";
                }
            }
            // Editing the protection-time activity box always stores true: row 4 on
            // Milandr105/107, row 9 otherwise. This check runs for every column, not only Value.
            if ((e.RowIndex == 4 && e.ColumnIndex == 2) && (meterInfo.meterModel == MeterModel.Milandr105 || meterInfo.meterModel == MeterModel.Milandr107))
            {
                e.Value = true;
            } else
            if (e.RowIndex == 9 && e.ColumnIndex == 2)
            {
                e.Value = true;
            }
            // Without this the grid would apply its own conversion and replace e.Value.
            e.ParsingApplied = true;
        }

        /// <summary>
        /// Decodes a limits payload into the table. The five listed models use the single-phase
        /// layout; every other model, listed or reaching default, uses the three-phase layout.
        /// Thresholds are held on the device as 1000 times the shown number, so each is divided by
        /// 1000 and the remainder dropped. Any exception, such as cfg being shorter than the
        /// layout, is swallowed, and rows already filled keep their new values.
        /// </summary>
        void getReleConfig(byte[] cfg)
        {
            try
            {
                ushort i;
                uint val;
                byte in_byte;
                ushort in_short;

                switch (meterInfo.meterModel)
                {
                    case MeterModel.Milandr105:
                    case MeterModel.Milandr107:
                    case MeterModel.Milandr104:
                    case MeterModel.Teridian104:
                    case MeterModel.Teridian105:
                        // Only rows 0 and 1 are three-byte voltage thresholds in this layout, at
                        // offsets 0 and 3.
                        for (i = 0; i < 2; ++i)
                        {
                            // Bytes are little-endian: C0 CE 02 is 184000, shown as "184", and
                            // 183999 would also show as "183" because integer division truncates.
                            val = (uint)((cfg[i * 3]) | (cfg[i * 3 + 1] << 8) | (cfg[i * 3 + 2] << 16)) / 1000;
                            rele.Rows[i]["Value"] = val.ToString();
                        }
                        // Power takes four bytes at offsets 6–9 so it can exceed the three-byte
                        // limit used for voltages.
                        val = (uint)(((cfg[6]) | (cfg[7] << 8) | (cfg[8] << 16) | (cfg[9] << 24)) / 1000);
                        rele.Rows[2]["Value"] = val.ToString();
                        rele.Rows[3]["Value"] = "-";
                        // Protection time is one unscaled byte, unlike the thresholds.
                        rele.Rows[4]["Value"] = cfg[10];
                        rele.Rows[5]["Value"] = "-";

                        // Bit k of byte 11 is row k's activity flag and bit k of byte 12 its Case
                        // flag, for rows 0–5. For example, 0x10 marks only protection time (row 4)
                        // as active.
                        in_byte = cfg[11];
                        for (i = 0; i < 6; ++i)
                        {
                            rele.Rows[i]["activity"] = (in_byte >> i) & 1;
                        }
                        in_byte = cfg[12];
                        for (i = 0; i < 6; ++i)
                        {
                            rele.Rows[i]["Case"] = (in_byte >> i) & 1;
                        }

                        break;
                    case MeterModel.Milandr305_32:
                    case MeterModel.Milandr306_22:
                    case MeterModel.Milandr307_42:
                    case MeterModel.Milandr307_42_bidir:
                    case MeterModel.Milandr307_62:
                    case MeterModel.Milandr307_52:
                    case MeterModel.Milandr307_52_bidir:
                    case MeterModel.Milandr307_32:
                    case MeterModel.Milandr307_32_bidir:
                    default:
                        // Six three-byte thresholds fill offsets 0–17 in row order: lower voltage
                        // for A, B, C, then upper voltage for A, B, C.
                        for (i = 0; i < 6; ++i)
                        {
                            val = (uint)((cfg[i * 3]) | (cfg[i * 3 + 1] << 8) | (cfg[i * 3 + 2] << 16)) / 1000;
                            rele.Rows[i]["Value"] = val.ToString();
                        }
                        // Total power sits at 18–21 and the protection time byte at 22, which goes
                        // into row 9.
                        val = (uint)(((cfg[18]) | (cfg[19] << 8) | (cfg[20] << 16) | (cfg[21] << 24)) / 1000);
                        rele.Rows[6]["Value"] = val.ToString();
                        rele.Rows[7]["Value"] = "-";
                        rele.Rows[8]["Value"] = "-";
                        rele.Rows[9]["Value"] = cfg[22];
                        rele.Rows[10]["Value"] = "-";

                        // A 16-bit little-endian mask at 23–24 holds the activity flags of rows
                        // 0–10. This layout has no Case bits; getProtectionCase sets those.
                        in_short = (ushort)((cfg[23]) | (cfg[24] << 8));
                        for (i = 0; i < 11; ++i)
                        {
                            rele.Rows[i]["activity"] = (in_short >> i) & 1;
                        }
                        break;
                }
            }
            catch (Exception)
            {
                return;
            }
        }



        /// <summary>
        /// Queues the request frames for the current model's limits and starts sending. The click
        /// does nothing unless AssertEmptyQueue returns true.
        /// </summary>
        private void btnReleReadLimits_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;

            switch (meterInfo.meterModel)
            {
                case MeterModel.Milandr105:
                case MeterModel.Milandr107:
                case MeterModel.Milandr104:
                case MeterModel.Teridian104:
                case MeterModel.Teridian105:
                    // Single-phase models request object 56. That is the object btnReleSaveLimits
                    // writes in the 13-byte layout.
                    queue.Enqueue(MakeFrame(1, 56));
                    break;
                case MeterModel.Milandr305_32:
                case MeterModel.Milandr305_12:
                case MeterModel.Milandr306_22:
                case MeterModel.Milandr306_12:
                case MeterModel.Milandr307_22:
                case MeterModel.Milandr307_32:
                case MeterModel.Milandr307_42:
                case MeterModel.Milandr307_42_bidir:
                case MeterModel.Milandr307_62:
                case MeterModel.Milandr307_52:
                case MeterModel.Milandr307_52_bidir:
                case MeterModel.Milandr307_32_bidir:
                case MeterModel.Milandr307_22_bidir:
                case MeterModel.Milandr307_12:
                case MeterModel.Milandr307_12_bidir:
                default:
                    // Three-phase and unlisted models request two objects: 169, which
                    // btnReleSaveLimits writes in the 25-byte layout, and 170.
                    queue.Enqueue(MakeFrame(1, 169));
                    queue.Enqueue(MakeFrame(1, 170));
                    break;
            }

            // Frames only sit in the queue until SendNext starts transmission.
            SendNext();
        }

        /// <summary>
        /// Packs the table into the byte layout getReleConfig decodes and queues one write frame.
        /// The five listed models use the single-phase layout and all others the three-phase
        /// layout. Nothing is range-checked here; values are limited only by CellParsing when
        /// typed. Rows whose Value does not parse as an unsigned number, such as "-" or "", leave
        /// their bytes zero because new arrays start zeroed.
        /// </summary>
        private void btnReleSaveLimits_Click(object sender, EventArgs e)
        {

            if (!AssertEmptyQueue())
                return;

            uint val;
            ushort k;
            byte activityBits;
            ushort activityMask;
            byte[] maskBytes;
            byte[] limits1Phase = new byte[13];
            byte[] limits3Phase = new byte[25];

            switch (meterInfo.meterModel)
            {
                case MeterModel.Milandr104:
                case MeterModel.Milandr105:
                case MeterModel.Milandr107:
                case MeterModel.Teridian104:
                case MeterModel.Teridian105:
                    // Rows 0 and 1 go to offsets 0 and 3, mirroring the decode loop in
                    // getReleConfig.
                    for (k = 0; k < 2; ++k)
                    {
                        if (UInt32.TryParse(rele.Rows[k]["Value"].ToString(), out val))
                        {
                            // Multiplying by 1000 restores the device scale, and only the low
                            // three bytes are kept, so the shown value must be at most 16777. For
                            // example, 265 becomes 265000, written as 28 0B 04. BitConverter uses
                            // the machine's byte order, which is little-endian on usual Windows
                            // hardware.
                            byte[] val_bytes = BitConverter.GetBytes(val * 1000);
                            limits1Phase[k * 3] = val_bytes[0];
                            limits1Phase[k * 3 + 1] = val_bytes[1];
                            limits1Phase[k * 3 + 2] = val_bytes[2];
                        }
                    }

                    if (UInt32.TryParse(rele.Rows[2]["Value"].ToString(), out val))
                    {
                        // All four bytes are kept for power: 26500 becomes 26500000.
                        byte[] val_bytes = BitConverter.GetBytes(val * 1000);
                        limits1Phase[6] = val_bytes[0];
                        limits1Phase[7] = val_bytes[1];
                        limits1Phase[8] = val_bytes[2];
                        limits1Phase[9] = val_bytes[3];
                    }

                    if (UInt32.TryParse(rele.Rows[4]["Value"].ToString(), out val))
                    {
                        // Protection time is sent unscaled, and only its low byte is kept.
                        byte[] val_bytes = BitConverter.GetBytes(val);
                        limits1Phase[10] = val_bytes[0];
                    }
                    // Bit k is set when row k's activity box is checked; 0x10 results when only
                    // protection time is checked.
                    activityBits = 0;
                    for (k = 0; k < 6; ++k)
                    {
                        if (rele.Rows[k]["activity"].Equals(true))
                        {
                            activityBits |= (byte)(1 << k);
                        }
                    }
                    limits1Phase[11] = activityBits;
                    // Byte 12 is sent as zero; the Case column is not read.
                    limits1Phase[12] = 0;


                    // The frame is built from the object's AsBytes after assigning Value, not from
                    // limits1Phase directly.
                    MtrObjects[56].Value = limits1Phase;
                    queue.Enqueue(MakeFrame((byte)2, 56, MtrObjects[56].AsBytes));
                    break;
                case MeterModel.Milandr305_32:
                case MeterModel.Milandr306_22:
                case MeterModel.Milandr307_42:
                case MeterModel.Milandr307_42_bidir:
                case MeterModel.Milandr307_62:
                case MeterModel.Milandr307_52:
                case MeterModel.Milandr307_52_bidir:
                case MeterModel.Milandr307_32:
                case MeterModel.Milandr307_32_bidir:
                default:
                    // Same scheme over 25 bytes: six three-byte voltage thresholds at 0–17,
                    // four-byte power at 18–21, protection time at 22, and the activity mask at
                    // 23–24.
                    for (k = 0; k < 6; ++k)
                    {
                        if (UInt32.TryParse(rele.Rows[k]["Value"].ToString(), out val))
                        {
                            byte[] val_bytes = BitConverter.GetBytes(val * 1000);
                            limits3Phase[k * 3] = val_bytes[0];
                            limits3Phase[k * 3 + 1] = val_bytes[1];
                            limits3Phase[k * 3 + 2] = val_bytes[2];
                        }
                    }

                    // Row 6 is total power in the three-phase layout and is kept in full four
                    // bytes after scaling.
                    if (UInt32.TryParse(rele.Rows[6]["Value"].ToString(), out val))
                    {
                        byte[] val_bytes = BitConverter.GetBytes(val * 1000);
                        limits3Phase[18] = val_bytes[0];
                        limits3Phase[19] = val_bytes[1];
                        limits3Phase[20] = val_bytes[2];
                        limits3Phase[21] = val_bytes[3];
                    }

                    // Row 9 is the three-phase protection time, sent unscaled as one byte.
                    if (UInt32.TryParse(rele.Rows[9]["Value"].ToString(), out val))
                    {
                        byte[] val_bytes = BitConverter.GetBytes(val);
                        limits3Phase[22] = val_bytes[0];
                    }
                    // With only row 9 checked the mask is 0x0200, written as 00 then 02.
                    activityMask = 0;
                    for (k = 0; k < 11; ++k)
                    {
                        if (rele.Rows[k]["activity"].Equals(true))
                        {
                            activityMask |= (ushort)(1 << k);
                        }
                    }
                    maskBytes = BitConverter.GetBytes(activityMask);
                    limits3Phase[23] = maskBytes[0];
                    limits3Phase[24] = maskBytes[1];

                    MtrObjects[169].Value = limits3Phase;
                    queue.Enqueue(MakeFrame((byte)2, 169, MtrObjects[169].AsBytes));
                    break;
            }

            // As with reading, nothing goes out until SendNext runs.
            SendNext();
        }

        /// <summary>
        /// Sets the Case flags of rows 0–10 from a two-byte little-endian mask, bit k to row k. For
        /// example, 05 00 flags rows 0 and 2. On a single-phase table, row 6 does not exist, so the
        /// exception is swallowed after rows 0–5 are set. A payload shorter than two bytes is
        /// swallowed the same way.
        /// </summary>
        private void getProtectionCase(byte[] prot)
        {
            try
            {
                ushort k;
                
                ushort caseBits = (ushort)((prot[0]) | (prot[1] << 8));
                for (k = 0; k < 11; ++k)
                {
                    rele.Rows[k]["Case"] = (caseBits >> k) & 1;

                }

            }
            catch (Exception)
            {
                return;
            }
        }
    }
}
