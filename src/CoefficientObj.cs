namespace MeterTool
{
    /// <summary>
    /// Класс коэффициента
    /// </summary>
    class CoefficientObj
    {
        /// <summary>
        /// The index becomes the Id that lookups match and that fixes the packed byte offset.
        /// Neither it nor the name can change later.
        /// </summary>
        public CoefficientObj(int index, string name)
        {
            row_index = index;
            this.name = name;

            channelValue0 = 0;
            channelValue1 = 0;
        }

        int row_index;

        string name;

        int channelValue0;
        /// <summary>
        /// Value0 feeds GetBytesArray and the time coefficient, while CalibrateM107 packs Value1 in
        /// GetBytesArrayI3.
        /// </summary>
        int channelValue1;

        /// <summary>
        /// Возвращает / сохраняет 1 коэффициент
        /// </summary>
        public int Value0
        {
            get { return channelValue0; }
            set { channelValue0 = value; }
        }

        /// <summary>
        /// Возвращает / сохраняет 2 коэффициент
        /// </summary>
        public int Value1
        {
            get { return channelValue1; }
            set { channelValue1 = value; }
        }

        /// <summary>
        /// Имя коэффициента
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Индекс коэффициента
        /// </summary>
        public int Id
        {
            get { return row_index; }
        }
    }
}
