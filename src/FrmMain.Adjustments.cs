using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace MeterTool
{
    // Калибровка, сервисные процедуры и VPP
    public partial class FrmMain
    {
        // Коды управляющей процедуры (объект 13): программная перемычка и управление реле.
        private const byte procedure_sw_jumper_activate = 13, procedure_sw_jumper_deactivate = 14;
        private const byte procedure_relay_activate = 15, procedure_relay_deactivate = 16;

        /// <summary>
        /// Объект 218: байт 0 - сервисная команда отключена (0 - нет, 1 - да), байт 1 - время
        /// отключения в минутах.
        /// </summary>
        private void DisablingServiceCommand(byte[] data)
        {
            if (data == null || data.Length < 2)
                return;
            cboServiceCmdDisable.SelectedIndex = data[0] < cboServiceCmdDisable.Items.Count ? data[0] : 0;
            udnServiceCmdTime.Value = data[1];
            udnServiceCmdTime.Enabled = true;
            lblServiceCmdPrefixLabel.Enabled = true;
            lblServiceCmdMin.Enabled = true;
        }

        private void ShowCalibrationDate(byte[] data)
        {
            txtCalibrationDate.Text = data == null ? "" : MtrObjects[207].AsString;
        }

        private void ShowDateOfManufacture(byte[] data)
        {
            DateTime? date = MtrObjects[208].AsDateTime;
            if (date == null)
                return;
            dtDateOfManufacture.Value = date.Value;
            dtDateOfManufacture.Checked = true;
        }

        /// <summary>
        /// Ставит запросы в очередь, если она пуста, и начинает обмен; ошибка показывается.
        /// </summary>
        private void Request(Action enqueue)
        {
            try
            {
                if (!AssertEmptyQueue()) return;
                enqueue();
                SendNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Управляющая процедура без данных: ответ на неё показывает сообщение по флагу cmdInfo, а
        /// сеанс остаётся открытым.
        /// </summary>
        private void EnqueueControlProcedure(byte code)
        {
            queue.Enqueue(MakeFrame((byte)2, (byte)13, code));
            cmdInfo.session_not_close = true;
        }

        private void btnActivateRelay_Click(object sender, EventArgs e)
        {
            Request(() =>
            {
                cmdInfo.relay_activate = true;
                EnqueueControlProcedure(procedure_relay_activate);
            });
        }

        private void btnActivateSWJumper_Click(object sender, EventArgs e)
        {
            Request(() =>
            {
                cmdInfo.software_jumper_activate = true;
                EnqueueControlProcedure(procedure_sw_jumper_activate);
            });
        }

        private void btnAdjustmentsReadClock_Click(object sender, EventArgs e)
        {
            Request(() => queue.Enqueue(MakeFrame((byte)1, (byte)34)));
        }

        /// <summary>
        /// Таблица M104 - объект 12, M307 - объект 136, M107 - каналы I0 (70) и I3 (81).
        /// </summary>
        private void btnAdjustmentsRead_Click(object sender, EventArgs e)
        {
            Request(() => Array.ForEach(AdjustmentsFrames((byte)1), queue.Enqueue));
        }

        /// <summary>
        /// Кадры чтения (1) или записи (2) таблицы коэффициентов модели.
        /// </summary>
        private byte[][] AdjustmentsFrames(byte cmd)
        {
            bool write = cmd == 2;
            if (calibrate is CalibrateM104)
                return new byte[][] { write ? MakeFrame(cmd, (byte)12, calibrate.GetBytesArray()) : MakeFrame(cmd, (byte)12) };
            if (calibrate is CalibrateM307)
                return new byte[][] { write ? MakeFrame(cmd, (byte)136, calibrate.GetBytesArray()) : MakeFrame(cmd, (byte)136) };
            return new byte[][]
            {
                write ? MakeFrame(cmd, (byte)70, calibrate.GetBytesArray()) : MakeFrame(cmd, (byte)70),
                write ? MakeFrame(cmd, (byte)81, calibrate.GetBytesArrayI3()) : MakeFrame(cmd, (byte)81)
            };
        }

        private void btnAdjustmentsWriteClock_Click(object sender, EventArgs e)
        {
            Request(() => queue.Enqueue(MakeFrame((byte)2, (byte)34, calibrate.GetTimeCoefficient())));
        }

        private void btnAdjustmentsWrite_Click(object sender, EventArgs e)
        {
            Request(() => Array.ForEach(AdjustmentsFrames((byte)2), queue.Enqueue));
        }

        private void btnDeactivateRelay_Click(object sender, EventArgs e)
        {
            Request(() =>
            {
                cmdInfo.relay_deactivate = true;
                EnqueueControlProcedure(procedure_relay_deactivate);
            });
        }

        private void btnDeactivateSWJumper_Click(object sender, EventArgs e)
        {
            Request(() =>
            {
                cmdInfo.software_jumper_deactivate = true;
                EnqueueControlProcedure(procedure_sw_jumper_deactivate);
            });
        }

        private void btnReadCurrentChannel_Click(object sender, EventArgs e)
        {
            Request(() => queue.Enqueue(MakeFrame((byte)1, (byte)82)));
        }

        private void btnReadDateCalibration_Click(object sender, EventArgs e)
        {
            Request(() => queue.Enqueue(MakeFrame((byte)1, (byte)207)));
        }

        private void btnReadVpp_Click(object sender, EventArgs e)
        {
            Request(() => queue.Enqueue(MakeFrame((byte)1, (byte)217)));
        }

        private void btnServiceCmdRead_Click(object sender, EventArgs e)
        {
            Request(() => queue.Enqueue(MakeFrame((byte)1, (byte)218)));
        }

        private void btnServiceCmdWrite_Click(object sender, EventArgs e)
        {
            Request(() => queue.Enqueue(MakeFrame((byte)2, (byte)218, (byte)cboServiceCmdDisable.SelectedIndex, (byte)udnServiceCmdTime.Value)));
        }

        private void btnSetCurrentChannel_Click(object sender, EventArgs e)
        {
            Request(() => queue.Enqueue(MakeFrame((byte)2, (byte)82, (byte)cboCurrentChannel.SelectedIndex)));
        }

        /// <summary>
        /// Дата производства записывается как часы счётчика и читается обратно, чтобы поле
        /// показало сохранённое счётчиком значение.
        /// </summary>
        private void btnSetDateOfManufacture_Click(object sender, EventArgs e)
        {
            Request(() =>
            {
                DateTime t = dtDateOfManufacture.Value;
                queue.Enqueue(MakeFrame((byte)2, (byte)208, t.Second, t.Minute, t.Hour, (int)t.DayOfWeek + 1, t.Day, t.Month, t.Year - 2000));
                queue.Enqueue(MakeFrame((byte)1, (byte)208));
            });
        }

        private void btnWriteVpp_Click(object sender, EventArgs e)
        {
            Request(() =>
            {
                gridVpp.EndEdit();
                queue.Enqueue(MakeFrame((byte)2, (byte)217, vpp.getVpp()));
                btnWriteVpp.Enabled = false;
            });
        }

        /// <summary>
        /// Коэффициент часов (строка 0) есть только в канале I0, поэтому во втором столбце M107 он
        /// не показывается.
        /// </summary>
        private void gridAdjustments_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex == 0 && e.ColumnIndex == gridAdjustmentsValue1.Index)
            {
                e.Value = "";
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Коэффициент - Int32, коэффициент часов - UInt16. Значение вне диапазона или не число не
        /// принимается: ячейка сохраняет прежнее значение. Принятое значение сразу заносится в
        /// таблицу коэффициентов calibrate, из которой собираются записываемые объекты.
        /// </summary>
        private void gridAdjustments_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            bool second = e.ColumnIndex == gridAdjustmentsValue1.Index;
            if (!second && e.ColumnIndex != gridAdjustmentsValue0.Index)
                return;
            int v;
            CoefficientObj coefficient = calibrate.GetCoefficientObj(e.RowIndex);
            if (coefficient != null && !(second && e.RowIndex == 0)
                && int.TryParse(e.Value == null ? "" : e.Value.ToString().Trim(), out v)
                && (e.RowIndex != 0 || (v >= UInt16.MinValue && v <= UInt16.MaxValue)))
            {
                if (second)
                    coefficient.Value1 = v;
                else
                    coefficient.Value0 = v;
                e.Value = v.ToString();
                // Коэффициент часов записывается отдельно, как только он задан.
                if (e.RowIndex == 0)
                    btnAdjustmentsWriteClock.Enabled = true;
            }
            else
            {
                MessageBox.Show(english_language ? "Value is out of range" : "Значение вне допустимого диапазона", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Value = gridAdjustments[e.ColumnIndex, e.RowIndex].Value;
            }
            e.ParsingApplied = true;
        }

        /// <summary>
        /// Таблица коэффициентов модели: M104 (объект 12), трёхфазные M307 (объект 136), остальные
        /// однофазные M107 (объекты 70 и 81, второй столбец).
        /// </summary>
        private void gridAdjustments_Init()
        {
            switch (meterInfo.meterModel)
            {
                case MeterModel.Teridian104:
                case MeterModel.Milandr104:
                    calibrate = new CalibrateM104();
                    break;
                default:
                    if (meterInfo.meterType == MeterType.ThreePhase)
                        calibrate = new CalibrateM307();
                    else
                        calibrate = new CalibrateM107();
                    break;
            }
            gridAdjustments.DataSource = calibrate.TableInit();
            gridAdjustmentsValue1.Visible = calibrate is CalibrateM107;
            // Mono shares the width among fill columns when their mode is set, not when a fill
            // weight changes, so until a layout the last column keeps the default weight and takes
            // the names' room.
            if (Type.GetType("Mono.Runtime") != null)
                gridAdjustments.PerformLayout();
        }

        /// <summary>
        /// Коэффициенты 1.. по 4 байта (Int32) с начала объекта; объект 81 - второй столбец
        /// (канал I3). Коэффициенты, которым не хватило байтов, и пустой объект показываются "-".
        /// Записать таблицу можно после того, как она прочитана.
        /// </summary>
        private void gridAdjustments_Set(MtrObject obj)
        {
            DataTable table = gridAdjustments.DataSource as DataTable;
            string column = obj.Id == 81 ? "gridAdjustmentsValue1" : "gridAdjustmentsValue0";
            if (calibrate == null || table == null || !table.Columns.Contains(column))
                return;
            byte[] data = obj.AsBytes;
            for (int i = 1; i < calibrate.GetCoefficientsCount() && i < table.Rows.Count; i++)
            {
                int at = (i - 1) * 4;
                if (data == null || at + 4 > data.Length)
                {
                    table.Rows[i][column] = "-";
                    continue;
                }
                int v = BitConverter.ToInt32(data, at);
                if (obj.Id == 81)
                    calibrate.GetCoefficientObj(i).Value1 = v;
                else
                    calibrate.GetCoefficientObj(i).Value0 = v;
                table.Rows[i][column] = v.ToString();
            }
            if (data != null)
                btnAdjustmentsWrite.Enabled = true;
        }

        /// <summary>
        /// Изменённое усиление или смещение можно записать в счётчик.
        /// </summary>
        private void gridVpp_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            btnWriteVpp.Enabled = true;
        }

        /// <summary>
        /// Фаза и измеренные напряжения только показываются; править можно усиление и смещение.
        /// </summary>
        private void gridVpp_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                gridVpp.Rows[i].Cells[gridtxtPhase.Index].ReadOnly = true;
                gridVpp.Rows[i].Cells[gridtxtVrms.Index].ReadOnly = true;
                gridVpp.Rows[i].Cells[gridtxtVpp.Index].ReadOnly = true;
            }
        }

        private void initVPP()
        {
            vpp = new Vpp();
            tableVpp = vpp.TableInit();
            gridVpp.DataSource = tableVpp;
        }

        private void udnServiceCmdTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            digitOnly_KeyPress(sender, e);
        }
    }
}
