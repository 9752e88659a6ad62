using System;
using System.Text;
using System.Windows.Forms;

namespace MeterTool
{
    // Последовательный порт под Mono и пароль сеанса.
    public partial class FrmMain
    {
        /// <summary>
        /// Mono не вызывает SerialPort.DataReceived в Linux: открытый порт опрашивается по таймеру.
        /// </summary>
        private readonly System.Windows.Forms.Timer monoPortPoll = new System.Windows.Forms.Timer { Interval = 20 };

        private void StartMonoPortPolling()
        {
            if (Type.GetType("Mono.Runtime") == null)
                return;
            monoPortPoll.Tick += (sender, e) =>
            {
                if (port.IsOpen && port.BytesToRead > 0)
                    port_DataReceived(port, null);
            };
            monoPortPoll.Start();
        }

        /// <summary>
        /// Пароль передаётся в счётчик символами ASCII; другой символ - ошибка ввода.
        /// </summary>
        private byte[] GetBytesFromString(string s)
        {
            foreach (char c in s)
                if (c > 127)
                    throw new ArgumentException(english_language ? "The password may contain only Latin letters, digits and signs" : "Пароль может содержать только латинские буквы, цифры и знаки");
            return Encoding.ASCII.GetBytes(s);
        }
    }
}
