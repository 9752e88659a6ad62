/*
 * Tests the calendar tab of the main form through a Rig that drives the form's named handlers
 * against the rig's meter. Each test opens a session with Open, runs handlers with rig.Do, and
 * waits with WaitIdle for the meter exchange to finish. It then checks both the controls and the
 * raw object bytes held in rig.Meter.Objects. Month builds expected object contents, Type makes
 * edits go through the grid's own parsing as a user's would, and ReadTime waits for a fresh time
 * difference. Clock, DST, tariff zones, holidays, table files and the S-meter clock procedures are
 * covered in turn.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterTool.Tests
{
    public class CalendarTests
    {
        // 8-zone month as a 107 meter keeps it: 00:00 tariff 2, 07:00 tariff 1, 23:00 tariff 2.
        static readonly byte[] DayNight = { 0, 0, 0x11, 0x11, 7, 0, 0, 0, 23, 0, 0x11, 0x11 };

        /// <summary>
        /// Selects the calendar tab after the session opens, so every test starts on the page whose
        /// handlers it calls; level 0 gets one password and any other level the other.
        /// </summary>
        static Rig Open(string model = "107.22-R-1L-D", string version = "6.18", int level = 1)
        {
            Rig rig = new Rig(model, version);
            rig.OpenSession(level, level == 0 ? "111111" : "222222");
            rig.Get<TabControl>("tabConfiguration").SelectedTab = rig.Get<TabPage>("tabCalendar");
            return rig;
        }

        /// <summary>
        /// Pads the zone bytes with 0xFF to the object's length, e.g. Month(40, 9, 5, 31, 12) is
        /// those four bytes followed by 36 bytes of 0xFF; more zone bytes than length makes CopyTo
        /// throw.
        /// </summary>
        static byte[] Month(int length, params byte[] zones)
        {
            byte[] month = Enumerable.Repeat((byte)0xFF, length).ToArray();
            zones.CopyTo(month, 0);
            return month;
        }

        /// <summary>
        /// Types a cell's text and commits it, as a user does; the grid's parsing handler decides
        /// what goes into the cell.
        /// </summary>
        static void Type(Rig rig, string gridName, int row, int column, string text)
        {
            DataGridView grid = rig.Get<DataGridView>(gridName);
            DataGridViewCell cell = grid.Rows[row].Cells[column];
            grid.CurrentCell = cell;
            // Passing true selects the whole cell text, so the typed text replaces it rather than
            // being appended.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            // EndEdit can end in a message box, so the helper waits up to 2000 ms for edit mode to
            // end instead of assuming it ends at once.
            rig.WaitFor(() => !grid.IsCurrentCellInEditMode, 2000);
        }

        static string Cell(DataGridView grid, int row, int column)
        {
            // FormattedValue is what the user sees, so refused or empty cells compare as "-"
            // rather than as their stored value.
            return grid.Rows[row].Cells[column].FormattedValue.ToString();
        }

        static void ReadTime(Rig rig)
        {
            // Clearing the box first keeps the wait below from being satisfied by the previous
            // reading's text.
            rig.Get<TextBox>("txtTimeDiff").Text = "";
            rig.Do("btnTimeRead_Click");
            rig.WaitIdle();
            rig.WaitFor(() => rig.Get<TextBox>("txtTimeDiff").Text != "");
        }

        [Fact]
        public void ClockIsReadWithItsDifferenceAndSet()
        {
            using (Rig rig = Open())
            {
                // An offset of minus one hour must show as a difference starting with the minus
                // sign character used by the form, not an ASCII hyphen.
                rig.Meter.ClockOffset = TimeSpan.FromHours(-1);
                ReadTime(rig);
                Assert.StartsWith("−01:00:0", rig.Get<TextBox>("txtTimeDiff").Text);

                DateTimePicker dtTime = rig.Get<DateTimePicker>("dtTime");
                dtTime.Checked = true;
                dtTime.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
                rig.Do("btnTimeSet_Click");
                rig.WaitIdle();
                ReadTime(rig);
                Assert.True(Math.Abs(rig.Meter.ClockOffset.TotalSeconds) < 3);
                // Substring(1) skips the sign position, so the check holds whether the near-zero
                // difference is shown as positive or negative.
                Assert.StartsWith("00:00:0", rig.Get<TextBox>("txtTimeDiff").Text.Substring(1));
            }
        }

        [Fact]
        public void DstIsSwitchedAndReadButNotSentWhileUnknown()
        {
            using (Rig rig = Open())
            {
                CheckBox dst = rig.Get<CheckBox>("chkTimeDst");
                dst.CheckState = CheckState.Indeterminate;
                rig.Do("btnTimeDstSet_Click");
                // With the box indeterminate the handler must queue no request at all, which is
                // checked on the form's queue rather than on the meter.
                Assert.Empty(rig.Get<System.Collections.Generic.Queue<byte[]>>("queue"));

                dst.CheckState = CheckState.Checked;
                rig.Do("btnTimeDstSet_Click");
                rig.WaitIdle();
                Assert.Equal(1, rig.Meter.Objects[35][0]);
                dst.CheckState = CheckState.Unchecked;
                // Unchecking the box and then reading the time shows the time read also reads DST
                // back: the box returns to Checked from the meter.
                ReadTime(rig);
                Assert.Equal(CheckState.Checked, dst.CheckState);
            }
        }

        [Fact]
        public void CalendarAndHolidaysAreRead()
        {
            using (Rig rig = Open())
            {
                // The object id for calendar month m is 19 + m, e.g. March is object 22.
                rig.Meter.Objects[(byte)(19 + DateTime.Now.Month)] = Month(32, DayNight);
                rig.Meter.Objects[15] = Month(40, 9, 5, 31, 12);
                rig.Do("btnCalendarRead_Click");
                rig.WaitIdle();
                DataGridView tariffs = rig.Get<DataGridView>("gridTariffs");
                // A 32-byte month gives 8 rows, four bytes per zone.
                Assert.Equal(8, tariffs.Rows.Count);
                Assert.Equal(new[] { "2", "07:00", "1", "1", "1", "1" }, Enumerable.Range(0, 6).Select(c => Cell(tariffs, 1, c)));
                // Row 3 holds a 0xFF zone, so its cells show "-".
                Assert.Equal(new[] { "23:00", "2", "-" }, new[] { Cell(tariffs, 2, 1), Cell(tariffs, 2, 5), Cell(tariffs, 3, 2) });
                DataGridView holidays = rig.Get<DataGridView>("gridHolidays");
                // 40 bytes of holidays give 20 rows of day and month pairs; row 2 is padding and
                // shows "-".
                Assert.Equal(20, holidays.Rows.Count);
                Assert.Equal(new[] { "9", "5", "31", "12", "-" }, new[] { Cell(holidays, 0, 1), Cell(holidays, 0, 2), Cell(holidays, 1, 1), Cell(holidays, 1, 2), Cell(holidays, 2, 1) });
            }
        }

        [Fact]
        public void EditedMonthIsWrittenAsEightZones()
        {
            using (Rig rig = Open())
            {
                rig.Do("btnCalendarRead_Click");
                rig.WaitIdle();
                // Another month is chosen and edited; the grid keeps the focus until a write.
                int month = DateTime.Now.Month % 12;
                rig.Get<ComboBox>("cboTariffsMonth").SelectedIndex = month;
                rig.Do("cboTariffsMonth_SelectionChangeCommitted");
                Type(rig, "gridTariffs", 1, 1, "7:30");
                Type(rig, "gridTariffs", 1, 2, "2");
                Type(rig, "gridTariffs", 1, 3, "3");
                rig.Do("mnuCalendarWriteTariffsOne_Click");
                rig.WaitIdle();
                Assert.Empty(rig.Messages);
                // Only the edited second zone changes; the first zone and the unused padding of
                // the 32-byte object stay as the read table left them.
                Assert.Equal(Month(32, 0, 0, 0, 0, 7, 30, 0x21, 0xFF), rig.Meter.Objects[(byte)(20 + month)]);
                Type(rig, "gridTariffs", 2, 1, "9:00");
                rig.Do("mnuCalendarWriteTariffsAll_Click");
                rig.WaitIdle();
                // Writing all months after a further edit adds the third zone at 9:00, whose
                // tariff cells were never typed and so stay 0xFF.
                Assert.Equal(Month(32, 0, 0, 0, 0, 7, 30, 0x21, 0xFF, 9, 0, 0xFF, 0xFF), rig.Meter.Objects[(byte)(20 + month)]);
            }
        }

        [Fact]
        public void InvalidCellValuesAreRefusedAsTheGridParses()
        {
            using (Rig rig = Open())
            {
                rig.Meter.Objects[(byte)(19 + DateTime.Now.Month)] = Month(32, DayNight);
                rig.Do("btnCalendarRead_Click");
                rig.WaitIdle();
                DataGridView tariffs = rig.Get<DataGridView>("gridTariffs");
                // Each refused value leaves the cell showing "-", checked together below.
                Type(rig, "gridTariffs", 1, 2, "5");      // a single-phase meter has 4 tariffs
                Type(rig, "gridTariffs", 1, 3, "x");
                Type(rig, "gridTariffs", 1, 4, "0");
                Type(rig, "gridTariffs", 3, 1, "24:00");  // past 23:59
                Assert.Equal(new[] { "-", "-", "-", "-" }, new[] { Cell(tariffs, 1, 2), Cell(tariffs, 1, 3), Cell(tariffs, 1, 4), Cell(tariffs, 3, 1) });
                // Its messages have only OK, which the user presses.
                int told = 0;
                // Answers every message box by pressing its first button, which is its only one,
                // and counts the boxes.
                rig.Answer = box => { told++; ((Button)Rig.All(box, typeof(Button))[0]).PerformClick(); return true; };
                Type(rig, "gridTariffs", 2, 1, "6:00");   // not after the zone before it
                Type(rig, "gridTariffs", 0, 1, "1:00");   // the first zone starts at 00:00
                // An out-of-order time is cleared to "-", while the first zone is put back to
                // 00:00 instead of being cleared; each raises one message, hence two.
                Assert.Equal(new[] { "-", "00:00" }, new[] { Cell(tariffs, 2, 1), Cell(tariffs, 0, 1) });
                Assert.Equal(2, told);

                DataGridView holidays = rig.Get<DataGridView>("gridHolidays");
                Type(rig, "gridHolidays", 0, 1, "40");
                Type(rig, "gridHolidays", 0, 2, "0");
                // A day past the month's range is clamped to 31, while month 0 is refused and
                // shows "-".
                Assert.Equal(new[] { "31", "-" }, new[] { Cell(holidays, 0, 1), Cell(holidays, 0, 2) });
            }
        }

        [Fact]
        public void StandardTablesAreWrittenForAllMonthsOfASixteenZoneMeter()
        {
            using (Rig rig = Open("307.12-R-1", "0317"))
            {
                rig.Do("mnuCalendarTariffsStandard_Click");
                rig.Do("mnuCalendarHolidaysStandard_Click");
                DataGridView tariffs = rig.Get<DataGridView>("gridTariffs");
                // A 307 meter has 16 zones per month, so the grid has 16 rows and each month
                // object is 64 bytes.
                Assert.Equal(16, tariffs.Rows.Count);
                Assert.Equal("07:00", Cell(tariffs, 1, 1));
                DataGridView holidays = rig.Get<DataGridView>("gridHolidays");
                Assert.Equal(new[] { "1", "1", "23", "2" }, new[] { Cell(holidays, 0, 1), Cell(holidays, 0, 2), Cell(holidays, 8, 1), Cell(holidays, 8, 2) });
                rig.Do("mnuCalendarWriteTariffsAll_Click");
                rig.WaitIdle();
                rig.Do("mnuCalendarWriteHolidays_Click");
                rig.WaitIdle();
                Assert.Empty(rig.Messages);
                for (byte id = 137; id <= 148; id++)
                    Assert.Equal(Month(64, DayNight), rig.Meter.Objects[id]);
                Assert.Equal(new byte[] { 1, 1, 2, 1 }, rig.Meter.Objects[15].Take(4));
                // Bytes 26 to 29 are holiday rows 13 and 14: the last standard holiday and then
                // the first unused row.
                Assert.Equal(new byte[] { 4, 11, 0xFF, 0xFF }, rig.Meter.Objects[15].Skip(26).Take(4));
            }
        }

        [Fact]
        public void AllMonthsOfAnEightZoneMeterAreWrittenAsTheirFirstHalf()
        {
            using (Rig rig = Open())
            {
                rig.Do("mnuCalendarTariffsStandard_Click");
                rig.Do("mnuCalendarWriteTariffsAll_Click");
                rig.WaitIdle();
                Assert.Empty(rig.Messages);
                // The standard table has 16 zones, but an 8-zone meter's objects 20 to 31 get only
                // the 32-byte first half.
                for (byte id = 20; id < 32; id++)
                    Assert.Equal(Month(32, DayNight), rig.Meter.Objects[id]);
            }
        }

        [Fact]
        public void TablesAreSavedToAFileAndLoadedBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "calendar-" + Guid.NewGuid().ToString("N") + ".mlr");
            using (Rig rig = Open())
            {
                // Byte 2 of each month is its index, so every month's table differs and a load
                // into the wrong month would show.
                for (byte id = 20; id < 32; id++)
                    rig.Meter.Objects[id] = Month(32, 0, 0, (byte)(id - 20), 0);
                rig.Meter.Objects[15] = Month(40, 7, 1);
                rig.Do("btnCalendarRead_Click");
                rig.WaitIdle();
                rig.FileToChoose = file;
                rig.Do("mnuCalendarTariffsSave_Click");
                // The save writes one line per month.
                Assert.Equal(12, File.ReadAllLines(file).Length);
                rig.Do("mnuCalendarTariffsStandard_Click");
                // Loading after the standard table proves the values come from the file; loaded
                // months are held as 64 bytes even on this 8-zone meter.
                rig.Do("mnuCalendarTariffsLoad_Click");
                for (int m = 0; m < 12; m++)
                    Assert.Equal(Month(64, 0, 0, (byte)m, 0), rig.Get<MtrObject[]>("MtrObjects")[20 + m].AsBytes);
                // The grid shows the current month after loading, and its first zone's cell
                // reflects that month's distinct byte.
                Assert.Equal((DateTime.Now.Month).ToString(), Cell(rig.Get<DataGridView>("gridTariffs"), 0, 2));

                rig.FileToChoose = file + ".holidays";
                rig.Do("mnuCalendarHolidaysSave_Click");
                rig.Do("mnuCalendarHolidaysStandard_Click");
                rig.Do("mnuCalendarHolidaysLoad_Click");
                // The holiday table round-trips unchanged through its own file.
                Assert.Equal(Month(40, 7, 1), rig.Get<MtrObject[]>("MtrObjects")[15].AsBytes);
                File.Delete(file);
                File.Delete(file + ".holidays");
            }
        }

        [Fact]
        public void FileOfAnotherShapeIsRefusedAndChangesNothing()
        {
            string file = Path.Combine(Path.GetTempPath(), "calendar-" + Guid.NewGuid().ToString("N") + ".mlr");
            // One line of four bytes matches neither the twelve-line tariff file nor the holiday
            // file.
            File.WriteAllLines(file, new[] { "01 01 02 01" });
            using (Rig rig = Open())
            {
                rig.Do("mnuCalendarHolidaysStandard_Click");
                rig.FileToChoose = file;
                rig.Do("mnuCalendarHolidaysLoad_Click");
                rig.Do("mnuCalendarTariffsLoad_Click");
                // Each refused load raises one message, holidays first because that load runs
                // first.
                Assert.Equal(2, rig.Messages.Count);
                Assert.Contains("Не удалось загрузить список праздничных дней: некорректный формат файла", rig.Messages[0]);
                Assert.Contains("Не удалось загрузить тарифное расписание: некорректный формат файла", rig.Messages[1]);
                // The holiday table keeps the standard 40 bytes, and the tariff object for January
                // is still unread and null: a refused file changes neither.
                Assert.Equal(40, rig.Get<MtrObject[]>("MtrObjects")[15].AsBytes.Length);
                Assert.True(rig.Get<MtrObject[]>("MtrObjects")[20].IsNull);
            }
            File.Delete(file);
        }

        [Fact]
        public void ClockCalibrationIsReadAndSMeterProceduresAreOffOnOtherMeters()
        {
            using (Rig rig = Open())
            {
                // The two bytes are read little-endian: 0x1234 is 4660.
                rig.Meter.Objects[34] = new byte[] { 0x34, 0x12 };
                rig.Do("btnCalibrateReadClock_Click");
                rig.WaitIdle();
                Assert.Equal("4660", rig.Get<TextBox>("txtCalibrateClock").Text);
                rig.Get<NumericUpDown>("udnSmoothCorrectionSec").Value = 30;
                // On a meter without S in its model, smooth correction stays off even with a
                // non-zero value, and rounding to the minute is off too.
                Assert.False(rig.Get<Button>("btnSmoothCorrectionApply").Enabled);
                Assert.False(rig.Get<Button>("btnRoundToMinute").Enabled);
            }
        }

        [Fact]
        public void SMeterRoundsItsClockAndCorrectsItSmoothly()
        {
            using (Rig rig = Open("107S.22-GR-1L-DT", "8.00"))
            {
                DateTime start = new DateTime(2026, 3, 10, 10, 0, 20);
                rig.Meter.Now = () => start;
                rig.Meter.RunningHoursAtStart = 4321;
                rig.Do("btnRoundToMinute_Click");
                rig.WaitIdle();
                // A clock at 20 s past the minute is rounded down to the whole minute.
                Assert.Equal(new DateTime(2026, 3, 10, 10, 0, 0), rig.Meter.Clock);

                Button apply = rig.Get<Button>("btnSmoothCorrectionApply");
                NumericUpDown seconds = rig.Get<NumericUpDown>("udnSmoothCorrectionSec");
                seconds.Value = 0;
                // Apply is enabled only for a non-zero correction, and a negative one is allowed.
                Assert.False(apply.Enabled);
                seconds.Value = -30;
                Assert.True(apply.Enabled);
                rig.Do("btnSmoothCorrectionApply_Click");
                rig.WaitIdle();
                rig.Meter.Now = () => start.AddMinutes(30);
                ReadTime(rig);
                // Thirty minutes on, an uncorrected clock would read 10:30:00; it shows 15 s less,
                // so the correction is spread over time rather than applied at once.
                Assert.Equal("10.03.2026 10:29:45", rig.Get<TextBox>("txtTime").Text);
                // Neither procedure touches the running hours or closes the session.
                Assert.Equal("4321", rig.Get<TextBox>("txtRunningHours").Text);
                Assert.NotNull(rig.Get<GroupBox>("grpSession").Tag);
                Assert.Empty(rig.Messages);
            }
        }

        [Fact]
        public void CorrectionBoxesTakeOnlyTheirCharacters()
        {
            using (FrmMain form = new FrmMain(new string[0]))
            {
                // Calls a KeyPress handler directly and reports whether it marked the key handled,
                // i.e. refused it.
                Func<string, char, bool> refused = (handler, key) =>
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(key);
                    form.Call(handler, form, e);
                    return e.Handled;
                };
                Assert.False(refused("udnSmoothCorrectionSec_KeyPress", '-'));
                // The seconds box takes a minus sign but the minute interval box does not; letters
                // are refused and digits taken.
                Assert.True(refused("udnIntervalCorrectionMin_KeyPress", '-'));
                Assert.True(refused("udnSmoothCorrectionSec_KeyPress", 'a'));
                Assert.False(refused("udnIntervalCorrectionMin_KeyPress", '7'));
            }
        }
    }
}
