/*
 * Drives the meter's clock, summer-time flag, holiday list and monthly tariff-zone schedules from
 * the main form. Each button or menu item checks AssertEmptyQueue, builds frames with MakeFrame,
 * enqueues them in the shared queue and calls SendNext once, so a batch goes out in the order it
 * was queued. Grid edits pass through the CellParsing and CellFormatting handlers into Holiday and
 * TariffZone rows, and the Validated and month-change handlers pack those rows back into byte
 * arrays in MtrObjects: 15 for holidays, and 20–31 or 137–148 for the twelve months depending on
 * the meter model. gridTariffs.Tag records which month the grid holds, so gridTariffs_Set must
 * have loaded the grid before any handler stores it back.
 */
using System;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms;
using System.Drawing;

namespace MeterTool
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Queues code-1 frames with no payload for objects 14 and 35, and for 205 when meterInfo.S
        /// is set, then starts sending.
        /// </summary>
        private void btnTimeRead_Click(object sender, EventArgs e)
        {
            try
            {
                // AssertEmptyQueue guards every batch in this file, so frames from two clicks
                // never mix in the shared queue.
                if (!AssertEmptyQueue()) return;
                queue.Enqueue(MakeFrame((byte)1, (byte)14));
                queue.Enqueue(MakeFrame((byte)1, (byte)35));
                // The cached values are cleared before sending, so any code that tests these
                // objects sees them as unset until they are filled again.
                MtrObjects[14].Value = null;
                MtrObjects[35].Value = null;
                // Object 205 is requested only when meterInfo.S is true; otherwise its cached
                // value is left as it was.
                if (meterInfo.S)
                {
                    queue.Enqueue(MakeFrame((byte)1, (byte)205));
                    MtrObjects[205].Value = null;
                }
                SendNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Sends the date and time picked in dtTime as one code-10 frame for object 14, with fields
        /// in the order second, minute, hour, weekday, day, month, two-digit year.
        /// </summary>
        private void btnTimeSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AssertEmptyQueue()) return;
                DateTime t = dtTime.Value;
                // DayOfWeek counts from Sunday = 0, so +1 gives 1 for Sunday through 7 for
                // Saturday; the year is sent as an offset from 2000, e.g. 2024 becomes 24.
                queue.Enqueue(
                    MakeFrame(10, 14, t.Second, t.Minute, t.Hour, (int)t.DayOfWeek + 1, t.Day, t.Month, t.Year - 2000)
                );
                SendNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnTimeDstSet_Click(object sender, EventArgs e)
        {
            // An indeterminate check box has no on/off value to send, so the click only beeps and
            // queues nothing.
            if (chkTimeDst.CheckState == CheckState.Indeterminate)
            {
                SystemSounds.Exclamation.Play();
                return;
            }
            try
            {
                if (!AssertEmptyQueue()) return;
                // Writes the check box state as the payload of a code-2 frame for object 35.
                queue.Enqueue(MakeFrame((byte)2, 35, chkTimeDst.Checked));
                SendNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Turns a flat array of (day, month) byte pairs into Holiday rows numbered from 1 and
        /// binds them to the grid.
        /// </summary>
        private void gridHolidays_Set(byte[] value)
        {
            List<Holiday> holidays = new List<Holiday>();
            // A null array gives an empty grid, and an odd trailing byte is ignored because the
            // count is Length / 2; e.g. 5 bytes give 2 rows.
            for (int i = 0; value != null && i < value.Length / 2; ++i)
            {
                holidays.Add(new Holiday((byte)(i + 1), value[i * 2], value[i * 2 + 1]));
            }
            gridHolidays.DataSource = holidays;
        }

        /// <summary>
        /// Packs the bound Holiday rows back into day, month byte pairs in row order, the inverse
        /// of gridHolidays_Set.
        /// </summary>
        private byte[] gridHolidays_Get()
        {
            // If the grid has no data source the cast gives null and the Count below throws;
            // gridHolidays_Validated catches that.
            List<Holiday> holidays = (List<Holiday>)gridHolidays.DataSource;
            // An empty list gives null rather than an empty array.
            if (holidays.Count == 0)
                return null;
            byte[] value = new byte[holidays.Count * 2];
            for (int i = 0; i < value.Length / 2; ++i)
            {
                value[i * 2] = holidays[i].Day;
                value[i * 2 + 1] = holidays[i].Month;
            }
            return value;
        }

        private void gridHolidays_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // 0xFF marks an unused day or month cell and is shown as "-"; the cast assumes every
            // value in this grid is a byte.
            e.Value = (byte)e.Value == 0xFF ? "-" : e.Value.ToString();
            e.FormattingApplied = true;
        }

        /// <summary>
        /// Turns the edited text into a byte, clamping day (column 1) and month (column 2) and
        /// mapping anything unusable to 0xFF.
        /// </summary>
        private void gridHolidays_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            byte v;
            if (Byte.TryParse(gridHolidays.EditingControl.Text, out v))
            {
                // Values above range are clamped, not rejected, e.g. day 45 becomes 31 and month
                // 20 becomes 12; 255 is kept because it already means unused.
                if (e.ColumnIndex == 1 && v > 31 && v != 0xFF) v = 31;
                if (e.ColumnIndex == 2 && v > 12 && v != 0xFF) v = 12;
                // Zero is not a valid day or month, so it is stored as 0xFF and shown as "-".
                if (e.ColumnIndex == 1 && v == 0) v = 0xFF;
                if (e.ColumnIndex == 2 && v == 0) v = 0xFF;
            }
            else
            {
                // Text that is not a number from 0 to 255, such as "abc" or "300", also becomes
                // 0xFF.
                v = 0xFF;
            }
            e.Value = v;
            e.ParsingApplied = true;
        }

        /// <summary>
        /// Saves the edited holiday list into object 15 when the grid loses focus; any exception
        /// leaves the stored value unchanged.
        /// </summary>
        private void gridHolidays_Validated(object sender, EventArgs e)
        {
            try
            {
                MtrObjects[15].Value = gridHolidays_Get();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// One row of the tariff grid, holding the four raw bytes of a zone exactly as they sit in
        /// the meter's schedule array.
        /// </summary>
        class TariffZone
        {
            /// <summary>
            /// Zone number counted from 1, set from the row position by gridTariffs_Set and
            /// gridTariffs_Get.
            /// </summary>
            public byte Id { get; set; }

            public byte B0 { get; set; }
            public byte B1 { get; set; }
            public byte B2 { get; set; }
            public byte B3 { get; set; }

            // The grid columns are bound to Index, Time, Wrk, Hol, Sat and Sun. B0 is the start
            // hour and B1 the minute (shown as minutes since midnight, 0xFFFF when unused); B2 and
            // B3 hold the tariffs of working days, holidays, Saturdays and Sundays, one nibble each
            // counted from 0, shown from 1 (nibble 0xF, none, shows as 0x10).
            public byte Index { get { return Id; } }
            public ushort Time
            {
                // Minutes since midnight, e.g. B0 = 7 and B1 = 30 give 450; a start hour of 0xFF
                // marks an unused zone whatever B1 holds.
                get { return B0 == 0xFF ? (ushort)0xFFFF : (ushort)(B0 * 60 + B1); }
                // The inverse of the getter: 450 stores B0 = 7 and B1 = 30, and 0xFFFF stores 0xFF
                // in both bytes.
                set { B0 = value == 0xFFFF ? (byte)0xFF : (byte)(value / 60); B1 = value == 0xFFFF ? (byte)0xFF : (byte)(value % 60); }
            }
            /// <summary>
            /// Each setter subtracts 1 and replaces only its own nibble, so the other tariff packed
            /// in the same byte is kept; e.g. writing 3 to Wrk puts 2 into B2's low nibble, and
            /// writing 0x10 puts 0xF there.
            /// </summary>
            public byte Wrk { get { return (byte)((B2 & 0x0F) + 1); } set { B2 = (byte)(B2 & 0xF0 | (value - 1) & 0x0F); } }
            /// <summary>
            /// The high nibble of B2 is shifted down, so B2 = 0x21 reads as Hol = 3 and Wrk = 2.
            /// </summary>
            public byte Hol { get { return (byte)((B2 >> 4) + 1); } set { B2 = (byte)(B2 & 0x0F | (value - 1) << 4); } }
            public byte Sat { get { return (byte)((B3 & 0x0F) + 1); } set { B3 = (byte)(B3 & 0xF0 | (value - 1) & 0x0F); } }
            public byte Sun { get { return (byte)((B3 >> 4) + 1); } set { B3 = (byte)(B3 & 0x0F | (value - 1) << 4); } }

            /// <summary>
            /// Stores the bytes as given; no range checks are made here.
            /// </summary>
            public TariffZone(byte id, byte b0, byte b1, byte b2, byte b3)
            {
                Id = id;
                B0 = b0;
                B1 = b1;
                B2 = b2;
                B3 = b3;
            }
        }

        /// <summary>
        /// Fills the tariff grid with the zones of one month and sizes the grid for the number of
        /// zones the meter type uses.
        /// </summary>
        private void gridTariffs_Set(int month, byte[] value)
        {
            // Eight visible rows is the default; only a three-phase meter is set to 16.
            int roughHeight = 8;
            switch (meterInfo.meterType)
            {
                case MeterType.SinglePhase:
                    // t_zone_16 is set only for the two listed meter types; for any other type it
                    // keeps whatever value it had before.
                    t_zone_16 = false;
                    break;
                case MeterType.ThreePhase:
                    t_zone_16 = true;
                    roughHeight = 16;
                    break;
            }
            // Rows are given the header's auto-sized height, so the grid's height is the header
            // plus exactly roughHeight rows, e.g. 16 rows + 1 header for three-phase meters.
            gridTariffs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridTariffs.RowTemplate.Height = gridTariffs.ColumnHeadersHeight;
            gridTariffs.Height = (gridTariffs.RowTemplate.Height * roughHeight) + gridTariffs.ColumnHeadersHeight;

            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so this
            // does not trigger a store and reload.
            cboTariffsMonth.SelectedIndex = month - 1;
            List<TariffZone> tariffs = new List<TariffZone>();

            if (value != null)
            {
                // A stored month array always carries room for 16 four-byte zones (see
                // gridTariffs_Get), so in 8-zone mode only its first half is shown: 64 bytes give
                // 16 rows in 16-zone mode and 8 rows otherwise.
                int count = t_zone_16 ? value.Length / 4 : value.Length / 8;

                for (int i = 0; value != null && i < count; ++i)
                {
                    tariffs.Add(new TariffZone(
                        (byte)(i + 1),
                        value[i * 4],
                        value[i * 4 + 1],
                        value[i * 4 + 2],
                        value[i * 4 + 3]
                        ));
                }
            }
            // A null array leaves the list empty, which later makes gridTariffs_Get return null.
            gridTariffs.DataSource = tariffs;
            // Tag holds the zero-based month whose data the grid now shows; the store handlers use
            // it to pick the target object.
            gridTariffs.Tag = month - 1;
            gridTariffs.ClearSelection();
        }

        /// <summary>
        /// Reloads the grid only if the given month is the one the combo box currently shows.
        /// </summary>
        private void gridTariffs_SetIfDisplayed_8_zone(int month, byte[] value)
        {
            if (cboTariffsMonth.SelectedIndex == month - 1)
                gridTariffs_Set(month, value);
        }

        private void gridTariffs_SetIfDisplayed_16_zone(int month, byte[] value)
        {
            if (cboTariffsMonth.SelectedIndex == month - 1)
                gridTariffs_Set(month, value);
        }

        /// <summary>
        /// Packs the bound zones back into a flat array of four bytes per zone in row order.
        /// </summary>
        private byte[] gridTariffs_Get()
        {
            List<TariffZone> tariffs = (List<TariffZone>)gridTariffs.DataSource;
            // An 8-row grid is padded with zones 9–16 whose bytes are all 0xFF, so the array is
            // always 64 bytes for 8 rows; the padding is added to the list bound to the grid.
            if (tariffs.Count == 8)
            {
                for (byte i = 1; i < 9; i++)
                {
                    tariffs.Add(new TariffZone((byte)(i + 8), 0xff, 0xff, 0xff, 0xff));
                }
            }
            // An empty grid gives null rather than an empty array.
            if (tariffs.Count == 0)
                return null;
            byte[] value = new byte[tariffs.Count * 4];
            for (int i = 0; i < value.Length / 4; ++i)
            {
                value[i * 4] = tariffs[i].B0;
                value[i * 4 + 1] = tariffs[i].B1;
                value[i * 4 + 2] = tariffs[i].B2;
                value[i * 4 + 3] = tariffs[i].B3;
            }
            return value;
        }

        /// <summary>
        /// Shows tariff bytes with 0x10 (no tariff) as "-" and start times as HH:MM with 0xFFFF as
        /// "-".
        /// </summary>
        private void gridTariffs_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value is byte)
            {
                byte b = (byte)e.Value;
                // Column 0 is the zone number, so a 0x10 there would still be shown as the number
                // 16.
                e.Value = b == 0x10 && e.ColumnIndex != 0 ? "-" : b.ToString();
                e.FormattingApplied = true;
            }
            if (e.Value is ushort)
            {
                ushort minutes = (ushort)e.Value;
                // 450 minutes is shown as "07:30".
                e.Value = minutes == 0xFFFF ? "-" : (minutes / 60).ToString("00") + ":" + (minutes % 60).ToString("00");
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Converts typed text back into a start time in minutes for column 1 or a tariff number
        /// for columns 2 and up, enforcing the schedule rules the meter expects.
        /// </summary>
        private void gridTariffs_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                ushort start;
                try
                {
                    // Either ':' or '.' separates hours from minutes, so "7:30" and "7.30" both
                    // give 450; a single number such as "450" is taken as minutes.
                    string[] parts = gridTariffs.EditingControl.Text.Split(new[] { ':', '.' });
                    if (parts.Length < 2)
                        start = ushort.Parse(parts[0]);
                    else
                        start = (ushort)(byte.Parse(parts[0]) * 60 + byte.Parse(parts[1]));
                    // More than two parts or a start past 23:59 (1439 minutes) jumps to the catch
                    // and marks the zone unused; so do parse errors such as "24:00", "7:300" or
                    // "abc".
                    if (parts.Length > 2 || start > 1439)
                        throw new ApplicationException();
                    // The first zone must begin at midnight, so any other start in row 0 is
                    // replaced by 0 after the message.
                    if (e.RowIndex == 0 && start != 0)
                    {
                        start = 0;
                        if (MessageBox.Show(english_language ?
                                "The first rate zone should start at 00:00" :
                                "Первая тарифная зона должна начинаться в 00:00",
                            english_language ? "Rate schedule" : "Тарифное расписание",
                            MessageBoxButtons.OK, MessageBoxIcon.Information) != DialogResult.OK) return;
                    }
                    // Each earlier row's start must be strictly earlier than this one; the cell
                    // values are minute counts, so their text parses as a single number.
                    for (int i = 0; i < e.RowIndex; ++i)
                    {
                        parts = gridTariffs.Rows[i].Cells[1].Value.ToString().Split(new[] { ':', '.' });
                        ushort previousStart;
                        if (parts.Length < 2)
                            previousStart = ushort.Parse(parts[0]);
                        else
                            previousStart = (ushort)(byte.Parse(parts[0]) * 60 + byte.Parse(parts[1]));
                        // An equal or later earlier start marks this zone unused, e.g. typing
                        // 06:00 below a 07:30 row stores 0xFFFF and shows "-"; an unused earlier
                        // row (65535) makes any later start fail this check.
                        if (previousStart >= start)
                        {
                            start = 65535;
                            if (MessageBox.Show(english_language ?
                                    "The begin time of rate schedule zone should be longer than the begin time of the previous rate schedule zone" :
                                    "Время включения следующей тарифной зоны должно быть больше времени включения предыдущей зоны",
                                english_language ? "Rate schedule" : "Тарифное расписание",
                                MessageBoxButtons.OK, MessageBoxIcon.Information) != DialogResult.OK) return;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception in this block, including a null value in an earlier row,
                    // leaves the zone unused.
                    start = 0xFFFF;
                }
                e.Value = start;
            }
            // Columns 2 and above hold tariff numbers; the allowed maximum depends on the meter
            // model.
            if (e.ColumnIndex >= 2)
            {
                byte tariff;
                byte maxTariff;

                // The listed 3xx models accept tariffs 1–8; every other model, listed or not,
                // accepts 1–4.
                switch (meterInfo.meterModel)
                {
                    case MeterModel.Teridian104:
                    case MeterModel.Teridian105:
                    case MeterModel.Milandr104:
                    case MeterModel.Milandr105:
                    case MeterModel.Milandr107:
                    case MeterModel.Milandr107S:
                        maxTariff = 4;
                        break;
                    case MeterModel.Milandr305_32:
                    case MeterModel.Milandr305_12:
                    case MeterModel.Milandr305_11:
                    case MeterModel.Milandr306_22:
                    case MeterModel.Milandr306_12:
                    case MeterModel.Milandr306_11:
                    case MeterModel.Milandr307_42:
                    case MeterModel.Milandr307_32:
                    case MeterModel.Milandr307_22:
                    case MeterModel.Milandr307_21:
                    case MeterModel.Milandr307_12:
                    case MeterModel.Milandr307_11:
                    case MeterModel.Milandr307_42_bidir:
                    case MeterModel.Milandr307_32_bidir:
                    case MeterModel.Milandr307_22_bidir:
                    case MeterModel.Milandr307_21_bidir:
                    case MeterModel.Milandr307_12_bidir:
                    case MeterModel.Milandr307_11_bidir:
                    case MeterModel.Milandr307_62:
                    case MeterModel.Milandr307S_11_bidir:
                    case MeterModel.Milandr307S_12_bidir:
                    case MeterModel.Milandr307_52:
                    case MeterModel.Milandr307_52_bidir:
                    case MeterModel.Milandr307S_52_bidir:
                        maxTariff = 8;
                        break;
                    default:
                        maxTariff = 4;
                        break;
                }

                // Zero, anything above the maximum or any non-number becomes 0x10, which the
                // Wrk/Hol/Sat/Sun setters store as nibble 0xF and the formatter shows as "-"; e.g.
                // typing 5 on a four-tariff model gives "-".
                if (Byte.TryParse(gridTariffs.EditingControl.Text, out tariff))
                {
                    if (tariff > maxTariff || tariff == 0)
                        tariff = 0x10;
                }
                else
                {
                    tariff = 0x10;
                }
                e.Value = tariff;
                // The cell is repainted so the replaced value, such as "-", shows at once.
                gridTariffs.InvalidateCell(e.ColumnIndex, e.RowIndex);
            }

            // This is also reached for column 0, whose value is left as it was.
            e.ParsingApplied = true;
        }

        /// <summary>
        /// On a user month change, stores the grid into the month it held and then loads the newly
        /// chosen month.
        /// </summary>
        private void cboTariffsMonth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // An empty grid has nothing to store, so the month is not reloaded either.
            if (gridTariffs.RowCount == 0)
                return;
            switch (meterInfo.meterModel)
            {
                case MeterModel.Teridian104:
                case MeterModel.Teridian105:
                case MeterModel.Milandr104:
                case MeterModel.Milandr105:
                case MeterModel.Milandr107:
                case MeterModel.Milandr107S:
                    // The store must come first: it uses Tag, which still names the old month
                    // until gridTariffs_Set below overwrites it.
                    MtrObjects[20 + (int)gridTariffs.Tag].Value = gridTariffs_Get();
                    gridTariffs_Set(cboTariffsMonth.SelectedIndex + 1, MtrObjects[20 + cboTariffsMonth.SelectedIndex].AsBytes);
                    break;
                case MeterModel.Milandr305_32:
                case MeterModel.Milandr305_12:
                case MeterModel.Milandr305_11:
                case MeterModel.Milandr306_22:
                case MeterModel.Milandr306_12:
                case MeterModel.Milandr306_11:
                case MeterModel.Milandr307_42:
                case MeterModel.Milandr307_32:
                case MeterModel.Milandr307_22:
                case MeterModel.Milandr307_21:
                case MeterModel.Milandr307_12:
                case MeterModel.Milandr307_11:
                case MeterModel.Milandr307_42_bidir:
                case MeterModel.Milandr307_32_bidir:
                case MeterModel.Milandr307_22_bidir:
                case MeterModel.Milandr307_21_bidir:
                case MeterModel.Milandr307_12_bidir:
                case MeterModel.Milandr307_11_bidir:
                case MeterModel.Milandr307_62:
                case MeterModel.Milandr307S_11_bidir:
                case MeterModel.Milandr307S_12_bidir:
                case MeterModel.Milandr307_52:
                case MeterModel.Milandr307_52_bidir:
                case MeterModel.Milandr307S_52_bidir:
                    // 3xx models keep the twelve months in objects 137–148 rather than 20–31; for
                    // models in neither list nothing is stored or loaded.
                    MtrObjects[137 + (int)gridTariffs.Tag].Value = gridTariffs_Get();
                    gridTariffs_Set(cboTariffsMonth.SelectedIndex + 1, MtrObjects[137 + cboTariffsMonth.SelectedIndex].AsBytes);
                    break;
            }
            gridTariffs.ClearSelection();
        }

        /// <summary>
        /// Stores the grid into the month object named by Tag when the grid loses focus;
        /// exceptions, for example before the grid was first loaded, are ignored.
        /// </summary>
        private void gridTariffs_Validated(object sender, EventArgs e)
        {
            try
            {
                switch (meterInfo.meterModel)
                {
                    case MeterModel.Teridian104:
                    case MeterModel.Teridian105:
                    case MeterModel.Milandr104:
                    case MeterModel.Milandr105:
                    case MeterModel.Milandr107:
                    case MeterModel.Milandr107S:
                        MtrObjects[20 + (int)gridTariffs.Tag].Value = gridTariffs_Get();
                        break;
                    case MeterModel.Milandr305_32:
                    case MeterModel.Milandr305_12:
                    case MeterModel.Milandr305_11:
                    case MeterModel.Milandr306_22:
                    case MeterModel.Milandr306_12:
                    case MeterModel.Milandr306_11:
                    case MeterModel.Milandr307_42:
                    case MeterModel.Milandr307_32:
                    case MeterModel.Milandr307_22:
                    case MeterModel.Milandr307_21:
                    case MeterModel.Milandr307_12:
                    case MeterModel.Milandr307_11:
                    case MeterModel.Milandr307_42_bidir:
                    case MeterModel.Milandr307_32_bidir:
                    case MeterModel.Milandr307_22_bidir:
                    case MeterModel.Milandr307_21_bidir:
                    case MeterModel.Milandr307_12_bidir:
                    case MeterModel.Milandr307_11_bidir:
                    case MeterModel.Milandr307_62:
                    case MeterModel.Milandr307S_11_bidir:
                    case MeterModel.Milandr307S_12_bidir:
                    case MeterModel.Milandr307_52:
                    case MeterModel.Milandr307_52_bidir:
                    case MeterModel.Milandr307S_52_bidir:
                        MtrObjects[137 + (int)gridTariffs.Tag].Value = gridTariffs_Get();
                        break;
                }
                gridTariffs.ClearSelection();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clears the holiday and all 24 month objects, then sets up the grid for the current month
        /// from the just-cleared object.
        /// </summary>
        private void gridTariffs_Init()
        {
            try
            {
                // Both object ranges are cleared whatever the model, so no month from an earlier
                // meter remains.
                for (int i = 0; i < 12; ++i)
                {
                    MtrObjects[i + 20].Value = null;
                    MtrObjects[i + 137].Value = null;
                }
                MtrObjects[15].Value = null;
                switch (meterInfo.meterModel)
                {
                    case MeterModel.Teridian104:
                    case MeterModel.Teridian105:
                        // Month + 19 is the 20-based object for the current month, e.g. March
                        // gives 22; the 3xx branch uses Month + 136, giving 139.
                        gridTariffs_Set(DateTime.Now.Month, MtrObjects[DateTime.Now.Month + 19].AsBytes);
                        break;
                    case MeterModel.Milandr104:
                        gridTariffs_Set(DateTime.Now.Month, MtrObjects[DateTime.Now.Month + 19].AsBytes);
                        break;
                    case MeterModel.Milandr105:
                    case MeterModel.Milandr107:
                    case MeterModel.Milandr107S:
                        gridTariffs_Set(DateTime.Now.Month, MtrObjects[DateTime.Now.Month + 19].AsBytes);
                        break;
                    case MeterModel.Milandr305_32:
                    case MeterModel.Milandr305_12:
                    case MeterModel.Milandr305_11:
                    case MeterModel.Milandr306_22:
                    case MeterModel.Milandr306_12:
                    case MeterModel.Milandr306_11:
                    case MeterModel.Milandr307_42:
                    case MeterModel.Milandr307_32:
                    case MeterModel.Milandr307_22:
                    case MeterModel.Milandr307_21:
                    case MeterModel.Milandr307_12:
                    case MeterModel.Milandr307_11:
                    case MeterModel.Milandr307_42_bidir:
                    case MeterModel.Milandr307_32_bidir:
                    case MeterModel.Milandr307_22_bidir:
                    case MeterModel.Milandr307_21_bidir:
                    case MeterModel.Milandr307_12_bidir:
                    case MeterModel.Milandr307_11_bidir:
                    case MeterModel.Milandr307_62:
                    case MeterModel.Milandr307S_11_bidir:
                    case MeterModel.Milandr307S_12_bidir:
                    case MeterModel.Milandr307_52:
                    case MeterModel.Milandr307_52_bidir:
                    case MeterModel.Milandr307S_52_bidir:
                        gridTariffs_Set(DateTime.Now.Month, MtrObjects[DateTime.Now.Month + 136].AsBytes);
                        break;
                    default:
                        gridTariffs_Set(DateTime.Now.Month, MtrObjects[DateTime.Now.Month + 19].AsBytes);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Queues code-1 frames for the twelve month objects of the model's range and then for the
        /// holiday object 15, and starts sending.
        /// </summary>
        private void btnCalendarRead_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue()) return;
            // Models in neither list get no month frames; only the holiday frame is sent.
            for (int m = 0; m < 12; ++m)
            {
                switch (meterInfo.meterModel)
                {
                    case MeterModel.Teridian104:
                    case MeterModel.Teridian105:
                    case MeterModel.Milandr104:
                    case MeterModel.Milandr105:
                    case MeterModel.Milandr107:
                    case MeterModel.Milandr107S:
                        queue.Enqueue(MakeFrame(1, 20 + m));
                        break;
                    case MeterModel.Milandr305_32:
                    case MeterModel.Milandr305_12:
                    case MeterModel.Milandr305_11:
                    case MeterModel.Milandr306_22:
                    case MeterModel.Milandr306_12:
                    case MeterModel.Milandr306_11:
                    case MeterModel.Milandr307_42:
                    case MeterModel.Milandr307_32:
                    case MeterModel.Milandr307_22:
                    case MeterModel.Milandr307_21:
                    case MeterModel.Milandr307_12:
                    case MeterModel.Milandr307_11:
                    case MeterModel.Milandr307_42_bidir:
                    case MeterModel.Milandr307_32_bidir:
                    case MeterModel.Milandr307_22_bidir:
                    case MeterModel.Milandr307_21_bidir:
                    case MeterModel.Milandr307_12_bidir:
                    case MeterModel.Milandr307_11_bidir:
                    case MeterModel.Milandr307_62:
                    case MeterModel.Milandr307S_11_bidir:
                    case MeterModel.Milandr307S_12_bidir:
                    case MeterModel.Milandr307_52:
                    case MeterModel.Milandr307_52_bidir:
                    case MeterModel.Milandr307S_52_bidir:
                        queue.Enqueue(MakeFrame(1, 137 + m));
                        break;
                }
            }
            queue.Enqueue(MakeFrame(1, 15));
            SendNext();
        }

        /// <summary>
        /// Enables each write menu item only when its data is present, then opens the menu under
        /// the button.
        /// </summary>
        private void btnCalendarWrite_Click(object sender, EventArgs e)
        {
            // Holidays can be written only once object 15 holds a value.
            mnuCalendarWriteHolidays.Enabled = !MtrObjects[15].IsNull;
            bool anyMonthMissing = false;
            switch (meterInfo.meterModel)
            {
                case MeterModel.Teridian104:
                case MeterModel.Teridian105:
                case MeterModel.Milandr104:
                case MeterModel.Milandr105:
                case MeterModel.Milandr107:
                case MeterModel.Milandr107S:
                    // The one-month item depends only on the month now shown in the combo box.
                    mnuCalendarWriteTariffsOne.Enabled = !MtrObjects[20 + cboTariffsMonth.SelectedIndex].IsNull;
                    for (int m = 0; m < 12; ++m)
                    {
                        // One null month is enough to disable writing all months.
                        anyMonthMissing |= MtrObjects[20 + m].IsNull;
                    }
                    break;
                case MeterModel.Milandr305_32:
                case MeterModel.Milandr305_12:
                case MeterModel.Milandr305_11:
                case MeterModel.Milandr306_22:
                case MeterModel.Milandr306_12:
                case MeterModel.Milandr306_11:
                case MeterModel.Milandr307_42:
                case MeterModel.Milandr307_32:
                case MeterModel.Milandr307_22:
                case MeterModel.Milandr307_21:
                case MeterModel.Milandr307_12:
                case MeterModel.Milandr307_11:
                case MeterModel.Milandr307_42_bidir:
                case MeterModel.Milandr307_32_bidir:
                case MeterModel.Milandr307_22_bidir:
                case MeterModel.Milandr307_21_bidir:
                case MeterModel.Milandr307_12_bidir:
                case MeterModel.Milandr307_11_bidir:
                case MeterModel.Milandr307_62:
                case MeterModel.Milandr307S_11_bidir:
                case MeterModel.Milandr307S_12_bidir:
                case MeterModel.Milandr307_52:
                case MeterModel.Milandr307_52_bidir:
                case MeterModel.Milandr307S_52_bidir:
                    mnuCalendarWriteTariffsOne.Enabled = !MtrObjects[137 + cboTariffsMonth.SelectedIndex].IsNull;
                    for (int m = 0; m < 12; ++m)
                    {
                        anyMonthMissing |= MtrObjects[137 + m].IsNull;
                    }
                    break;
            }
            // For models in neither list no month is checked, so this item stays enabled and the
            // one-month item keeps its earlier state.
            mnuCalendarWriteTariffsAll.Enabled = !anyMonthMissing;

            mnuCalendarWrite.Show(btnCalendarWrite,
                new Point(0, btnCalendarWrite.Height), ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// Enables the save items only when the data they would save is present, then opens the
        /// extra menu.
        /// </summary>
        private void btnCalendarExtra_Click(object sender, EventArgs e)
        {
            mnuCalendarHolidaysSave.Enabled = !MtrObjects[15].IsNull;
            bool anyMonthMissing = false;
            for (int m = 0; m < 12; ++m)
            {
                switch (meterInfo.meterModel)
                {
                    case MeterModel.Teridian104:
                    case MeterModel.Teridian105:
                    case MeterModel.Milandr104:
                    case MeterModel.Milandr105:
                    case MeterModel.Milandr107:
                    case MeterModel.Milandr107S:
                        anyMonthMissing |= MtrObjects[20 + m].IsNull;
                        break;
                    case MeterModel.Milandr305_32:
                    case MeterModel.Milandr305_12:
                    case MeterModel.Milandr305_11:
                    case MeterModel.Milandr306_22:
                    case MeterModel.Milandr306_12:
                    case MeterModel.Milandr306_11:
                    case MeterModel.Milandr307_42:
                    case MeterModel.Milandr307_32:
                    case MeterModel.Milandr307_22:
                    case MeterModel.Milandr307_21:
                    case MeterModel.Milandr307_12:
                    case MeterModel.Milandr307_11:
                    case MeterModel.Milandr307_42_bidir:
                    case MeterModel.Milandr307_32_bidir:
                    case MeterModel.Milandr307_22_bidir:
                    case MeterModel.Milandr307_21_bidir:
                    case MeterModel.Milandr307_12_bidir:
                    case MeterModel.Milandr307_11_bidir:
                    case MeterModel.Milandr307_62:
                    case MeterModel.Milandr307S_11_bidir:
                    case MeterModel.Milandr307S_12_bidir:
                    case MeterModel.Milandr307_52:
                    case MeterModel.Milandr307_52_bidir:
                    case MeterModel.Milandr307S_52_bidir:
                        anyMonthMissing |= MtrObjects[137 + m].IsNull;
                        break;
                }
            }
            // Saving the tariffs requires all twelve months of the model's range to hold a value.
            mnuCalendarTariffsSave.Enabled = !anyMonthMissing;

            mnuCalendarExtra.Show(btnCalendarExtra,
                new Point(0, btnCalendarExtra.Height), ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// Writes the stored holiday array as a code-2 frame for object 15.
        /// </summary>
        private void mnuCalendarWriteHolidays_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue()) return;
            queue.Enqueue(MakeFrame((byte)2, 15, MtrObjects[15].AsBytes));
            SendNext();
        }

        /// <summary>
        /// Writes the month shown in the combo box from its stored object, in a form that depends
        /// on the model.
        /// </summary>
        private void mnuCalendarWriteTariffsOne_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue()) return;
            // Under Mono the grid is not always validated as the focus leaves it, and a typed zone
            // start can reach its cell only after that, so there the month shown is stored here.
            if (Type.GetType("Mono.Runtime") != null)
                gridTariffs_Validated(gridTariffs, e);
            switch (meterInfo.meterModel)
            {
                case MeterModel.Teridian104:
                case MeterModel.Teridian105:
                case MeterModel.Milandr104:
                    for (int i = 0; i < 12; ++i)
                        queue.Enqueue(MakeFrame((byte)2, 20 + cboTariffsMonth.SelectedIndex, MtrObjects[20 + cboTariffsMonth.SelectedIndex].AsBytes));
                    break;
                case MeterModel.Milandr105:
                    if (!t_zone_16)
                    {
                        // In 8-zone mode the stored array is the 64 bytes from gridTariffs_Get, so
                        // its first half (32 bytes) is exactly the 8 real zones and the 0xFF
                        // padding is left out.
                        byte[] firstHalf = new byte[MtrObjects[20 + cboTariffsMonth.SelectedIndex].Len / 2];
                        Array.Copy(MtrObjects[20 + cboTariffsMonth.SelectedIndex].AsBytes, 0, firstHalf, 0, firstHalf.Length);
                        queue.Enqueue(MakeFrame((byte)2, 20 + cboTariffsMonth.SelectedIndex, firstHalf));
                    }
                    else
                    {
                        // In 16-zone mode all 16 zones are sent.
                        queue.Enqueue(MakeFrame((byte)2, 20 + cboTariffsMonth.SelectedIndex, MtrObjects[20 + cboTariffsMonth.SelectedIndex].AsBytes));
                    }
                    break;
                case MeterModel.Milandr107:
                case MeterModel.Milandr107S:
                    if (!t_zone_16)
                    {
                        byte[] firstHalf = new byte[MtrObjects[20 + cboTariffsMonth.SelectedIndex].Len / 2];
                        Array.Copy(MtrObjects[20 + cboTariffsMonth.SelectedIndex].AsBytes, 0, firstHalf, 0, firstHalf.Length);
                        queue.Enqueue(MakeFrame((byte)2, 20 + cboTariffsMonth.SelectedIndex, firstHalf));
                    }
                    else
                    {
                        queue.Enqueue(MakeFrame((byte)2, 20 + cboTariffsMonth.SelectedIndex, MtrObjects[20 + cboTariffsMonth.SelectedIndex].AsBytes));
                    }
                    break;
                case MeterModel.Milandr305_32:
                case MeterModel.Milandr305_12:
                case MeterModel.Milandr305_11:
                case MeterModel.Milandr306_22:
                case MeterModel.Milandr306_12:
                case MeterModel.Milandr306_11:
                case MeterModel.Milandr307_42:
                case MeterModel.Milandr307_32:
                case MeterModel.Milandr307_22:
                case MeterModel.Milandr307_21:
                case MeterModel.Milandr307_12:
                case MeterModel.Milandr307_11:
                case MeterModel.Milandr307_42_bidir:
                case MeterModel.Milandr307_32_bidir:
                case MeterModel.Milandr307_22_bidir:
                case MeterModel.Milandr307_21_bidir:
                case MeterModel.Milandr307_12_bidir:
                case MeterModel.Milandr307_11_bidir:
                case MeterModel.Milandr307_62:
                case MeterModel.Milandr307S_11_bidir:
                case MeterModel.Milandr307S_12_bidir:
                case MeterModel.Milandr307_52:
                case MeterModel.Milandr307_52_bidir:
                case MeterModel.Milandr307S_52_bidir:
                    // 3xx models always send the whole stored array for the shown month from the
                    // 137-based range.
                    queue.Enqueue(MakeFrame((byte)2, 137 + cboTariffsMonth.SelectedIndex, MtrObjects[137 + cboTariffsMonth.SelectedIndex].AsBytes));
                    break;
            }

            // Sending starts only after the frame is queued; for models in none of the lists the
            // queue stays empty.
            SendNext();
        }
    }
}
