/*
 * Defines the calibration coefficient set for the M104 model on top of the Calibrate base class.
 * The base class's packing and time-coefficient methods call this class's overrides of
 * GetCoefficientObj and GetCoefficientsCount. TableInit builds a two-column grid source with one
 * placeholder value per coefficient.
 */
using System.Data;

namespace MeterTool
{
    class CalibrateM104 : Calibrate
    {
        DataTable tableCoeff;

        /// <summary>
        /// Eight entries whose Id equals their array position. Id 0 is the one the base class packs
        /// as a 2-byte time value. Ids 1 to 7 go through base GetBytesArray as 4 bytes each, giving
        /// (8 - 1) * 4 = 28 bytes.
        /// </summary>
        public CoefficientObj[] CoeffObjM104 = new CoefficientObj[]
    {
        new CoefficientObj(0, "Коэффициент калибровки часов"),
        new CoefficientObj(1, "Коэффициент передачи по напряжению"),
        new CoefficientObj(2, "Коэффициент передачи по мощности"),
        new CoefficientObj(3, "Коэффициент сдвига фазы"),
        new CoefficientObj(4, "Смещение по мощности"),
        new CoefficientObj(5, "Смещение по току"),
        new CoefficientObj(6, "Стартовый ток"),
        new CoefficientObj(7, "Коэффициент передачи по температуре"),

    };
              

        /// <summary>
        /// Запрос корректировочного коэффициента по индексу
        /// </summary>
        /// <param name="id">Индекс запрашиваемого коэффициента</param>
        /// <returns>Объект коэффициента</returns>
        public override CoefficientObj GetCoefficientObj(int id)
        {
            // A negative id passes this check but matches no Id, so the result is null, as it is
            // for any id of 8 or more.
            if (id < CoeffObjM104.Length)
            {
                foreach (var item in CoeffObjM104)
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

            for (int i = 0; i < GetCoefficientsCount(); i++)
            {
                // Each row pairs the coefficient name with "-" in the value column until real
                // values are shown.
                tableCoeff.Rows.Add(new object[] { CoeffObjM104[i].Name, "-"});
            }

            return tableCoeff;
        }

        /// <summary>
        /// Возвращает кол-во коэффициентов
        /// </summary>
        /// <returns>integer</returns>
        public override int GetCoefficientsCount()
        {
            return CoeffObjM104.Length;
        }


    }
}
