using System;
using System.Linq;

namespace MeterSim
{
    // Parameters of the meter: its serial interface (object 41, whose byte 0 is the network
    // address), the display (11), the passwords (42..44), the serial numbers (68, 71), the address
    // type (85) and the small settings 19, 69, 88, 90, 213 and 216.
    public partial class Meter
    {
        private void InitParameters()
        {
            // The display parameters have a fourth byte (the LCD one) from version 8.14, or
            // 1014 on three-phase meters.
            int v = LimitsVersion();
            bool lcd = ThreePhase ? v >= 101400 : v >= 814;
            Objects[11] = lcd ? new byte[] { 10, 30, 30, 5 } : new byte[] { 10, 30, 30 };
            Writers[11] = data =>
            {
                if (data.Length != Objects[11].Length)
                    return ErrData;
                Objects[11] = data;
                return 0;
            };

            // Object 41: address, number of the rate (0..9 from 300 to 115200), session timeout
            // in seconds (two bytes), pause before an answer in ms. The address is the meter's
            // own: a write is answered at the old address and the new one holds from then on.
            Objects[41] = new byte[] { 0, 5, 120, 0, 10 };
            Readers[41] = () =>
            {
                byte[] value = (byte[])Objects[41].Clone();
                value[0] = Address;
                return value;
            };
            Writers[41] = data =>
            {
                if (data.Length != 5 || data[0] == 0 || data[0] == 0xFF || data[1] > 9)
                    return ErrData;
                Objects[41] = data;
                Address = data[0];
                return 0;
            };

            // A password is changed by its old one followed by the new one, at a level no higher
            // than the session's; the new one opens sessions from the next open on.
            for (int level = 0; level < 3; level++)
            {
                int l = level;
                Writers[(byte)(42 + l)] = data =>
                {
                    if (data.Length != 12)
                        return ErrData;
                    if (SessionLevel < l)
                        return ErrAccess;
                    if (!data.Take(6).SequenceEqual(Objects[(byte)(42 + l)]))
                        return ErrPassword;
                    Objects[(byte)(42 + l)] = data.Skip(6).ToArray();
                    return 0;
                };
            }

            // The serial number is the 4-byte address as well, so it must be a number of digits;
            // both numbers are factory data, written above the administrator level.
            Writers[68] = data =>
            {
                if (SessionLevel < 2)
                    return ErrAccess;
                uint number;
                string text = System.Text.Encoding.ASCII.GetString(data).TrimEnd('\0');
                if (data.Length != 15 || text.Length == 0 || !text.All(char.IsDigit) || !uint.TryParse(text, out number))
                    return ErrData;
                Objects[68] = data;
                return 0;
            };
            Writers[71] = data =>
            {
                if (SessionLevel < 2)
                    return ErrAccess;
                if (data.Length != 15)
                    return ErrData;
                Objects[71] = data;
                return 0;
            };

            Writers[85] = data => Setting(85, data, 1, 1);
            Objects[19][0] = 4;
            Writers[19] = data => Setting(19, data, 1, 8);
            Writers[88] = data => Setting(88, data, 1, 1);
            Writers[90] = data => Setting(90, data, 1, 3);
            Writers[69] = data => Setting(69, data, 1, 255);

            // The EPQ indicator timer (hours) and the current and voltage transformation ratios
            // are written above the administrator level.
            Objects[213] = BitConverter.GetBytes((ushort)24);
            Writers[213] = data => SessionLevel < 2 ? ErrAccess : Setting(213, data, 2, ushort.MaxValue);
            Objects[216] = new byte[] { 1, 0, 1, 0 };
            Writers[216] = data => SessionLevel < 2 ? ErrAccess : Setting(216, data, 4, ushort.MaxValue);
        }

        /// <summary>
        /// Stores a setting of the given length whose values (one byte, or two-byte words) lie
        /// between 0 and max, the counts of object 19 from 1; else ErrData.
        /// </summary>
        private byte Setting(byte id, byte[] data, int length, int max)
        {
            if (data.Length != length)
                return ErrData;
            for (int i = 0; i < length; i += length == 1 ? 1 : 2)
            {
                int value = length == 1 ? data[i] : BitConverter.ToUInt16(data, i);
                if (value > max || id == 19 && value < 1)
                    return ErrData;
            }
            Objects[id] = data;
            return 0;
        }
    }
}
