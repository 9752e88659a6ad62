using System;
using System.Collections.Generic;

namespace MeterSim
{
    // The calendar of the meter: the DST switch (35), running hours (205), the monthly tariff
    // schedules (20-31 on single-phase meters, 137-148 on three-phase ones), the holidays (15),
    // the clock calibration factor (34), and the control procedures of an S meter that change its
    // clock: round to the minute and a smooth correction.
    public partial class Meter
    {
        /// <summary>Control procedure codes (object 13) of the clock.</summary>
        public const byte ProcRoundToMinute = 11, ProcSmoothCorrection = 12;

        /// <summary>Running hours the meter had when this run began.</summary>
        public uint RunningHoursAtStart = 1234;
        private DateTime runningSince;

        /// <summary>Seconds of a smooth correction still to be applied, and their rate (seconds per second).</summary>
        public double SmoothRemaining, SmoothRate;
        private DateTime smoothLast;

        public bool S { get { return Model.Contains("S."); } }

        /// <summary>First object of the monthly schedules.</summary>
        public byte FirstMonth { get { return ThreePhase ? (byte)137 : (byte)20; } }

        /// <summary>Bytes of one month: 8 zones of 4 bytes on the 105/107 meters, 16 zones elsewhere.</summary>
        public int MonthLength { get { return !ThreePhase && (Model.Contains("105") || Model.Contains("107")) ? 32 : 64; } }

        private void InitCalendar()
        {
            runningSince = Now();
            Readers[205] = () => BitConverter.GetBytes(RunningHoursAtStart + (uint)Math.Max(0, (Now() - runningSince).TotalHours));
            Writers[35] = data => data.Length == 1 && data[0] <= 1 ? Store(35, data) : ErrData;
            Writers[15] = data => data.Length == 40 && Pairs(data).TrueForAll(p => p[0] == 0xFF && p[1] == 0xFF || p[0] >= 1 && p[0] <= 31 && p[1] >= 1 && p[1] <= 12) ? Store(15, data) : ErrData;
            for (int m = 0; m < 12; m++)
            {
                Objects.Remove((byte)(20 + m));
                Objects.Remove((byte)(137 + m));
                byte id = (byte)(FirstMonth + m);
                // One zone from midnight at tariff 1 until a schedule is written.
                byte[] month = new byte[MonthLength];
                for (int i = 4; i < month.Length; i++)
                    month[i] = 0xFF;
                Objects[id] = month;
                Writers[id] = data => data.Length == MonthLength && ZonesValid(data) ? Store(id, data) : ErrData;
            }
            Objects[15] = new byte[40];
            for (int i = 0; i < 40; i++)
                Objects[15][i] = 0xFF;
            Objects[35] = new byte[] { 0 };
            Func<byte[], byte> procedure;
            Writers.TryGetValue(13, out procedure);
            Writers[13] = data => data.Length > 0 && (data[0] == ProcRoundToMinute || data[0] == ProcSmoothCorrection) ? ClockProcedure(data)
                : procedure != null ? procedure(data) : ErrData;
            // Every read and write first brings the clock up to date with a running smooth correction.
            Func<byte[], byte[]> read = Commands[1], write = Commands[2];
            Commands[1] = request => { AdvanceSmoothCorrection(); return read(request); };
            Commands[2] = request => { AdvanceSmoothCorrection(); return write(request); };
            Settings["running-hours"] = v => RunningHoursAtStart = uint.Parse(v);
            Settings["clock-calibration"] = v => Objects[34] = BitConverter.GetBytes(ushort.Parse(v));
            Settings["dst"] = v => Objects[35] = new byte[] { byte.Parse(v) };
        }

        private byte Store(byte id, byte[] data)
        {
            Objects[id] = data;
            return 0;
        }

        private static List<byte[]> Pairs(byte[] data)
        {
            List<byte[]> pairs = new List<byte[]>();
            for (int i = 0; i + 1 < data.Length; i += 2)
                pairs.Add(new[] { data[i], data[i + 1] });
            return pairs;
        }

        /// <summary>
        /// Each zone: start hour and minute, then the tariff of each day type (working day,
        /// holiday, Saturday, Sunday) in the nibbles of two bytes, counted from 0; 0xF is none.
        /// An unused zone is FF FF FF FF.
        /// </summary>
        private bool ZonesValid(byte[] data)
        {
            int tariffs = ThreePhase ? 8 : 4;
            for (int z = 0; z < data.Length; z += 4)
            {
                if (data[z] == 0xFF && data[z + 1] == 0xFF)
                    continue;
                if (data[z] > 23 || data[z + 1] > 59)
                    return false;
                for (int n = 0; n < 4; n++)
                {
                    int tariff = data[z + 2 + n / 2] >> (n % 2 * 4) & 0x0F;
                    if (tariff != 0x0F && tariff >= tariffs)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Round to the minute: the clock goes to the nearest whole minute. Smooth correction: code,
        /// seconds (Int16, -900..900, not 0), minutes over which they are spread (UInt16, 60..360).
        /// </summary>
        private byte ClockProcedure(byte[] data)
        {
            if (!S)
                return ErrData;
            if (data[0] == ProcRoundToMinute)
            {
                if (data.Length != 1)
                    return ErrData;
                DateTime clock = Clock;
                DateTime minute = new DateTime(clock.Year, clock.Month, clock.Day, clock.Hour, clock.Minute, 0).AddMinutes(clock.Second >= 30 ? 1 : 0);
                ClockOffset += minute - clock;
                return 0;
            }
            if (data.Length != 5)
                return ErrData;
            short seconds = BitConverter.ToInt16(data, 1);
            ushort minutes = BitConverter.ToUInt16(data, 3);
            if (seconds == 0 || Math.Abs((int)seconds) > 900 || minutes < 60 || minutes > 360)
                return ErrData;
            SmoothRemaining = seconds;
            SmoothRate = Math.Abs((double)seconds) / (minutes * 60.0);
            smoothLast = Now();
            return 0;
        }

        private void AdvanceSmoothCorrection()
        {
            DateTime now = Now();
            if (SmoothRemaining != 0)
            {
                double step = Math.Min(Math.Abs(SmoothRemaining), (now - smoothLast).TotalSeconds * SmoothRate) * Math.Sign(SmoothRemaining);
                ClockOffset += TimeSpan.FromSeconds(step);
                SmoothRemaining -= step;
            }
            smoothLast = now;
        }
    }
}
