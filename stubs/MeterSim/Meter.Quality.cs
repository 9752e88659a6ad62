using System;
using System.Globalization;
using System.Linq;

namespace MeterSim
{
    // Configuration (objects 87, 167), power-quality parameters (168) and voltage thresholds (49),
    // and what the meter makes of its own phase voltages and frequency: the last break, sag and
    // overvoltage of each phase (50), the deviations (94, 95) and the asymmetry (177, 178).
    public partial class Meter
    {
        /// <summary>Kinds of voltage event, in the order of the records of object 50.</summary>
        public const int Break = 0, Sag = 1, Overvoltage = 2;

        public class QualityEvent
        {
            public DateTime Begin;
            /// <summary>Null while the event lasts.</summary>
            public DateTime? End;
            /// <summary>Lowest voltage of a break or sag, highest of an overvoltage, V.</summary>
            public double Voltage;
        }

        /// <summary>The last event of each kind [phase, kind]; null - none yet.</summary>
        public readonly QualityEvent[,] QualityEvents = new QualityEvent[3, 3];

        private void InitQuality()
        {
            // Thresholds in 0.01 % of the nominal voltage, lower and upper bound of each region:
            // break 0-5 %, sag 5-90 %, overvoltage 110-200 %.
            Objects[49] = new uint[] { 0, 500, 500, 9000, 11000, 20000 }.SelectMany(x => BitConverter.GetBytes(x)).ToArray();
            // 230 V, 50 Hz, phases 207-253 V, 49.8-50.2 Hz for 95 % and 49.6-50.4 Hz for 100 % of
            // the time, interval 10 min, deviation choices 0.
            Objects[168] = new uint[] { 230000, 50000, 207000, 253000, 207000, 253000, 207000, 253000 }.SelectMany(x => BitConverter.GetBytes(x))
                .Concat(new ushort[] { 49800, 50200, 49600, 50400, 10 }.SelectMany(x => BitConverter.GetBytes(x))).Concat(new byte[2]).ToArray();
            Writers[49] = data =>
            {
                if (data.Length != 24)
                    return ErrData;
                if (SessionLevel < 2)
                    return ErrAccess;
                for (int kind = 0; kind < 3; kind++)
                    if (BitConverter.ToUInt32(data, kind * 8) > BitConverter.ToUInt32(data, kind * 8 + 4))
                        return ErrData;
                Objects[49] = data;
                return 0;
            };
            Writers[168] = data =>
            {
                if (data.Length != 44 || !QualityParametersValid(data))
                    return ErrData;
                Objects[168] = data;
                return 0;
            };
            Readers[50] = QualityRecords;
            Readers[94] = () => Enumerable.Range(0, Phases).SelectMany(p => BitConverter.GetBytes((int)Math.Round(QualityVoltage(p) * 1000) - (int)NominalVoltage())).ToArray();
            Readers[95] = () => BitConverter.GetBytes((int)Math.Round(Frequency * 1000) - (int)BitConverter.ToUInt32(Objects[168], 4));
            if (ThreePhase)
            {
                Readers[177] = () =>
                {
                    double[] u = SymmetricalComponents();
                    return new double[] { u[0], u[2] }.SelectMany(k => BitConverter.GetBytes((uint)Math.Round(k / u[1] * 10000))).ToArray();
                };
                Readers[178] = () => new int[] { 1, 2, 0 }.SelectMany(k => BitConverter.GetBytes((ushort)Math.Round(SymmetricalComponents()[k] * 100))).ToArray();
            }
            Requested += request => SampleQuality();
            Settings["frequency"] = v => Frequency = double.Parse(v, CultureInfo.InvariantCulture);
        }

        private uint NominalVoltage()
        {
            return BitConverter.ToUInt32(Objects[168], 0);
        }

        private double QualityVoltage(int phase)
        {
            return Math.Max(0, PhaseVoltage(phase));
        }

