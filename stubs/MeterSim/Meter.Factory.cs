using System;
using System.Globalization;

namespace MeterSim
{
    // The meter on a test bench: the bench feeds voltage, current and phase angle (setting
    // "feed" "230/20/60" or the Feed* members), and the meter measures the feed through its own
    // raw errors and the calibration coefficients it holds (table 12 of M104, 70 of M107, 136 of
    // M307): transfer coefficients scale by k / 16384, the phase shift is in 0.001 degree, the
    // active power offset in mW and the current offset in mA. Without a feed the readings are
    // those of Meter.Readings.cs.
    public partial class Meter
    {
        public bool Bench;
        public double FeedU, FeedI, FeedPhase;

        /// <summary>Raw errors of the uncalibrated measuring part.</summary>
        public double GainU = 1.02, GainI = 0.97, GainP = 1.03, PhaseError = 0.4, OffsetI = 0.012, OffsetP = 1.5;

        // Named to run after InitReadings (Init* run in name order), whose readers it wraps.
        private void InitReadingsBench()
        {
            Settings["feed"] = v =>
            {
                string[] f = v.Split('/');
                Feed(double.Parse(f[0], CultureInfo.InvariantCulture), double.Parse(f[1], CultureInfo.InvariantCulture), double.Parse(f[2], CultureInfo.InvariantCulture));
            };
            OnBench(1, () => Int(BenchVoltage(0) * 1000, 3));
            OnBench(2, () => Int(BenchCurrent(0) * 1000, 3));
            OnBench(3, () => Int(BenchPower(0) * 1000, 4));
            OnBench(80, () => Int(Math.Cos(BenchAngle(0)) * 1000, 2));
            for (int phase = 0; phase < 3; phase++)
            {
                int p = phase;
                OnBench((byte)(100 + p), () => Int(BenchVoltage(p) * 1000, 3));
                OnBench((byte)(103 + p), () => Int(BenchCurrent(p) * 10000, 3));
                OnBench((byte)(106 + p), () => Int(BenchPower(p) * 100, 4));
            }
        }

        public void Feed(double u, double i, double phase)
        {
            FeedU = u;
            FeedI = i;
            FeedPhase = phase;
            Bench = true;
        }

        private void OnBench(byte id, Func<byte[]> bench)
        {
            Func<byte[]> other;
            Readers.TryGetValue(id, out other);
            Readers[id] = () => Bench || other == null ? bench() : other();
        }

        /// <summary>
        /// Table and coefficient index of a quantity for a phase: 0 voltage transfer, 1 current
        /// transfer, 2 active power transfer, 3 phase shift, 4 power offset, 5 current offset; -1
        /// when the table has none.
        /// </summary>
        public int CoefficientIndex(int quantity, int phase)
        {
            if (Model.Contains("104") && !Model.Contains("104 S1"))
                return new[] { 1, -1, 2, 3, 4, 5 }[quantity];
            if (ThreePhase)
                return new[] { 1, 4, 7, 16, 25, 22 }[quantity] + phase;
            return new[] { 1, 2, 3, 6, 9, 8 }[quantity];
        }

        public byte CoefficientTable { get { return Model.Contains("104") && !Model.Contains("104 S1") ? (byte)12 : ThreePhase ? (byte)136 : (byte)70; } }

        public int Coefficient(int quantity, int phase)
        {
            int index = CoefficientIndex(quantity, phase);
            if (index < 0)
                return quantity < 3 ? 16384 : 0;
            return BitConverter.ToInt32(Objects[CoefficientTable], (index - 1) * 4);
        }

        private double Transfer(int quantity, int phase)
        {
            return Coefficient(quantity, phase) / 16384.0;
        }

        public double BenchVoltage(int phase)
        {
            return FeedU * GainU * Transfer(0, phase);
        }

        public double BenchCurrent(int phase)
        {
            return FeedI * GainI * Transfer(1, phase) + OffsetI - Coefficient(5, phase) / 1000.0;
        }

        public double BenchAngle(int phase)
        {
            return (FeedPhase + PhaseError - Coefficient(3, phase) / 1000.0) * Math.PI / 180;
        }

        public double BenchPower(int phase)
        {
            return FeedU * FeedI * Math.Cos(BenchAngle(phase)) * GainP * Transfer(2, phase) + OffsetP - Coefficient(4, phase) / 1000.0;
        }
    }
}
