using System;
using System.Linq;
using System.Text;
using System.Threading;

namespace MeterSim
{
    // A GSM/CSD modem on the meter's serial link. In command mode it takes AT command lines (echoed
    // until ATE0) and answers them as a modem does; ATD connects a data call, or answers BUSY or
    // NO CARRIER for a number it is told to refuse. After CONNECT the bytes reach the meter, until
    // "+++" returns to command mode; ATH0 then releases the call.
    public partial class Meter
    {
        /// <summary>The link goes through the modem.</summary>
        public bool Modem;

        /// <summary>Numbers answered BUSY and NO CARRIER.</summary>
        public string ModemBusyNumber, ModemNoCarrierNumber;

        public bool ModemEcho = true, ModemOnline, ModemCall;
        public int ModemDialMode;
        public string ModemBearer = "", ModemDialled;

        /// <summary>Above 0: ATD first answers DIALING, and CONNECT comes this many ms later.</summary>
        public int ModemDialingDelay;

        /// <summary>Sends bytes on the link unasked; set by the server that serves the link.</summary>
        public Action<byte[]> LinkSend;

        private readonly StringBuilder modemLine = new StringBuilder();

        private void InitModem()
        {
            Settings["modem"] = v => Modem = v == "1" || v == "on";
            Settings["modem-busy"] = v => ModemBusyNumber = v;
            Settings["modem-no-carrier"] = v => ModemNoCarrierNumber = v;
            Settings["modem-dialing"] = v => ModemDialingDelay = int.Parse(v);
            RawHandlers.Add(ModemReceive);
        }

        private byte[] ModemReceive(byte[] received)
        {
            if (!Modem || serverRelay)
                return null;
            if (ModemOnline)
            {
                // Escape sequence: back to command mode, the call stays up.
                if (received.Length >= 3 && received.Skip(received.Length - 3).All(b => b == '+'))
                {
                    ModemOnline = false;
                    return Result("OK");
                }
                return null;
            }
            // Command mode: every byte is the modem's, the meter hears nothing.
            StringBuilder reply = new StringBuilder();
            foreach (byte b in received)
            {
                if (ModemEcho)
                    reply.Append((char)b);
                if (b == '\r')
                {
                    reply.Append(ModemCommand(modemLine.ToString().Trim()));
                    modemLine.Clear();
                }
                else if (b != '\n')
                    modemLine.Append((char)b);
            }
            return Encoding.ASCII.GetBytes(reply.ToString());
        }

        private static byte[] Result(string text)
        {
            return Encoding.ASCII.GetBytes("\r\n" + text + "\r\n");
        }

        private string ModemCommand(string line)
        {
            string command = line.ToUpperInvariant();
            if (!command.StartsWith("AT"))
                return "";
            command = command.Substring(2);
            if (command == "" || command == "Z")
                return "\r\nOK\r\n";
            if (command == "E0" || command == "E1")
            {
                ModemEcho = command == "E1";
                return "\r\nOK\r\n";
            }
            if (command.StartsWith("#DIALMODE="))
            {
                int mode;
                if (!int.TryParse(command.Substring(10), out mode) || mode < 0 || mode > 2)
                    return "\r\nERROR\r\n";
                ModemDialMode = mode;
                return "\r\nOK\r\n";
            }
            if (command.StartsWith("+CBST="))
            {
                string[] values = command.Substring(6).Split(',');
                int value;
                if (values.Length != 3 || !values.All(v => int.TryParse(v.Trim(), out value)))
                    return "\r\nERROR\r\n";
                ModemBearer = command.Substring(6);
                return "\r\nOK\r\n";
            }
            if (command.StartsWith("D"))
            {
                string number = command.Substring(1).Trim();
                if (ModemCall || number == "")
                    return "\r\nERROR\r\n";
                if (number == ModemBusyNumber)
                    return "\r\nBUSY\r\n";
                if (number == ModemNoCarrierNumber)
                    return "\r\nNO CARRIER\r\n";
                ModemCall = ModemOnline = true;
                ModemDialled = number;
                if (ModemDialingDelay > 0)
                {
                    new Thread(() => { Thread.Sleep(ModemDialingDelay); LinkSend(Result("CONNECT 9600")); }) { IsBackground = true }.Start();
                    return "\r\nDIALING\r\n";
                }
                return "\r\nCONNECT 9600\r\n";
            }
            if (command == "H" || command == "H0")
            {
                bool released = ModemCall;
                ModemCall = false;
                // In dial mode 2 the end of a call is told by RELEASED.
                return (released && ModemDialMode == 2 ? "\r\nRELEASED\r\n" : "") + "\r\nOK\r\n";
            }
            if (command == "O" && ModemCall)
            {
                ModemOnline = true;
                return "\r\nCONNECT 9600\r\n";
            }
            return "\r\nERROR\r\n";
        }
    }
}
