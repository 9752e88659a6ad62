/*
 * Covers opening and closing a session, level passwords, the refresh of single- and three-phase
 * readings, raw commands with and without framing, and a meter that never answers. Every test runs
 * against a Rig's simulated meter. Requests are observed through Meter.Requested, and the outcome
 * is checked in the messages shown, the exchange log and the meter's session level. Repeating jobs
 * are checked by counting requests before and after their box is unticked, with a fixed wait in
 * between.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterTool.Tests
{
    public class LinkTests
    {
        /// <summary>
        /// Convert.ToString turns a null cell into an empty string, so a missing value fails the
        /// comparison rather than throwing.
        /// </summary>
        static string Cell(DataGridView grid, int row, int column)
        {
            return System.Convert.ToString(grid.Rows[row].Cells[column].Value);
        }

        [Fact]
        public void SessionOpensWithThePasswordAndShowsTheMeter()
        {
            using (Rig rig = new Rig())
            {
                // The pages move around the selected tab; each tab still shows its own page alone.
                TabControl tabs = rig.Get<TabControl>("tabConfiguration");
                // The tab is selected before the session opens, and it stays the one visible page
                // after the tab set is rebuilt.
                tabs.SelectedTab = rig.Get<TabPage>("tabGSM");
                rig.OpenSession(1, "222222");
                Assert.Equal("Милур 107.22-R-1L-D", rig.Get<TextBox>("txtMeterModel").Text.TrimEnd('\0'));
                Assert.Equal("6.18", rig.Get<TextBox>("txtFWVersion").Text);
                Assert.Equal(20, tabs.TabPages.Count);    // all but firmware update (/update) and factory (/c)
                // Exactly one page is visible, and it is the selected one.
                Assert.Equal(new Control[] { tabs.SelectedTab }, tabs.TabPages.Cast<Control>().Where(page => page.Visible));
                Assert.Equal(1, rig.Meter.SessionLevel);

                tabs.SelectedTab = rig.Get<TabPage>("tabConfig");
                // Closing sets the meter's session level to -1 and cuts the tabs back to two,
                // while the selection rule still holds.
                rig.Do("btnSessionClose_Click");
                rig.WaitIdle();
                Assert.Equal(-1, rig.Meter.SessionLevel);
                Assert.Equal(2, tabs.TabPages.Count);
                Assert.Equal(new Control[] { tabs.SelectedTab }, tabs.TabPages.Cast<Control>().Where(page => page.Visible));
            }
        }

        [Fact]
        public void WrongPasswordShowsTheMetersError()
        {
            using (Rig rig = new Rig())
            {
                // Level 0 with the level-1 password is refused: the meter's error text is shown,
                // no session opens and only two tabs remain.
                rig.OpenSession(0, "222222");
                Assert.Contains(rig.Messages, m => m.Contains("пароль"));
                Assert.Equal(-1, rig.Meter.SessionLevel);
                Assert.Equal(2, rig.Get<TabControl>("tabConfiguration").TabPages.Count);
            }
        }

        [Fact]
        public void RefreshShowsSinglePhaseMeasurements()
        {
            using (Rig rig = new Rig())
            {
                // The simulated current is set before the session opens and comes back as the row
                // 1 reading.
                rig.Meter.Current = 10;
                rig.OpenSession(0, "111111");
                rig.Do("btnReadingsRefresh_Click");
                rig.WaitIdle();
                DataGridView grid = rig.Get<DataGridView>("gridMeasure1Phase");
                double voltage = double.Parse(Cell(grid, 0, 1));
                // The voltage varies, so a range is checked, and row 2 is compared with it.
                Assert.InRange(voltage, 228, 232);
                Assert.Equal("10", Cell(grid, 1, 1));
                // Row 2 must be within 1 of nine times the voltage read in row 0; at 230 that is
                // 2069 to 2071.
                Assert.InRange(double.Parse(Cell(grid, 2, 1)), voltage * 9 - 1, voltage * 9 + 1);
            }
        }

        [Fact]
        public void RefreshShowsThreePhaseMeasurementsAndRepeatsUntilUnticked()
        {
            using (Rig rig = new Rig("307.12-R-1", "0317"))
            {
                rig.OpenSession(0, "111111");
                Assert.Equal("0317", rig.Get<TextBox>("txtFWVersion").Text);
                CheckBox repeat = rig.Get<CheckBox>("chkReadingsRepeat");
                repeat.Checked = true;
                rig.Do("btnReadingsRefresh_Click");
                int sent = 0;
                // Attached after the first request has gone out, so reaching two counted requests
                // proves that at least one repeat was sent. Only requests starting with bytes 1
                // and 100 are counted.
                rig.Meter.Requested += request => { if (request[0] == 1 && request[1] == 100) sent++; };
                Assert.True(rig.WaitFor(() => sent >= 2));
                // Unticking stops the repeat, and WaitIdle lets the last exchange finish before
                // the grid is read.
                repeat.Checked = false;
                rig.WaitIdle();
                DataGridView grid = rig.Get<DataGridView>("gridMeasure3Phase");
                Assert.InRange(double.Parse(Cell(grid, 0, 1)), 228, 232);
                // The simulated three-phase meter reports 5 and 4.5 in the current row.
                Assert.Equal("5", Cell(grid, 1, 1));
                Assert.Equal("4.5", Cell(grid, 1, 2));
                int after = sent;
                // The predicate never holds, so this simply waits 2500 ms; an unchanged count
                // shows that no request followed the unticking.
                rig.WaitFor(() => false, 2500);
                Assert.Equal(after, sent);
            }
        }
    

        [Fact]
        public void RawCommandIsSentWithAndWithoutFramingAndItsCrcPreviewed()
        {
            using (Rig rig = new Rig())
            {
                rig.OpenSession(0, "111111");
                TextBox command = rig.Get<TextBox>("txtCommand");
                command.Text = "01 20";
                // The checksum preview follows each text change; text that is not hex, such as 2G,
                // shows as question marks.
                Assert.Equal("41 B8", rig.Get<TextBox>("txtCrc").Text);
                command.Text = "01 2G";
                Assert.Equal("?? ??", rig.Get<TextBox>("txtCrc").Text);

                byte[] last = null;
                rig.Meter.Requested += request => last = request;
                command.Text = "01 21";
                rig.Do("btnSend_Click");
                // With framing on, only the bytes after the framing are typed and the program adds
                // the rest; the reply's log line is then matched.
                Assert.True(rig.WaitFor(() => rig.Log.Contains("<- FF 01 21 04 36 2E 31 38")));

                // With framing off, the typed bytes go out as they are, so the second request byte
                // is the typed 0x44.
                rig.Get<CheckBox>("chkModbusSend").Checked = false;
                command.Text = "FF 01 44 40 53";
                rig.Do("btnSend_Click");
                Assert.True(rig.WaitFor(() => last != null && last[1] == 0x44));
                Assert.True(rig.WaitFor(() => rig.Log.Contains("<- FF 01 44 0F")));
            }
        }

        [Fact]
        public void RepeatedRawCommandRunsUntilUnticked()
        {
            // Framed by the program, and typed whole: every repeat goes out as the first one did.
            foreach (bool framed in new[] { true, false })
            using (Rig rig = new Rig())
            {
                rig.OpenSession(0, "111111");
                int count = 0;
                rig.Meter.Requested += request => { if (request[1] == 0x21) count++; };
                TextBox command = rig.Get<TextBox>("txtCommand");
                command.Text = "01 21";
                // The framing box is set after the text, so the preview was still computed for 01
                // 21.
                rig.Get<CheckBox>("chkModbusSend").Checked = framed;
                if (!framed)
                    command.Text = "FF 01 21 " + rig.Get<TextBox>("txtCrc").Text;
                CheckBox repeat = rig.Get<CheckBox>("chkRepeat");
                repeat.Checked = true;
                // Ticking the box alone starts the repeats, and three requests must arrive within
                // 10 s.
                Assert.True(rig.WaitFor(() => count >= 3, 10000));
                repeat.Checked = false;
                int after = count;
                rig.WaitFor(() => false, 2500);
                // One request may already be on its way when the box is unticked, so the count may
                // rise by one at most.
                Assert.InRange(count, after, after + 1);
            }
        }

        [Fact]
        public void MeterThatDoesNotAnswerEndsInRepeatError()
        {
            using (Rig rig = new Rig())
            {
                // The meter listens on address 7 while the session is addressed to 5, so no
                // request is answered.
                rig.Meter.Address = 7;
                rig.Get<NumericUpDown>("udnSessionAddr").Value = 5;
                rig.OpenSession(0, "111111");
                // The repeat error shows both as a message and in the log, and the meter never
                // enters a session.
                Assert.Contains(rig.Messages, m => m.Contains("повтор ошибки"));
                Assert.Contains("повтор ошибки", rig.Log);
                Assert.Equal(-1, rig.Meter.SessionLevel);
            }
        }
    }
}
