using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace MeterSim
{
    // Limiters, pulse outputs, the built-in relay, protection thresholds and discrete I/O. The
    // relay and the pulse outputs switch on control procedures (object 13) and show in the state
    // objects 52, 84 and 221; the discrete inputs come from the meter's state.
    public partial class Meter
    {
        /// <summary>Built-in relay closed (load on), and its mode (object 84, bits 0..6).</summary>
        public bool RelayOn = true;
        public int RelayMode;

        /// <summary>Load on through pulse outputs A and R.</summary>
        public bool OutputA = true, OutputR = true;

        /// <summary>Discrete outputs (written) and inputs (the meter's own): bit 0 - number 1, bit 1 - number 2.</summary>
        public byte DiscreteOutputs, DiscreteInputs;

        // Control procedures of object 13 played here.
        public const byte ProcOutputsOn = 20, ProcOutputsOff = 21, ProcRelayOn = 22, ProcRelayOff = 23;

        private void InitLimits()
        {
            bool s = LimitsS();
            int v = LimitsVersion();
            if (s)
            {
                Objects[36] = Limiter(26500, 60, false);
                Objects[37] = Limiter(ThreePhase ? 100 : 80, 60, false);
                Objects[38] = Limiter(265, 10, false);
                Objects[39] = Limiter(100, 10, false);
                Objects[40] = Limiter(70, 60, false);
                Objects[220] = Limiter(500, 60, false);
            }
            else
            {
                // The short forms: volts ×1000 in 3 bytes, two 2-byte values, watts ×1000 in 4 bytes.
                Objects[36] = BitConverter.GetBytes(184000).Take(3).ToArray();
                Objects[37] = BitConverter.GetBytes(265000).Take(3).ToArray();
                Objects[38] = BitConverter.GetBytes((ushort)10);
                Objects[39] = BitConverter.GetBytes((ushort)10);
                Objects[40] = BitConverter.GetBytes(26500000);
            }
            Objects[65] = BitConverter.GetBytes((ushort)26500);
            Objects[98] = BitConverter.GetBytes((ushort)100);
            Objects[206] = new byte[] { unchecked((byte)-40), 85 };
            Objects[214] = BitConverter.GetBytes(400u).Concat(BitConverter.GetBytes(26500u)).ToArray();

            // Object 52 has the length the program expects of this model: 5 on S meters and on
            // meters with the plain output control, 7 on the others.
            int outputsLength = 7;
            if (s)
                outputsLength = 5;
            else if (!ThreePhase && Model.Contains("107") && v >= 505)
                outputsLength = v < 606 ? 7 : 5;
            else if (!ThreePhase && Model.Contains("105") && v >= 420 && v < 500)
                outputsLength = 5;
            else if (ThreePhase && (v >= 11600 && v < 11800 || v >= 21600 && v < 21800))
                outputsLength = 5;
            Readers[52] = () =>
            {
                byte[] state = new byte[outputsLength];
                state[0] = Objects[63][0];
                state[1] = (byte)(OutputA ? 1 : 0);
                state[2] = (byte)(OutputR ? 1 : 0);
                return state;
            };
            Readers[84] = () => new byte[] { (byte)(RelayMode | (RelayOn ? 0x80 : 0)) };
            Writers[84] = data =>
            {
                if (data.Length != 1 || (data[0] & 0x7F) > 5)
                    return ErrData;
                RelayMode = data[0] & 0x7F;
                return 0;
            };
            Readers[221] = () => new byte[] { (byte)(RelayOn ? 1 : 0) };
            Readers[179] = () => new byte[] { DiscreteOutputs, DiscreteInputs };
            Writers[179] = data =>
            {
                if (data.Length != 2)
                    return ErrData;
                DiscreteOutputs = (byte)(data[0] & 3);
                return 0;
            };

            // Other parts may play other procedure codes: those go on to them.
            Func<byte[], byte> other;
            Writers.TryGetValue(13, out other);
            Writers[13] = data =>
            {
                if (data.Length == 1)
                    switch (data[0])
                    {
                        case ProcOutputsOn: OutputA = OutputR = true; return 0;
                        case ProcOutputsOff: OutputA = OutputR = false; return 0;
                        case ProcRelayOn: RelayOn = true; return 0;
                        case ProcRelayOff: RelayOn = false; return 0;
                    }
                return other != null ? other(data) : ErrData;
            };

            Settings["inputs"] = value => DiscreteInputs = (byte)(byte.Parse(value) & 3);
            Settings["relay"] = value => RelayOn = value != "0" && value != "off";
        }

        /// <summary>A 10-byte limiter of S meters: value Int32, time UInt32 (s), state bit 0 of byte 8, byte 9 reserved.</summary>
        private static byte[] Limiter(int value, uint time, bool on)
        {
            return BitConverter.GetBytes(value).Concat(BitConverter.GetBytes(time)).Concat(new byte[] { (byte)(on ? 1 : 0), 0 }).ToArray();
        }

        /// <summary>The firmware version as the program counts it: "8.05" - 805, "0317" - 31700.</summary>
        private int LimitsVersion()
        {
            string[] parts = Regex.Split(Version, @"[^\d]+").Where(p => p.Length > 0).ToArray();
            if (parts.Length == 0)
                return 0;
            return parts.Length == 2 ? int.Parse(parts[0]) * 100 + int.Parse(parts[1]) : int.Parse(parts[0]) * 100;
        }

        /// <summary>An S meter: single-phase from version 8.00, three-phase from 100000.</summary>
        private bool LimitsS()
        {
            return ThreePhase ? LimitsVersion() >= 100000 : LimitsVersion() >= 800;
        }
    }
}
