using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MeterSim
{
    // Load profile: the energy of each hour (list 16) and, on S meters, of each half hour
    // (list 12), built from the meter's load over time; its count (cmd 6), records by index
    // (cmd 13, cmd 7 without the tariff), the date search (cmd 16), clearing by writing the list
    // object with no data, and the monthly maximum power per tariff (cmd 18, object 52).
    public partial class Meter
    {
        public class ProfileRecord
        {
            public DateTime End;
            public double Active, Reactive;
            public int Tariff;
        }

        public class PowerMaximum
        {
            public DateTime Time;
            public double Active, Reactive;
        }

        // Search results as the meter codes them.
        public const byte SearchOk = 0, SearchAck = 1, SearchInProgress = 2, SearchBeforeRange = 3, SearchAfterRange = 4,
            SearchOutRange = 5, SearchListEmpty = 6;

        public const int ProfileCapacity = 5904;

        /// <summary>Profile records, oldest first: [0] hourly (list 16), [1] half-hourly (list 12).</summary>
        public readonly List<ProfileRecord>[] Profiles = { new List<ProfileRecord>(), new List<ProfileRecord>() };

        /// <summary>Maximum power per month (first day of it) and tariff 1..4 (index 0..3).</summary>
        public readonly Dictionary<DateTime, PowerMaximum[]> PowerMaxima = new Dictionary<DateTime, PowerMaximum[]>();

        /// <summary>Hours of records the meter already holds when it is first asked.</summary>
        public int ProfileHours = 48;

        /// <summary>How long a date search takes; until it ends the meter answers "accepted" and "in progress".</summary>
        public TimeSpan SearchTime = TimeSpan.Zero;

        private readonly DateTime?[] profileRecorded = new DateTime?[2];
        private byte[] searchRequest;
        private DateTime searchEnds;

        private void InitProfile()
        {
            Settings["profile-hours"] = v => ProfileHours = int.Parse(v);
            Settings["search-ms"] = v => SearchTime = TimeSpan.FromMilliseconds(int.Parse(v));
            ChainProfile(6, r => ProfileList(r) < 0 ? null : ProfileCount(r));
            ChainProfile(7, r => ProfileList(r) < 0 ? null : ProfileRecordReply(r));
            ChainProfile(13, r => ProfileList(r) < 0 ? null : ProfileRecordReply(r));
            ChainProfile(16, r => ProfileList(r) < 0 ? null : ProfileSearch(r));
            ChainProfile(18, r => r.Length < 2 || r[1] != 52 ? null : PowerMaximumReply(r));
            foreach (byte id in new byte[] { 16, 12 })
            {
                Func<byte[], byte> other;
                Writers.TryGetValue(id, out other);
                Writers[id] = data =>
                {
                    if (data.Length == 0 && ProfileList(new byte[] { 2, id }) >= 0)
                        return ClearProfile(id == 16 ? 0 : 1);
                    if (other != null)
                        return other(data);
                    byte[] stored;
                    if (!Objects.TryGetValue(id, out stored) || stored.Length != data.Length)
                        return ErrData;
                    Objects[id] = data;
                    return 0;
                };
            }
        }

        /// <summary>
        /// Puts a command before the one another part gave the same code; a handler returning
        /// null leaves the request to the other one.
        /// </summary>
        private void ChainProfile(byte code, Func<byte[], byte[]> handler)
        {
            Func<byte[], byte[]> other;
            Commands.TryGetValue(code, out other);
            Commands[code] = r => handler(r) ?? (other != null ? other(r) : Error(code, ErrObject));
        }

        /// <summary>Firmware version as a number: "6.18" is 618, "0317" is 31700.</summary>
        private uint ProfileVersion()
        {
            string[] parts = Regex.Split(Version, @"[^\d]+");
            uint high, low = 0;
            uint.TryParse(parts[0], out high);
            if (parts.Length == 2)
                uint.TryParse(parts[1], out low);
            return parts.Length == 2 ? high * 100 + low : high * 100;
        }

        private bool ProfileS
        {
            get { uint v = ProfileVersion(); return ThreePhase ? v >= 100000 : (Model.Contains("105") || Model.Contains("107")) && v >= 800; }
        }

        /// <summary>Three-phase 307 meters that count import and export apart.</summary>
        private bool ProfileBidirectional
        {
            get
            {
                uint v = ProfileVersion();
                return ThreePhase && Model.Contains("307") && !Model.Contains("307.62") &&
                    (v >= 20000 && v < 30000 || v > 40000 && v < 50000 || Model.Contains("W") || ProfileS);
            }
        }

        /// <summary>Decimal places of the three-phase values: two for the larger current ratings.</summary>
        private int ProfileDecimals
        {
            get { return new[] { "305.32", "306.22", "307.42", "307.32", "307.62", "307.52", "307S.52" }.Any(Model.Contains) ? 2 : 3; }
        }

        /// <summary>List of a request: 0 hourly, 1 half-hourly (S meters), or -1 when it is no profile.</summary>
        private int ProfileList(byte[] request)
        {
            if (request.Length < 2)
                return -1;
            if (request[1] == 16)
                return 0;
            return request[1] == 12 && ProfileS && (ThreePhase || Model.Contains("107S")) ? 1 : -1;
        }

        private static int ProfileMinutes(int list)
        {
            return list == 0 ? 60 : 30;
        }

        /// <summary>Closes every interval that ended by the meter's clock.</summary>
        public void UpdateProfile()
        {
            for (int list = 0; list < 2; list++)
            {
                TimeSpan span = TimeSpan.FromMinutes(ProfileMinutes(list));
                DateTime now = Clock;
                DateTime last = new DateTime(now.Ticks - now.Ticks % span.Ticks, now.Kind);
                if (profileRecorded[list] == null)
                    profileRecorded[list] = last.AddHours(-ProfileHours);
                for (DateTime end = profileRecorded[list].Value + span; end <= last; end += span)
                {
                    double active = ProfileIntervalEnergy(end, span);
                    Profiles[list].Add(new ProfileRecord
                    {
                        End = end,
                        Active = active,
                        Reactive = active * Math.Sqrt(1 - CosPhi * CosPhi) / CosPhi,
                        Tariff = end.AddMinutes(-1).Hour >= 7 && end.AddMinutes(-1).Hour < 23 ? 1 : 2
                    });
                    if (Profiles[list].Count > ProfileCapacity)
                        Profiles[list].RemoveAt(0);
                    if (list == 0)
                        AddToMaximum(Profiles[0].Last());
                }
                if (last > profileRecorded[list])
                    profileRecorded[list] = last;
            }
        }

        /// <summary>Active energy, kWh, of the interval that ends at the time: the phase voltages swing as PhaseVoltage tells.</summary>
        private double ProfileIntervalEnergy(DateTime end, TimeSpan span)
        {
            DateTime start = end - span;
            double s0 = (start - start.Date).TotalSeconds, s1 = s0 + span.TotalSeconds, wattSeconds = 0;
            for (int p = 0; p < Phases; p++)
                wattSeconds += PhaseCurrent(p) * CosPhi * ((Voltage + 0.5 * p) * (s1 - s0) + 90 * (Math.Cos(s0 / 60) - Math.Cos(s1 / 60)));
            return wattSeconds / 3600 / 1000;
        }

        /// <summary>Power of an hour's record in the month's maximum of its tariff.</summary>
        private void AddToMaximum(ProfileRecord record)
        {
            DateTime time = record.End.AddMinutes(-1);
            PowerMaximum[] month = MonthMaxima(new DateTime(time.Year, time.Month, 1));
            PowerMaximum max = month[record.Tariff - 1];
            if (record.Active > max.Active)
            {
                max.Time = record.End;
                max.Active = record.Active;
                max.Reactive = record.Reactive;
            }
        }

        /// <summary>The maxima of a month; a tariff without load keeps zero from the month's start.</summary>
        private PowerMaximum[] MonthMaxima(DateTime month)
        {
            PowerMaximum[] maxima;
            if (!PowerMaxima.TryGetValue(month, out maxima))
                PowerMaxima[month] = maxima = Enumerable.Range(0, 4).Select(t => new PowerMaximum { Time = month }).ToArray();
            return maxima;
        }

        private byte ClearProfile(int list)
        {
            UpdateProfile();
            Profiles[list].Clear();
            return 0;
        }

        private byte[] ProfileCount(byte[] request)
        {
            UpdateProfile();
            return Join(new byte[] { 6, request[1], 2 }, BitConverter.GetBytes((ushort)Profiles[ProfileList(request)].Count));
        }

        private byte[] ProfileRecordReply(byte[] request)
        {
            byte cmd = request[0];
            if (request.Length != 4)
                return Error(cmd, ErrData);
            UpdateProfile();
            int list = ProfileList(request);
            int index = BitConverter.ToUInt16(request, 2);
            if (index >= Profiles[list].Count)
                return Error(cmd, ErrData);
            ProfileRecord record = Profiles[list][index];
            DateTime t = record.End;
            byte[] date = list == 0
                ? new byte[] { (byte)t.Minute, (byte)t.Hour, (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000) }
                : Join(BitConverter.GetBytes((ushort)t.Year), new byte[] { (byte)t.Month, (byte)t.Day, (byte)t.Second, (byte)t.Hour, (byte)t.Minute });
            byte[] values;
            bool tariff = cmd == 13;
            if (!ThreePhase && list == 0)
                values = Model.Contains("104")
                    ? Int(record.Active * 5000, 2)
                    : Join(Int(record.Active * 5000, 2), Int(record.Reactive * 5000, 2));
            else
            {
                // Half-hour records of single-phase S meters have two decimal places; they and
                // those of the 307S carry no tariff.
                double scale = Math.Pow(10, ThreePhase ? ProfileDecimals : 2);
                values = ProfileBidirectional
                    ? Join(Bcd(record.Active * scale), Bcd(0), Bcd(record.Reactive * scale), Bcd(0))
                    : Join(Bcd(record.Active * scale), Bcd(record.Reactive * scale));
                tariff = tariff && list == 0;
            }
            byte[] payload = Join(date, values, tariff ? new byte[] { (byte)record.Tariff } : new byte[0]);
            return Join(new byte[] { cmd, request[1], (byte)payload.Length }, payload);
        }

        private static DateTime? ProfileSearchDate(byte[] b, int at)
        {
            try
            {
                return new DateTime(2000 + b[at + 4], b[at + 3], b[at + 2], b[at + 1], b[at], 0);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the records whose time lies from the first date to the second. A search that is
        /// still running is answered "accepted" when new and "in progress" when asked again.
        /// </summary>
        private byte[] ProfileSearch(byte[] request)
        {
            DateTime? begin = request.Length == 12 ? ProfileSearchDate(request, 2) : null, end = request.Length == 12 ? ProfileSearchDate(request, 7) : null;
            if (begin == null || end == null)
                return Error(16, ErrData);
            UpdateProfile();
            byte result;
            ushort first = 0, last = 0;
            List<ProfileRecord> records = Profiles[ProfileList(request)];
            int from = records.FindIndex(r => r.End >= begin && r.End <= end), to = records.FindLastIndex(r => r.End >= begin && r.End <= end);
            if (SearchTime > TimeSpan.Zero && (searchRequest == null || !searchRequest.SequenceEqual(request)))
            {
                searchRequest = request;
                searchEnds = DateTime.Now + SearchTime;
                result = SearchAck;
            }
            else if (searchRequest != null && DateTime.Now < searchEnds)
                result = SearchInProgress;
            else if (records.Count == 0)
                result = SearchListEmpty;
            else if (from >= 0)
            {
                result = SearchOk;
                first = (ushort)from;
                last = (ushort)to;
            }
            else if (records.All(r => r.End < begin))
                result = SearchBeforeRange;
            else if (records.All(r => r.End > end))
                result = SearchAfterRange;
            else
                result = SearchOutRange;
            if (result != SearchAck && result != SearchInProgress)
                searchRequest = null;
            return Join(new byte[] { 16, request[1], 5, result }, BitConverter.GetBytes(first), BitConverter.GetBytes(last));
        }

        /// <summary>
        /// Maximum power of a month (0 - the current one) in tariffs 1..4: minute, hour, day,
        /// month, year, P and Q by 1/5000 kW. Three-phase meters keep none and answer one byte.
        /// </summary>
        private byte[] PowerMaximumReply(byte[] request)
        {
            if (request.Length != 4)
                return Error(18, ErrData);
            if (ThreePhase)
                return new byte[] { 18, 52, 1, 0 };
            UpdateProfile();
            DateTime now = Clock;
            DateTime month = new DateTime(now.Year, now.Month, 1).AddMonths(-BitConverter.ToUInt16(request, 2));
            List<byte> payload = new List<byte>();
            foreach (PowerMaximum max in MonthMaxima(month))
            {
                DateTime t = max.Time;
                payload.AddRange(new byte[] { (byte)t.Minute, (byte)t.Hour, (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000) });
                payload.AddRange(Int(max.Active * 5000, 2));
                payload.AddRange(Int(max.Reactive * 5000, 2));
            }
            return Join(new byte[] { 18, 52, (byte)payload.Count }, payload.ToArray());
        }
    }
}
