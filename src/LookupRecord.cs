/*
 * Pairs a stored value with display text. ToString returns the text, so a list control that shows
 * items through ToString displays the text while code reads Value. The non-generic form fixes the
 * value to a byte, and the generic one accepts any T.
 */
namespace MeterTool
{
    public class LookupRecord
    {
        byte value;
        string display;

        public LookupRecord(byte value, string display)
        {
            this.value = value;
            this.display = display;
        }

        public byte Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public string Display
        {
            get { return display; }
        }

        /// <summary>
        /// Returns the text given at construction. Only Value can change afterwards.
        /// </summary>
        public override string ToString()
        {
            return display;
        }
    }


    /// <summary>
    /// Same shape as the byte version, with the value type chosen by T.
    /// </summary>
    public class LookupRecord<T>
    {
        T value;
        string display;

        public LookupRecord(T value, string display)
        {
            this.value = value;
            this.display = display;
        }

        public T Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public string Display
        {
            get { return display; }
        }

        public override string ToString()
        {
            return display;
        }

    }
}
