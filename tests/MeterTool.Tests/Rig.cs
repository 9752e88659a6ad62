using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MeterSim;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MeterTool.Tests
{
    /// <summary>
    /// The program joined to MeterSim as a user joins them: MeterSim serves its link, socat makes a
    /// pseudo-terminal of it, and the program's window opens that port by its path.
    /// Message boxes are closed as they appear and their texts kept in Messages.
    /// </summary>
    sealed class Rig : IDisposable
    {
        public readonly Meter Meter;
        public readonly FrmMain Form;
        public readonly string PortPath;
        public readonly List<string> Messages = new List<string>();

        /// <summary>The file a file dialog is given when it opens; null - the dialog is cancelled.</summary>
        public string FileToChoose;

        /// <summary>Answers another modal window as a user would; true when it did.</summary>
        public Func<System.Windows.Forms.Form, bool> Answer;
        private readonly Server server;
        private readonly Process socat;
        private readonly System.Windows.Forms.Timer dialogCloser = new System.Windows.Forms.Timer { Interval = 50 };

        public Rig(string model = "107.22-R-1L-D", string version = "6.18", params string[] args)
        {
            Meter = new Meter(model, version, "000000012345678");
            server = new Server(Meter, IPAddress.Loopback, 0);
            PortPath = Path.Combine(Path.GetTempPath(), "meter-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + PortPath + ",raw,echo=0 tcp:127.0.0.1:" + server.Port) { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(PortPath); i++)
                Thread.Sleep(20);
            // meterInfo is static: the window starts as in a new process, not with the meter an
            // earlier test left in it.
            FieldInfo info = typeof(FrmMain).GetField("meterInfo", BindingFlags.Static | BindingFlags.NonPublic);
            info.SetValue(null, Activator.CreateInstance(info.FieldType, true));
            Form = new FrmMain(args);
            Form.Show();
            Form.Get<ToolStripComboBox>("cboSerialPort").Text = PortPath;
            dialogCloser.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form open in new ArrayList(Application.OpenForms))
                    if (open != Form && open.Modal)
                    {
                        if (Answer != null && Answer(open))
                            return;
                        if (open.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && FileToChoose != null)
                        {
                            // A file dialog: the file name is typed into its name box and Open or Save is pressed.
                            All(open, typeof(ComboBox))[1].Text = FileToChoose;
                            ((Button)All(open, typeof(Button))[1]).PerformClick();
                            return;
                        }
                        Messages.Add(DialogText(open));
                        open.Close();
                        return;
                    }
            };
            dialogCloser.Start();
        }

        /// <summary>The controls of a type inside a parent, depth first.</summary>
        public static List<Control> All(Control parent, Type type)
        {
            List<Control> found = new List<Control>();
            foreach (Control child in parent.Controls)
            {
                if (child.GetType() == type)
                    found.Add(child);
                found.AddRange(All(child, type));
            }
            return found;
        }

        private static string DialogText(Control control)
        {
            // Mono draws a message box's text itself and keeps it in a field of the box.
            FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            string text = control.Text + (message == null ? "" : " " + message.GetValue(control));
            foreach (Control child in control.Controls)
                text += " " + DialogText(child);
            return text;
        }

        public T Get<T>(string name)
        {
            return Form.Get<T>(name);
        }

        /// <summary>Runs a handler of the form as its control would.</summary>
        public void Do(string handler)
        {
            Form.Call(handler, Form, EventArgs.Empty);
        }

        /// <summary>Lets the window work until the condition holds; false when the time is over.</summary>
        public bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Waits until the program's queue of requests is empty.</summary>
        public bool WaitIdle(int milliseconds = 15000)
        {
            Queue<byte[]> queue = Form.Get<Queue<byte[]>>("queue");
            Thread.Sleep(50);
            return WaitFor(() => queue.Count == 0, milliseconds);
        }

        /// <summary>Opens a session at the given level with the password typed into the session box.</summary>
        public void OpenSession(int level, string password)
        {
            Get<ComboBox>("cboSessionAccess").SelectedIndex = level;
            Get<MaskedTextBox>("txtSessionPasswordDigital").Text = password;
            Do("btnSessionOpen_Click");
            WaitIdle();
        }

        public string Log { get { return Get<RichTextBox>("rtfLog").Text; } }

        public void Dispose()
        {
            dialogCloser.Stop();
            Form.Close();
            Form.Dispose();
            try { socat.Kill(); } catch (InvalidOperationException) { }
            server.Dispose();
        }
    }
}
