using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MeterSim
{
    // Calibration and service: the coefficient tables (12 of M104, 70 and 81 of M107, 136 of
    // M307), the current channel (82), the calibration and manufacture dates (207, 208), the VPP
    // table (217), the service-command disabling (218) and the control procedures of object 13
    // that this area sends: the service procedures 1..9, the software jumper and relay control.
    public partial class Meter
    {
        /// <summary>Error of a change that the finished factory setting forbids.</summary>
        public const byte ErrFactorySet = 12;

        /// <summary>Control procedure codes (object 13) of the software jumper and relay control.</summary>
        public const byte ProcJumperOn = 13, ProcJumperOff = 14, ProcRelayControlOn = 15, ProcRelayControlOff = 16;

        public bool SoftwareJumper, RelayControl;

        /// <summary>Factory setting finished: the software jumper can no longer be activated.</summary>
        public bool FactorySet;

        /// <summary>Service procedures 1..9 run, in order; 1 and 7 take effect after a restart.</summary>
        public readonly List<byte> ServiceProcedures = new List<byte>();
        public bool RestartNeeded;

        private void InitAdjustments()
        {
            // Calibration tables: Int32 words, the transfer coefficients of a new meter near 16384.
            foreach (byte table in new byte[] { 12, 70, 81, 136 })
            {
                for (int at = 0; at + 4 <= Objects[table].Length; at += 4)
                    BitConverter.GetBytes(16384 + at / 4).CopyTo(Objects[table], at);
                Writers[table] = data => SessionLevel < 2 ? ErrAccess : StoreIf(table, data, data.Length == Objects[table].Length);
            }
            Objects[82] = new byte[] { 0 };
            Writers[82] = data => StoreIf(82, data, data.Length == 1 && data[0] <= 2);

            // The dates are kept as the clock: second, minute, hour, day of week, day, month, year - 2000.
            Objects[207] = ClockBytes(new DateTime(2026, 1, 15, 10, 20, 30));
            Objects[208] = Enumerable.Repeat((byte)0xFF, 7).ToArray();
            Writers[208] = data => SessionLevel < 2 ? ErrAccess : StoreIf(208, data, data.Length == 7 && ClockValue(data, 0) != null);
            Func<byte[], byte[]> read = Commands[1];
            Commands[1] = request => request.Length == 2 && request[1] == 207 && SessionLevel < 2 ? Error(1, ErrAccess) : read(request);

            // VPP per phase: Vrms and Vpp in mV measured from the load, gain and offset stored.
            Objects[217] = new byte[ThreePhase ? 48 : 16];
            for (int at = 0; at < Objects[217].Length; at += 16)
                BitConverter.GetBytes(16384).CopyTo(Objects[217], at + 8);
            Readers[217] = VppValue;
            Writers[217] = data =>
            {
                if (SessionLevel < 2)
                    return ErrAccess;
                if (data.Length != Objects[217].Length)
                    return ErrData;
                for (int at = 0; at < data.Length; at += 16)
                    Array.Copy(data, at + 8, Objects[217], at + 8, 8);
                return 0;
            };

            // Service command disabling: flag 0/1 and minutes.
            Objects[218] = new byte[] { 0, 0 };
            Writers[218] = data => StoreIf(218, data, data.Length == 2 && data[0] <= 1);

            Func<byte[], byte> other;
            Writers.TryGetValue(13, out other);
            Writers[13] = data =>
            {
                if (data.Length == 1)
                {
                    switch (data[0])
                    {
                        case ProcJumperOn:
                            if (FactorySet)
                                return ErrFactorySet;
                            SoftwareJumper = true;
                            return 0;
                        case ProcJumperOff: SoftwareJumper = false; return 0;
                        case ProcRelayControlOn: RelayControl = true; return 0;
                        case ProcRelayControlOff: RelayControl = false; return 0;
                    }
                    if (data[0] >= 1 && data[0] <= 9)
                        return ServiceProcedure(data[0]);
                }
                return other != null ? other(data) : ErrData;
            };

            Settings["factory-set"] = v => FactorySet = v == "1";
            Settings["calibration-date"] = v => Objects[207] = ClockBytes(DateTime.ParseExact(v, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }

        private byte StoreIf(byte id, byte[] data, bool valid)
        {
            if (!valid)
                return ErrData;
            Objects[id] = data;
            return 0;
        }

        private byte[] VppValue()
        {
            byte[] value = (byte[])Objects[217].Clone();
            uint vrms = (uint)Math.Round(Voltage * 1000);
            for (int at = 0; at < value.Length; at += 16)
            {
                BitConverter.GetBytes(vrms).CopyTo(value, at);
                BitConverter.GetBytes((uint)Math.Round(vrms * 2 * Math.Sqrt(2))).CopyTo(value, at + 4);
            }
            return value;
        }

        /// <summary>Procedure 9 needs level 2; 5 and 9 end the session once acknowledged.</summary>
        private byte ServiceProcedure(byte code)
        {
            if (code == 9 && SessionLevel < 2)
                return ErrAccess;
            ServiceProcedures.Add(code);
            if (code == 1 || code == 7)
                RestartNeeded = true;
            if (code == 5 || code == 9)
                SessionLevel = -1;
            return 0;
        }
    }
}
