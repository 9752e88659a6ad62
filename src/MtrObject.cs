/*
 * Holds one meter parameter's raw bytes and decodes them on demand by data type, factor and
 * offset. Assigning Value stores the bytes, stamps the receive time and raises Change. AsRaw gives
 * the unscaled integer that AsInt and AsString scale, and AsDateTime feeds AsTimeSpan and the
 * Clock text. Every getter re-parses the current array.
 */
using System;
using System.Text;

namespace MeterTool
{
    /// <summary>
    /// Объект (параметр) счётчика: номер, название, длина, тип данных и множитель.
    /// Хранит последнее прочитанное значение и сообщает о его изменении.
    /// </summary>
    public class MtrObject
    {
        private byte id;
        private string name;
        private byte len;
        private MtrDataType data_type;
        /// <summary>
        /// Zero is a special value: AsInt then scales by 1, and AsString prints the raw number in
        /// hex.
        /// </summary>
        private double factor;
        private double offset;
        private byte[] value;
        private DateTime received;

        public event Action<MtrObject> Change;

        public MtrObject(byte id, string name, byte len, MtrDataType type, double factor = 1.0, double offset = 0.0)
        {
            this.id = id;
            this.name = name;
            this.len = len;
            this.data_type = type;
            this.factor = factor;
            this.offset = offset;
        }

        public byte Id { get { return id; } }
        public string Name { get { return name; } }
        public byte Len { get { return len; } }

        /// <summary>
        /// Сырые байты значения; null - значение не прочитано.
        /// </summary>
        public object Value
        {
            set
            {
                // An object that is not a byte array is stored as null, which clears the value.
                // Change fires on every assignment, even when the bytes are unchanged.
                this.value = value as byte[];
                received = DateTime.Now;
                if (Change != null)
                    Change(this);
            }
        }

        public void ReName(string newName)
        {
            name = newName;
        }

        public bool IsNull { get { return value == null; } }

        public byte[] AsBytes { get { return value; } }

        /// <summary>
        /// Целое без множителя; для BCD - число из десятичных цифр; -1 если значения нет.
        /// </summary>
        private long AsRaw
        {
            get
            {
                if (value == null || value.Length == 0) return -1;
                switch (data_type)
                {
                    case MtrDataType.Int1: return (sbyte)value[0];
                    case MtrDataType.Int2: return BitConverter.ToInt16(value, 0);
                    // On a little-endian machine, bytes 01 02 03 give 0x0302 * 0x100 + 0x01 =
                    // 0x030201, and the top byte carries the sign. Fewer than three bytes throw.
                    case MtrDataType.Int3: return BitConverter.ToInt16(value, 1) * 0x0100 + value[0];
                    case MtrDataType.Int4: return BitConverter.ToInt32(value, 0);
                    case MtrDataType.UInt1: return value[0];
                    case MtrDataType.UInt2: return BitConverter.ToUInt16(value, 0);
                    case MtrDataType.UInt3: return BitConverter.ToUInt16(value, 1) * 0x0100 + value[0];
                    case MtrDataType.UInt4: return BitConverter.ToUInt32(value, 0);
                    case MtrDataType.Bcd4: return Bcd(value);
                    default: return value[0];
                }
            }
        }

        /// <summary>
        /// Число из двоично-десятичных байтов, младшая пара цифр в первом байте.
        /// </summary>
        internal static long Bcd(byte[] bcd)
        {
            long result = 0;
            for (int i = bcd.Length - 1; i >= 0; i--)
                result = result * 100 + (bcd[i] >> 4) * 10 + (bcd[i] & 0x0F);
            return result;
        }

        public int AsInt
        {
            get
            {
                if (value == null) return -1;
                // By default Math.Round rounds halves to even. Raw 1234 with factor 0.01 gives
                // 12.34 and returns 12, and 2.5 would give 2.
                return (int)Math.Round(AsRaw * (factor == 0.0 ? 1.0 : factor) + offset);
            }
        }

        public DateTime? AsDateTime
        {
            get
            {
                if (value == null || data_type != MtrDataType.Clock || value.Length < 7) return null;
                try
                {
                    // Byte 0 is seconds, 1 minutes, 2 hours, 4 day, 5 month and 6 years after
                    // 2000; byte 3 is skipped. An impossible date throws
                    // ArgumentOutOfRangeException, which is a subclass of ArgumentException, so
                    // null is returned.
                    return new DateTime(2000 + value[6], value[5], value[4], value[2], value[1], value[0], DateTimeKind.Local);
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Расхождение часов счётчика с часами компьютера в момент приёма.
        /// </summary>
        public TimeSpan? AsTimeSpan
        {
            get
            {
                DateTime? dt = AsDateTime;
                if (dt == null) return null;
                // received is set by the Value setter, so a positive result means the meter clock
                // was ahead when the bytes arrived.
                return dt.Value - received;
            }
        }

        public string AsString
        {
            get
            {
                if (value == null) return null;
                switch (data_type)
                {
                    case MtrDataType.String:
                        // On .NET Framework, Encoding.Default is the system code page. Trailing
                        // NULs and spaces are removed.
                        return Encoding.Default.GetString(value).TrimEnd('\0', ' ');
                    case MtrDataType.Clock:
                        DateTime? dt = AsDateTime;
                        return dt == null ? BitConverter.ToString(value).Replace('-', ' ') : dt.Value.ToString("dd.MM.yyyy HH:mm:ss");
                    case MtrDataType.Other:
                        return BitConverter.ToString(value).Replace('-', ' ');
                    default:
                        // Множитель 0 - значение показывается в шестнадцатеричном виде.
                        if (factor == 0.0)
                            return AsRaw.ToString("X" + (len * 2));
                        // Unlike AsInt, this result is not rounded, and the double prints with the
                        // current culture's formatting.
                        return (AsRaw * factor + offset).ToString();
                }
            }
        }
    }
}
