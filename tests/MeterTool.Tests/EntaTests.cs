/*
 * Tests the energy page: daily, monthly, increment and yearly archives, energy totals, archive
 * clearing, CSV export and the billing day. The meter's time comes from the now field, which each
 * test moves forward before reading so the meter has the expected records. Start opens a session
 * on the energy tab, and Read picks an archive and view type, reads it and returns the table
 * behind the grid. AssertRecords then compares the rows with the meter's own records. Several
 * tests also check which grid is shown and which buttons are enabled per model and access level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MeterSim;
using Xunit;

namespace MeterTool.Tests
{
    public class EntaTests
    {
        // The stand-in's time: its counters and archives follow it.
        private DateTime now = new DateTime(DateTime.Today.Year - 1, 3, 30, 12, 0, 0);

        private Rig Start(string model, string version, int level = 0)
        {
            Rig rig = new Rig(model, version);
            rig.Meter.Now = () => now;
            // The password array covers levels 0 and 1 only.
            rig.OpenSession(level, new[] { "111111", "222222" }[level]);
            rig.Get<TabControl>("tabConfiguration").SelectedTab = rig.Get<TabPage>("tabEnta");
            return rig;
        }

        /// <summary>Reads an archive of the cboEnta item; the rows of the table behind the grid.</summary>
        private static DataTable Read(Rig rig, int item, int viewType = 0)
        {
            rig.Get<ComboBox>("cboEnta").SelectedIndex = item;
            rig.Get<ComboBox>("cboViewType").SelectedIndex = viewType;
            rig.Do("btnReadEnta_Click");
            // Archive reads can be long, so the wait is raised to 30000 ms and must not time out.
            Assert.True(rig.WaitIdle(30000));
            return rig.Get<DataTable>("entafile");
        }

        /// <summary>The rows are the stand-in's records, oldest first, dated and with its active and reactive (import) energies.</summary>
        private static void AssertRecords(Rig rig, DataTable rows, byte list, string grid, double scale, bool increments = false)
        {
            List<KeyValuePair<DateTime, double[][]>> records = rig.Meter.Archives[list].Records;
            Assert.Equal(records.Count, rows.Rows.Count);
            Assert.Equal(records.Count, rig.Get<DataGridView>(grid).Rows.Count);
            Assert.True(rig.Get<DataGridView>(grid).Visible);
            for (int i = 0; i < records.Count; i++)
            {
                double[][] e = records[i].Value;
                // For increments the last record is measured against the meter's current totals;
                // index 1 is never read.
                double[][] end = i + 1 < records.Count ? records[i + 1].Value : new[] { rig.Meter.ActiveImport, null, rig.Meter.ReactiveImport };
                Assert.Equal(records[i].Key, rows.Rows[i][1]);
                // Increments are the next record's value minus this one, e.g. 12.5 followed by
                // 13.1 gives 0.6.
                double active = increments ? end[0][0] - e[0][0] : e[0][0], reactive = increments ? end[2][0] - e[2][0] : e[2][0];
                // Scale sets the shown precision: 100 rounds to two decimals, e.g. 12.3456 to
                // 12.35, and 1000 to three.
                Assert.Equal(Math.Round(active * scale) / scale, (double)rows.Rows[i][2], 6);
                // The reactive value is in column 4 when the table has six columns and in column 3
                // otherwise.
                Assert.Equal(Math.Round(reactive * scale) / scale, (double)rows.Rows[i][rows.Columns.Count == 6 ? 4 : 3], 6);
            }
        }

        [Fact]
        public void SinglePhaseDailyAndMonthlyArchivesShowTheMetersRecords()
        {
            using (Rig rig = Start("107.22-R-1L-D", "6.18"))
            {
                now = now.AddDays(3);
                AssertRecords(rig, Read(rig, 1), 66, "gridEnta", 100);
                Assert.Equal(4, rig.Meter.Archives[66].Records.Count);
                // Three days on there are four daily records, and the newest has built up more
                // than 10 of active energy.
                Assert.True(rig.Meter.Archives[66].Records[3].Value[0][0] > 10);
                AssertRecords(rig, Read(rig, 2), 67, "gridEnta", 100);
                // The second monthly record is dated the first day of the month after the starting
                // one.
                Assert.Equal(new DateTime(now.Year, 4, 1), rig.Meter.Archives[67].Records[1].Key);
            }
        }

        [Fact]
        public void ThreePhaseDailyAndMonthlyArchivesShowTheMetersRecords()
        {
            using (Rig rig = Start("307.12-R-1", "0317"))
            {
                now = now.AddDays(3);
                AssertRecords(rig, Read(rig, 1), 66, "gridEnta307", 1000);
                AssertRecords(rig, Read(rig, 2), 67, "gridEnta307", 1000);
                // Three-phase models show their archives in gridEnta307 and hide the single-phase
                // grid.
                Assert.False(rig.Get<DataGridView>("gridEnta").Visible);
            }
        }

        [Fact]
        public void SThreePhaseArchivesShowTheMetersBidirectionalRecords()
        {
            using (Rig rig = Start("307S.12-R-1-D", "1023"))
            {
                now = now.AddDays(3);
                AssertRecords(rig, Read(rig, 1), 66, "gridEnta307", 1000);
            }
        }

        [Fact]
        public void SMeterIncrementAndYearArchives()
        {
            using (Rig rig = Start("107S.22-GR-1L-DT", "8.23"))
            {
                now = now.AddMonths(10);
                // Item 3 reads archive 17 as increments, and item 4 reads yearly archive 200,
                // which has two records after ten months.
                AssertRecords(rig, Read(rig, 3), 17, "gridEnta", 100, true);
                AssertRecords(rig, Read(rig, 4), 200, "gridEnta", 100);
                Assert.Equal(2, rig.Meter.Archives[200].Records.Count);
            }
        }

        [Fact]
        public void ViewType1KeepsEveryRecordOnA107WithoutSixteenZones()
        {
            using (Rig rig = Start("107.22-R-1L-D", "6.18"))
            {
                now = now.AddDays(2);
                // Two days on give three records, the same count view type 0 reads.
                Assert.Equal(3, Read(rig, 1, 1).Rows.Count);
            }
        }

        [Fact]
        public void ThreePhaseRingIsReadOldestFirstAndViewType1ReadsOneSlotFewer()
        {
            using (Rig rig = Start("307.12-R-1", "0317"))
            {
                now = now.AddMonths(38);
                DataTable rows = Read(rig, 2);
                // After 38 months the ring keeps 36 monthly records, so the oldest surviving slot,
                // 3, comes first and the newest, 2, last.
                Assert.Equal(36, rows.Rows.Count);
                Assert.Equal(3, rows.Rows[0][0]);
                Assert.Equal(2, rows.Rows[35][0]);
                for (int i = 1; i < 36; i++)
                    Assert.Equal(((DateTime)rows.Rows[i - 1][1]).AddMonths(1), rows.Rows[i][1]);
                Assert.Equal(new DateTime(now.Year, now.Month, 1), rows.Rows[35][1]);
                // Version 3.17 (31700 >= 11600) lowers the count by one: slot 35 is left out of the
                // first pass, while the newest record (slot 2) is still read.
                rows = Read(rig, 2, 1);
                Assert.Equal(35, rows.Rows.Count);
                Assert.DoesNotContain(rows.Rows.Cast<DataRow>(), row => (int)row[0] == 35);
            }
        }

        [Fact]
        public void ClearedArchiveReadsEmpty()
        {
            using (Rig rig = Start("107.22-R-1L-D", "6.18", 1))
            {
                now = now.AddDays(2);
                Assert.Equal(3, Read(rig, 1).Rows.Count);
                Assert.True(rig.Get<Button>("btnInitEnta").Enabled);
                rig.Do("btnInitEnta_Click");
                Assert.True(rig.WaitIdle());
                // Clearing empties the table on the form as well as the meter's daily archive.
                Assert.Equal(0, rig.Get<DataTable>("entafile").Rows.Count);
                Assert.Empty(rig.Meter.Archives[66].Records);
                Assert.Equal(0, Read(rig, 1).Rows.Count);
                // Only the chosen archive is cleared; the monthly archive keeps its two records.
                Assert.Equal(2, rig.Meter.Archives[67].Records.Count);
            }
        }

        [Fact]
        public void ClearingNeedsWriteAccessAndAnEmptyRingIsReported()
        {
            using (Rig rig = Start("307.12-R-1", "0317"))
            {
                Read(rig, 1);
                // At level 0 the button is disabled, yet calling its handler still asks the meter,
                // which refuses, and the archive keeps its record.
                Assert.False(rig.Get<Button>("btnInitEnta").Enabled);
                rig.Do("btnInitEnta_Click");
                Assert.True(rig.WaitIdle());
                Assert.Contains(rig.Messages, m => m.Contains("уровень доступа недостаточен"));
                Assert.Single(rig.Meter.Archives[66].Records);
                rig.OpenSession(1, "222222");
                // The archive is chosen again before clearing with write access.
                rig.Get<ComboBox>("cboEnta").SelectedIndex = 1;
                rig.Do("btnInitEnta_Click");
                Assert.True(rig.WaitIdle());
                Assert.Equal(0, Read(rig, 1).Rows.Count);
                // An empty ring is reported in the log, not by a message box.
                Assert.Contains("Список пуст", rig.Log);
            }
        }

        [Fact]
        public void ExportWritesTheReadArchiveToCsv()
        {
            string file = Path.Combine(Path.GetTempPath(), "enta-" + Guid.NewGuid().ToString("N") + ".csv");
            using (Rig rig = Start("307.12-R-1", "0317"))
            {
                now = now.AddDays(2);
                DataTable rows = Read(rig, 1);
                rig.FileToChoose = file;
                rig.Do("btnEntaExport_Click");
                // The export is written in the background, so the test waits for the file to
                // appear.
                Assert.True(rig.WaitFor(() => File.Exists(file)));
                string[] lines = File.ReadAllLines(file, Encoding.Default);
                Assert.Equal("Энергия на начало суток", lines[0]);
                Assert.Equal("Серийный номер: 000000012345678;", lines[2]);
                Assert.Equal("№;Время;A,кВт*ч;R,квар*ч", lines[4]);
                // Five header lines come before one line per record, three after two days.
                Assert.Equal(5 + 3, lines.Length);
                // Each record line is the row's items joined with ';' and ending in ';'.
                Assert.Equal(string.Join(";", rows.Rows[2].ItemArray) + ";", lines[7]);
            }
            File.Delete(file);
        }

        [Fact]
        public void BillingDateIsReadWrittenAndAnOutOfRangeValueShowsTheFirstDay()
        {
            using (Rig rig = Start("107.22-R-1L-D", "6.18", 1))
            {
                NumericUpDown day = rig.Get<NumericUpDown>("numBillingDate");
                day.Value = 20;
                rig.Do("btnBillingDateWrite_Click");
                Assert.True(rig.WaitIdle());
                Assert.Equal(20, rig.Meter.BillingDay);
                day.Value = 5;
                rig.Do("btnBillingDateRead_Click");
                Assert.True(rig.WaitIdle());
                // Reading puts the meter's day 20 back over the 5 typed beforehand.
                Assert.Equal(20, day.Value);
                now = now.AddMonths(1);
                // Monthly records are dated on the billing day, here the 20th of the month after
                // the start.
                Assert.Equal(new DateTime(now.Year, 4, 20), Read(rig, 2).Rows[1][1]);
                rig.Meter.Objects[212] = new byte[] { 31 };
                rig.Do("btnBillingDateRead_Click");
                Assert.True(rig.WaitIdle());
                // A stored 31 is out of range and shows as day 1.
                Assert.Equal(1, day.Value);
            }
        }

        [Fact]
        public void RefreshAndTheResetItemFillTheEnergyTotals()
        {
            using (Rig rig = Start("107.22-R-1L-D", "6.18"))
            {
                now = now.AddHours(5);
                rig.Do("btnReadingsRefresh_Click");
                Assert.True(rig.WaitIdle());
                DataTable totals = (DataTable)rig.Get<DataGridView>("gridEnergyTotal_1Phase").DataSource;
                // Row 0 holds active and row 5 reactive import, rounded to two decimals.
                Assert.Equal(Math.Round(rig.Meter.ActiveImport[0], 2), double.Parse((string)totals.Rows[0][1]), 6);
                Assert.Equal(Math.Round(rig.Meter.ReactiveImport[0], 2), double.Parse((string)totals.Rows[5][1]), 6);
                Assert.Equal("0", totals.Rows[9][1]);
                now = now.AddHours(5);
                Read(rig, 0);
                // Reading item 0 refills the table fetched earlier, so the totals are updated in
                // that same table rather than in a new one.
                Assert.Equal(Math.Round(rig.Meter.ActiveImport[0], 2), double.Parse((string)totals.Rows[0][1]), 6);
            }
        }

        [Fact]
        public void InitAndExportAreOfferedForArchivesOnly()
        {
            using (Rig rig = Start("107.22-R-1L-D", "6.18", 1))
            {
                ComboBox type = rig.Get<ComboBox>("cboEnta");
                type.SelectedIndex = 2;
                Assert.True(rig.Get<Button>("btnInitEnta").Enabled);
                Assert.True(rig.Get<Button>("btnEntaExport").Enabled);
                // Item 0 is not an archive, so clearing and export are both disabled for it.
                type.SelectedIndex = 0;
                Assert.False(rig.Get<Button>("btnInitEnta").Enabled);
                Assert.False(rig.Get<Button>("btnEntaExport").Enabled);
            }
        }
    }
}
