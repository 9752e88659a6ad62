using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace MeterTool
{
    // Показания и архивы энергии
    public partial class FrmMain
    {
        /// <summary>
        /// Списки архивов энергии по пунктам cboEnta, начиная с пункта 1: на начало суток, на начало
        /// месяца (расчётного периода), приращение за месяц, на начало года.
        /// </summary>
        private static readonly byte[] EntaListObjects = { 66, 67, 17, 200 };

        private void EntaEnabledChange(object sender, EventArgs e)
        {
            // Пункт 0 - энергия от сброса: её нельзя ни инициализировать, ни выгрузить в файл.
            btnInitEnta.Enabled = cboSessionAccess.SelectedIndex > 0 && cboEnta.SelectedIndex != 0;
            btnEntaExport.Enabled = cboEnta.SelectedIndex != 0;
        }

        private void btnBillingDateRead_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AssertEmptyQueue()) return;
                MtrObjects[212].Value = null;
                queue.Enqueue(MakeFrame((byte)1, (byte)212));
                SendNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnBillingDateWrite_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AssertEmptyQueue()) return;
                queue.Enqueue(MakeFrame((byte)2, (byte)212, (byte)numBillingDate.Value));
                SendNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnInitEnta_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AssertEmptyQueue()) return;
                // Запись в объект списка без данных инициализирует (очищает) список в счётчике.
                entafile.Rows.Clear();
                queue.Enqueue(MakeFrame((byte)2, EntaListObjects[cboEnta.SelectedIndex - 1]));
                SendNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnReadEnta_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AssertEmptyQueue()) return;
                if (cboEnta.SelectedIndex < 1)
                {
                    // Энергия от сброса - текущие значения счётчиков энергии.
                    foreach (MtrObject obj in list_energy_objects)
                        queue.Enqueue(MakeFrame((byte)1, obj.Id));
                    SendNext();
                    return;
                }
                byte list = EntaListObjects[cboEnta.SelectedIndex - 1];
                entafile.Rows.Clear();
                g_exportParameter = cboEnta.Text;
                // Списки 307 кольцевые: индекс последней записи (ответ 15) нужен до ответа с числом
                // записей, по которому ставятся в очередь запросы записей.
                if (meterInfo.meterType == MeterType.ThreePhase)
                    queue.Enqueue(MakeFrame((byte)15, list));
                queue.Enqueue(MakeFrame((byte)6, list));
                SendNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Таблица архива энергии: номер, время и энергии; трёхфазные счётчики показываются в
        /// gridEnta307 (с энергией отдачи у двунаправленных), однофазные - в gridEnta.
        /// </summary>
        private void gridEnta_Init()
        {
            entafile = new DataTable();
            entafile.Columns.Add("EntaNumber", typeof(int));
            entafile.Columns.Add("EntaDateTime", typeof(DateTime));
            bool threePhase = meterInfo.meterType == MeterType.ThreePhase;
            if (threePhase)
            {
                entafile.Columns.Add("EntaAImport", typeof(double));
                if (meterInfo.bidirect)
                    entafile.Columns.Add("EntaAExport", typeof(double));
                entafile.Columns.Add("EntaRImport", typeof(double));
                if (meterInfo.bidirect)
                    entafile.Columns.Add("EntaRExport", typeof(double));
            }
            else
            {
                entafile.Columns.Add("EntaValueP", typeof(double));
                entafile.Columns.Add("EntaValueR", typeof(double));
            }
            gridEnta.Visible = !threePhase;
            gridEnta307.Visible = threePhase;
            gridEnta.Height = gridEnta.ColumnHeadersHeight + gridEnta.RowTemplate.Height * gridEntaMaximalRows;
            gridEnta307.Height = gridEnta307.ColumnHeadersHeight + gridEnta307.RowTemplate.Height * gridEnta307MaximalRows;
            gridEnta.DataSource = threePhase ? null : entafile;
            gridEnta307.DataSource = threePhase ? entafile : null;
        }
    }
}
