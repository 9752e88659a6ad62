/*
 * Drives FrmMain through a Rig to exercise the street-light schedule grid and the phase diagram.
 * Cells are selected in the grid, dialogs are answered by the Answer callbacks, and writes and
 * reads go through the button menus. The tests then check the grid table, the form's byte buffers,
 * the meter's stored schedules, a saved file, the drawn vector end points and the requests counted
 * on the meter. Each test opens its own Rig in a using block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MeterTool.Tests
{
    public class LightsDiagramsTests
    {
        /// <summary>
        /// A three-phase model and version pair that every street-light test uses unless it names
        /// another meter.
        /// </summary>
        const string ThreePhase = "307.12-R-1", ThreePhaseVersion = "0317";

        /// <summary>Fills the switching-time dialog and presses OK.</summary>
        static Func<System.Windows.Forms.Form, bool> Time(int hour, int minute, bool on)
        {
            // The predicate returns false for any other form, leaving it unanswered. For the time
            // dialog it fills the first two NumericUpDowns found with the hour and minute and the
            // first CheckBox with the on flag.
            return f =>
            {
                if (!(f is StLightInputTime)) return false;
                List<Control> n = Rig.All(f, typeof(NumericUpDown));
                ((NumericUpDown)n[0]).Value = hour;
                ((NumericUpDown)n[1]).Value = minute;
                ((CheckBox)Rig.All(f, typeof(CheckBox))[0]).Checked = on;
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        /// <summary>Answers Yes to a question box.</summary>
        static bool Yes(System.Windows.Forms.Form f)
        {
            // Only a form whose type name is MessageBoxForm is answered, so the time dialog and
            // other forms are left to other callbacks.
            if (f.GetType().Name != "MessageBoxForm") return false;
            f.DialogResult = DialogResult.Yes;
            return true;
        }

        static DataTable Table(Rig rig)
        {
            return rig.Get<DataTable>("st_light");
        }

        /// <summary>Selects the cells of one zone column on the given days of the shown month.</summary>
        static void Select(Rig rig, int zone, params int[] days)
        {
            DataGridView grid = rig.Get<DataGridView>("gridTableStreetLights");
            // Clearing first keeps a selection left over from an earlier step out of the next
            // edit. Rows are indexed by day minus one, and the column index is the zone number.
            grid.ClearSelection();
            foreach (int day in days)
                grid.Rows[day - 1].Cells[zone].Selected = true;
        }

        /// <summary>Picks an item of the read or write menu as its button shows it.</summary>
        static void Menu(Rig rig, string button, string strip, int item)
        {
            // Calls the button handler, clicks the chosen strip item, and then closes the strip.
            // The test fails unless the rig becomes idle afterwards. Item 0 acts on the shown
            // month, item 1 on all months, and item 2 on a file.
            rig.Do(button + "_Click");
            ContextMenuStrip menu = rig.Get<ContextMenuStrip>(strip);
            menu.Items[item].PerformClick();
            menu.Close();
            Assert.True(rig.WaitIdle());
        }

        static Rig Lights(string model = ThreePhase, string version = ThreePhaseVersion)
        {
            Rig rig = new Rig(model, version);
            rig.OpenSession(1, "222222");
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // handler is called by hand to load month index 0 into the grid.
            rig.Get<ComboBox>("cboMonthStreetLights").SelectedIndex = 0;
            rig.Do("cboMonthStreetLights_SelectionChangeCommitted");
            return rig;
        }

        [Fact]
        public void CellsEditedWithTheTimeDialogAreWrittenForTheMonthClearedAndReadBack()
        {
            using (Rig rig = Lights())
            {
                // Days 1 and 2 of zone 2 get 18:30 with the on flag set.
                rig.Answer = Time(18, 30, true);
                Select(rig, 2, 1, 2);
                rig.Do("toolStripStLightSet_Click");
                // One cell: the cell the mouse is on.
                rig.Answer = Time(6, 0, true);
                Select(rig, 3, 1);
                // The set command acts on the cell under the mouse, so the mouse is entered on
                // column 3, row 0 before the click.
                rig.Form.Call("gridTableStreetLights_CellMouseEnter", rig.Form, new DataGridViewCellEventArgs(3, 0));
                rig.Do("toolStripStLightSet_Click");
                // Zone 1 is forced to 00:00; a time not after the zone before it is removed.
                Assert.Equal("00:00", Table(rig).Rows[0][1]);
                Assert.Equal("18:30  L", Table(rig).Rows[1][2]);
                // Zone 3 was given 06:00, which is not after zone 2's 18:30 on day 1, so the cell
                // is blank.
                Assert.Equal("-", Table(rig).Rows[0][3]);

                Menu(rig, "btnWriteStreetLights", "StreetLightsWriteStrip", 0);
                byte[] a = rig.Meter.LightSchedules[0];
                // Day 1 holds 2 bytes per zone: zone 1 is 0,0; zone 2 is 0x40|18,30 for an on time
                // of 18:30; and the removed zone 3 is 0xFF,0xFF.
                Assert.Equal(new byte[] { 0, 0, 0x40 | 18, 30, 0xFF, 0xFF }, a.Take(6).ToArray());
                // Days are 16 bytes apart, so day 2, zone 2 starts at offset 16 + 2.
                Assert.Equal(new byte[] { 0x40 | 18, 30 }, a.Skip(16 + 2).Take(2).ToArray());
                // The first byte after the 31 day records of the written month is 0xFF.
                Assert.Equal(0xFF, a[31 * 16]);

                rig.Answer = Yes;
                rig.Do("btnStreetLightClearTable_Click");
                Assert.Equal("-", Table(rig).Rows[1][2]);
                Menu(rig, "btnReadStreetLights", "StreetLightsReadStrip", 0);
                // Reading the month back restores what the clear removed; day 3 was never set, so
                // it stays blank.
                Assert.Equal("18:30  L", Table(rig).Rows[1][2]);
                Assert.Equal("-", Table(rig).Rows[2][2]);
            }
        }

        /// <summary>A right click on a cell, passed to the grid as its window passes the mouse.</summary>
        static void RightClick(DataGridView grid, int column, int row)
        {
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            // The mouse first moves to the cell's centre so the grid knows which cell is under the
            // pointer. Down, up and click then follow at the same point with the right button.
            MouseEventArgs move = new MouseEventArgs(MouseButtons.None, 0, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, move.X, move.Y, 0);
            // These OnMouse methods are protected members of Control, so reflection reaches them
            // on the grid.
            foreach (string handler in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { handler == "OnMouseMove" ? move : right });
        }

        [Fact]
        public void RightClickOnAZoneCellOpensTheZoneMenuAndItsTimeGoesIntoTheCell()
        {
            using (Rig rig = Lights())
            {
                // Showing the tab lays out the grid, and DoEvents lets that settle. Without this,
                // GetCellDisplayRectangle could return an empty rectangle for a hidden grid.
                rig.Get<TabControl>("tabConfiguration").SelectedTab = rig.Get<TabPage>("tabStreetLights");
                DataGridView grid = rig.Get<DataGridView>("gridTableStreetLights");
                ContextMenuStrip menu = grid.Columns[2].ContextMenuStrip;
                Application.DoEvents();
                RightClick(grid, 0, 2);
                // Column 0 has no ContextMenuStrip, so right-clicking it shows nothing; zone
                // column 2 carries its own menu.
                Assert.False(menu.Visible);
                RightClick(grid, 2, 2);
                Assert.True(menu.Visible);
                rig.Answer = Time(18, 30, true);
                menu.Items[0].PerformClick();
                menu.Close();
                Assert.Equal("18:30  L", Table(rig).Rows[2][2]);
            }
        }

        [Fact]
        public void StandardTableIsWrittenForAllMonthsReadBackAndKeptInAFile()
        {
            // A unique temporary path, deleted in the finally block even if an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "lights-" + Guid.NewGuid().ToString("N") + ".mlr");
            try
            {
                using (Rig rig = Lights())
                {
                    rig.Answer = Yes;
                    rig.Do("btnStandartStreetLightTable_Click");
                    // Row 30 is day 31 of the shown month: zone 1 is 00:00 on, zone 2 is 07:00
                    // off, zone 3 is 19:00 on, and zone 4 is empty.
                    Assert.Equal("00:00  L", Table(rig).Rows[30][1]);
                    Assert.Equal("07:00", Table(rig).Rows[30][2]);
                    Assert.Equal("19:00  L", Table(rig).Rows[30][3]);
                    Assert.Equal("-", Table(rig).Rows[30][4]);

                    Menu(rig, "btnWriteStreetLights", "StreetLightsWriteStrip", 1);
                    byte[] a = rig.Get<byte[]>("st_light_A");
                    // Writing all months sends the whole st_light_A buffer as the meter's first
                    // schedule.
                    Assert.Equal(a, rig.Meter.LightSchedules[0]);

                    // Months are 496 bytes apart (31 days × 16), so 496 × 11 + 3 is the zone 2
                    // minute byte of day 1 in the twelfth month. Changing it on the meter shows
                    // that reading all months replaces the form's buffer.
                    rig.Meter.LightSchedules[0][496 * 11 + 3] = 45;
                    Menu(rig, "btnReadStreetLights", "StreetLightsReadStrip", 1);
                    Assert.Equal(45, rig.Get<byte[]>("st_light_A")[496 * 11 + 3]);

                    rig.FileToChoose = file;
                    Menu(rig, "btnWriteStreetLights", "StreetLightsWriteStrip", 2);
                    string[] lines = File.ReadAllLines(file);
                    // One line per day slot: 12 months × 31 = 372.
                    Assert.Equal(372, lines.Length);
                    // Each line is day.month followed by eight zones as time-flag, with xx:xx-x
                    // for an empty zone.
                    Assert.Equal("01.01;  00:00-1; 07:00-0; 19:00-1; xx:xx-x; xx:xx-x; xx:xx-x; xx:xx-x; xx:xx-x;", lines[0]);

                    rig.Do("btnStreetLightClearTable_Click");
                    Assert.Equal("-", Table(rig).Rows[0][2]);
                    Menu(rig, "btnReadStreetLights", "StreetLightsReadStrip", 2);
                    Assert.Equal("07:00", Table(rig).Rows[0][2]);

                    // A file of another length is refused before anything changes.
                    rig.Answer = null;
                    // 371 lines is one short of 372. The row count is refused with a message, and
                    // the grid keeps 07:00.
                    File.WriteAllLines(file, lines.Take(371));
                    Menu(rig, "btnReadStreetLights", "StreetLightsReadStrip", 2);
                    Assert.Contains(rig.Messages, m => m.Contains("Некорректное кол-во строк"));
                    Assert.Equal("07:00", Table(rig).Rows[0][2]);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void OutputRHasItsOwnScheduleAndMetersWithoutDailySchedulesAreRefused()
        {
            using (Rig rig = Lights())
            {
                // Choosing the second pulse output directs the write to the meter's second
                // schedule; the handler is raised by hand, as in Lights.
                rig.Get<ComboBox>("cboStreetLightsPulseOutput").SelectedIndex = 1;
                rig.Do("cboStreetLightsPulseOutput_SelectionChangeCommitted");
                rig.Answer = Yes;
                rig.Do("btnStandartStreetLightTable_Click");
                Menu(rig, "btnWriteStreetLights", "StreetLightsWriteStrip", 0);
                // Byte 2 is the zone 2 hour of day 1: 07 without the on flag. Schedule 0 still
                // holds 0xFF there, so it was not written.
                Assert.Equal(7, rig.Meter.LightSchedules[1][2]);
                Assert.Equal(0xFF, rig.Meter.LightSchedules[0][2]);
            }
            // A three-phase S meter keeps no daily schedule: nothing is sent.
            using (Rig rig = Lights("307S.12-GR-1", "1005"))
            {
                int requests = 0;
                // Counts requests whose first byte is 0x12. The count stays 0 because the read is
                // refused before any such request is sent.
                rig.Meter.Requested += r => { if (r[0] == 0x12) requests++; };
                Menu(rig, "btnReadStreetLights", "StreetLightsReadStrip", 0);
                Assert.Contains(rig.Messages, m => m.Contains("не поддерживается"));
                Assert.Equal(0, requests);
            }
        }

        static DataTable Diagram(Rig rig)
        {
            return rig.Get<DataTable>("DiagramDataTable");
        }

        static Point End(Rig rig, int class_id, int index)
        {
            // Reaches the form's private diagrams object and asks get_object for one vector by
            // class and index, then reads its EndPoint. Class 1 holds the voltages, with the index
            // as the phase.
            object diagrams = typeof(MeterTool.FrmMain).GetField("diagrams", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(rig.Form);
            object item = diagrams.GetType().GetMethod("get_object").Invoke(diagrams, new object[] { class_id, index });
            return (Point)item.GetType().GetProperty("EndPoint").GetValue(item);
        }

        [Fact]
        public void SinglePhaseDiagramIsReadOnceAndTheChosenVectorsAreDrawn()
        {
            using (Rig rig = new Rig())
            {
                DateTime moment = DateTime.Now;
                // The meter's clock is pinned to one moment for the whole test.
                rig.Meter.Now = () => moment;
                rig.OpenSession(0, "111111");
                rig.Do("btnGetDiagramData_Click");
                Assert.True(rig.WaitIdle());
                // Commas are replaced by dots and the value is parsed with the invariant culture,
                // so the check holds in any locale, within 0.01 of the meter's phase A voltage.
                Assert.InRange(double.Parse(Diagram(rig).Rows[0]["DValuePhaseA"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), rig.Meter.PhaseVoltage(0) - 0.01, rig.Meter.PhaseVoltage(0) + 0.01);
                Assert.Equal(5.0.ToString("F3"), Diagram(rig).Rows[1]["DValuePhaseA"]);
                Assert.Equal(0.9.ToString("F3"), Diagram(rig).Rows[2]["DValueTotal"]);
                // Phase B has no value on this single-phase meter and shows "-".
                Assert.Equal("-", Diagram(rig).Rows[0]["DValuePhaseB"]);

                rig.Get<CheckBox>("chkSelectAll").Checked = true;
                Assert.True(rig.Get<CheckBox>("chkDiagramVoltagePhaseA").Checked);
                // Select all checks phase A voltage but leaves phase B unchecked on a single-phase
                // meter.
                Assert.False(rig.Get<CheckBox>("chkDiagramVoltagePhaseB").Checked);
                rig.Get<CheckBox>("chkDiagramCurrentPhaseA").Checked = false;

                PictureBox box = rig.Get<PictureBox>("pctDiagramsPhaseValues");
                Point origin = rig.Get<Point>("BeginPoint");
                int radius = rig.Get<int>("PointCount");
                // The phase A voltage vector points straight up, with the full PointCount as its
                // length.
                Assert.Equal(new Point(origin.X, origin.Y - radius), End(rig, 1, 0));
                using (Bitmap shot = new Bitmap(box.Width, box.Height))
                {
                    box.DrawToBitmap(shot, new Rectangle(0, 0, box.Width, box.Height));
                    // A point a quarter of the radius above the origin lies on that vector and
                    // must be drawn in Goldenrod.
                    Color c = shot.GetPixel(origin.X, origin.Y - radius / 4);
                    Assert.Equal(Color.Goldenrod.ToArgb(), c.ToArgb());
                }
            }
        }

        [Fact]
        public void ThreePhaseDiagramIsReadRepeatedlyUntilTheRepeatIsTurnedOff()
        {
            using (Rig rig = new Rig(ThreePhase, ThreePhaseVersion))
            {
                DateTime moment = DateTime.Now;
                rig.Meter.Now = () => moment;
                int requests = 0;
                // Counts only requests whose first two bytes are 17 and 9.
                rig.Meter.Requested += r => { if (r[0] == 17 && r[1] == 9) requests++; };
                rig.OpenSession(0, "111111");
                CheckBox repeat = rig.Get<CheckBox>("chkRepeatGetDiagramData");
                repeat.Checked = true;
                // While repeat is on, the single-read button is disabled.
                Assert.False(rig.Get<Button>("btnGetDiagramData").Enabled);
                // At least three reads must arrive within 6 s, which shows the reading repeats.
                Assert.True(rig.WaitFor(() => requests >= 3, 6000));
                repeat.Checked = false;
                Assert.True(rig.WaitIdle());
                int stopped = requests;
                // Waiting 1.5 s on a condition that never holds gives any stray read time to
                // arrive; the count must not change.
                rig.WaitFor(() => false, 1500);
                Assert.Equal(stopped, requests);
                Assert.True(rig.Get<Button>("btnGetDiagramData").Enabled);

                Assert.InRange(double.Parse(Diagram(rig).Rows[0]["DValuePhaseC"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), rig.Meter.PhaseVoltage(2) - 0.01, rig.Meter.PhaseVoltage(2) + 0.01);
                Assert.Equal(4.0.ToString("F3"), Diagram(rig).Rows[1]["DValuePhaseC"]);
                Point origin = rig.Get<Point>("BeginPoint");
                int radius = rig.Get<int>("PointCount");
                // Phase B lags A by 120°: its voltage points to 330°, down and to the right.
                Point b = End(rig, 1, 1);
                // Its length follows its voltage, which is a little below the largest one.
                Assert.InRange(b.X, origin.X + radius * Math.Cos(Math.PI / 6) - 2, origin.X + radius * Math.Cos(Math.PI / 6) + 1);
                Assert.InRange(b.Y, origin.Y + radius * Math.Sin(Math.PI / 6) - 2, origin.Y + radius * Math.Sin(Math.PI / 6) + 1);
            }
        }

        [Fact]
        public void SMetersAskForTheirOwnDataAndMetersOf2018CannotAsk()
        {
            using (Rig rig = new Rig("307S.12-GR-1", "1005"))
            {
                List<byte> objects = new List<byte>();
                // Records the second byte of every request whose first byte is 17.
                rig.Meter.Requested += r => { if (r[0] == 17) objects.Add(r[1]); };
                rig.OpenSession(0, "111111");
                rig.Do("btnGetDiagramData_Click");
                Assert.True(rig.WaitIdle());
                // One click on this S meter asks for object 13 only, and the value lands in the
                // phase B row 2 column.
                Assert.Equal(new byte[] { 13 }, objects);
                Assert.Equal(0.9.ToString("F3"), Diagram(rig).Rows[2]["DValuePhaseB"]);
            }
            using (Rig rig = new Rig("107.22-R-1L-D", "5.08"))
            {
                rig.OpenSession(0, "111111");
                // For this model and version, both the read button and the repeat check box stay
                // disabled after the session opens.
                Assert.False(rig.Get<Button>("btnGetDiagramData").Enabled);
                Assert.False(rig.Get<CheckBox>("chkRepeatGetDiagramData").Enabled);
            }
        }
    }
}
