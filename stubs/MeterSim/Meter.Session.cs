using System;
using System.Linq;
using System.Text;

namespace MeterSim
{
    // Session open and close by access level and password, and the running clock.
    public partial class Meter
    {
        private void InitSession()
        {
            SetPassword(0, "111111");
            SetPassword(1, "222222");
            SetPassword(2, "333333");
            Commands[8] = OpenSession;
            Commands[9] = CloseSession;
            Commands[10] = SetClock;
            Readers[14] = () => ClockBytes(Clock);
            Settings["address"] = v => Address = byte.Parse(v);
            Settings["address-type"] = v => AddressType = int.Parse(v);
            for (int level = 0; level < 3; level++)
            {
                int l = level;
                Settings["password" + l] = v => SetPassword(l, v);
            }
        }

        /// <summary>Password of an access level: objects 42, 43, 44.</summary>
        public void SetPassword(int level, string password)
        {
            Objects[(byte)(42 + level)] = Ascii(password, 6);
        }

        public DateTime Clock { get { return Now() + ClockOffset; } }

        /// <summary>Clock as the meter sends it: second, minute, hour, day of week, day, month, year - 2000.</summary>
        public static byte[] ClockBytes(DateTime t)
        {
            return new byte[] { (byte)t.Second, (byte)t.Minute, (byte)t.Hour, (byte)t.DayOfWeek, (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000) };
        }

        public static DateTime? ClockValue(byte[] b, int at)
        {
            try
            {
                return new DateTime(2000 + b[at + 6], b[at + 5], b[at + 4], b[at + 2], b[at + 1], b[at]);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private byte[] OpenSession(byte[] request)
        {
            int level = request.Length > 1 ? request[1] : -1;
            byte[] stored;
            if (level < 0 || !Objects.TryGetValue((byte)(42 + level), out stored) || level > 2)
                return Error(8, ErrAccess);
            byte[] password = request.Skip(2).ToArray();
            if (!password.SequenceEqual(stored))
                return Error(8, ErrPassword);
            SessionLevel = level;
            return new byte[] { 8, (byte)level };
        }

        private byte[] CloseSession(byte[] request)
        {
            SessionLevel = -1;
            return new byte[] { 9, 1 };
        }

        private byte[] SetClock(byte[] request)
        {
            DateTime? t = request.Length == 9 ? ClockValue(request, 2) : null;
            if (t == null)
                return Error(10, ErrData);
            ClockOffset = t.Value - Now();
            return new byte[] { 10, request[1] };
        }
    }
}
