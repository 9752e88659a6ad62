using System;

namespace MeterSim
{
    // Measurements computed from the load, energies that grow with the power over time, and the
    // other information objects read with the readings.
    public partial class Meter
    {
        // Energies in kWh and kvarh: index 0 is the total, 1.. the tariffs.
        public readonly double[] ActiveImport = new double[9], ActiveExport = new double[9], ReactiveImport = new double[9], ReactiveExport = new double[9];
        public double Battery = 3.3, Temperature = 25, MagneticField = 0;
        private DateTime lastEnergyUpdate;

        private void InitReadings()
        {
            lastEnergyUpdate = Now();
            Settings["voltage"] = v => Voltage = double.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
            Settings["current"] = v => Current = double.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
            Settings["cos"] = v => CosPhi = double.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
            Objects[0] = BitConverter.GetBytes(ProjectVersion());
            Objects[83] = Ascii("1.00", 4);
            Objects[62] = BitConverter.GetBytes((ushort)0x1A2B);
            Objects[71] = Ascii("000000000054321", 15);
            Readers[1] = () => Int(PhaseVoltage(0) * 1000, 3);
            Readers[2] = () => Int(PhaseCurrent(0) * 1000, 3);
            Readers[3] = () => Int(ActivePower(0) * 1000, 4);
            Readers[77] = () => Int(ReactivePower(0) * 1000, 4);
            Readers[78] = () => Int(PhaseVoltage(0) * PhaseCurrent(0) * 1000, 4);
            Readers[9] = () => Int(Frequency * 1000, 2);
            Readers[80] = () => Int(CosPhi * 1000, 2);
            Readers[91] = () => Int(Math.Sqrt(1 - CosPhi * CosPhi) / CosPhi * 1000, 4);
            Readers[92] = () => Int(Math.Sqrt(1 - CosPhi * CosPhi) * 1000, 4);
            Readers[10] = () => new byte[] { (byte)Tariff() };
            Readers[57] = () => Int(Battery * 1000, 2);
            Readers[93] = () => Join(Int(PhaseCurrent(0) * 1000, 4), Int(0, 4), Int(PhaseCurrent(0) * 1000, 4), new byte[] { 0 });
            Readers[96] = () => Join(Int(Temperature, 2), Int(MagneticField, 2), new byte[2]);
            for (int phase = 0; phase < 3; phase++)
            {
                int p = phase;
                Readers[(byte)(100 + p)] = () => Int(PhaseVoltage(p) * 1000, 3);
                Readers[(byte)(103 + p)] = () => Int(PhaseCurrent(p) * 10000, 3);
                Readers[(byte)(174 + p)] = () => Int(PhaseVoltage(p) * Math.Sqrt(3) * 1000, 4);
            }
            for (int phase = 0; phase < 4; phase++)
            {
                int p = phase;
                Readers[(byte)(106 + p)] = () => Int(ActivePower(p) * 100, 4);
                Readers[(byte)(110 + p)] = () => Int(ReactivePower(p) * 100, 4);
                Readers[(byte)(114 + p)] = () => Int(Math.Sqrt(Math.Pow(ActivePower(p), 2) + Math.Pow(ReactivePower(p), 2)) * 100, 4);
            }
            double sin = Math.Sqrt(1 - CosPhi * CosPhi);
            Readers[171] = () => Join(Int(sin / CosPhi * 1000, 4), Int(sin / CosPhi * 1000, 4), Int(sin / CosPhi * 1000, 4), Int(sin / CosPhi * 1000, 4));
            Readers[172] = () => Join(Int(sin * 1000, 4), Int(sin * 1000, 4), Int(sin * 1000, 4), Int(sin * 1000, 4));
            Readers[173] = () => Join(Int(CosPhi * 1000, 4), Int(CosPhi * 1000, 4), Int(CosPhi * 1000, 4), Int(CosPhi * 1000, 4));
            for (int t = 0; t < 5; t++)
            {
                int k = t;
                Readers[(byte)(4 + k)] = () => Bcd(Energy(ActiveImport, k) * 100);
                Readers[(byte)(72 + k)] = () => Bcd(Energy(ReactiveImport, k) * 100);
            }
            for (int t = 0; t < 9; t++)
            {
                int k = t;
                Readers[(byte)(118 + k)] = () => Bcd(Energy(ActiveImport, k) * 1000);
                Readers[(byte)(149 + k)] = () => Bcd(Energy(ActiveExport, k) * 1000);
                Readers[(byte)(127 + k)] = () => Bcd(Energy(ReactiveImport, k) * 1000);
                Readers[(byte)(158 + k)] = () => Bcd(Energy(ReactiveExport, k) * 1000);
            }
        }

