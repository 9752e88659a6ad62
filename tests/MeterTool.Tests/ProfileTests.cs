/*
 * Reads load profiles and maximum power from the meter through the main form and checks the
 * results against the meter's own records. Each test opens a session and sets rig.Answer to fill
 * or cancel the modal range dialog. It then runs a click handler by name, waits for the work to go
 * idle, and compares the "profile" or "profilemax" DataTable with rig.Meter. Indexes and Dates
 * build the dialog answers, Read sets the answer and runs the read, and AssertRows compares the
 * rows one by one. The cases cover index and date ranges, clearing, CSV export, half-hour
 * profiles, a delayed search and three-phase maxima.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MeterSim;
using Xunit;

namespace MeterTool.Tests
{
    public class ProfileTests
    {
        /// <summary>Fills the range dialog with an index range and presses OK.</summary>
        static Func<System.Windows.Forms.Form, bool> Indexes(int first, int second)
        {
            // Any other form gets false and is left untouched. For the range dialog, the first two
            // NumericUpDown controls in Rig.All order take the two bounds.
            return f =>
            {
                if (!(f is RangeDialog)) return false;
                List<Control> n = Rig.All(f, typeof(NumericUpDown));
                ((NumericUpDown)n[0]).Value = first;
                ((NumericUpDown)n[1]).Value = second;
                // Setting DialogResult on a modal form closes it with that result, as pressing its
                // OK button would.
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        /// <summary>Fills the range dialog with a date range and presses OK.</summary>
        static Func<System.Windows.Forms.Form, bool> Dates(DateTime begin, DateTime end)
        {
            return f =>
            {
                // The second radio button switches the dialog to dates before the pickers are
                // filled. The first and second DateTimePicker found take the start and end.
                if (!(f is RangeDialog)) return false;
                ((RadioButton)Rig.All(f, typeof(RadioButton))[1]).Checked = true;
                List<Control> d = Rig.All(f, typeof(DateTimePicker));
                ((DateTimePicker)d[0]).Value = begin;
                ((DateTimePicker)d[1]).Value = end;
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        /// <summary>Whether the grid shows on its tab page when the page is open.</summary>
        static bool Shown(Rig rig, string page, string grid)
        {
            // The page is selected first because a control on a hidden tab page reports Visible as
            // false. The result then depends only on whether the grid itself is shown on that
            // page.
            rig.Get<TabControl>("tabConfiguration").SelectedTab = rig.Get<TabPage>(page);
            return rig.Get<DataGridView>(grid).Visible;
        }

        /// <summary>
        /// The answer must be set before the click, because the dialog opens inside the handler.
        /// WaitIdle must return true, so a read that never finishes fails the test here.
        /// </summary>
        static void Read(Rig rig, Func<System.Windows.Forms.Form, bool> answer)
        {
            rig.Answer = answer;
            rig.Do("btnProfileRead_Click");
            Assert.True(rig.WaitIdle());
        }

        /// <summary>The shown rows are the stand-in's records from the first index on.</summary>
        static void AssertRows(Rig rig, int list, int first, int count, int decimals)
        {
            DataTable profile = rig.Get<DataTable>("profile");
            Assert.Equal(count, profile.Rows.Count);
            // For decimals 0 values are compared in steps of 1/5000, otherwise in steps of
            // 10^decimals. For example, 1.23456 becomes round(6172.8)/5000 = 1.2346 with decimals
            // 0, and 1.235 with decimals 3. The comparison is to 6 digits.
            double scale = decimals == 0 ? 5000 : Math.Pow(10, decimals);
            for (int i = 0; i < count; i++)
            {
                // Table row i must match record first + i of the chosen list. The Index column
                // holds that meter index, not the row number.
                Meter.ProfileRecord record = rig.Meter.Profiles[list][first + i];
                DataRow row = profile.Rows[i];
                Assert.Equal(first + i, row["Index"]);
                Assert.Equal(record.End, row["Time"]);
                // The energy value is read from column 2 by position, not by name.
                Assert.Equal(Math.Round(record.Active * scale) / scale, (double)row[2], 6);
            }
        }

        [Theory]
        [InlineData("107.22-R-1L-D", "6.18", 0)]
        [InlineData("307.12-R-1", "0317", 3)]
        public void ProfileIsReadByIndexRange(string model, string version, int decimals)
        {
            using (Rig rig = new Rig(model, version))
            {
                rig.OpenSession(0, "111111");
                // A cancelled dialog reads nothing.
                Read(rig, f => f is RangeDialog && (f.DialogResult = DialogResult.Cancel) == DialogResult.Cancel);
                // After the cancel, the table must still be empty.
                Assert.Equal(0, rig.Get<DataTable>("profile").Rows.Count);
                // The range is inclusive: indexes 2, 3 and 4 give 3 rows.
                Read(rig, Indexes(2, 4));
                AssertRows(rig, 0, 2, 3, decimals);
                // Row 2 is meter index 4. Its Incomplate column must equal that record's Tariff.
                Assert.Equal(rig.Meter.Profiles[0][4].Tariff, Convert.ToInt32(rig.Get<DataTable>("profile").Rows[2]["Incomplate"]));
                Assert.True(Shown(rig, "tabProfile", "gridProfile"));
                // No message box may appear during either read.
                Assert.Empty(rig.Messages);
            }
        }

        [Theory]
        [InlineData("107.22-R-1L-D", "6.18", 0)]
        [InlineData("307.12-R-1", "0317", 3)]
        public void ProfileIsReadByDateRangeAndARangeOutsideIsReported(string model, string version, int decimals)
        {
            using (Rig rig = new Rig(model, version))
            {
                rig.OpenSession(0, "111111");
                rig.Meter.UpdateProfile();
                List<Meter.ProfileRecord> records = rig.Meter.Profiles[0];
                // The bounds are the End times of records 10 and 12, so the read must return
                // records 10 to 12.
                Read(rig, Dates(records[10].End, records[12].End));
                AssertRows(rig, 0, 10, 3, decimals);
                // A range one to two days after the last record must produce the message about
                // earlier records. The next range, before the first record, must produce the
                // message about later records.
                Read(rig, Dates(records.Last().End.AddDays(1), records.Last().End.AddDays(2)));
                Assert.Contains("Найдены более ранние записи", rig.Messages.Last());
                Read(rig, Dates(records[0].End.AddDays(-2), records[0].End.AddDays(-1)));
                Assert.Contains("Найдены более поздние записи", rig.Messages.Last());
                // After the range before all records, no rows remain in the table.
                Assert.Equal(0, rig.Get<DataTable>("profile").Rows.Count);
            }
        }

        [Fact]
        public void ProfileIsClearedInTheMeterByAnAdministrator()
        {
            using (Rig rig = new Rig())
            {
                // The clear button is checked at session level 1, opened with key 222222.
                rig.OpenSession(1, "222222");
                rig.Meter.UpdateProfile();
                Assert.NotEmpty(rig.Meter.Profiles[0]);
                Assert.True(rig.Get<Button>("btnProfileClearMeter").Enabled);
                // Clearing must empty list 0 in the meter itself, not only the table.
                rig.Do("btnProfileClearMeter_Click");
                Assert.True(rig.WaitIdle());
                Assert.Empty(rig.Meter.Profiles[0]);
                // An empty list is reported and no range is asked.
                // The message is answered with its OK button, as a user can only answer it.
                bool asked = false;
                // This answer handles every form. It notes whether the range dialog appeared and
                // adds the form's title and its non-public msgbox_text field to Messages. When a
                // form has no such field, the ?. operator yields null and only the title is added.
                Read(rig, f =>
                {
                    asked |= f is RangeDialog;
                    rig.Messages.Add(f.Text + " " + f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f));
                    f.DialogResult = f is RangeDialog ? DialogResult.Cancel : DialogResult.OK;
                    return true;
                });
                // An empty list must be reported before any range is asked for.
                Assert.Contains("Записей в списке нет.", rig.Messages.Last());
                Assert.False(asked);
            }
        }

        [Fact]
        public void ProfileIsExportedToCsv()
        {
            using (Rig rig = new Rig())
            {
                rig.OpenSession(0, "111111");
                // Exporting before any read must report that there is no data, and no file is
                // written.
                rig.Do("cmdPWIExport_Click");
                Assert.Contains("Нет данных для экспорта", rig.Messages.Last());
                Read(rig, Indexes(0, 1));
                // The unique temp name keeps separate runs from writing the same file. The export
                // writes to this path, as the read-back shows.
                rig.FileToChoose = Path.Combine(Path.GetTempPath(), "profile-" + Guid.NewGuid().ToString("N") + ".csv");
                rig.Do("cmdPWIExport_Click");
                string[] lines = File.ReadAllLines(rig.FileToChoose);
                // The file is deleted before the asserts, so a failed assert leaves no file
                // behind.
                File.Delete(rig.FileToChoose);
                Assert.Equal("№;Время;A,кВт*ч;R,квар*ч;Неполн.интервал;", lines[4]);
                Assert.Equal(7, lines.Length);
                Assert.StartsWith("1;", lines[6]);
            }
        }

        /// <summary>
        /// Half-hour records of S meters carry a 16-bit year and BCD values; bidirectional ones
        /// fill four channels and show gridProfile307.
        /// </summary>
        [Theory]
        [InlineData("107S.22-R-1L-D", "8.23", "gridProfile", 2, "№;Время;A,кВт*ч;R,квар*ч;Неполн.интервал;")]
        [InlineData("307S.12-R-1", "1015", "gridProfile307", 3, "№;Время;AI,кВт*ч;AE,кВт*ч;RI,квар*ч;RE,квар*ч;Неполн.интервал;")]
        public void HalfHourProfileOfSMeters(string model, string version, string grid, int decimals, string header)
        {
            using (Rig rig = new Rig(model, version))
            {
                rig.OpenSession(0, "111111");
                Assert.True(rig.Get<ComboBox>("cboProfileType").Enabled);
                // Selecting P30min makes the read use list 1, the list AssertRows is given.
                rig.Get<ComboBox>("cboProfileType").SelectedIndex = (int)ProfileType.P30min;
                Read(rig, Indexes(5, 6));
                AssertRows(rig, 1, 5, 2, decimals);
                // Neighbouring half-hour records must end exactly 30 minutes apart.
                Assert.Equal(30, (rig.Meter.Profiles[1][6].End - rig.Meter.Profiles[1][5].End).TotalMinutes);
                // The grid depends on the model: gridProfile for the single-phase S meter,
                // gridProfile307 for the bidirectional one.
                Assert.True(Shown(rig, "tabProfile", grid));
                rig.FileToChoose = Path.Combine(Path.GetTempPath(), "profile-" + Guid.NewGuid().ToString("N") + ".csv");
                rig.Do("cmdPWIExport_Click");
                string[] lines = File.ReadAllLines(rig.FileToChoose);
                File.Delete(rig.FileToChoose);
                Assert.Equal(header, lines[4]);
            }
        }

        [Fact]
        public void LongSearchIsAcceptedThenInProgressThenRead()
        {
            using (Rig rig = new Rig())
            {
                // The meter answers a date search only after 2 seconds, so reads within that time
                // see the search still running.
                rig.Meter.SearchTime = TimeSpan.FromSeconds(2);
                rig.OpenSession(0, "111111");
                rig.Meter.UpdateProfile();
                List<Meter.ProfileRecord> records = rig.Meter.Profiles[0];
                Read(rig, Dates(records[3].End, records[4].End));
                // The first date read only starts the search.
                Assert.Contains("Запрос на поиск принят", rig.Messages.Last());
                Read(rig, Dates(records[3].End, records[4].End));
                // A repeat read before the search time has passed must report the active search
                // and leave the table empty.
                Assert.Contains("Процесс поиска активен", rig.Messages.Last());
                Assert.Equal(0, rig.Get<DataTable>("profile").Rows.Count);
                // The condition is never true, so this waits the full 2000 ms for the search to
                // complete.
                rig.WaitFor(() => false, 2000);
                Read(rig, Dates(records[3].End, records[4].End));
                // The same range then returns records 3 and 4 at the default model's scale
                // (decimals 0).
                AssertRows(rig, 0, 3, 2, 0);
            }
        }

        [Fact]
        public void MaximumPowerIsReadAndShownPerTariff()
        {
            using (Rig rig = new Rig())
            {
                rig.OpenSession(0, "111111");
                rig.Do("btmReadPWIMax_Click");
                Assert.True(rig.WaitIdle());
                DataTable table = rig.Get<DataTable>("profilemax");
                // The maximum power table always has 12 rows.
                Assert.Equal(12, table.Rows.Count);
                DateTime now = rig.Meter.Clock;
                // The maxima are keyed by the first day of the meter's current month.
                Meter.PowerMaximum[] month = rig.Meter.PowerMaxima[new DateTime(now.Year, now.Month, 1)];
                for (int tariff = 0; tariff < 2; tariff++)
                {
                    // Changing the tariff must refill row 0 with that tariff's maximum. The time
                    // must match exactly and the power in 1/5000 steps.
                    rig.Get<ComboBox>("cboPWIMaxTariff").SelectedIndex = tariff;
                    Assert.Equal(month[tariff].Time, table.Rows[0]["ProfileMaxTime"]);
                    Assert.Equal(Math.Round(month[tariff].Active * 5000) / 5000, (double)table.Rows[0]["ProfileMaxActiveEnergy"], 6);
                }
                Assert.Empty(rig.Messages);
            }
        }

        [Fact]
        public void MaximumPowerOfAThreePhaseMeterEndsWithAnEmptyTable()
        {
            using (Rig rig = new Rig("307.12-R-1", "0317"))
            {
                rig.OpenSession(0, "111111");
                rig.Do("btmReadPWIMax_Click");
                Assert.True(rig.WaitIdle());
                // The three-phase grid must show on the maximum power page, and the single-phase
                // grid must not.
                Assert.True(Shown(rig, "tabPrifileMax", "gridProfileMax307"));
                Assert.False(rig.Get<DataGridView>("gridProfileMax").Visible);
                Assert.Equal(0, rig.Get<DataTable>("profilemax").Rows.Count);
                // Neither the English nor the Russian word for a repeat may appear in the log. The
                // empty result must end the read without a logged retry.
                Assert.DoesNotContain("repeat", rig.Log);
                Assert.DoesNotContain("повтор", rig.Log);
            }
        }
    }
}
