using System;
using System.Data;

namespace MeterTool
{
    /// <summary>
    /// Таблица VPP (объект 217): по фазам действующее напряжение, размах, усиление и смещение.
    /// Каждая фаза - 16 байт: Vrms и Vpp (UInt32), усиление и смещение (Int32). У трёхфазного
    /// счётчика три фазы (48 байт), у однофазного одна (16 байт).
    /// </summary>
    public class Vpp
    {
        private static readonly string[] phases = { "A", "B", "C" };

        private DataTable tableVpp;

        /// <summary>
        /// Источник данных для gridVpp; столбцы названы по DataPropertyName столбцов таблицы.
        /// </summary>
        public DataTable TableInit()
        {
            tableVpp = new DataTable();
            tableVpp.Columns.Add("gridtxtPhase", typeof(string));
            tableVpp.Columns.Add("gridtxtVrms", typeof(uint));
            tableVpp.Columns.Add("gridtxtVpp", typeof(uint));
            tableVpp.Columns.Add("gridtxtVGain", typeof(int));
            tableVpp.Columns.Add("gridtxtVOffset", typeof(int));
            return tableVpp;
        }

        public void setVpp(bool singlePhase, byte[] data)
        {
            tableVpp.Rows.Clear();
            if (data == null)
                return;
            int count = singlePhase ? 1 : 3;
            for (int i = 0; i < count && (i + 1) * 16 <= data.Length; i++)
            {
                tableVpp.Rows.Add(new object[] {
                    phases[i],
                    BitConverter.ToUInt32(data, i * 16),
                    BitConverter.ToUInt32(data, i * 16 + 4),
                    BitConverter.ToInt32(data, i * 16 + 8),
                    BitConverter.ToInt32(data, i * 16 + 12) });
            }
        }

        /// <summary>
        /// Объект 217 из строк таблицы, в том же порядке, в каком он был прочитан.
        /// </summary>
        public byte[] getVpp()
        {
            byte[] data = new byte[tableVpp.Rows.Count * 16];
            for (int i = 0; i < tableVpp.Rows.Count; i++)
            {
                DataRow row = tableVpp.Rows[i];
                BitConverter.GetBytes((uint)row["gridtxtVrms"]).CopyTo(data, i * 16);
                BitConverter.GetBytes((uint)row["gridtxtVpp"]).CopyTo(data, i * 16 + 4);
                BitConverter.GetBytes((int)row["gridtxtVGain"]).CopyTo(data, i * 16 + 8);
                BitConverter.GetBytes((int)row["gridtxtVOffset"]).CopyTo(data, i * 16 + 12);
            }
            return data;
        }
    }
}