        /// <summary>Project version v1.v2.v3 packed as v1*1000000 + v2*1000 + v3 from the firmware version text.</summary>
        private uint ProjectVersion()
        {
            string digits = Version.Replace(".", "");
            uint n;
            uint.TryParse(digits, out n);
            return n / 100 * 1000000 + n % 100 * 1000;
        }

        public int Phases { get { return ThreePhase ? 3 : 1; } }

        /// <summary>Phase voltage: the nominal one with a slow swing of a volt and a half, phases apart by half a volt.</summary>
        public double PhaseVoltage(int phase)
        {
            double seconds = (Now() - DateTime.Today).TotalSeconds;
            return Math.Round(Voltage + 1.5 * Math.Sin(seconds / 60.0) + 0.5 * phase, 3);
        }

        /// <summary>Phase current; the three phases carry the load, more on A than on C.</summary>
        public double PhaseCurrent(int phase)
        {
            return Current * (1.0 - 0.1 * phase);
        }

        /// <summary>Active power of a phase, or of all phases for phase 3.</summary>
        public double ActivePower(int phase)
        {
            if (phase >= Phases)
            {
                double sum = 0;
                for (int p = 0; p < Phases; p++)
                    sum += PhaseVoltage(p) * PhaseCurrent(p) * CosPhi;
                return phase == 3 ? sum : 0;
            }
            return PhaseVoltage(phase) * PhaseCurrent(phase) * CosPhi;
        }

        public double ReactivePower(int phase)
        {
            return ActivePower(phase) * Math.Sqrt(1 - CosPhi * CosPhi) / CosPhi;
        }

        /// <summary>Tariff now: 1 by day (7:00-23:00), 2 by night.</summary>
        public int Tariff()
        {
            int hour = Clock.Hour;
            return hour >= 7 && hour < 23 ? 1 : 2;
        }

        /// <summary>Adds the energy taken since the last look to the total and to the current tariff.</summary>
        private void UpdateEnergy()
        {
            DateTime now = Now();
            double hours = (now - lastEnergyUpdate).TotalHours;
            lastEnergyUpdate = now;
            if (hours <= 0)
                return;
            double active = ActivePower(3) / 1000 * hours, reactive = ReactivePower(3) / 1000 * hours;
            int tariff = Tariff();
            ActiveImport[0] += active;
            ActiveImport[tariff] += active;
            ReactiveImport[0] += reactive;
            ReactiveImport[tariff] += reactive;
        }

        public double Energy(double[] register, int index)
        {
            UpdateEnergy();
            return register[index];
        }

        public static byte[] Int(double value, int length)
        {
            byte[] bytes = BitConverter.GetBytes((long)Math.Round(value));
            Array.Resize(ref bytes, length);
            return bytes;
        }

        /// <summary>Four bytes of binary-coded decimal digits, the lowest pair first.</summary>
        public static byte[] Bcd(double value)
        {
            long n = (long)Math.Round(value);
            byte[] result = new byte[4];
            for (int i = 0; i < 4; i++, n /= 100)
                result[i] = (byte)(n % 100 / 10 << 4 | n % 10);
            return result;
        }

        public static byte[] Join(params byte[][] parts)
        {
            int length = 0;
            foreach (byte[] part in parts)
                length += part.Length;
            byte[] result = new byte[length];
            int at = 0;
            foreach (byte[] part in parts)
            {
                part.CopyTo(result, at);
                at += part.Length;
            }
            return result;
        }
    }
}
