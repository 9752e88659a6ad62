/*
 * Defines the M307 coefficient set, which has one coefficient per quantity for each of phases A, B
 * and C. Base GetBytesArray and the time-coefficient methods reach these entries through the
 * overrides here. This class does not override GetBytesArrayI3, so that call returns the base
 * class's null. The grid has a single value column.
 */
using System.Data;

namespace MeterTool
{
    class CalibrateM307 : Calibrate
    {
        DataTable tableCoeff;

        /// <summary>
        /// Thirty-five entries with Id equal to position. Apart from Id 0 and the last one, they
        /// come in triples ordered A, B, C for each quantity. Base GetBytesArray packs Ids 1 to 34
        /// into 34 * 4 = 136 bytes.
        /// </summary>
        private CoefficientObj[] CoeffObjM307 = new CoefficientObj[]
        {
            new CoefficientObj(0, "Коэффициент калибровки часов"),
            new CoefficientObj(1, "Коэффициент передачи по напряжению. Фаза А"),
            new CoefficientObj(2, "Коэффициент передачи по напряжению. Фаза B"),
            new CoefficientObj(3, "Коэффициент передачи по напряжению. Фаза C"),
            new CoefficientObj(4, "Коэффициент передачи по току. Фаза А"),
            new CoefficientObj(5, "Коэффициент передачи по току. Фаза B"),
            new CoefficientObj(6, "Коэффициент передачи по току. Фаза C"),
            new CoefficientObj(7, "Коэффициент передачи по активной мощности. Фаза А"),
            new CoefficientObj(8, "Коэффициент передачи по активной мощности. Фаза B"),
            new CoefficientObj(9, "Коэффициент передачи по активной мощности. Фаза C"),
            new CoefficientObj(10, "Коэффициент передачи по реактивной мощности. Фаза А"),
            new CoefficientObj(11, "Коэффициент передачи по реактивной мощности. Фаза B"),
            new CoefficientObj(12, "Коэффициент передачи по реактивной мощности. Фаза C"),
            new CoefficientObj(13, "Коэффициент передачи по полной мощности. Фаза А"),
            new CoefficientObj(14, "Коэффициент передачи по полной мощности. Фаза B"),
            new CoefficientObj(15, "Коэффициент передачи по полной мощности. Фаза C"),
            new CoefficientObj(16, "Коэффициент сдвига фазы. Фаза А"),
            new CoefficientObj(17, "Коэффициент сдвига фазы. Фаза B"),
            new CoefficientObj(18, "Коэффициент сдвига фазы. Фаза C"),
            new CoefficientObj(19, "Коэффициент смещения по напряжению. Фаза А"),
            new CoefficientObj(20, "Коэффициент смещения по напряжению. Фаза B"),
            new CoefficientObj(21, "Коэффициент смещения по напряжению. Фаза C"),
            new CoefficientObj(22, "Коэффициент смещения по току. Фаза А"),
            new CoefficientObj(23, "Коэффициент смещения по току. Фаза B"),
            new CoefficientObj(24, "Коэффициент смещения по току. Фаза C"),
            new CoefficientObj(25, "Коэффициент смещения по активной мощности. Фаза А"),
            new CoefficientObj(26, "Коэффициент смещения по активной мощности. Фаза B"),
            new CoefficientObj(27, "Коэффициент смещения по активной мощности. Фаза C"),
            new CoefficientObj(28, "Коэффициент смещения по реактивной мощности. Фаза А"),
            new CoefficientObj(29, "Коэффициент смещения по реактивной мощности. Фаза B"),
            new CoefficientObj(30, "Коэффициент смещения по реактивной мощности. Фаза C"),
            new CoefficientObj(31, "Коэффициент смещения по полной мощности. Фаза А"),
            new CoefficientObj(32, "Коэффициент смещения по полной мощности. Фаза B"),
            new CoefficientObj(33, "Коэффициент смещения по полной мощности. Фаза C"),
            new CoefficientObj(34, "Стартовый ток"),
        };


        /// <summary>
        /// Инициализация источника данных для таблицы корректировочных коэффициентов
        /// </summary>
        /// <returns>Таблица данных</returns>
        public override DataTable TableInit()
        {
            tableCoeff = new DataTable();

            tableCoeff.Columns.Add("gridAdjustmentsName", typeof(string));
            tableCoeff.Columns.Add("gridAdjustmentsValue0", typeof(string));

            for (int i = 0; i < GetCoefficientsCount(); i++)
            {
                // Looks each row's name up by Id rather than by position. Every Id from 0 to 34
                // must therefore be present, or GetCoefficientObj returns null and reading Name
                // throws NullReferenceException.
                tableCoeff.Rows.Add(new object[] { GetCoefficientObj(i).Name, "-" });
            }

            return tableCoeff;
        }

        /// <summary>
        /// Запрос корректировочного коэффициента по индексу
        /// </summary>
        /// <param name="id">Индекс запрашиваемого коэффициента</param>
        /// <returns>Объект коэффициента</returns>
        public override CoefficientObj GetCoefficientObj(int id)
        {
            // Linear search by Id. An id outside 0..34, negative included, yields null.
            if (id < CoeffObjM307.Length)
            {
                foreach (var item in CoeffObjM307)
                {
                    if (item.Id == id)
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Возвращает кол-во коэффициентов
        /// </summary>
        /// <returns>integer</returns>
        public override int GetCoefficientsCount()
        {
            // The base class's loops use this count, so adding an entry grows both the grid and
            // the packed byte array.
            return CoeffObjM307.Length;
        }

    }
}
