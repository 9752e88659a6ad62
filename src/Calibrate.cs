using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace MeterTool
{ /// <summary>
    /// Класс для работы с таблицей корректировочных коэффициентов
    /// </summary>
    class Calibrate
    {
        /// <summary>
        ///  Инициализация источника данных для таблицы корректировочных коэффициентов
        /// </summary>
        /// <returns></returns>
        public virtual DataTable TableInit()
        {
            return null;
        }

        /// <summary>
        /// Возвращает кол-во коэффициентов
        /// </summary>
        /// <returns>integer</returns>
        public virtual int GetCoefficientsCount()
        {
            return GetCoefficientsCount();
        }

        /// <summary>
        /// Запрос корректировочного коэффициента по индексу
        /// </summary>
        /// <param name="id">Индекс запрашиваемого коэффициента</param>
        /// <returns>Объект коэффициента</returns>
        public virtual CoefficientObj GetCoefficientObj(int id)
        {
            return null;
        }

        /// <summary>
        /// Возвращает массив байт, представляющий коэффициенты 
        /// </summary>
        /// <returns>Массив байт</returns>
        public byte[]GetBytesArray()
        {
            // Coefficient 0, the clock coefficient, is left out because it travels separately
            // through GetTimeCoefficient. Every other coefficient takes 4 bytes, so the eight M104
            // entries give 7 * 4 = 28 bytes.
            byte[] bytes = new byte[(GetCoefficientsCount() - 1) * 4];

            for (int i = 1; i < GetCoefficientsCount(); i++)
            {
                // Entry i lands at offset (i - 1) * 4, so entry 3 fills bytes 8 to 11, in
                // BitConverter's host byte order. Every id below the count must resolve to an
                // object or this throws.
                BitConverter.GetBytes(GetCoefficientObj(i).Value0).CopyTo(bytes, (i - 1) * 4);
            }

            return bytes;
        }

        /// <summary>
        /// Возвращает массив байт, представляющий коэффициенты для третьего канала. Расрширенная таблица коэффициентов
        /// </summary>
        /// <returns></returns>
        public virtual byte[] GetBytesArrayI3()
        {
            return null;
        }

        /// <summary>
        /// Возвращает байты, представляющие коэффициент для корректировки времени
        /// </summary>
        /// <returns></returns>
        public byte[] GetTimeCoefficient()
        {
            // The cast keeps only the low 16 bits, so 70000 is sent as 4464. The result is always
            // 2 bytes.
            return BitConverter.GetBytes((UInt16)GetCoefficientObj(0).Value0);
        }

        /// <summary>
        /// Сохраняет байты коэффициента корректировки времени
        /// </summary>
        /// <param name="data"></param>
        public void SetTimeCoefficient(byte[] data)
        {
            // Any other length is ignored and the stored value stays as it was. A null array
            // throws here.
            if (data.Length == 2)
            {
                GetCoefficientObj(0).Value0 =  BitConverter.ToUInt16(data, 0);
            }
        }

    }

}
