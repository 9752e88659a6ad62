/*
 * Tests of the factory tab, which runs .mlr scripts on a background thread named "executor" and
 * logs into a rich text box. Open builds a Rig with the /c and /developer keys and opens a session
 * at the given level. Script writes a temporary script file, and Run starts a handler and waits
 * for the executor to end before returning the log. The simulated meter's Feed sets what the bench
 * applies, while the script's FEED only names it. The tests check the log, the form's controls and
 * the coefficients, objects and journals the meter holds afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MeterSim;
using Xunit;

namespace MeterTool.Tests
{
    public class FactoryTests
    {
        /// <summary>The factory tab with the /c key; level 2 (/developer) for the coefficient tables.</summary>
        static Rig Open(int level = 0)
        {
            Rig rig = new Rig("107.22-R-1L-D", "6.18", "/c", "/developer");
            // The password is chosen by level: 0, 1 and 2 map to the three strings; any other
            // level throws IndexOutOfRangeException.
            rig.OpenSession(level, new[] { "111111", "222222", "333333" }[level]);
            return rig;
        }

        static string Script(string text)
        {
            // Eight hex digits of a Guid make the name unique among concurrent runs.
            string file = Path.Combine(Path.GetTempPath(), "factory-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".mlr");
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>Runs a handler and waits until the script thread has finished.</summary>
        static string Run(Rig rig, string handler, object sender = null)
        {
            // A sender is given when one handler serves several buttons (btnFactory_Click) and
            // must know which was pressed.
            if (sender == null)
                rig.Do(handler);
            else
                rig.Form.Call(handler, sender, EventArgs.Empty);
            // Lets the executor thread start first; otherwise the wait could find no thread yet
            // and pass at once.
            Thread.Sleep(50);
            // Done when "executor" is null or no longer alive, failing after 30 seconds.
            Assert.True(rig.WaitFor(() => { Thread t = rig.Get<Thread>("executor"); return t == null || !t.IsAlive; }, 30000));
            return rig.Get<RichTextBox>("rtfFactoryLog").Text;
        }

        [Fact]
        public void OpenedScriptRunsAndShowsItsLog()
        {
            // Mixes a comment line, a lowercase "dump" with a trailing comment, a stage choice, a
            // feed and a beep; the log checks below show each was taken.
            string file = Script("; заводской сценарий\r\nCLEAR\r\nECHO \"Начало\"\r\ndump 1 2 ; напряжение и ток\r\nSELECT 3\r\nFEED 230 5.5 60\r\nBEEP\r\n");
            using (Rig rig = Open())
            {
                // The bench gives 230 V and no current, so dump 1 logs the meter's voltage.
                rig.Meter.Feed(230, 0, 0);
                rig.FileToChoose = file;
                rig.Do("btnFactoryOpenScript_Click");
                Assert.Equal(file, rig.Get<TextBox>("txtFactoryScript").Text);
                string log = Run(rig, "btnFactoryExecuteScript_Click");
                Assert.Contains("Начало", log);
                // The logged voltage is the meter's bench reading formatted with "0.###".
                Assert.Contains("1 Напряжение, В: " + (rig.Meter.BenchVoltage(0)).ToString("0.###"), log);
                Assert.Contains("2 Ток, А: ", log);
                Assert.Contains("Этап 3", log);
                Assert.Contains("Сценарий выполнен", log);
                // SELECT 3 selects list index 2: stages are counted from 1 in scripts.
                Assert.Equal(2, rig.Get<ListBox>("lstFactorySelector").SelectedIndex);
                // 5.5 is concatenated with the current culture's decimal separator, as the label
                // writes it.
                Assert.Equal("Подача: U = 230 В, I = " + 5.5 + " А, φ = 60°", rig.Get<Label>("lblFactoryFeed").Text);
                ProgressBar bar = rig.Get<ProgressBar>("pbrFactory");
                // A finished script leaves the progress bar full.
                Assert.Equal(bar.Maximum, bar.Value);
            }
            File.Delete(file);
        }

        [Fact]
        public void CancelStopsARunningScript()
        {
            // The delay is far longer than the wait, so only a cancel can end the script.
            string file = Script("DELAY 99999999999\nECHO \"после паузы\"\n");
            using (Rig rig = Open())
            {
                rig.Get<TextBox>("txtFactoryScript").Text = file;
                rig.Do("mnuFactoryExecuteScript_Click");
                Thread.Sleep(300);
                // After 300 ms the thread is still alive, inside the delay.
                Assert.True(rig.Get<Thread>("executor").IsAlive);
                // Cancel is run through Run so the wait covers the executor's exit.
                string log = Run(rig, "mnuFactoryCancelScript_Click");
                Assert.Contains("Выполнение сценария прервано", log);
                Assert.DoesNotContain("после паузы", log);
            }
            File.Delete(file);
        }

        [Fact]
        public void BadLineIsReportedWithItsNumberByTestAndRun()
        {
            string file = Script("ECHO \"первая\"\nFEED 230 5 0\nCALIBRATE F\nECHO \"последняя\"\n");
            using (Rig rig = Open())
            {
                rig.Get<TextBox>("txtFactoryScript").Text = file;
                // Test checks the file and reports through a message box without running it.
                rig.Do("mnuFactoryTestScript_Click");
                Assert.True(rig.WaitFor(() => rig.Messages.Count > 0));
                Assert.Contains("Неизвестная команда, строка 3: CALIBRATE F", rig.Messages[0]);
                // A run executes the lines before the bad one and stops there: "первая" is logged,
                // the error follows it, and "последняя" never appears.
                string log = Run(rig, "btnFactoryExecuteScript_Click");
                Assert.Contains("первая", log);
                Assert.DoesNotContain("последняя", log);
                Assert.Contains("Неизвестная команда, строка 3", log.Substring(log.IndexOf("первая")));

                // Valid forms the checker must accept: a trailing comment, an empty line, a
                // comment-only line with leading spaces, SET, BUTTON with a command, and DELAY.
                File.WriteAllText(file, "ECHO \"x\" ; ok\n\n   ; только комментарий\nSET 16384 0x4000 # - 0\nBUTTON 1 \"Шаг\" ECHO \"y\"\nDELAY 10\n");
                // Cleared so that index 0 is the second check's message.
                rig.Messages.Clear();
                rig.Do("mnuFactoryTestScript_Click");
                Assert.True(rig.WaitFor(() => rig.Messages.Count > 0));
                Assert.Contains("Ошибок в сценарии нет", rig.Messages[0]);
            }
            File.Delete(file);
        }

        [Fact]
        public void ModifyOpensTheScriptFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "factory-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "factory.mlr"), opened = Path.Combine(dir, "opened");
            // Mono opens a document only by running it: the script tells that it was opened.
            File.WriteAllText(file, "#!/bin/sh\necho \"$0\" > " + opened + "; exit 0\n");
            // chmod +x lets the script run when the program opens it.
            System.Diagnostics.Process.Start("chmod", "+x " + file).WaitForExit();
            using (Rig rig = Open())
            {
                rig.Get<TextBox>("txtFactoryScript").Text = file;
                rig.Do("mnuFactoryModifyScript_Click");
                // The message boxes are joined into the failure text, so a refused open shows why.
                Assert.True(rig.WaitFor(() => File.Exists(opened), 5000), string.Join("|", rig.Messages));
                // The script wrote "$0", its own path, so the program opened exactly this file.
                Assert.Equal(file, File.ReadAllText(opened).Trim());
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CalibrationButtonsComputeTheCoefficientsTheMeterThenHolds()
        {
            // Level 2 allows the coefficient tables.
            using (Rig rig = Open(2))
            {
                Meter m = rig.Meter;
                var steps = new[] { "A", "B", "C", "D", "E" };
                // One feed per button, as U (V), I (A) and φ (degrees); step D uses 0.5 A.
                var feeds = new[] { new[] { 230, 0, 0.0 }, new[] { 230, 20, 0.0 }, new[] { 230, 20, 60.0 }, new[] { 230, 0.5, 0 }, new[] { 230, 0, 0.0 } };
                string log = "";
                for (int s = 0; s < steps.Length; s++)
                {
                    Button button = rig.Get<Button>("btnFactoryCalibrate" + steps[s]);
                    // The operator sets the bench to the feed the button's script names.
                    m.Feed(feeds[s][0], feeds[s][1], feeds[s][2]);
                    // Each calibration button is passed as the sender of the shared handler.
                    log = Run(rig, "btnFactory_Click", button);
                    Assert.Contains("Калибровка " + steps[s], log);
                }
                // "остановлено" appears only when a script stops early.
                Assert.DoesNotContain("остановлено", log);
                // The coefficients the program wrote are those the meter holds.
                string[] names = { "Коэффициент передачи по напряжению", "Коэффициент передачи по току", "Коэффициент передачи по активной мощности",
                    "Коэффициент сдвига фазы", "Смещение по активной мощности", "Смещение по току" };
                for (int q = 0; q < names.Length; q++)
                {
                    // The last log line for each coefficient is taken, since later steps may log
                    // it again; the integer after ": " must equal coefficient q of phase 0, in the
                    // order of names.
                    string line = log.Split('\n').Last(l => l.StartsWith(names[q] + ": "));
                    Assert.Equal(int.Parse(line.Substring(names[q].Length + 2)), m.Coefficient(q, 0));
                }
                // And with them the meter measures what is fed.
                m.Feed(230, 20, 60);
                Assert.InRange(m.BenchVoltage(0), 229.99, 230.01);
                Assert.InRange(m.BenchCurrent(0), 19.98, 20.02);
                Assert.InRange(m.BenchPower(0), 2298, 2302);
                m.Feed(230, 0, 0);
                // With no current fed the calibrated meter reads under 1 mA.
                Assert.InRange(m.BenchCurrent(0), -0.001, 0.001);
            }
        }

        [Fact]
        public void ThreePhaseCalibrationSetsEachPhase()
        {
            // A three-phase model.
            using (Rig rig = new Rig("307.12-R-1", "1020", "/c", "/developer"))
            {
                rig.OpenSession(2, "333333");
                Meter m = rig.Meter;
                m.Feed(230, 0, 0);
                string log = Run(rig, "btnFactory_Click", rig.Get<Button>("btnFactoryCalibrateA"));
                // Only step A runs here.
                Assert.EndsWith("Сценарий выполнен\n", log);
                for (int p = 0; p < 3; p++)
                {
                    // Each phase's logged voltage coefficient is the one the meter holds, and its
                    // reading is 230 V.
                    Assert.Contains("Коэффициент передачи по напряжению. Фаза " + "АBC"[p] + ": " + m.Coefficient(0, p), log);
                    Assert.InRange(m.BenchVoltage(p), 229.99, 230.01);
                    // Index 3 in the order of names is the phase shift coefficient, which step A
                    // leaves at 0 on every phase.
                    Assert.Equal(0, m.Coefficient(3, p));
                }
            }
        }

        // A month of the standard 8-zone calendar (tariff_8_zone_default), as a 107 holds it: 32 bytes.
        const string Zones = "000011110700000017001111FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        [Fact]
        public void WriteAllSettingsWritesHeldObjectsInitialisesListsAndSetsTheClock()
        {
            using (Rig rig = Open(1))
            {
                // The settings come with a script as DATA: those the meter has, a new calendar and
                // a new profile integration time.
                string file = Script(string.Concat(new[] { 11, 36, 37, 40, 61, 63, 64, 65 }.Select(id => "DATA " + id + " " + BitConverter.ToString(rig.Meter.Objects[(byte)id]).Replace("-", "") + "\n"))
                    + "DATA 15 " + new string('F', 80) + "\n"
                    + string.Concat(Enumerable.Range(20, 12).Select(id => "DATA " + id + " " + Zones + "\n"))
                    + "DATA 61 1E\n");
                // The meter's clock runs five hours behind, so writing all settings must set it;
                // the offset is checked afterwards.
                rig.Meter.ClockOffset = TimeSpan.FromHours(-5);
                var inits = new System.Collections.Generic.List<byte>();
                // Records the second byte of each request whose first byte is 5, or which is 2
                // with a length of 2; the list is checked below.
                rig.Meter.Requested += r => { if (r[0] == 5 || (r[0] == 2 && r.Length == 2)) inits.Add(r[1]); };
                rig.Get<TextBox>("txtFactoryScript").Text = file;
                // The script's DATA lines are held, and the Write All Settings button sends them
                // afterwards.
                Run(rig, "btnFactoryExecuteScript_Click");
                // A cancel given while nothing runs does not stop the next run.
                rig.Do("mnuFactoryCancelScript_Click");
                string log = Run(rig, "btnFactory_Click", rig.Get<Button>("btnFactoryWriteAllSettings"));
                // The button's log shows a full run with no stop.
                Assert.EndsWith("Выполнение сценария\nСценарий выполнен\n", log);
                // The later "DATA 61 1E" replaced the value copied from the meter.
                Assert.Equal(new byte[] { 0x1E }, rig.Meter.Objects[61]);
                // Object 31, the last of 20..31, holds the calendar month.
                Assert.Equal(Zones, BitConverter.ToString(rig.Meter.Objects[31]).Replace("-", ""));
                // Requests for 16, 18, 59 and 60 were seen, in that order.
                Assert.Equal(new byte[] { 16, 18, 59, 60 }, inits);
                // Journal 18 is empty after the run.
                Assert.Empty(rig.Meter.Journals[18]);
                // The clock was set: the offset is back within five seconds.
                Assert.InRange(rig.Meter.ClockOffset.TotalSeconds, -5, 5);
                File.Delete(file);
            }
        }

        [Fact]
        public void WriteAllSettingsSendsSettingsReadFromAMeterInItsLengths()
        {
            // DUMP reads these objects from the meter, so Write All Settings gets each in the
            // length the meter gave.
            string file = Script("DUMP 11 15 20 21 22 23 24 25 26 27 28 29 30 31 36 37 40 61 63 64 65\n");
            using (Rig rig = Open(1))
            {
                rig.Get<TextBox>("txtFactoryScript").Text = file;
                Run(rig, "btnFactoryExecuteScript_Click");
                string log = Run(rig, "btnFactory_Click", rig.Get<Button>("btnFactoryWriteAllSettings"));
                // Every dumped value was accepted when written back.
                Assert.EndsWith("Выполнение сценария\nСценарий выполнен\n", log);
            }
            File.Delete(file);
        }

        [Fact]
        public void ScriptStopsOnMissingDataBadStageOrButtonAndAFailedCheck()
        {
            // Starts empty and is rewritten for each case.
            string file = Script("");
            using (Rig rig = Open(1))
            {
                rig.Get<TextBox>("txtFactoryScript").Text = file;
                // Cases: a write with no data given, a stage and a button number the tab lacks, a
                // hex value of odd length, and a failed CHECK after a feed.
                foreach (string bad in new[] { "WRITE 38", "SELECT 26", "BUTTON 8 \"x\" ECHO \"y\"", "DATA 61 1E2", "FEED 230 5 0\nCHECK E" })
                {
                    // The bench stays at 0 A whatever FEED names, so the CHECK in the last case
                    // cannot pass.
                    rig.Meter.Feed(230, 0, 0);
                    File.WriteAllText(file, "CLEAR\n" + bad + "\nECHO \"дальше\"\n");
                    string log = Run(rig, "btnFactoryExecuteScript_Click");
                    Assert.Contains("Выполнение сценария остановлено, строка " + (bad.Split('\n').Length + 1), log);
                    Assert.DoesNotContain("дальше", log);
                }
                // BUTTON 7 sets the clock button's caption and its commands, separated by "|".
                File.WriteAllText(file, "BUTTON 7 \"Часы\" FEED 230 1 0|ECHO \"z\"\n");
                Run(rig, "btnFactoryExecuteScript_Click");
                Button rtc = rig.Get<Button>("btnFactoryCalibrateRtc");
                Assert.Equal("Часы", rtc.Text);
                // Pressing the button runs those commands, logging "z".
                Assert.Contains("z", Run(rig, "btnFactory_Click", rtc));
            }
            File.Delete(file);
        }
    }
}