        /// <summary>
        /// Nominal 220 or 230 V and 50 or 60 Hz; each phase's limits around the nominal voltage;
        /// the 95 % frequency band inside the 100 % one, both around the nominal frequency; a
        /// non-zero interval; a choice of the lists the program offers (one voltage, two frequency
        /// deviations).
        /// </summary>
        private static bool QualityParametersValid(byte[] data)
        {
            uint voltage = BitConverter.ToUInt32(data, 0), frequency = BitConverter.ToUInt32(data, 4);
            if (voltage != 220000 && voltage != 230000 || frequency != 50000 && frequency != 60000)
                return false;
            for (int phase = 0; phase < 3; phase++)
                if (BitConverter.ToUInt32(data, 8 + phase * 8) >= voltage || BitConverter.ToUInt32(data, 12 + phase * 8) <= voltage)
                    return false;
            ushort min95 = BitConverter.ToUInt16(data, 32), max95 = BitConverter.ToUInt16(data, 34);
            ushort min100 = BitConverter.ToUInt16(data, 36), max100 = BitConverter.ToUInt16(data, 38);
            return min100 <= min95 && min95 < frequency && frequency < max95 && max95 <= max100
                && BitConverter.ToUInt16(data, 40) > 0 && data[42] < 1 && data[43] < 2;
        }

        /// <summary>
        /// Looks at the phase voltages: an event begins when the voltage enters its region (in
        /// percent of the nominal voltage, object 49), follows the voltage while it stays, and ends
        /// when it leaves. Runs with every request the meter gets.
        /// </summary>
        public void SampleQuality()
        {
            DateTime now = Clock;
            for (int phase = 0; phase < Phases; phase++)
            {
                double u = QualityVoltage(phase), percent = u * 100000 / NominalVoltage();
                for (int kind = 0; kind < 3; kind++)
                {
                    double low = BitConverter.ToUInt32(Objects[49], kind * 8) / 100.0, high = BitConverter.ToUInt32(Objects[49], kind * 8 + 4) / 100.0;
                    bool inside = kind == Overvoltage ? percent > low && percent <= high : percent >= low && percent < high;
                    QualityEvent e = QualityEvents[phase, kind];
                    bool lasting = e != null && e.End == null;
                    if (inside && !lasting)
                        QualityEvents[phase, kind] = new QualityEvent { Begin = now, Voltage = u };
                    else if (inside)
                        e.Voltage = kind == Overvoltage ? Math.Max(e.Voltage, u) : Math.Min(e.Voltage, u);
                    else if (lasting)
                        e.End = now;
                }
            }
        }

        /// <summary>
        /// Object 50: per phase a break, a sag and an overvoltage record (begin and end as yy MM DD
        /// hh mm ss, duration UInt16 in periods or half periods, voltage UInt32 in mV), then a byte
        /// with a bit for each event that lasts.
        /// </summary>
        private byte[] QualityRecords()
        {
            byte[] result = new byte[55 * Phases];
            int v = LimitsVersion();
            bool halfPeriod = Model.Contains("105") || Model.Contains("107") ? v >= 823 : v >= 102300;
            for (int phase = 0; phase < Phases; phase++)
                for (int kind = 0; kind < 3; kind++)
                {
                    QualityEvent e = QualityEvents[phase, kind];
                    if (e == null)
                        continue;
                    int at = phase * 55 + kind * 18;
                    EventTime(e.Begin).CopyTo(result, at);
                    if (e.End != null)
                        EventTime(e.End.Value).CopyTo(result, at + 6);
                    else
                        result[phase * 55 + 54] |= (byte)(1 << kind);
                    double counts = ((e.End ?? Clock) - e.Begin).TotalSeconds / (halfPeriod ? 0.01 : 0.02);
                    BitConverter.GetBytes((ushort)Math.Min(ushort.MaxValue, Math.Round(counts))).CopyTo(result, at + 12);
                    BitConverter.GetBytes((uint)Math.Round(e.Voltage * 1000)).CopyTo(result, at + 14);
                }
            return result;
        }

        private static byte[] EventTime(DateTime t)
        {
            return new byte[] { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
        }

        /// <summary>
        /// Zero, positive and negative sequence voltages (V) of the three phase voltages, phase n
        /// lagging by n × 120°.
        /// </summary>
        public double[] SymmetricalComponents()
        {
            double[] result = new double[3];
            for (int k = 0; k < 3; k++)
            {
                double re = 0, im = 0;
                for (int phase = 0; phase < 3; phase++)
                {
                    double angle = 2 * Math.PI / 3 * phase * (k - 1);
                    re += QualityVoltage(phase) * Math.Cos(angle);
                    im += QualityVoltage(phase) * Math.Sin(angle);
                }
                result[k] = Math.Sqrt(re * re + im * im) / 3;
            }
            return result;
        }
    }
}
