/*
 * Runs factory scripts. Script lines come from a file or from a button's Tag, are matched against
 * a fixed list of regular expressions and run one at a time on a background thread. Each command
 * either changes form state through Invoke or exchanges frames with the meter through the shared
 * send queue, waiting until that queue drains. Calibration commands read the coefficient table
 * into calibrate and take voltage, current and power readings. They then adjust coefficients
 * against the stand feed set by FEED, write them back and reread them. factory_cancel, executor
 * and the stend_ values are shared between the form thread and the script thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Media;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace MeterTool
{
    // Заводские сценарии
    public partial class FrmMain
    {
        /// <summary>
        /// Отмена выполняемого сценария: проверяется перед каждой строкой, в ожидании ответа и в
        /// паузе.
        /// </summary>
        private volatile bool factory_cancel;

        private void btnFactoryCancel_Click(object sender, EventArgs e)
        {
            // Only sets the flag; the script thread sees it at its next check. A command that is
            // waiting polls every 20 ms, so it returns soon after.
            factory_cancel = true;
        }

        private void btnFactoryExecuteScript_Click(object sender, EventArgs e)
        {
            // A null result means the read failed and a message box has already been shown, so
            // nothing runs.
            string[] lines = FactoryScriptRead();
            if (lines != null)
                FactoryRun(lines);
        }

        private void btnFactoryOpenScript_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the current path; the text box changes only when the user
            // presses OK.
            openFileDialogScript.FileName = txtFactoryScript.Text;
            if (openFileDialogScript.ShowDialog(this) == DialogResult.OK)
                txtFactoryScript.Text = openFileDialogScript.FileName;
        }

        /// <summary>
        /// Сценарий кнопки хранится в её Tag; строки разделены "|".
        /// </summary>
        private void btnFactory_Click(object sender, EventArgs e)
        {
            // The Tag text is assigned by the script command BUTTON, so "|" inside it separates
            // the lines of the button's own script. Each piece is then matched like a file line.
            FactoryRun(((Control)sender).Tag.ToString().Split('|'));
        }

        private void lstFactorySelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared. The SELECT command also ends up
            // here and logs the chosen stage name.
            if (lstFactorySelector.SelectedIndex >= 0)
                FactoryLog(lstFactorySelector.SelectedItem.ToString());
        }

        private void mnuFactoryCancelScript_Click(object sender, EventArgs e)
        {
            btnFactoryCancel_Click(sender, e);
        }

        private void mnuFactoryExecuteScript_Click(object sender, EventArgs e)
        {
            btnFactoryExecuteScript_Click(sender, e);
        }

        /// <summary>
        /// Файл сценария открывается программой, связанной с ним в системе.
        /// </summary>
        private void mnuFactoryModifyScript_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands the path to the shell, which opens it with the associated program. A
                // missing file or association raises an exception, which is shown as a warning.
                Process.Start(txtFactoryScript.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Проверка сценария без выполнения: первая строка, не подходящая ни под одну команду,
        /// сообщается с её номером.
        /// </summary>
        private void mnuFactoryTestScript_Click(object sender, EventArgs e)
        {
            string[] lines = FactoryScriptRead();
            if (lines == null)
                return;
            Match m;
            for (int i = 0; i < lines.Length; i++)
            {
                // Only the syntax is tested here. Value checks such as stage or button range, odd
                // hex length or missing object data happen only at run time in FactoryCommand.
                if (FactoryRule(lines[i], out m) == null)
                {
                    // The error goes both to the script log and to the message box; line numbers
                    // are 1-based.
                    FactoryLineError(i + 1, lines[i]);
                    MessageBox.Show(this, FactoryLineErrorText(i + 1, lines[i]), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            string ok = english_language ? "Script has no errors" : "Ошибок в сценарии нет";
            FactoryLog(ok);
            MessageBox.Show(this, ok, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private string[] FactoryScriptRead()
        {
            try
            {
                // Every line, blank ones included, keeps its position, so reported line numbers
                // match the file.
                return File.ReadAllLines(txtFactoryScript.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        /// <summary>
        /// Команда строки сценария (имя правила) или null, если строка не подходит ни под одно.
        /// </summary>
        private string FactoryRule(string line, out Match m)
        {
            // The first regex that matches wins, so order matters. regexBlank comes first so that
            // matching lines become a no-op, and a more general pattern placed earlier would hide
            // a later one.
            Regex[] rules = { regexBlank, regexData, regexDump, regexWrite, regexListInit, regexSetRtc, regexSelect, regexFeed, regexSet,
                regexCalibrateA, regexCalibrateB, regexCalibrateC, regexCalibrateD, regexCalibrateE, regexCheckE,
                regexButton, regexEcho, regexDelay, regexBell, regexClear };
            // Parallel to rules: names[i] is the rule name for rules[i], and FactoryCommand
            // switches on these strings, so both arrays must keep the same length and order.
            string[] names = { "", "DATA", "DUMP", "WRITE", "LISTINIT", "SETRTC", "SELECT", "FEED", "SET",
                "A", "B", "C", "D", "E", "CHECK", "BUTTON", "ECHO", "DELAY", "BELL", "CLEAR" };
            for (int i = 0; i < rules.Length; i++)
            {
                m = rules[i].Match(line);
                if (m.Success)
                    return names[i];
            }
            // m is an out parameter, so it must be assigned even when nothing matched.
            m = null;
            return null;
        }

        /// <summary>
        /// Сценарий выполняется построчно в потоке executor; одновременно выполняется один.
        /// </summary>
        private void FactoryRun(string[] lines)
        {
            // Refuses to start while a previous script thread is alive or the send queue still
            // holds frames. AssertEmptyQueue is asked only when no script is running.
            if ((executor != null && executor.IsAlive) || !AssertEmptyQueue())
                return;
            factory_cancel = false;
            // Maximum is at least 1, so an empty script still gives the progress bar a valid
            // range.
            pbrFactory.Maximum = Math.Max(lines.Length, 1);
            pbrFactory.Value = 0;
            // The lines array is captured by the lambda. The thread is a background thread, so it
            // does not keep the process alive when the form closes.
            executor = new Thread(() => FactoryExecute(lines));
            executor.IsBackground = true;
            executor.Start();
        }

        private void FactoryExecute(string[] lines)
        {
            FactoryLog(english_language ? "Script started" : "Выполнение сценария");
            for (int i = 0; i < lines.Length; i++)
            {
                // Cancellation is checked before each line. A line that has already begun ends
                // through its own waits, which also watch the flag and return false.
                if (factory_cancel)
                {
                    FactoryLog(english_language ? "Script cancelled" : "Выполнение сценария прервано");
                    return;
                }
                Match m;
                string rule = FactoryRule(lines[i], out m);
                if (rule == null)
                {
                    // An unmatched line stops the run there, but the lines before it have already
                    // been executed. The test menu, by contrast, checks the whole file first.
                    FactoryLineError(i + 1, lines[i]);
                    return;
                }
                if (!FactoryCommand(rule, m))
                {
                    // FactoryCommand returns false both on error and on cancel, so the flag
                    // decides which message is logged; the line number is 1-based.
                    FactoryLog(factory_cancel ? (english_language ? "Script cancelled" : "Выполнение сценария прервано")
                        : (english_language ? "Script stopped at line " : "Выполнение сценария остановлено, строка ") + (i + 1));
                    return;
                }
                int done = i + 1;
                // done is a fresh local on each pass, so the lambda sees this line's count.
                // Math.Min keeps the value within Maximum, since a larger value would throw.
                Invoke((Action)(() => pbrFactory.Value = Math.Min(done, pbrFactory.Maximum)));
            }
            FactoryLog(english_language ? "Script completed" : "Сценарий выполнен");
        }

        private string FactoryLineErrorText(int number, string line)
        {
            // Trim removes leading and trailing spaces so the log shows only the command text.
            return (english_language ? "Unknown command, line " : "Неизвестная команда, строка ") + number + ": " + line.Trim();
        }

        private void FactoryLineError(int number, string line)
        {
            FactoryLog(FactoryLineErrorText(number, line));
        }

        /// <summary>
        /// Пишет строку в журнал сценариев из любого потока.
        /// </summary>
        private void FactoryLog(string text)
        {
            // Invoke blocks the script thread until the text is appended, so log order follows the
            // order of calls.
            if (InvokeRequired)
                Invoke((Action)(() => rtfFactoryLog.AppendText(text + "\n")));
            else
                rtfFactoryLog.AppendText(text + "\n");
        }

        private static int[] FactoryNumbers(Match m)
        {
            // Group 1 repeats in the pattern, so each capture is one number; a line listing three
            // objects gives three ints in written order. int.Parse throws on a number outside int
            // range.
            return m.Groups[1].Captures.Cast<Capture>().Select(c => int.Parse(c.Value)).ToArray();
        }

        /// <summary>
        /// Выполняет одну команду; false останавливает сценарий.
        /// </summary>
        private bool FactoryCommand(string rule, Match m)
        {
            switch (rule)
            {
                // Lines matched by regexBlank do nothing and let the script continue.
                case "":
                    return true;
                case "DATA":
                    {
                        // Group 1 is the object number and group 2 the hex text. Two hex digits
                        // make one byte: "0A1B" gives 0x0A, 0x1B, while "ABC" has odd length and
                        // stops the script.
                        string hex = m.Groups[2].Value;
                        int id = int.Parse(m.Groups[1].Value);
                        if (hex.Length % 2 != 0)
                        {
                            FactoryLog((english_language ? "Odd number of hex digits, object " : "Нечётное число цифр данных, объект ") + id);
                            return false;
                        }
                        byte[] data = new byte[hex.Length / 2];
                        for (int i = 0; i < data.Length; i++)
                            data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                        // The value is only stored on the form thread; no frame is sent, so a
                        // WRITE of the same object is needed to put it into the meter.
                        Invoke((Action)(() => MtrObjects[id].Value = data));
                        return true;
                    }
                case "DUMP":
                    {
                        int[] ids = FactoryNumbers(m);
                        // Read command 1 is sent for each object. FactoryRead requires every
                        // object to get a new value before anything is logged.
                        if (!FactoryRead(ids.Select(id => MakeFrame((byte)1, (byte)id)).ToArray(), ids))
                            return false;
                        foreach (int id in ids)
                            FactoryLog(id + " " + MtrObjects[id].Name + ": " + MtrObjects[id].AsString);
                        return true;
                    }
                case "WRITE":
                    {
                        int[] ids = FactoryNumbers(m);
                        foreach (int id in ids)
                        {
                            // All objects are checked before any frame is queued, so one missing
                            // value stops the command without a partial write.
                            if (MtrObjects[id].IsNull)
                            {
                                FactoryLog((english_language ? "No data for object " : "Нет данных для объекта ") + id);
                                return false;
                            }
                        }
                        // Объекты хранятся дополненными до длины таблицы; в счётчик каждый уходит в
                        // его длине: месяцы тарифного расписания - как при записи календаря.
                        return FactoryExchange(ids.Select(id => MakeFrame((byte)2, (byte)id, MtrObjects[id].AsBytes.Take(id >= 20 && id < 32 && tariffs_half
                            ? MtrObjects[id].Len / 2 : ObjectLength((byte)id)).ToArray())).ToArray());
                    }
                case "LISTINIT":
                    // Профиль (списки 16 и 12) очищается записью объекта без данных, как на вкладке
                    // профиля, журналы - командой 5, как на вкладке событий.
                    return FactoryExchange(FactoryNumbers(m).Select(id => id == 16 || id == 12 ? MakeFrame((byte)2, (byte)id) : MakeFrame((byte)5, (byte)id)).ToArray());
                case "SETRTC":
                    {
                        DateTime t = DateTime.Now;
                        // Command 10 for object 14 carries the PC clock: seconds, minutes, hours,
                        // then the day of week shifted from .NET's Sunday = 0 to the range 1..7,
                        // then day, month and the year minus 2000.
                        return FactoryExchange(MakeFrame(10, 14, t.Second, t.Minute, t.Hour, (int)t.DayOfWeek + 1, t.Day, t.Month, t.Year - 2000));
                    }
                case "SELECT":
                    {
                        int stage = int.Parse(m.Groups[1].Value);
                        // stage is 1-based against the selector list: with 4 items, 1..4 are
                        // accepted and 0 or 5 stop the script.
                        if (stage < 1 || stage > lstFactorySelector.Items.Count)
                        {
                            FactoryLog((english_language ? "No stage " : "Нет этапа ") + stage);
                            return false;
                        }
                        Invoke((Action)(() => lstFactorySelector.SelectedIndex = stage - 1));
                        return true;
                    }
                case "FEED":
                    // The stand feed is only stored here; FactoryCalibrate and FactoryCheckE read
                    // these values later, so FEED must come before calibration lines. The current
                    // is parsed with the invariant culture, so it takes a dot as decimal
                    // separator.
                    stend_u = int.Parse(m.Groups[1].Value);
                    stend_i = double.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture);
                    stend_phase = int.Parse(m.Groups[3].Value);
                    Invoke((Action)(() => lblFactoryFeed.Text = (english_language ? "Feed: " : "Подача: ")
                        + "U = " + stend_u + (english_language ? " V, I = " : " В, I = ") + stend_i
                        + (english_language ? " A, φ = " : " А, φ = ") + stend_phase + "°"));
                    // Reads the label after Invoke has returned, so the logged text is the one
                    // just set.
                    FactoryLog(lblFactoryFeed.Text);
                    return true;
                case "SET":
                    return FactorySet(m);
                case "A":
                case "B":
                case "C":
                case "D":
                case "E":
                    // rule[0] - 'A' turns "A".."E" into step 0..4; for example, "D" gives 3.
                    return FactoryCalibrate(rule[0] - 'A');
                case "CHECK":
                    return FactoryCheckE();
                case "BUTTON":
                    {
                        Button[] buttons = { btnFactoryCalibrateA, btnFactoryCalibrateB, btnFactoryCalibrateC, btnFactoryCalibrateD,
                            btnFactoryCalibrateE, btnFactoryWriteAllSettings, btnFactoryCalibrateRtc };
                        int n = int.Parse(m.Groups[1].Value);
                        // n is 1-based over the seven buttons, so 0 or 8 stop the script.
                        if (n < 1 || n > buttons.Length)
                        {
                            FactoryLog((english_language ? "No button " : "Нет кнопки ") + n);
                            return false;
                        }
                        Invoke((Action)(() =>
                        {
                            buttons[n - 1].Text = m.Groups[2].Value;
                            // The trimmed group 3 becomes the button's script, which
                            // btnFactory_Click later splits on "|".
                            buttons[n - 1].Tag = m.Groups[3].Value.Trim();
                        }));
                        return true;
                    }
                case "ECHO":
                    FactoryLog(m.Groups[1].Value);
                    return true;
                case "DELAY":
                    {
                        // Число может не поместиться в int.
                        decimal ms = decimal.Parse(m.Groups[1].Value);
                        // Waits in 20 ms sleeps rather than one long Sleep, so a cancel ends the
                        // delay quickly. For example, DELAY 1000 takes about fifty passes.
                        Stopwatch watch = Stopwatch.StartNew();
                        while (watch.ElapsedMilliseconds < ms)
                        {
                            if (factory_cancel)
                                return false;
                            Thread.Sleep(20);
                        }
                        return true;
                    }
                case "BELL":
                    // The text after BELL is optional; the beep plays either way.
                    if (m.Groups[1].Success)
                        FactoryLog(m.Groups[1].Value);
                    SystemSounds.Beep.Play();
                    return true;
                case "CLEAR":
                    Invoke((Action)(() => rtfFactoryLog.Clear()));
                    return true;
            }
            // Reached only for a rule name missing from the switch, and it stops the script.
            return false;
        }

        /// <summary>
        /// Ставит кадры в общую очередь (в потоке окна) и ждёт, пока очередь не опустеет. false -
        /// очередь занята, прервана ошибкой или сценарий отменён.
        /// </summary>
        private bool FactoryExchange(params byte[][] frames)
        {
            // The queue is touched only on the form thread, so the check, the enqueue and the
            // first send all run inside one Invoke. abort_recycled is cleared before sending so
            // that a value left from an earlier exchange is not read as this one's failure.
            string error = (string)Invoke((Func<string>)(() =>
            {
                if (queue.Count != 0)
                    return english_language ? "Wait until the previous command is completed" : "Дождитесь окончания выполнения предыдущей команды";
                try
                {
                    abort_recycled = false;
                    foreach (byte[] frame in frames)
                        queue.Enqueue(frame);
                    SendNext();
                }
                catch (Exception ex)
                {
                    // If SendNext throws, the frames already queued are dropped, leaving the queue
                    // empty for the next command.
                    queue.Clear();
                    return ex.Message;
                }
                return null;
            }));
            if (error != null)
            {
                FactoryLog(error);
                return false;
            }
            // Polls the queue length on the form thread every 20 ms; the exchange counts as done
            // once the queue is empty.
            while ((int)Invoke((Func<int>)(() => queue.Count)) > 0)
            {
                if (factory_cancel)
                    return false;
                Thread.Sleep(20);
            }
            // After the queue drains, a true abort_recycled makes the exchange return false.
            return !(bool)Invoke((Func<bool>)(() => abort_recycled));
        }

        /// <summary>
        /// Чтение: каждый объект должен получить новое значение.
        /// </summary>
        private bool FactoryRead(byte[][] frames, params int[] ids)
        {
            // Captures each object's current byte array before sending. After the exchange, an
            // object counts as answered only if it is not null and its AsBytes is not the same
            // array (compared with ==) as the one captured.
            byte[][] before = ids.Select(id => MtrObjects[id].AsBytes).ToArray();
            if (!FactoryExchange(frames))
                return false;
            for (int i = 0; i < ids.Length; i++)
            {
                if (MtrObjects[ids[i]].IsNull || MtrObjects[ids[i]].AsBytes == before[i])
                {
                    FactoryLog((english_language ? "No answer, object " : "Нет ответа, объект ") + ids[i]);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Коэффициенты, которые вычисляют шаги калибровки A..E (по одному на фазу): A - передача по
        /// напряжению, B - по активной мощности, C - сдвиг фазы, D - смещение по активной мощности,
        /// E - смещение по току. Шаг B вычисляет и передачу по току, если она есть в таблице.
        /// </summary>
        private int[] FactoryCoefficients(int step, bool current = false)
        {
            // M104 has one coefficient per step, numbered step + 1; for example, step C (2) gives
            // index 3. It has no separate current coefficient.
            if (calibrate is CalibrateM104)
                return current ? new int[0] : new int[] { step + 1 };
            if (calibrate is CalibrateM307)
            {
                // M307 has three consecutive coefficients per step, one per phase: step B (1)
                // gives 7, 8, 9, and the current set is 4, 5, 6.
                int first = current ? 4 : new int[] { 1, 7, 16, 25, 22 }[step];
                return new int[] { first, first + 1, first + 2 };
            }
            // Any other model has one coefficient per step, taken from the table; for example,
            // step D (3) gives 9. Its current coefficient is 2.
            return new int[] { current ? 2 : new int[] { 1, 3, 6, 9, 8 }[step] };
        }

        private void FactoryEnsureCalibrate()
        {
            // The coefficient table is built on the form thread by gridAdjustments_Init, and only
            // the first time it is needed.
            if (calibrate == null)
                Invoke((Action)gridAdjustments_Init);
        }

        /// <summary>
        /// Читает таблицу коэффициентов счётчика (в calibrate).
        /// </summary>
        private bool FactoryReadCoefficients()
        {
            FactoryEnsureCalibrate();
            byte[][] frames = AdjustmentsFrames((byte)1);
            // Each read frame carries its object number at offset 2 + 3 × addressType. FactoryRead
            // is given these numbers so it can check that each object changed.
            return FactoryRead(frames, frames.Select(f => (int)f[2 + (int)meterInfo.addressType * 3]).ToArray());
        }

        /// <summary>
        /// Записывает коэффициенты calibrate в счётчик, перечитывает таблицу и пишет вычисленные
        /// коэффициенты в журнал.
        /// </summary>
        private bool FactoryWriteCoefficients(int[] changed)
        {
            // The write frames use command 2 and are built from the values now held in calibrate.
            if (!FactoryExchange(AdjustmentsFrames((byte)2)))
                return false;
            foreach (int i in changed)
                FactoryLog(calibrate.GetCoefficientObj(i).Name + ": " + calibrate.GetCoefficientObj(i).Value0);
            // Rereading makes calibrate hold what the meter actually stored; a failed reread fails
            // the command.
            return FactoryReadCoefficients();
        }

        /// <summary>
        /// SET задаёт коэффициенты шагов A..E: число, "0x" и шестнадцатеричное число, "#" - исходное
        /// значение (16384 для передачи, 0 для сдвига и смещений) или "-" - не менять.
        /// </summary>
        private bool FactorySet(Match m)
        {
            // Reading first keeps "-" fields at the meter's current values when the table is
            // written back.
            if (!FactoryReadCoefficients())
                return false;
            var changed = new System.Collections.Generic.List<int>();
            for (int step = 0; step < 5; step++)
            {
                string field = m.Groups[step + 1].Value;
                if (field == "-")
                    continue;
                // Groups 1..5 are the fields for steps A..E. For example, "0x4000" gives 16384,
                // "#" gives 16384 for A or B and 0 for C, D or E, and "12" gives 12.
                int value = field == "#" ? (step < 2 ? 16384 : 0)
                    : field.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(field.Substring(2), 16) : int.Parse(field);
                foreach (int i in FactoryCoefficients(step))
                {
                    calibrate.GetCoefficientObj(i).Value0 = value;
                    changed.Add(i);
                }
            }
            return FactoryWriteCoefficients(changed.ToArray());
        }

        /// <summary>
        /// Измерения счётчика по фазам: напряжение, ток, активная мощность.
        /// </summary>
        private bool FactoryMeasure(out double[] u, out double[] i, out double[] p)
        {
            FactoryEnsureCalibrate();
            // M307 is treated as three-phase and every other model as single-phase.
            int phases = calibrate is CalibrateM307 ? 3 : 1;
            int[] ids = phases == 3 ? new int[] { 100, 101, 102, 103, 104, 105, 106, 107, 108 } : new int[] { 1, 2, 3 };
            // Out parameters must be set before the early return.
            u = i = p = null;
            if (!FactoryRead(ids.Select(id => MakeFrame((byte)1, (byte)id)).ToArray(), ids))
                return false;
            double[] v = ids.Select(id => double.Parse(MtrObjects[id].AsString)).ToArray();
            u = v.Take(phases).ToArray();
            i = v.Skip(phases).Take(phases).ToArray();
            p = v.Skip(2 * phases).ToArray();
            return true;
        }

        /// <summary>
        /// Калибровка шага по подаче стенда (stend_u, stend_i, stend_phase) и измерениям счётчика.
        /// Передаточные коэффициенты умножаются на отношение поданного к измеренному, сдвиг фазы -
        /// в тысячных долях градуса, смещения мощности (мВт) и тока (мА) - на разность.
        /// </summary>
        private bool FactoryCalibrate(int step)
        {
            double[] u, i, p;
            if (!FactoryReadCoefficients() || !FactoryMeasure(out u, out i, out p))
                return false;
            // Active power fed by the stand is U·I·cos φ; for example, 230 V, 5 A and 60° give 575
            // W.
            double fed_p = stend_u * stend_i * Math.Cos(stend_phase * Math.PI / 180);
            int[] coefficients = FactoryCoefficients(step);
            // Only step B also corrects the current gain, and only where the model has current
            // coefficients.
            int[] currentCoefficients = step == 1 ? FactoryCoefficients(step, true) : new int[0];
            for (int ph = 0; ph < coefficients.Length; ph++)
            {
                CoefficientObj c = calibrate.GetCoefficientObj(coefficients[ph]);
                switch (step)
                {
                    case 0:
                        // The gain is scaled by fed / measured: 16384 with 230 V fed and 229 V
                        // measured becomes round(16384 × 230 / 229) = 16456.
                        c.Value0 = (int)Math.Round(c.Value0 * stend_u / u[ph]);
                        break;
                    case 1:
                        // The power gain is scaled the same way, and the current gain of the same
                        // phase by fed / measured current.
                        c.Value0 = (int)Math.Round(c.Value0 * fed_p / p[ph]);
                        if (currentCoefficients.Length > 0)
                            calibrate.GetCoefficientObj(currentCoefficients[ph]).Value0 = (int)Math.Round(calibrate.GetCoefficientObj(currentCoefficients[ph]).Value0 * stend_i / i[ph]);
                        break;
                    case 2:
                        // Measured cosine is P / (U·I), clamped into [-1, 1] so that Acos never
                        // returns NaN when noise pushes the ratio past 1. The angle error in
                        // degrees is added in thousandths, so a 0.25° difference adds 250.
                        double cos = Math.Max(-1, Math.Min(1, p[ph] / (stend_u * stend_i)));
                        c.Value0 += (int)Math.Round((Math.Acos(cos) * 180 / Math.PI - stend_phase) * 1000);
                        break;
                    case 3:
                        // Offsets add measured minus fed in thousandths: 575.4 W measured against
                        // 575 W fed adds 400.
                        c.Value0 += (int)Math.Round((p[ph] - fed_p) * 1000);
                        break;
                    case 4:
                        // For example, 5.02 A measured against 5 A fed adds 20.
                        c.Value0 += (int)Math.Round((i[ph] - stend_i) * 1000);
                        break;
                }
            }
            FactoryLog((english_language ? "Calibration " : "Калибровка ") + (char)('A' + step));
            // Writes and logs the step's coefficients and, for step B, the current coefficients as
            // well.
            return FactoryWriteCoefficients(coefficients.Concat(currentCoefficients).ToArray());
        }

        /// <summary>
        /// Проверка шага E: ток, измеренный счётчиком, отличается от поданного не более чем на 10 мА.
        /// </summary>
        private bool FactoryCheckE()
        {
            double[] u, i, p;
            if (!FactoryMeasure(out u, out i, out p))
                return false;
            // Every phase must be within 0.01 A: with 5 A fed, 5.008 passes, while 5.02 fails the
            // check and stops the script.
            bool ok = i.All(v => Math.Abs(v - stend_i) <= 0.01);
            FactoryLog((english_language ? "Check E: " : "Проверка E: ") + string.Join("; ", i.Select(v => v + (english_language ? " A" : " А")))
                + (ok ? (english_language ? " - OK" : " - норма") : (english_language ? " - error" : " - ошибка")));
            return ok;
        }
    }
}
