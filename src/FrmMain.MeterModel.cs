/*
 * Reconfigures the main form whenever the meter model text changes, using the flags already stored
 * in meterInfo: neutral, relay, S, meterType, meterModel and version. Together they set the
 * current-channel controls, the relay table rows, the built-in relay and street-light controls,
 * the power-quality grids and limit settings, and the captions of several meter objects. Write
 * buttons are further gated by the session access level selected in cboSessionAccess. The handler
 * finishes by reinitialising every grid through AllControls_Init, so meterInfo must describe the
 * new meter before the text is changed.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MeterTool
{
    public partial class FrmMain : Form
    {
        private void txtMeterModel_TextChanged(object sender, EventArgs e)
        {
            // The model text is used only for the substring checks that decide whether
            // street-light control is available.
            string text = txtMeterModel.Text;
            // With a neutral channel the user may choose the current channel, starting at index 0;
            // otherwise index 1 is forced and all channel controls are locked, so the combo box
            // needs at least two items.
            if (meterInfo.neutral)
            {
                cboCurrentChannel.Enabled = true;
                cboCurrentChannel.SelectedIndex = 0;
                btnSetCurrentChannel.Enabled = true;
                btnReadCurrentChannel.Enabled = true;
            }
            else
            {
                cboCurrentChannel.SelectedIndex = 1;
                btnSetCurrentChannel.Enabled = false;
                btnReadCurrentChannel.Enabled = false;
                cboCurrentChannel.Enabled = false;
            }
            // The relay table is rebuilt first so the row edits below work on fresh rows; the
            // first branch touches rows 0 to 5 and the default touches rows 0 to 10, so the table
            // must hold at least that many rows.
            gridRele_Init();
            // For the listed models, every value is cleared, Case is false and only row 4 is
            // marked active; every other model gets the same reset over eleven rows with only row
            // 9 active.
            switch (meterInfo.meterModel)
            {
                case MeterModel.M104:
                case MeterModel.M104S:
                case MeterModel.M104FL3P:
                case MeterModel.M104SC:
                case MeterModel.M107:
                case MeterModel.Milandr107S:
                    rele.Rows[0]["Value"] = "";
                    rele.Rows[0]["activity"] = false;
                    rele.Rows[0]["Case"] = false;
                    rele.Rows[1]["Value"] = "";
                    rele.Rows[1]["activity"] = false;
                    rele.Rows[1]["Case"] = false;
                    rele.Rows[2]["Value"] = "";
                    rele.Rows[2]["activity"] = false;
                    rele.Rows[2]["Case"] = false;
                    rele.Rows[3]["Value"] = "";
                    rele.Rows[3]["activity"] = false;
                    rele.Rows[3]["Case"] = false;
                    rele.Rows[4]["Value"] = "";
                    rele.Rows[4]["activity"] = true;
                    rele.Rows[4]["Case"] = false;
                    rele.Rows[5]["Value"] = "";
                    rele.Rows[5]["activity"] = false;
                    rele.Rows[5]["Case"] = false;
                    break;
                default:
                    rele.Rows[0]["Value"] = "";
                    rele.Rows[0]["activity"] = false;
                    rele.Rows[0]["Case"] = false;
                    rele.Rows[1]["Value"] = "";
                    rele.Rows[1]["activity"] = false;
                    rele.Rows[1]["Case"] = false;
                    rele.Rows[2]["Value"] = "";
                    rele.Rows[2]["activity"] = false;
                    rele.Rows[2]["Case"] = false;
                    rele.Rows[3]["Value"] = "";
                    rele.Rows[3]["activity"] = false;
                    rele.Rows[3]["Case"] = false;
                    rele.Rows[4]["Value"] = "";
                    rele.Rows[4]["activity"] = false;
                    rele.Rows[4]["Case"] = false;
                    rele.Rows[5]["Value"] = "";
                    rele.Rows[5]["activity"] = false;
                    rele.Rows[5]["Case"] = false;
                    rele.Rows[6]["Value"] = "";
                    rele.Rows[6]["activity"] = false;
                    rele.Rows[6]["Case"] = false;
                    rele.Rows[7]["Value"] = "";
                    rele.Rows[7]["activity"] = false;
                    rele.Rows[7]["Case"] = false;
                    rele.Rows[8]["Value"] = "";
                    rele.Rows[8]["activity"] = false;
                    rele.Rows[8]["Case"] = false;
                    rele.Rows[9]["Value"] = "";
                    rele.Rows[9]["activity"] = true;
                    rele.Rows[9]["Case"] = false;
                    rele.Rows[10]["Value"] = "";
                    rele.Rows[10]["activity"] = false;
                    rele.Rows[10]["Case"] = false;
                    break;
            }
            // Relay controls apply when the meter reports a relay or is an S three-phase meter.
            if (meterInfo.relay || (meterInfo.S && meterInfo.meterType == MeterType.ThreePhase))
            {
                // Street lights need a matching model substring and, for some models, a minimum
                // firmware version: for example, "105" with version 414 enables the group but with
                // 413 does not, "107" or "307" always enable it, and "306" needs version 111 or
                // higher.
                if ((text.IndexOf("105") >= 0 && meterInfo.version >= 414U) || text.IndexOf("107") >= 0 || text.IndexOf("307") >= 0 || (text.IndexOf("306") >= 0 && meterInfo.version >= 111U))
                    grpStreetLights.Enabled = true;
                else
                    grpStreetLights.Enabled = false;
                cboBuiltInRelay.Enabled = true;
                // Because Text reads back as empty after this, the length checks below are false,
                // so the write button starts disabled.
                cboBuiltInRelay.Text = null;
                btnBuitInRelayWrite.Enabled = (cboBuiltInRelay.Enabled && cboBuiltInRelay.Text.Length != 0);
                // On and off are allowed for an S three-phase meter once the session level is
                // above index 0, or when relay combo item 0 or 1 is chosen with non-empty text;
                // right after the clearing above, only the first condition can hold.
                btnRelayTurnOn.Enabled = ((meterInfo.S && meterInfo.meterType == MeterType.ThreePhase && cboSessionAccess.SelectedIndex > 0) || ((cboBuiltInRelay.SelectedIndex == 0 || cboBuiltInRelay.SelectedIndex == 1) && cboBuiltInRelay.Text.Length != 0));
                btnRelayTurnOff.Enabled = ((meterInfo.S && meterInfo.meterType == MeterType.ThreePhase && cboSessionAccess.SelectedIndex > 0) || ((cboBuiltInRelay.SelectedIndex == 0 || cboBuiltInRelay.SelectedIndex == 1) && cboBuiltInRelay.Text.Length != 0));
            }
            else
            {
                // Meters without relay support have the relay combo box and write button hidden as
                // well as disabled.
                cboBuiltInRelay.Visible = cboBuiltInRelay.Enabled = false;
                cboBuiltInRelay.Text = null;
                btnRelayTurnOn.Enabled = false;
                btnRelayTurnOff.Enabled = false;
                btnBuitInRelayWrite.Visible = btnBuitInRelayWrite.Enabled = false;
            }

            // These defaults follow the S flag alone; the branches below then override them for S
            // meters with the same values plus per-phase grid setup.
            grpRele.Visible = !meterInfo.S;
            txtIDMThreshold.Enabled = meterInfo.S;
            txtIDMThreshold.Text = "";
            btnWriteIDMThreshold.Enabled = cboSessionAccess.SelectedIndex > 0 && meterInfo.S;
            btnReadIDMThreshold.Enabled = meterInfo.S;
            btnReadTemperatureRange.Enabled = meterInfo.S;
            txtTimerEPQ.Text = null;
            txtTimerEPQ.Enabled = meterInfo.S;
            btnTimerEPQRead.Enabled = meterInfo.S;
            // The timer and tangent-limit writes need a session index above 1, while the IDM
            // threshold and temperature range writes need only an index above 0.
            btnTimerEPQWrite.Enabled = cboSessionAccess.SelectedIndex > 1 && meterInfo.S;
            btnWriteTemperatureRange.Enabled = cboSessionAccess.SelectedIndex > 0 && meterInfo.S;
            btnLimitsTgRead.Enabled = meterInfo.S;
            btnLimitsTgWrite.Enabled = cboSessionAccess.SelectedIndex > 1 && meterInfo.S;
            txtActivePowerLimit.Enabled = meterInfo.S;
            txtTgLimits.Enabled = meterInfo.S;
            txtActivePowerLimit.Text = "";
            txtTgLimits.Text = "";
            // For three-phase S meters, asymmetry is enabled and the EPQ columns are named per
            // phase.
            if (meterInfo.S && meterInfo.meterType == MeterType.ThreePhase)
            {
                gridAsimmetry.Enabled = true;
                gridAsimmetry.ClearSelection();
                gridDeviation.DataSource = epq.EPQDeviation3Phase_init();
                gridEPQ.Columns[1].HeaderText = "Фаза A";
                gridEPQ.Columns[2].HeaderText = "Фаза B";
                gridEPQ.Columns[3].HeaderText = "Фаза C";
                // The deviation grid is sized to show all rows without scrolling: for example, a
                // 22-pixel row template, a parameter count of 5 and a 23-pixel header give 22 × 5
                // + 23 = 133 pixels.
                gridDeviation.Height = gridDeviation.RowTemplate.Height * epq.GetDeviationParameters307Count() + gridDeviation.ColumnHeadersHeight;
                txtIDMThreshold.Enabled = true;
                txtIDMThreshold.Text = null;
                btnWriteIDMThreshold.Enabled = cboSessionAccess.SelectedIndex > 0;
                btnReadIDMThreshold.Enabled = true;
                btnReadTemperatureRange.Enabled = true;
                txtTimerEPQ.Enabled = true;
                txtTimerEPQ.Text = null;
                btnTimerEPQRead.Enabled = true;
                btnTimerEPQWrite.Enabled = cboSessionAccess.SelectedIndex > 1;
                btnWriteTemperatureRange.Enabled = cboSessionAccess.SelectedIndex > 0;
                btnLimitsTgRead.Enabled = true;
                btnLimitsTgWrite.Enabled = cboSessionAccess.SelectedIndex > 1;
                txtActivePowerLimit.Enabled = true;
                txtTgLimits.Enabled = true;
                txtActivePowerLimit.Text = null;
                txtTgLimits.Text = null;
            }
            else
            {
                // Single-phase S meters use a single phase column, mark the other two columns "-"
                // and get a single-phase deviation table.
                if (meterInfo.S && meterInfo.meterType == MeterType.OnePhase)
                {
                    gridAsimmetry.Enabled = false;
                    gridAsimmetry.ClearSelection();
                    gridDeviation.DataSource = epq.EPQDeviation1Phase_init();
                    gridEPQ.Columns[1].HeaderText = "Фаза";
                    gridEPQ.Columns[2].HeaderText = "-";
                    gridEPQ.Columns[3].HeaderText = "-";
                    txtIDMThreshold.Enabled = true;
                    txtIDMThreshold.Text = null;
                    btnWriteIDMThreshold.Enabled = cboSessionAccess.SelectedIndex > 0;
                    btnReadIDMThreshold.Enabled = true;
                    btnReadTemperatureRange.Enabled = true;
                    txtTimerEPQ.Enabled = true;
                    txtTimerEPQ.Text = null;
                    btnTimerEPQRead.Enabled = true;
                    btnTimerEPQWrite.Enabled = cboSessionAccess.SelectedIndex > 1;
                    btnWriteTemperatureRange.Enabled = cboSessionAccess.SelectedIndex > 0;
                    btnLimitsTgRead.Enabled = true;
                    btnLimitsTgWrite.Enabled = cboSessionAccess.SelectedIndex > 1;
                    txtActivePowerLimit.Enabled = true;
                    txtTgLimits.Enabled = true;
                    txtActivePowerLimit.Text = null;
                    txtTgLimits.Text = null;
                }
                else
                {
                    // Meters without the S flag keep the three-phase deviation table and label the
                    // columns as channels; the limit controls keep the disabled state set above.
                    gridAsimmetry.Enabled = false;
                    gridAsimmetry.ClearSelection();
                    gridDeviation.DataSource = epq.EPQDeviation3Phase_init();
                    gridEPQ.Columns[1].HeaderText = "Канал 1";
                    gridEPQ.Columns[2].HeaderText = "Канал 2";
                    gridEPQ.Columns[3].HeaderText = "Канал 3";
                }
            }
            // Objects 12, 36, 37, 40 and 45 mean different things depending on the S flag, so
            // their captions are switched in the current UI language; for non-S meters, object 45
            // is renamed only on single-phase meters.
            if (!meterInfo.S)
            {
                MtrObjects[12].ReName(english_language ? "Calibrate factors" : "Параметры калибровки M104");
                MtrObjects[36].ReName(english_language ? "Lower voltage limit, V" : "Нижний предел по напряжению, В");
                MtrObjects[37].ReName(english_language ? "Upper voltage limit, V" : "Верхний предел по напряжению, В");
                MtrObjects[40].ReName(english_language ? "Upper active power limit, W" : "Верхний предел по активной мощности, Вт");
                if (meterInfo.meterType == MeterType.OnePhase)
                {
                    MtrObjects[45].ReName(english_language ? "Event list errors1" : "Список событий errors1");
                }
            }
            else
            {
                MtrObjects[12].ReName(english_language ? "hour power profile" : "Часовые срезы мощности");
                MtrObjects[36].ReName(english_language ? "Power limited" : "Параметры ограничителя по мощности, Вт");
                MtrObjects[37].ReName(english_language ? "Current limited" : "Параметры ограничителя по току, А");
                MtrObjects[40].ReName(english_language ? "Temperature limited" : "Параметры ограничителя по температуре, °C");
                MtrObjects[45].ReName(english_language ? "Event list Messages1" : "Список событий messages1");
            }
            // Runs last so that every grid is rebuilt against the meterInfo and session state the
            // lines above have just applied.
            AllControls_Init();
        }

        /// <summary>
        /// Reinitialises each tab's grids and controls in a fixed order, including a second
        /// gridRele_Init call after the relay rows were edited in the model-change handler.
        /// </summary>
        private void AllControls_Init()
        {
            gridAdjustments_Init();
            gridReadings_Init(false);
            gridIndication_Init();
            gridSerial_Init();
            gridEnta_Init();
            gridEvents_Init();
            gridProfile_Init();
            gridProfileMax_Init();
            gridTariffs_Init();
            gridLimits_Init();
            tabConfig_Init();
            PKE_Init();
            gridRele_Init();
            othercontrols_Init();
        }
    }
}
