/*
 * Tests the session side of the main form against the meter in a Rig. The cases cover address
 * discovery, opening a session by one-byte address or serial number, and access levels and the
 * command-line keys that unlock them. They also cover the send interval and retry menus, the port
 * closing by itself, the log file, log scrolling and the initiative output messages. Click presses
 * menu items with PerformClick so their handlers run as for a user. Sent turns the timestamps of
 * outgoing frames in the log into times. Results are read back from the form's controls, rig.Log,
 * rig.Messages and the meter's state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MeterTool.Tests
{
    public class SessionTests
    {
        /// <summary>Clicks a menu item as the user does.</summary>
        static void Click(Rig rig, string item)
        {
            rig.Get<ToolStripMenuItem>(item).PerformClick();
        }

        /// <summary>Times of the frames the program sent, from the log.</summary>
        static List<DateTime> Sent(Rig rig)
        {
            // Each sent frame is logged as a time of day followed by " -> ". For example,
            // "12:00:01.500 -> 07 08 00" gives 12:00:01.500. The time is parsed with the invariant
            // culture so that local settings cannot change it.
            return Regex.Matches(rig.Log, @"(\d\d:\d\d:\d\d\.\d\d\d) -> ").Cast<Match>()
                .Select(m => DateTime.ParseExact(m.Groups[1].Value, "HH:mm:ss.fff", CultureInfo.InvariantCulture)).ToList();
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void AddressIsFoundAndTheSessionOpensWithIt(int addressType)
        {
            using (Rig rig = new Rig())
            {
                // The meter sits at address 7 with the given address type. Type 0 must fill the
                // one-byte session address, and type 1 the serial number field.
                rig.Meter.Address = 7;
                rig.Meter.AddressType = addressType;
                rig.Do("cmdGetAddresses_Click");
                // Discovery finishes in the background, so the test waits until the four-byte
                // address box is filled.
                Assert.True(rig.WaitFor(() => rig.Get<TextBox>("txt4ByteAddress").Text != ""));
                Assert.Equal(addressType, rig.Get<ComboBox>("cboAddressLength").SelectedIndex);
                Assert.Equal(7, rig.Get<NumericUpDown>("num1ByteAddress").Value);
                if (addressType == 0)
                    Assert.Equal(7, rig.Get<NumericUpDown>("udnSessionAddr").Value);
                else
                    Assert.Equal("000000012345678", rig.Get<TextBox>("txtUdnSerialNumber").Text);

                rig.Do("cmdGetAddressesDLMS_Click");
                // The DLMS search must find the same address, shown as "7".
                Assert.True(rig.WaitFor(() => rig.Get<TextBox>("txtUdnAddressDLMS").Text == "7"));

                rig.OpenSession(0, "111111");
                Assert.Equal(0, rig.Meter.SessionLevel);
                // Trailing NUL characters are dropped before the model name is compared.
                Assert.Equal("Милур 107.22-R-1L-D", rig.Get<TextBox>("txtMeterModel").Text.TrimEnd('\0'));
                // The session went to the found address: 07, or the serial number 12345678 = 00BC614E.
                Assert.Contains(addressType == 0 ? "-> 07 08 00" : "-> 4E 61 BC 00 08 00", rig.Log);
            }
        }

        [Fact]
        public void IncompleteOrWrongSerialNumberOpensNoSession()
        {
            using (Rig rig = new Rig())
            {
                rig.Meter.AddressType = 1;
                // A 500 ms interval and a single retry keep the failing opens short.
                Click(rig, "mnuLoop500");
                Click(rig, "mnuRepeat_1");
                rig.Get<ComboBox>("cboAddressLength").SelectedIndex = 1;
                TextBox serial = rig.Get<TextBox>("txtUdnSerialNumber");

                // Eight digits are fewer than the field needs. The form must report this and send
                // no frame at all.
                serial.Text = "12345678";
                rig.OpenSession(0, "111111");
                Assert.Contains("Серийный номер счетчика введён не полностью", rig.Messages.Last());
                Assert.Empty(Sent(rig));

                // A full-length number that is not the meter's must fail after its retries and
                // leave no session open.
                serial.Text = "000000012345679";
                rig.OpenSession(0, "111111");
                Assert.Contains("повтор ошибки", rig.Messages.Last());
                Assert.Equal(-1, rig.Meter.SessionLevel);

                // A number too large for 4 bytes does not keep the address of the number before it.
                serial.Text = "000000012345678";
                serial.Text = "999999999999999";
                rig.OpenSession(0, "111111");
                Assert.Contains("повтор ошибки", rig.Messages.Last());
                Assert.Equal(-1, rig.Meter.SessionLevel);
                // After the failures the session group must still read as closed.
                Assert.Equal("Сеанс закрыт", rig.Get<GroupBox>("grpSession").Text);
            }
        }

        [Fact]
        public void SendIntervalAndRetriesShowInTheLog()
        {
            using (Rig rig = new Rig())
            {
                Click(rig, "mnuLoop500");
                Click(rig, "mnuRepeat_2");
                Assert.Equal(500, rig.Get<Timer>("timerSend").Interval);
                // The interval and retry menus act as choices: only the clicked item in each stays
                // checked.
                Assert.False(rig.Get<ToolStripMenuItem>("mnuLoop2000").Checked);
                Assert.False(rig.Get<ToolStripMenuItem>("mnuRepeat_3").Checked);
                rig.Get<NumericUpDown>("udnSessionAddr").Value = 9;    // no meter there
                rig.OpenSession(0, "111111");
                List<DateTime> sent = Sent(rig);
                Assert.Equal(3, sent.Count);    // the frame and 2 retries
                for (int i = 1; i < sent.Count; i++)
                    Assert.InRange((sent[i] - sent[i - 1]).TotalMilliseconds, 400, 1900);
                Assert.Contains("Выполнение команды прекращено: повтор ошибки", rig.Log);
                // The message is red from its first letter.
                RichTextBox log = rig.Get<RichTextBox>("rtfLog");
                // One character at the start of the message is selected so its colour can be read.
                log.Select(log.Text.IndexOf("Выполнение команды прекращено: повтор"), 1);
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), log.SelectionColor.ToArgb());
            }
        }

        [Fact]
        public void ClickingTheCheckedItemKeepsItsValue()
        {
            using (Rig rig = new Rig())
            {
                // Clicking these items must leave each checked and keep its value in force: 3
                // retries and a 2000 ms send interval.
                Click(rig, "mnuRepeat_3");
                Click(rig, "mnuLoop2000");
                Assert.True(rig.Get<ToolStripMenuItem>("mnuRepeat_3").Checked);
                Assert.Equal(3, rig.Get<int>("maxRetrans"));
                Assert.True(rig.Get<ToolStripMenuItem>("mnuLoop2000").Checked);
                Assert.Equal(2000, rig.Get<Timer>("timerSend").Interval);
            }
        }

        [Fact]
        public void PortFollowsTheSettingsItemsAndTheListKeepsTheTypedPort()
        {
            using (Rig rig = new Rig())
            {
                System.IO.Ports.SerialPort port = rig.Get<System.IO.Ports.SerialPort>("port");
                ToolStripComboBox ports = rig.Get<ToolStripComboBox>("cboSerialPort");
                // A port that no longer exists is added to the list; the refresh tick must remove
                // it. The text must still show the rig's port.
                ports.Items.Add("/dev/gone");
                rig.Do("m_timerCOM_refresh_Tick");
                Assert.DoesNotContain("/dev/gone", ports.Items.Cast<string>());
                Assert.Equal(rig.PortPath, ports.Text);

                // After an exchange the port closes by itself, unless that item is unticked.
                rig.OpenSession(0, "111111");
                // After the exchange the port must close by itself within 3 seconds, and the
                // open-port item must be unticked.
                Assert.True(rig.WaitFor(() => !port.IsOpen, 3000));
                Assert.False(rig.Get<ToolStripMenuItem>("mnuSettingsOpenPort").Checked);
                Click(rig, "mnuSettingsOpenPort");
                Assert.True(port.IsOpen);
                // With automatic closing unticked, closing the session must leave the port open
                // for a full second. WaitFor returning false shows that the port stayed open.
                Click(rig, "mnuSettingsCloseAutomatically");
                rig.Do("btnSessionClose_Click");
                rig.WaitIdle();
                Assert.False(rig.WaitFor(() => !port.IsOpen, 1000));
                // Clicking the open-port item again closes the port.
                Click(rig, "mnuSettingsOpenPort");
                Assert.False(port.IsOpen);
            }
        }

        [Fact]
        public void DeveloperKeyReachesTheLevelAboveAdministrator()
        {
            // The "/developer" key adds a third access level, which opens with key 333333 and
            // allows writing the serial number.
            using (Rig rig = new Rig("107.22-R-1L-D", "6.18", "/developer"))
            {
                Assert.Equal(3, rig.Get<ComboBox>("cboSessionAccess").Items.Count);
                rig.OpenSession(2, "333333");
                Assert.Equal(2, rig.Meter.SessionLevel);
                Assert.Equal("Сеанс открыт: разработчик", rig.Get<GroupBox>("grpSession").Text);
                Assert.True(rig.Get<Button>("btnWriteSerialNumber").Enabled);
            }
            // Without the key there are two levels, and even an administrator cannot write the
            // serial number.
            using (Rig rig = new Rig())
            {
                Assert.Equal(2, rig.Get<ComboBox>("cboSessionAccess").Items.Count);
                rig.OpenSession(1, "222222");
                Assert.Equal(1, rig.Meter.SessionLevel);
                Assert.False(rig.Get<Button>("btnWriteSerialNumber").Enabled);
            }
        }

        [Theory]
        [InlineData(new string[0], 20, false, false)]
        [InlineData(new[] { "/update" }, 21, true, false)]
        [InlineData(new[] { "/c", "/designer" }, 21, false, true)]
        public void KeysOpenOnlyWhatTheyName(string[] keys, int tabs, bool update, bool factory)
        {
            // The form is built directly from the keys, with no Rig or meter.
            using (FrmMain form = new FrmMain(keys))
            {
                // The tab pages are shown so their count and content can be checked. With no keys
                // there are 20 pages. "/update" adds the firmware page for 21. "/c" with
                // "/designer" adds the factory page and menu for 21, and a third access entry.
                form.Call("setTabControlsInvisible", false);
                TabControl.TabPageCollection pages = form.Get<TabControl>("tabConfiguration").TabPages;
                Assert.Equal(tabs, pages.Count);
                Assert.Equal(update, pages.Contains(form.Get<TabPage>("tabFirmwareUpdate")));
                Assert.Equal(factory, pages.Contains(form.Get<TabPage>("tabFactory")));
                Assert.Equal(factory, form.Get<ToolStripMenuItem>("mnuFactory").Available);
                // ElementAtOrDefault gives null when only two access entries exist.
                Assert.Equal(keys.Contains("/designer") ? "Конструктор" : null, form.Get<ComboBox>("cboSessionAccess").Items.Cast<string>().ElementAtOrDefault(2));
            }
        }

        [Fact]
        public void LogGoesToTheChosenFileIsOpenedAndCleared()
        {
            string dir = Path.Combine(Path.GetTempPath(), "log-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "meter.txt");
            string opened = Path.Combine(dir, "opened");
            // Mono opens a document only by running it: the chosen file starts as a script that
            // tells it was opened, and the log is appended after it.
            File.WriteAllText(file, "#!/bin/sh\necho \"$0\" > " + opened + "; exit 0\n");
            // The script is made executable so that it can be run when the log file is opened.
            System.Diagnostics.Process.Start("chmod", "+x " + file).WaitForExit();
            try
            {
                using (Rig rig = new Rig())
                {
                    // The save dialog asks whether to replace the file: the user agrees.
                    bool saved = false;
                    // The answer looks at the topmost modal form. If a prompt sits above the save
                    // dialog, its first button is pressed. Otherwise, on the first call, the file
                    // name goes into the second ComboBox and the second button is pressed.
                    // BeginInvoke runs each click after the answer returns, and saved stops the
                    // name from being filled twice.
                    rig.Answer = dialog =>
                    {
                        System.Windows.Forms.Form top = Application.OpenForms.Cast<System.Windows.Forms.Form>().Last(f => f.Modal);
                        if (top != dialog)
                            top.BeginInvoke((Action)(() => ((Button)Rig.All(top, typeof(Button))[0]).PerformClick()));
                        else if (!saved)
                        {
                            saved = true;
                            Rig.All(dialog, typeof(ComboBox))[1].Text = file;
                            dialog.BeginInvoke((Action)(() => ((Button)Rig.All(dialog, typeof(Button))[1]).PerformClick()));
                        }
                        return true;
                    };
                    Click(rig, "mnuLogFileChoose");
                    // The answer is cleared so that later dialogs are not handled by it.
                    rig.Answer = null;
                    Assert.Equal(file, rig.Get<SaveFileDialog>("saveFileDialogText").FileName);
                    Click(rig, "mnuLogToFile");
                    rig.OpenSession(0, "111111");
                    string text = File.ReadAllText(file);
                    // Both directions of the session-open exchange must reach the file. The
                    // missing "\cf" shows that no RTF colour codes were written into it.
                    Assert.Contains("-> FF 08 00 31 31 31 31 31 31", text);
                    Assert.Contains("<- FF 08 00", text);
                    Assert.DoesNotContain("\\cf", text);

                    Click(rig, "mnuLogFileOpen");
                    // The script writes its marker when run. The failure message lists
                    // rig.Messages to show why the file was not opened.
                    Assert.True(rig.WaitFor(() => File.Exists(opened), 5000), string.Join("|", rig.Messages));
                    // The marker holds $0, the path the script was run by, which must be the
                    // chosen log file.
                    Assert.Equal(file, File.ReadAllText(opened).Trim());
                    // Clearing the log file empties it but keeps it, and clearing the log empties
                    // rig.Log.
                    Click(rig, "mnuLogFileClear");
                    Assert.Equal("", File.ReadAllText(file));
                    Click(rig, "mnuLogClear");
                    Assert.Equal("", rig.Log);
                }
            }
            finally
            {
                // The temp directory is removed even when an assert fails.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void UntickedLogFollowKeepsTheLinesTheUserReads()
        {
            using (Rig rig = new Rig())
            {
                RichTextBox log = rig.Get<RichTextBox>("rtfLog");
                rig.OpenSession(0, "111111");
                rig.Do("btnReadingsRefresh_Click");
                rig.WaitIdle();
                // Log following is unticked before the user moves to the top.
                Click(rig, "mnuLogFollow");
                // The user goes back to the first line and reads while new lines come.
                log.Select(0, 0);
                rig.Do("btnReadingsRefresh_Click");
                rig.WaitIdle();
                // The top-left character is still index 0, so new lines did not scroll the view.
                Assert.Equal(0, log.GetCharIndexFromPosition(System.Drawing.Point.Empty));

                // With following ticked again, new lines scroll the view away from the first
                // character.
                Click(rig, "mnuLogFollow");
                rig.Do("btnReadingsRefresh_Click");
                rig.WaitIdle();
                Assert.NotEqual(0, log.GetCharIndexFromPosition(System.Drawing.Point.Empty));
            }
        }

        [Fact]
        public void InitiativeOutputIsShownAfterSessionOpen()
        {
            using (Rig rig = new Rig())
            {
                // Object 99 is set before the session opens, and opening the session must read and
                // report it.
                rig.Meter.Objects[99] = new byte[] { 0x18, 0x00 };
                rig.OpenSession(0, "111111");
                Assert.Contains("Инициативный выход: Воздействие магнитного поля", rig.Log);
                Assert.Contains("Инициативный выход: Вскрытие клеммной крышки или вскрытие корпуса счетчика", rig.Log);
            }
        }

        [Fact]
        public void InitiativeOutputUsesTheTableOfTheModelAndTheSettingsItem()
        {
            // Version 8.20 makes this an S meter, which uses a different bit table.
            using (Rig rig = new Rig("107.22-R-1L-D", "8.20"))
            {
                // An S meter: bit 1 is a power failure, bit 3 the magnetic field.
                rig.Meter.Objects[99] = new byte[] { 0x0A, 0x00 };
                rig.OpenSession(0, "111111");
                Assert.Contains("Инициативный выход: Перерыв питания", rig.Log);
                Assert.Contains("Инициативный выход: Воздействие магнитного поля", rig.Log);
                rig.Do("btnSessionClose_Click");
                rig.WaitIdle();

                // Unticking the initiative output item must stop both the request frame and the
                // messages. The log is cleared first so that only the new session is checked.
                Click(rig, "mnuInitiativeOut");
                Click(rig, "mnuLogClear");
                rig.OpenSession(0, "111111");
                Assert.Equal(0, rig.Meter.SessionLevel);
                Assert.DoesNotContain("Инициативный", rig.Log);
                Assert.DoesNotContain("-> FF 01 63", rig.Log);
            }
        }
    }
}
