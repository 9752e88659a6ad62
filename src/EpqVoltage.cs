/*
 * Describes one meter parameter: an id, a label, a byte length, a data type and a scale. It also
 * holds up to three raw values, one per channel, as objects. Values enter through the write-only
 * Value1 to Value3 setters, which check the byte length, validate the timestamp for the DateTime
 * type, and then raise Change. They are read back through the AsInt, AsBool and AsDateTime
 * getters, which interpret the stored bytes by data type.
 */
using System;

namespace MeterTool
{
    class EPQVoltage
    {
        #region Structs

        /// <summary>
        /// Int3 and UInt3 are decoded from three bytes. Bcd4, DateTime, String, Boolean and Other
        /// have no case in the AsInt getters and yield 0 there.
        /// </summary>
        public enum DataType { Int1, Int2, Int3, Int4, UInt1, UInt2, UInt3, UInt4, Bcd4, DateTime, String, Boolean, Other};
        
        #endregion

        #region Methods
        /// <summary>
        /// All three values start null, so the AsInt and AsBool getters return 0 or false and the
        /// IsNull properties return true until a setter runs.
        /// </summary>
        public EPQVoltage(byte id, string name, byte len, DataType type, double scale)
        {
            this.id = id;
            this.name = name;
            this.len = len;
            this.data_type = type;
            this.scale = scale;

            this.value1 = null;
            this.value2 = null;
            this.value3 = null;

            if (Change != null)
            {
                Change(this);
            }
        }
        /// <summary>
        /// Same as the other constructor but with a scale of 1, so multiplying by Scale leaves the
        /// raw number unchanged.
        /// </summary>
        public EPQVoltage(byte id, string name, byte len, DataType type)
        {
            this.id = id;
            this.name = name;
            this.len = len;
            this.data_type = type;

            this.scale = 1;

            this.value1 = null;
            this.value2 = null;
            this.value3 = null;

            if (Change != null)
            {
                Change(this);
            }
        }

        #endregion

        #region Properties

        public byte Id
        {
            get { return id; }
        }
        public string Name
        {
            get { return name; }
        }
        /// <summary>
        /// Expected length of a byte[] value; the Value setters reject arrays of any other length.
        /// </summary>
        public byte Len
        {
            get { return len; }
        }
        public DataType TypeOfData
        {
            get { return data_type; }
        }
        /// <summary>
        /// Factor that callers multiply the raw number by; this class never applies it itself.
        /// </summary>
        public double Scale
        {
            get { return scale; }
        }


