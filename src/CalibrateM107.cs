/*
 * Defines the M107 coefficient set, a single-phase model with two values per coefficient. Value0
 * and Value1 sit side by side in the grid and are packed separately. Base GetBytesArray packs
 * Value0 through this class's GetCoefficientObj and GetCoefficientsCount. GetBytesArrayI3 packs
 * Value1 in the same layout. Both skip entry 0, which the base class handles as the 2-byte time
 * coefficient.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace MeterTool
{
    class CalibrateM107 : Calibrate
    {
        DataTable tableCoeff;

        /// <summary>
        /// Thirteen entries with Id equal to position. Base GetBytesArray therefore returns (13 -
        /// 1) * 4 = 48 bytes of Value0.
        /// </summary>
        public CoefficientObj[] CoeffObjM107 = new CoefficientObj[]
        {
            new CoefficientObj(0, "Коэффициент калибровки часов"),
            new CoefficientObj(1, "Коэффициент передачи по напряжению"),
            new CoefficientObj(2, "Коэффициент передачи по току"),
            new CoefficientObj(3, "Коэффициент передачи по активной мощности"),
            new CoefficientObj(4, "Коэффициент передачи по реактивной мощности"),
            new CoefficientObj(5, "Коэффициент передачи по полной мощности"),
            new CoefficientObj(6, "Коэффициент сдвига фазы"),
            new CoefficientObj(7, "Смещение по напряжению"),
            new CoefficientObj(8, "Смещение по току"),
            new CoefficientObj(9, "Смещение по активной мощности"),
            new CoefficientObj(10, "Смещение по реактивной мощности"),
            new CoefficientObj(11, "Смещение по полной мощности"),
            new CoefficientObj(12, "Стартовый ток"),

        };


        /// <summary>
        /// Запрос корректировочного коэффициента по индексу
        /// </summary>
        /// <param name="id">Индекс запрашиваемого коэффициента</param>
        /// <returns>Объект коэффициента</returns>
        public override CoefficientObj GetCoefficientObj(int id)
        {
            // Ids outside 0..12, including negative ones, find no match and return null.
            if (id < CoeffObjM107.Length)
            {
                foreach (var item in CoeffObjM107)
                {
                    if (item.Id == id)
                        return item;
                }
            }
            return null;
        }


        /// <summary>
        /// Инициализация источника данных для таблицы корректировочных коэффициентов
        /// </summary>
        /// <returns>Таблица данных</returns>
        public override DataTable TableInit()
        {
            tableCoeff = new DataTable();

            tableCoeff.Columns.Add("gridAdjustmentsName", typeof(string));
            tableCoeff.Columns.Add("gridAdjustmentsValue0", typeof(string));
            // The extra column holds Value1, so each row gets two "-" placeholders.
            tableCoeff.Columns.Add("gridAdjustmentsValue1", typeof(string));

            for (int i = 0; i < GetCoefficientsCount(); i++)
            {
                tableCoeff.Rows.Add(new object[] { CoeffObjM107[i].Name, "-", "-" });
            }

            return tableCoeff;
        }

        /// <summary>
        /// Возвращает кол-во коэффициентов
        /// </summary>
        /// <returns>integer</returns>
        public override int GetCoefficientsCount()
        {
            return CoeffObjM107.Length;
        }


        /// <summary>
        /// Возвращает массив байт, представляющий коэффициенты для третьего канала
        /// </summary>
        /// <returns></returns>
        public override byte[] GetBytesArrayI3()
        {
            // Same size rule as base GetBytesArray: (13 - 1) * 4 = 48 bytes, with entry 0 left
            // out.
            byte[] bytes = new byte[(CoeffObjM107.Length - 1) * 4];

            for (int i = 1; i < CoeffObjM107.Length; i++)
            {
                // Indexes the array by position, whereas the base method looks entries up by Id.
                // The two layouts match only while each entry's Id equals its position. Entry i's
                // four BitConverter bytes land at offset (i - 1) * 4, so entry 12 fills bytes 44
                // to 47.
                BitConverter.GetBytes(CoeffObjM107[i].Value1).CopyTo(bytes, (i - 1) * 4);
            }

            return bytes;           
        }
    }
}
