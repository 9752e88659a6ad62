/*
 * Tests of the firmware tab against the simulated meter. Image writes a firmware file with type,
 * version and project fields at fixed offsets. SessionWithFile opens a session, loads that file,
 * enters the firmware password and answers Yes to questions. Single-meter tests cover setting the
 * model, reading parameters, loading, resuming a stopped load, switching, saving and error
 * reports. Group tests update lists of meters reached through a serial line made by socat over a
 * TCP server, or through the meter's own TCP server, and are checked through the group grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MeterSim;
using Xunit;

namespace MeterTool.Tests
{
    public class FirmwareTests
    {
        /// <summary>A firmware file as the program reads it: type at 4185, version at 4180, project version at 4176.</summary>
        static string Image(byte type, string version, uint project, int length = 5000)
        {
            // Filled with (i × 13 + 5) mod 256, so the data is not uniform and a block sent out of
            // place changes the result.
            byte[] data = new byte[length];
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte)(i * 13 + 5);
            // Files of 4186 bytes or less get no fields; the 4100-byte file in the error test
            // relies on this.
            if (length > 4186)
            {
                // "7.01" takes bytes 4180..4183 and the project number 4176..4179, so neither
                // overlaps the type at 4185.
                Encoding.ASCII.GetBytes(version).CopyTo(data, 4180);
                BitConverter.GetBytes(project).CopyTo(data, 4176);
                data[4185] = type;
            }
            string path = Path.Combine(Path.GetTempPath(), "fw-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".bin");
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>Answers Yes to the program's question; other boxes are closed by the rig.</summary>
        static bool Yes(System.Windows.Forms.Form box)
        {
            // Matched by DialogResult.Yes or by the caption in English or Russian, ignoring the
            // mnemonic "&".
            Button yes = Rig.All(box, typeof(Button)).Cast<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes" || b.Text.Replace("&", "") == "Да");
            if (yes == null)
                return false;
            yes.PerformClick();
            return true;
        }

        /// <summary>
        /// The program's progress events are static and keep the handlers of windows of earlier
        /// tests; a program runs one window, so they are emptied before a test's window opens.
        /// </summary>
        static Rig NewRig()
        {
            Type firmware = typeof(FrmMain).Assembly.GetType("MeterTool.FirmwareUpdate");
            foreach (string name in new[] { "FWProgressBarValueChange", "FWProgressBarErrorChange" })
                firmware.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            return new Rig();
        }

        /// <summary>Runs a handler and waits until its requests are answered.</summary>
        static void Run(Rig rig, string handler)
        {
            rig.Do(handler);
            // Unlike the events tests, a wait that times out is not asserted here.
            rig.WaitIdle();
        }

        /// <summary>Opens a session (after link, which joins the program to the meter another way) and the firmware file.</summary>
        static Rig SessionWithFile(byte type, string version, out string file, int length = 5000, Action<Rig> link = null)
        {
            Rig rig = NewRig();
            // Runs before the session opens, so the session goes over the link it sets up.
            if (link != null)
                link(rig);
            rig.OpenSession(1, "222222");
            // Uses the meter's current project version, so the file matches the meter.
            file = Image(type, version, rig.Meter.FwCurrent.ProjectVersion, length);
            // Answers the open-file dialog of the next handler.
            rig.FileToChoose = file;
            rig.Do("btnOpenBinaryFile_Click");
            rig.Get<TextBox>("txtPasswordFWUpdate").Text = rig.Meter.FwPassword;
            rig.Answer = Yes;
            return rig;
        }

        static string Value(Rig rig, int row)
        {
            // Reads column FWCurrentValue of the parameters grid; row 0 holds the state and row 3
            // the version, as the tests below show.
            return (string)((DataTable)rig.Get<DataGridView>("gridFWParameters").DataSource).Rows[row]["FWCurrentValue"];
        }

        [Fact]
        public void ModelIsChosenAndWrittenIntoTheMeter()
        {
            using (Rig rig = NewRig())
            {
                rig.OpenSession(1, "222222");
                ComboBox type = rig.Get<ComboBox>("cboMeterType");
                // Choosing the type fills the model list.
                type.SelectedIndex = type.Items.IndexOf("107.22");
                DataGridView models = rig.Get<DataGridView>("gridMeterModelList");
                Assert.True(models.RowCount > 1);
                Assert.True(rig.Get<Button>("btnSetModel").Enabled);
                // The second model is chosen, so the write differs from the first entry.
                models.CurrentCell = models.Rows[1].Cells[0];
                string model = (string)models.Rows[1].Cells[0].Value;
                Run(rig, "btnSetModel_Click");
                Assert.Equal(model, rig.Meter.Model);
                // The log shows the model's ASCII bytes as space-separated hex, so the request
                // carried the model text.
                Assert.Contains(BitConverter.ToString(Encoding.ASCII.GetBytes(model)).Replace('-', ' '), rig.Log);
            }
        }

        [Fact]
        public void FileAndMeterFirmwareParametersAreShown()
        {
            string file;
            using (Rig rig = SessionWithFile(2, "7.01", out file))
            {
                Assert.Equal("7.01", rig.Get<Label>("lblFWUpdateVersionValue").Text);
                // 40 and 157 match 5000 bytes split into blocks of 128 and of 32 bytes, rounded
                // up.
                Assert.Equal("40", rig.Get<Label>("lblDatablockCountValue").Text);
                // The label shows the file's CRC32 in hex with a "0x" prefix.
                Assert.Equal("0x" + Meter.Crc32(File.ReadAllBytes(file)).ToString("X2"), rig.Get<Label>("lblFWUpdateCRC32Value").Text);
                rig.Get<ComboBox>("cboFWUpdateDataLengthValue").SelectedIndex = 0;
                Assert.Equal("157", rig.Get<Label>("lblDatablockCountValue").Text);

                Run(rig, "btnGetFWParameters_Click");
                Assert.Equal("6.18", Value(rig, 3));
                Assert.Equal("Заводское", Value(rig, 0));
                Assert.Equal("2.1.3", rig.Get<Label>("lblBootloaderVersionValue").Text);
                // Choosing slot 2, which is empty on a new meter, shows it as not loaded.
                rig.Get<ComboBox>("cboFirmwareType").SelectedIndex = 2;
                Assert.Equal("ВПО не загружено", Value(rig, 0));
                File.Delete(file);
            }
        }

        [Fact]
        public void UpdateLoadsTheFileAndReportsTheNewVersion()
        {
            string file;
            using (Rig rig = SessionWithFile(2, "7.01", out file))
            {
                ProgressBar bar = rig.Get<ProgressBar>("progressBarFwUpdate");
                int seen = 0;
                rig.Do("btnFWUpdate_Click");
                // The largest bar value seen while waiting, proving the bar moved before the end.
                Assert.True(rig.WaitFor(() => { seen = Math.Max(seen, bar.Value); return rig.Messages.Any(m => m.Contains("Версия ВПО: 7.01")); }));
                Assert.True(seen > 0);
                // The 40 blocks plus four further steps.
                Assert.Equal(3 + 40 + 1, bar.Maximum);
                Assert.Equal(bar.Maximum, bar.Value);
                // Type byte 2 in the file sends it to slot 2, which now holds exactly the file's
                // bytes.
                Assert.Equal("7.01", rig.Meter.FwSlots[2].Version);
                Assert.Equal(File.ReadAllBytes(file), rig.Meter.FwSlots[2].Data);
                File.Delete(file);
            }
        }

        [Fact]
        public void StoppedUpdateGoesOnFromTheFirstBlockNotLoaded()
        {
            string file;
            using (Rig rig = SessionWithFile(3, "7.02", out file))
            {
                // The button is pressed again from the window's message loop once 5 blocks are in.
                bool pressed = false;
                // Requested fires on the meter's side, so the second click is posted to the
                // window's message loop rather than made here.
                rig.Meter.Requested += r =>
                {
                    if (!pressed && rig.Meter.FwBlocksLoaded >= 5)
                    {
                        pressed = true;
                        rig.Form.BeginInvoke((Action)(() => rig.Do("btnFWUpdate_Click")));
                    }
                };
                rig.Do("btnFWUpdate_Click");
                Assert.True(rig.WaitFor(() => rig.Messages.Any(m => m.Contains("Обновление ВПО прервано"))));
                // A pause of 500 ms, ignoring the result, for requests still on the way.
                rig.WaitFor(() => false, 500);
                int loaded = rig.Meter.FwBlocksLoaded;
                // Stopped after at least 5 of the 40 blocks and before the last; slot 3 is not
                // filled.
                Assert.InRange(loaded, 5, 39);
                Assert.Null(rig.Meter.FwSlots[3]);

                List<int> blocks = new List<int>();
                // Records the 16-bit little-endian number at offset 7 of requests starting 0x15,
                // 8.
                rig.Meter.Requested += r => { if (r[0] == 0x15 && r[1] == 8) blocks.Add(BitConverter.ToUInt16(r, 7)); };
                rig.Do("btnFWUpdate_Click");
                Assert.True(rig.WaitFor(() => rig.Messages.Any(m => m.Contains("Версия ВПО: 7.02"))));
                // With 5 blocks loaded the first block sent is 6: the load goes on after the
                // loaded ones instead of starting again.
                Assert.Equal(loaded + 1, blocks[0]);
                Assert.Equal(File.ReadAllBytes(file), rig.Meter.FwSlots[3].Data);
                File.Delete(file);
            }
        }

        [Fact]
        public void FirmwareIsSwitchedAndSavedAsFactory()
        {
            using (Rig rig = NewRig())
            {
                // Slot 2 gets a copy of the current image under a new version, to switch to.
                Meter.FwImage modbus = rig.Meter.FwCurrent.Copy(2);
                modbus.Version = "7.05";
                rig.Meter.FwSlots[2] = modbus;
                rig.OpenSession(1, "222222");
                rig.Get<TextBox>("txtPasswordFWUpdate").Text = rig.Meter.FwPassword;
                Run(rig, "btnGetFWParameters_Click");
                rig.Get<ComboBox>("cboFirmwareType").SelectedIndex = 2;
                Assert.True(rig.Get<Button>("btnSwitchFW").Enabled);
                Run(rig, "btnSwitchFW_Click");
                // The switch reports success through a message box.
                Assert.True(rig.WaitFor(() => rig.Messages.Any(m => m.Contains("Переключение ВПО: успешно"))));
                Assert.Equal("7.05", rig.Meter.Version);

                Run(rig, "btnGetFWParameters_Click");
                // After the switch the parameters show the success, and saving as factory is
                // enabled.
                Assert.StartsWith("Переключение успешно", rig.Get<Label>("lblFWSwitchStatusValue").Text);
                Assert.True(rig.Get<Button>("btnFWUpdateSaveAsManufacture").Enabled);
                Run(rig, "btnFWUpdateSaveAsManufacture_Click");
                Assert.True(rig.WaitFor(() => rig.Messages.Any(m => m.Contains("Текущее ВПО сохранено как заводское"))));
                // Slot 1 now holds the switched version.
                Assert.Equal("7.05", rig.Meter.FwSlots[1].Version);
            }
        }

        [Fact]
        public void SuccessStaysSuccessWhileItsBoxIsOpen()
        {
            using (Rig rig = NewRig())
            {
                rig.Meter.FwSlots[2] = rig.Meter.FwCurrent.Copy(2);
                // The menu handler is called with the mnuLoop500 item as sender.
                rig.Form.Call("mnuLoop_Click", rig.Get<ToolStripMenuItem>("mnuLoop500"), EventArgs.Empty);
                rig.OpenSession(1, "222222");
                rig.Get<TextBox>("txtPasswordFWUpdate").Text = rig.Meter.FwPassword;
                Run(rig, "btnGetFWParameters_Click");
                rig.Get<ComboBox>("cboFirmwareType").SelectedIndex = 2;
                // The user reads the success box for four seconds, longer than the resends take; a
                // box that opens over it is closed.
                System.Windows.Forms.Form held = null;
                System.Diagnostics.Stopwatch open = null;
                // The first box is held and every other modal form is closed; the callback returns
                // true until four seconds after the first box opened.
                rig.Answer = box =>
                {
                    if (held == null)
                    {
                        held = box;
                        open = System.Diagnostics.Stopwatch.StartNew();
                    }
                    foreach (System.Windows.Forms.Form over in Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal && f != held).ToList())
                        over.Close();
                    return open.ElapsedMilliseconds < 4000;
                };
                rig.Do("btnSwitchFW_Click");
                Assert.True(rig.WaitFor(() => rig.Messages.Count > 0));
                rig.WaitIdle();
                Assert.Contains("Переключение ВПО: успешно", rig.Messages[0]);
                Assert.DoesNotContain("повтор ошибки", rig.Log);
                // One message and no "повтор ошибки" in the log: the success box was not followed
                // by an error.
                Assert.Single(rig.Messages);
            }
        }

        [Fact]
        public void UploadedButUnsavedFirmwareIsSaved()
        {
            using (Rig rig = NewRig())
            {
                Meter.FwImage upload = rig.Meter.FwCurrent.Copy(3);
                upload.Version = "7.07";
                // The meter holds a complete upload of 40 blocks of 128 bytes that is not yet
                // saved into a slot.
                rig.Meter.FwUpload = upload;
                rig.Meter.FwBlockSize = 128;
                rig.Meter.FwBlockCount = rig.Meter.FwBlocksLoaded = 40;
                rig.OpenSession(1, "222222");
                rig.Get<TextBox>("txtPasswordFWUpdate").Text = rig.Meter.FwPassword;
                // Save stays disabled until the parameters are read.
                Assert.False(rig.Get<Button>("btnFWUpdateSave").Enabled);
                Run(rig, "btnGetFWParameters_Click");
                Assert.Equal("40", rig.Get<Label>("lblReadBlocksLoadedValue").Text);
                Assert.True(rig.Get<Button>("btnFWUpdateSave").Enabled);
                Run(rig, "btnFWUpdateSave_Click");
                Assert.True(rig.WaitFor(() => rig.Messages.Any(m => m.Contains("ВПО сохранено"))));
                Assert.Equal("7.07", rig.Meter.FwSlots[3].Version);
                rig.Get<ComboBox>("cboFirmwareType").SelectedIndex = 3;
                // After saving, slot 3 shows the new version in the grid.
                Assert.Equal("7.07", Value(rig, 3));
            }
        }

        [Fact]
        public void WrongPasswordDamagedFileAndDamagedImageAreReported()
        {
            string file;
            // 4100 bytes is too short for the fields, so loading gives one message, shows "-" and
            // leaves the update disabled.
            using (Rig rig = SessionWithFile(2, "7.01", out file, 4100))
            {
                Assert.Single(rig.Messages);
                Assert.Equal("-", rig.Get<Label>("lblFWUpdateVersionValue").Text);
                Assert.False(rig.Get<Button>("btnFWUpdate").Enabled);

                Meter.FwImage damaged = rig.Meter.FwCurrent.Copy(3);
                // Truncated to 4000 bytes in slot 3, so its checksum does not match.
                damaged.Data = damaged.Data.Take(4000).ToArray();
                rig.Meter.FwSlots[3] = damaged;
                rig.Get<ComboBox>("cboFirmwareType").SelectedIndex = 3;
                rig.Get<TextBox>("txtPasswordFWUpdate").Text = "wrong";
                Run(rig, "btnSwitchFW_Click");
                // A wrong password is sent and refused: the second message box.
                Assert.Contains("Неверный пароль", rig.Messages[1]);
                rig.Get<TextBox>("txtPasswordFWUpdate").Text = "";
                // An empty password is refused without waiting for the meter.
                rig.Do("btnSwitchFW_Click");
                Assert.Contains("Некорректный пароль", rig.Messages[2]);
                rig.Get<TextBox>("txtPasswordFWUpdate").Text = rig.Meter.FwPassword;
                Run(rig, "btnSwitchFW_Click");
                // With the right password the switch itself fails on the checksum, and the meter's
                // version stays 6.18.
                Assert.Contains("неуспешно. Неверная контрольная сумма", rig.Messages[3]);
                Assert.Equal("6.18", rig.Meter.Version);
                File.Delete(file);
            }
        }

        /// <summary>
        /// A serial line to meters that share it, named as the machine lists its serial ports,
        /// so a list file may give it.
        /// </summary>
        sealed class Line : IDisposable
        {
            /// <summary>
            /// A random name under /dev/ttyUSB, so the link looks like a serial port the machine
            /// lists.
            /// </summary>
            public readonly string Port = "/dev/ttyUSB" + Guid.NewGuid().ToString("N").Substring(0, 6);
            private readonly Server server;
            private readonly System.Diagnostics.Process socat;

            public Line(Meter meter, params Meter[] others)
            {
                // Port 0 on loopback lets the system choose a free port; the server answers for
                // every meter given.
                server = new Server(meter, IPAddress.Loopback, 0, others);
                // socat makes a raw pseudo-terminal linked at Port and joins it to the server.
                socat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("socat",
                    "pty,link=" + Port + ",raw,echo=0 tcp:127.0.0.1:" + server.Port) { UseShellExecute = false });
                // Waits up to 100 × 20 ms = 2 seconds for the link to appear.
                for (int i = 0; i < 100 && !File.Exists(Port); i++)
                    Thread.Sleep(20);
            }

            public void Dispose()
            {
                // socat is stopped before the server it connects to, and the link is removed last.
                socat.Kill();
                socat.WaitForExit();
                server.Dispose();
                File.Delete(Port);
            }
        }

        /// <summary>Opens the list of meters and the firmware file, and starts updating all of them with the session level 1.</summary>
        static void StartGroup(Rig rig, string list, string file, params string[] meters)
        {
            // One meter per line, in the forms the tests use ("port;address", "IP;port;serial").
            File.WriteAllLines(list, meters);
            rig.FileToChoose = list;
            rig.Do("btnOpenListGroupUpdate_Click");
            rig.FileToChoose = file;
            rig.Do("btnOpenBinaryFile_Click");
            // The group update opens its own sessions at level 1 with this password.
            rig.Get<ComboBox>("cboSessionAccess").SelectedIndex = 1;
            rig.Get<MaskedTextBox>("txtSessionPasswordDigital").Text = "222222";
            rig.Get<TextBox>("txtPasswordFWUpdate").Text = rig.Meter.FwPassword;
            rig.Answer = Yes;
            rig.Do("btnFWUpdateGroup_Click");
            // While the group runs, the button shows "Остановить все"; it returns to "Обновить
            // все" when done.
            Assert.Equal("Остановить все", rig.Get<Button>("btnFWUpdateGroup").Text);
        }

        [Fact]
        public void GroupOfMetersOnOneLineIsUpdatedAndTheSilentOneMarked()
        {
            using (Rig rig = NewRig())
            {
                // A second meter at address 2 with its own serial, on the same line.
                Meter second = new Meter("107.22-R-1L-D", "6.18", "000000012345679") { Address = 2 };
                string list = Path.Combine(Path.GetTempPath(), "group-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
                string file = Image(2, "7.03", rig.Meter.FwCurrent.ProjectVersion);
                using (Line line = new Line(rig.Meter, second))
                {
                    // Addresses 1, 3 and 2; no meter answers at 3.
                    StartGroup(rig, list, file, line.Port + ";1", line.Port + ";3", line.Port + ";2");
                    Assert.True(rig.WaitFor(() => rig.Get<Button>("btnFWUpdateGroup").Text == "Обновить все", 40000));
                    DataGridView grid = rig.Get<DataGridView>("gridGroupFWUpdate");
                    // Only the entry for address 3 fails, with a tooltip giving the reason, and
                    // the others still finish.
                    Assert.Equal(new[] { "Successful", "Failed", "Successful" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colState"].Value));
                    Assert.Equal("Устройство не отвечает", grid.Rows[1].Cells["colState"].ToolTipText);
                    Assert.Equal("7.03", rig.Meter.FwSlots[2].Version);
                    Assert.Equal("7.03", second.FwSlots[2].Version);

                    // The silent meter is taken off the list; all others are switched to the new firmware.
                    grid.Rows[1].Cells["colRun"].Value = false;
                    rig.Get<ComboBox>("cboFirmwareType").SelectedIndex = 2;
                    rig.Do("btnSwitchFWGroup_Click");
                    // Two completion lines: one for the update, one for the switch.
                    Assert.True(rig.WaitFor(() => rig.Log.Split('\n').Count(l => l.Contains("Групповая операция с ВПО завершена")) == 2, 20000));
                    Assert.Equal("7.03", rig.Meter.Version);
                    Assert.Equal("7.03", second.Version);
                    // The log must hold four lines with "-> 03 08" after both operations.
                    Assert.Equal(4, rig.Log.Split('\n').Count(l => l.Contains("-> 03 08")));
                }
                File.Delete(list);
                File.Delete(file);
            }
        }
        [Fact]
        public void GroupUpdateReachesMetersThroughTheirTcpServerWithThePingOn()
        {
            // An account file in the working directory, with a user line and a password line; the
            // finally block removes it.
            string account = Path.Combine(Directory.GetCurrentDirectory(), "meter.usr");
            using (Rig rig = NewRig())
            {
                File.WriteAllLines(account, new[] { "user", "password" });
                rig.Meter.AddressType = 1;
                rig.Meter.StartTcpServer(0);
                string list = Path.Combine(Path.GetTempPath(), "group-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
                string file = Image(3, "7.04", rig.Meter.FwCurrent.ProjectVersion);
                try
                {
                    // "Эхо" is ticked; the ping goes out whenever the queue is empty, also between two meters.
                    Assert.True(rig.Get<CheckBox>("chkEcho").Checked);
                    // A 20 ms ping interval, so pings come between the two meters and inside each
                    // update.
                    rig.Get<System.Windows.Forms.Timer>("timer_ping_send").Interval = 20;
                    // The same meter twice, reached by IP, port and serial.
                    string meter = "127.0.0.1;" + rig.Meter.ServerPort + ";" + rig.Meter.Serial;
                    StartGroup(rig, list, file, meter, meter);
                    Assert.True(rig.WaitFor(() => rig.Get<Button>("btnFWUpdateGroup").Text == "Обновить все", 30000));
                    Assert.Equal(new[] { "Successful", "Successful" }, rig.Get<DataGridView>("gridGroupFWUpdate").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colState"].Value));
                    Assert.Equal("7.04", rig.Meter.FwSlots[3].Version);
                    // The serial port was never opened: everything went over TCP.
                    Assert.False(rig.Get<System.IO.Ports.SerialPort>("port").IsOpen);
                }
                finally
                {
                    rig.Meter.StopTcpServer();
                    File.Delete(account);
                    File.Delete(list);
                    File.Delete(file);
                }
            }
        }
        [Fact]
        public void UpdateOverTcpStopsAtTheNextBlock()
        {
            string account = Path.Combine(Directory.GetCurrentDirectory(), "meter.usr");
            File.WriteAllLines(account, new[] { "user", "password" });
            string file;
            // The link connects the program to the meter's TCP server and waits for the connected
            // state before the session opens.
            using (Rig rig = SessionWithFile(2, "7.08", out file, 60000, r =>
            {
                r.Meter.StartTcpServer(0);
                r.Get<ComboBox>("cboServerIP").Text = "127.0.0.1";
                r.Get<ComboBox>("cboServerPort").Text = r.Meter.ServerPort.ToString();
                r.Do("btnTCPConnect_Click");
                Assert.True(r.WaitFor(() => r.Get<client_items_t>("client_items").tcp_connection_status == tcp_connection_state.connect));
            }))
            {
                // The user presses "Остановить" once 5 blocks are in; like a timer's tick, a click
                // comes only when the window waits for work.
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 20 };
                int pressedAt = -1;
                user.Tick += (s, e) =>
                {
                    if (rig.Meter.FwBlocksLoaded < 5)
                        return;
                    user.Stop();
                    pressedAt = rig.Meter.FwBlocksLoaded;
                    rig.Do("btnFWUpdate_Click");
                };
                user.Start();
                rig.Do("btnFWUpdate_Click");
                Assert.True(rig.WaitFor(() => rig.Messages.Any(m => m.Contains("Обновление ВПО прервано")), 60000));
                rig.WaitFor(() => false, 500);
                // The load stops at the block after the press at the latest.
                Assert.InRange(rig.Meter.FwBlocksLoaded, pressedAt, pressedAt + 1);
                // A stopped load fills no slot.
                Assert.Null(rig.Meter.FwSlots[2]);
                rig.Meter.StopTcpServer();
            }
            File.Delete(account);
            File.Delete(file);
        }

        [Fact]
        public void StopAllAbortsTheMeterInProgressAndLeavesTheRest()
        {
            using (Rig rig = NewRig())
            using (Line line = new Line(rig.Meter))
            {
                string list = Path.Combine(Path.GetTempPath(), "group-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
                string file = Image(2, "7.06", rig.Meter.FwCurrent.ProjectVersion);
                bool pressed = false;
                rig.Meter.Requested += r =>
                {
                    // After 3 blocks of the first meter, "Остановить все" is posted to the message
                    // loop.
                    if (!pressed && rig.Meter.FwBlocksLoaded >= 3)
                    {
                        pressed = true;
                        rig.Form.BeginInvoke((Action)(() => rig.Do("btnFWUpdateGroup_Click")));
                    }
                };
                // Both entries reach the same meter on the same line.
                StartGroup(rig, list, file, line.Port + ";1", line.Port + ";1");
                Assert.True(rig.WaitFor(() => pressed));
                Assert.True(rig.WaitFor(() => rig.Get<Button>("btnFWUpdateGroup").Text == "Обновить все", 5000));
                // The meter in progress is aborted and the next is never started.
                Assert.Equal(new[] { "Aborted", "Waiting" }, rig.Get<DataGridView>("gridGroupFWUpdate").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colState"].Value));
                Assert.Null(rig.Meter.FwSlots[2]);
                // Stopping also empties the send queue.
                Assert.Empty(rig.Get<Queue<byte[]>>("queue"));
                File.Delete(list);
                File.Delete(file);
            }
        }
    }
}