        #region Value_GET
        /// <summary>
        /// True before any assignment, after null is assigned, and after a DateTime-type value
        /// fails validation.
        /// </summary>
        public bool Value1_IsNull
        {
            get
            {
                return (value1 == null);
            }
        }
        public bool Value2_IsNull
        {
            get
            {
                return (value2 == null);
            }
        }
        public bool Value3_IsNull
        {
            get
            {
                return (value3 == null);
            }
        }
        /// <summary>
        /// Interprets value1's bytes according to the data type, using BitConverter in host byte
        /// order. A null or non-byte[] value gives 0, as does any type without a case. The array
        /// must be long enough for the type, for example 4 bytes for Int4.
        /// </summary>
        public int AsInt1
        {
            get
            {
                byte[] arr_value = value1 as byte[];
                if (arr_value == null) return 0;

                switch (data_type)
                {
                    case DataType.Int1:
                        return (sbyte)arr_value[0];
                    case DataType.Int2:
                        return BitConverter.ToInt16(arr_value, 0);
                    case DataType.Int3:
                        // Three-byte value: the 16-bit word at bytes 1-2 shifted up one byte, plus
                        // byte 0. Bytes 01 02 03 give 0x0302 * 256 + 1 = 197121. For Int3 the word
                        // is signed, so FF FF FF gives -256 + 255 = -1.
                        return BitConverter.ToInt16(arr_value, 1) * 0x0100 + arr_value[0];
                    case DataType.Int4:
                        return BitConverter.ToInt32(arr_value, 0);
                    case DataType.UInt1:
                        return arr_value[0];
                    case DataType.UInt2:
                        return BitConverter.ToUInt16(arr_value, 0);
                    case DataType.UInt3:
                        return BitConverter.ToUInt16(arr_value, 1) * 0x0100 + arr_value[0];
                    case DataType.UInt4:
                        return BitConverter.ToInt32(arr_value, 0);
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// Same decoding as AsInt1, applied to value2.
        /// </summary>
        public int AsInt2
        {
            get
            {
                byte[] arr_value = value2 as byte[];
                if (arr_value == null) return 0;

                switch (data_type)
                {
                    case DataType.Int1:
                        return (sbyte)arr_value[0];
                    case DataType.Int2:
                        return BitConverter.ToInt16(arr_value, 0);
                    case DataType.Int3:
                        return BitConverter.ToInt16(arr_value, 1) * 0x0100 + arr_value[0];
                    case DataType.Int4:
                        return BitConverter.ToInt32(arr_value, 0);
                    case DataType.UInt1:
                        return arr_value[0];
                    case DataType.UInt2:
                        return BitConverter.ToUInt16(arr_value, 0);
                    case DataType.UInt3:
                        return BitConverter.ToUInt16(arr_value, 1) * 0x0100 + arr_value[0];
                    case DataType.UInt4:
                        return BitConverter.ToInt32(arr_value, 0);
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// Same decoding as AsInt1, applied to value3.
        /// </summary>
        public int AsInt3
        {
            get
            {
                byte[] arr_value = value3 as byte[];
                if (arr_value == null) return 0;

                switch (data_type)
                {
                    case DataType.Int1:
                        return (sbyte)arr_value[0];
                    case DataType.Int2:
                        return BitConverter.ToInt16(arr_value, 0);
                    case DataType.Int3:
                        return BitConverter.ToInt16(arr_value, 1) * 0x0100 + arr_value[0];
                    case DataType.Int4:
                        return BitConverter.ToInt32(arr_value, 0);
                    case DataType.UInt1:
                        return arr_value[0];
                    case DataType.UInt2:
                        return BitConverter.ToUInt16(arr_value, 0);
                    case DataType.UInt3:
                        return BitConverter.ToUInt16(arr_value, 1) * 0x0100 + arr_value[0];
                    case DataType.UInt4:
                        return BitConverter.ToInt32(arr_value, 0);
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// Any non-zero first byte counts as true, and a null or non-byte[] value gives false. The
        /// data type is not checked, and an empty array makes the index access throw.
        /// </summary>
        public bool AsBool1
        {
            get
            {
                byte[] arr_value = value1 as byte[];
                if (arr_value == null) return false;
                if (arr_value[0] != 0)
                    return true;
                else
                    return false;
            }
        }
        public bool AsBool2
        {
            get
            {
                byte[] arr_value = value2 as byte[];
                if (arr_value == null) return false;
                if (arr_value[0] != 0)
                    return true;
                else
                    return false;
            }
        }
        public bool AsBool3
        {
            get
            {
                byte[] arr_value = value3 as byte[];
                if (arr_value == null) return false;
                if (arr_value[0] != 0)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Returns null for any type other than DateTime. The bytes run in reverse: 0 seconds, 1
        /// minutes, 2 hours, 3 day, 4 month, 5 year since 2000. A missing value or an out-of-range
        /// byte throws inside the try and yields null.
        /// </summary>
        public DateTime? AsDateTime1
        {
            get
            {
                byte[] arr_value;
                DateTime? dt;
                if (TypeOfData == DataType.DateTime)
                {
                    arr_value = value1 as byte[];
                    try
                    {
                        dt = new DateTime(2000 + arr_value[5], arr_value[4], arr_value[3], arr_value[2], arr_value[1], arr_value[0], DateTimeKind.Local);
                    }
                    catch (Exception)
                    {
                        dt = null;
                    }
                }
                else return null;
                return dt;
            }
        }
        /// <summary>
        /// Same decoding as AsDateTime1, applied to value2.
        /// </summary>
        public DateTime? AsDateTime2
        {
            get
            {
                byte[] arr_value;
                DateTime? dt;
                if (TypeOfData == DataType.DateTime)
                {
                    arr_value = value2 as byte[];
                    try
                    {
                        dt = new DateTime(2000 + arr_value[5], arr_value[4], arr_value[3], arr_value[2], arr_value[1], arr_value[0], DateTimeKind.Local);
                    }
                    catch (Exception)
                    {
                        dt = null;
                    }
                }
                else return null;
                return dt;
            }
        }
        /// <summary>
        /// Same decoding as AsDateTime1, applied to value3.
        /// </summary>
        public DateTime? AsDateTime3
        {
            get
            {
                byte[] arr_value;
                DateTime? dt;
                if (TypeOfData == DataType.DateTime)
                {
                    arr_value = value3 as byte[];
                    try
                    {
                        dt = new DateTime(2000 + arr_value[5], arr_value[4], arr_value[3], arr_value[2], arr_value[1], arr_value[0], DateTimeKind.Local);
                    }
                    catch (Exception)
                    {
                        dt = null;
                    }
                }
                else return null;
                return dt;
            }
        }
        #endregion

        #region Value_SET
        /// <summary>
        /// Write-only. A byte[] must have exactly Len bytes, or ApplicationException is thrown
        /// before anything is stored; other objects, including null, skip this check. For the
        /// DateTime type, anything that fails validation, including a non-array value, is stored as
        /// null. Change is raised whenever the setter does not throw, even when it stored null.
        /// </summary>
        public object Value1
        {
            set
            {
                byte[] arr_value = value as byte[];
                if ((arr_value != null) && (arr_value.Length != len))
                    throw new ApplicationException();

                if (TypeOfData == DataType.DateTime)
                {
                    try
                    {
                        // The decoded dt is discarded; only whether the constructor throws
                        // matters, and that decides between storing value and storing null.
                        DateTime dt = new DateTime(2000 + arr_value[5], arr_value[4], arr_value[3], arr_value[2], arr_value[1], arr_value[0], DateTimeKind.Local);
                        value1 = value;
                    }
                    catch (Exception)
                    {
                        value1 = null;
                    }
                }
                else
                    value1 = value;

                if (Change != null)
                {
                    Change(this);
                }
            }
        }
        /// <summary>
        /// Same rules as Value1, stored in value2.
        /// </summary>
        public object Value2
        {
            set
            {
                byte[] arr_value = value as byte[];
                if ((arr_value != null) && (arr_value.Length != len))
                    throw new ApplicationException();

                if (TypeOfData == DataType.DateTime)
                {
                    try
                    {
                        DateTime dt = new DateTime(2000 + arr_value[5], arr_value[4], arr_value[3], arr_value[2], arr_value[1], arr_value[0], DateTimeKind.Local);
                        value2 = value;
                    }
                    catch (Exception)
                    {
                        value2 = null;
                    }
                }
                else
                    value2 = value;

                if (Change != null)
                {
                    Change(this);
                }
            }
        }
        /// <summary>
        /// Same rules as Value1, stored in value3.
        /// </summary>
        public object Value3
        {
            set
            {
                byte[] arr_value = value as byte[];
                if ((arr_value != null) && (arr_value.Length != len))
                    throw new ApplicationException();

                if (TypeOfData == DataType.DateTime)
                {
                    try
                    {
                        DateTime dt = new DateTime(2000 + arr_value[5], arr_value[4], arr_value[3], arr_value[2], arr_value[1], arr_value[0], DateTimeKind.Local);
                        value3 = value;
                    }
                    catch (Exception)
                    {
                        value3 = null;
                    }
                }
                else
                    value3 = value;

                if (Change != null)
                {
                    Change(this);
                }
            }
        }
        #endregion 
        /// <summary>
        /// Raised with this instance after each Value setter that does not throw; subscribers can
        /// then read the new value through the getters.
        /// </summary>
        public event Action<EPQVoltage> Change;
        #endregion

        #region Data

        private byte id;
        private string name;
        private byte len;
        private DataType data_type;

        private double scale;

        /// <summary>
        /// Raw values, one slot per channel; null means no valid value.
        /// </summary>
        private object value1;
        private object value2;
        private object value3;

        #endregion
    }
}
