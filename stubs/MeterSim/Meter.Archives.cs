using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MeterSim
{
    // Energy archives: the energies at the start of each day (list 66), of each billing period
    // (67; it starts on the billing date, object 212, so on the 1st it is the start of the month),
    // of each year (200), and the increment of each month (17). A record is made from the meter's
    // own counters each time its clock passes the start of a period; the first look at the clock
    // makes the record of the period it is in. A full list drops its oldest record, but the lists
    // of 307 meters are rings written round; three-phase meters tell where the newest record is.
    // Writing a list object without data clears the list.
    public partial class Meter
    {
        public sealed class Archive
        {
            public readonly int Capacity;
            public readonly Func<DateTime, DateTime> Next;
            /// <summary>Records oldest first: the start of the period and the energies then (active and reactive, import and export; total and tariffs).</summary>
            public readonly List<KeyValuePair<DateTime, double[][]>> Records = new List<KeyValuePair<DateTime, double[][]>>();
            /// <summary>Records written since the list was last cleared; the newest is in slot (Written - 1) % Capacity of a ring.</summary>
            public int Written;
            public DateTime Period;

            public Archive(int capacity, Func<DateTime, DateTime> next)
            {
                Capacity = capacity;
                Next = next;
            }

            public void Add(DateTime time, double[][] energies)
            {
                Records.Add(new KeyValuePair<DateTime, double[][]>(time, energies));
                if (Records.Count > Capacity)
                    Records.RemoveAt(0);
                Written++;
            }
        }

        public readonly Dictionary<byte, Archive> Archives = new Dictionary<byte, Archive>();

        public int BillingDay { get { return Objects[212][0]; } }

        private void InitArchives()
        {
            Objects[212] = new byte[] { 1 };
            Archives[66] = new Archive(123, t => t.Date.AddDays(1));
            Archives[67] = new Archive(36, t => new DateTime(t.Year, t.Month, 1).AddMonths(t.Day < BillingDay ? 0 : 1).AddDays(BillingDay - 1));
            Archives[17] = new Archive(36, t => new DateTime(t.Year, t.Month, 1).AddMonths(1));
            Archives[200] = new Archive(10, t => new DateTime(t.Year + 1, 1, 1));
            foreach (KeyValuePair<byte, Archive> list in Archives)
            {
                Archive archive = list.Value;
                Writers[list.Key] = data =>
                {
                    if (data.Length != 0)
                        return ErrData;
                    archive.Records.Clear();
                    archive.Written = 0;
                    return 0;
                };
            }
            Writers[212] = data =>
            {
                if (data.Length != 1 || data[0] < 1 || data[0] > 28)
                    return ErrData;
                Objects[212] = data;
                // The billing period now in course starts on the new date; no record is made for it.
                Archives[67].Period = PeriodStart(Archives[67], Clock);
                return 0;
            };
            // The archives catch up with the clock before any request is answered, so a record
            // holds the counters at the start of its period.
            RawHandlers.Add(received => { AdvanceArchives(); return null; });
            // Counts of other lists (journals, profiles) are left to the part that keeps them.
            Func<byte[], byte[]> otherCount;
            Commands.TryGetValue(6, out otherCount);
            Commands[6] = request => otherCount != null && request.Length > 1 && !Archives.ContainsKey(request[1]) ? otherCount(request) :
                ArchiveReply(request, 2, (r, archive) => BitConverter.GetBytes((ushort)archive.Records.Count));
            // Index of the newest record, asked by the program of three-phase meters.
            Commands[15] = request => !ThreePhase ? Error(15, ErrMethod) :
                ArchiveReply(request, 2, (r, archive) => BitConverter.GetBytes((ushort)(Ring ? (archive.Written + archive.Capacity - 1) % archive.Capacity : archive.Records.Count - 1)));
            Commands[12] = request => ArchiveReply(request, 4, ArchiveRecord);
        }

        /// <summary>The 307 lists read round from the slot after the newest record.</summary>
        public bool Ring { get { return Regex.IsMatch(Model, @"^307\.(11|12|21|22|32|42)"); } }

        /// <summary>Export energies are kept apart on three-phase meters of a bidirectional version, S ones (from 100000), or with "W" in the model.</summary>
        public bool Bidirectional
        {
            get
            {
                string[] parts = Regex.Split(Version, @"[^\d]+");
                int version = parts.Length == 2 ? int.Parse(parts[0]) * 100 + int.Parse(parts[1]) : int.Parse(parts[0]) * 100;
                return ThreePhase && (Model.Contains("W") || version >= 20000 && version < 30000 || version > 40000 && version < 50000 || version >= 100000);
            }
        }

        private void AdvanceArchives()
        {
            DateTime clock = Clock;
            foreach (Archive archive in Archives.Values.Where(a => a.Period == default(DateTime)))
            {
                archive.Period = PeriodStart(archive, clock);
                UpdateEnergy();
                archive.Add(archive.Period, EnergiesAt(clock));
            }
            // Periods are closed in the order of time, so each record takes the counters of its own moment.
            while (true)
            {
                Archive first = Archives.Values.Where(a => a.Next(a.Period) <= clock).OrderBy(a => a.Next(a.Period)).FirstOrDefault();
                if (first == null)
                    return;
                first.Period = first.Next(first.Period);
                first.Add(first.Period, EnergiesAt(first.Period));
            }
        }

        /// <summary>The start of the period a time is in.</summary>
        private static DateTime PeriodStart(Archive archive, DateTime time)
        {
            DateTime start = archive.Next(time.AddYears(-2));
            while (archive.Next(start) <= time)
                start = archive.Next(start);
            return start;
        }

        /// <summary>The counters when the meter's clock showed the given time (not earlier than their last update).</summary>
        private double[][] EnergiesAt(DateTime clock)
        {
            DateTime at = clock - ClockOffset;
            Func<DateTime> now = Now;
            if (at > lastEnergyUpdate)
            {
                Now = () => at;
                UpdateEnergy();
                Now = now;
            }
            return new[] { ActiveImport, ActiveExport, ReactiveImport, ReactiveExport }.Select(r => (double[])r.Clone()).ToArray();
        }

        /// <summary>Answers a request "cmd list [index]" of the given length with "cmd list length data".</summary>
        private byte[] ArchiveReply(byte[] request, int length, Func<byte[], Archive, byte[]> data)
        {
            Archive archive;
            if (request.Length != length)
                return Error(request[0], ErrData);
            if (!Archives.TryGetValue(request[1], out archive))
                return Error(request[0], ErrObject);
            byte[] value = data(request, archive);
            if (value == null)
                return Error(request[0], ErrData);
            return new byte[] { request[0], request[1], (byte)value.Length }.Concat(value).ToArray();
        }

        /// <summary>
        /// Record by index (a ring slot on 307 meters): second, minute, hour, day, month, year - 2000,
        /// then blocks of Bcd4 energies, total and tariffs: active import only on 104 meters, active
        /// and reactive import on other single-phase (4 tariffs, 0.01) and three-phase meters (8
        /// tariffs, 0.001, or 0.01 on 305.32, 306.22, 307.32/42/52/62), with export after each on
        /// bidirectional ones.
        /// </summary>
        private byte[] ArchiveRecord(byte[] request, Archive archive)
        {
            int count = archive.Records.Count, index = BitConverter.ToUInt16(request, 2);
            if (index >= count)
                return null;
            if (Ring)
                index = (index - (archive.Written <= archive.Capacity ? 0 : archive.Written % archive.Capacity) + archive.Capacity) % archive.Capacity;
            DateTime time = archive.Records[index].Key;
            double[][] energies = archive.Records[index].Value;
            if (archive == Archives[17])
            {
                // The increment of a month: up to the start of the next one, or up to now for the month not yet over.
                double[][] end = index + 1 < count ? archive.Records[index + 1].Value : EnergiesAt(Clock);
                energies = energies.Select((register, r) => register.Select((e, t) => end[r][t] - e).ToArray()).ToArray();
            }
            bool twoDecimals = Regex.IsMatch(Model, @"^(305\.32|306\.22|307S?\.(32|42|52|62))");
            int[] registers = !ThreePhase ? (Model.StartsWith("104") ? new[] { 0 } : new[] { 0, 2 }) : Bidirectional ? new[] { 0, 1, 2, 3 } : new[] { 0, 2 };
            int tariffs = ThreePhase ? 9 : 5;
            double scale = ThreePhase && !twoDecimals ? 1000 : 100;
            List<byte> record = new List<byte> { (byte)time.Second, (byte)time.Minute, (byte)time.Hour, (byte)time.Day, (byte)time.Month, (byte)(time.Year - 2000) };
            foreach (int r in registers)
                for (int t = 0; t < tariffs; t++)
                    record.AddRange(Bcd(energies[r][t] * scale));
            return record.ToArray();
        }
    }
}
