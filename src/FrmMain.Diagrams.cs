/*
 * Reads diagram data from the meter, shows it as a table and as vector diagrams, and fills
 * street-light schedules with a standard day. A read is queued by get_diagram_data_request, either
 * once from the button or repeatedly from tmr_diagram. data_diagrams_change_handler turns a raw
 * int array indexed by InterfaceDiagram.ItemDataID into scaled values. It fills DiagramDataTable,
 * then moves the vector end points in diagrams class 0 (apparent power, items 0-3) and class 1
 * (voltages 0-2, currents 3-5) and redraws both classes. Checkbox handlers redraw only their own
 * class, and each marker picture box paints a line in the pen of its vector.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Уличное освещение и векторные диаграммы
    public partial class FrmMain
    {
        /// <summary>
        /// Wraps by whole turns, so -30 becomes 330 and 725 becomes 5; 360 itself becomes 0 because
        /// the upper loop uses &gt;=.
        /// </summary>
        private double angle_correction(double degree)
        {
            // Угол приводится к диапазону 0..360 градусов.
            while (degree < 0)
                degree += 360;
            while (degree >= 360)
                degree -= 360;
            return degree;
        }

        private void btnGetDiagramData_Click(object sender, EventArgs e)
        {
            // A one-off read is sent only when AssertEmptyQueue returns true.
            if (!AssertEmptyQueue())
                return;
            get_diagram_data_request();
        }

        private void btnStandartStreetLightTable_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(english_language ? "The schedule table will be filled with standard values for the selected month and the selected pulse output. Continue?" : "Таблица расписания будет заполнена стандартными значениями для выбранного месяца и для выбранного импульсного выхода. Продолжить?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;
            // Стандартные сутки: 00:00 - освещение включено, 07:00 - выключено, 19:00 - включено,
            // остальные переключения не заданы.
            byte[] day_schedule = { 0x40, 0, 7, 0, 0x40 | 19, 0, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            // Index 0 selects st_light_A and any other index selects st_light_R; the array is
            // written in place, so the stored schedule changes at once.
            byte[] schedule = (cboStreetLightsPulseOutput.SelectedIndex == 0) ? st_light_A : st_light_R;
            // All 31 day slots of the month get the same pattern at offset
            // month*st_light_month_schedule_size + day*st_light_day_schedule_size. The copy takes
            // st_light_day_schedule_size bytes, so day_schedule must hold at least that many.
            for (int day = 0; day < 31; day++)
                Array.Copy(day_schedule, 0, schedule, cboMonthStreetLights.SelectedIndex * st_light_month_schedule_size + day * st_light_day_schedule_size, st_light_day_schedule_size);
            // Runs after the copy so it sees the new values; the grid is then rebuilt from the
            // updated array for the same month and output.
            this.schedule_correction31(cboMonthStreetLights.SelectedIndex);
            this.gridTableStreetLights_Show(cboMonthStreetLights.SelectedIndex, cboStreetLightsPulseOutput.SelectedIndex);
        }

        /// <summary>
        /// Power checkboxes redraw only class 0, while the voltage and current checkboxes below
        /// redraw only class 1.
        /// </summary>
        private void chkDiagramApparentPowerPhaseA_CheckedChanged(object sender, EventArgs e)
        {
            diagrams_redraw(0);
        }

        private void chkDiagramApparentPowerPhaseB_CheckedChanged(object sender, EventArgs e)
        {
            diagrams_redraw(0);
        }

        private void chkDiagramApparentPowerPhaseC_CheckedChanged(object sender, EventArgs e)
        {
            diagrams_redraw(0);
        }

        private void chkDiagramApparentPowerSum_CheckedChanged(object sender, EventArgs e)
        {
            diagrams_redraw(0);
        }

        private void chkDiagramCurrentPhaseA_CheckedChanged(object sender, EventArgs e)
        {
            diagrams_redraw(1);
        }

        private void chkDiagramCurrentPhaseB_CheckedChanged(object sender, EventArgs e)
        {
            diagrams_redraw(1);
        }

        private void chkDiagramCurrentPhaseC_CheckedChanged(object sender, EventArgs e)
        {
            diagrams_redraw(1);
        }

        private void chkDiagramVoltagePhaseA_CheckedChanged(object sender, EventArgs e)
        {
            diagrams_redraw(1);
        }

        private void chkDiagramVoltagePhaseB_CheckedChanged(object sender, EventArgs e)
        {
            diagrams_redraw(1);
        }

        private void chkDiagramVoltagePhaseC_CheckedChanged(object sender, EventArgs e)
        {
            diagrams_redraw(1);
        }

        private void chkRepeatGetDiagramData_CheckedChanged(object sender, EventArgs e)
        {
            // При повторе данные запрашивает таймер, кнопка разового чтения недоступна.
            tmr_diagram.Enabled = chkRepeatGetDiagramData.Checked;
            // The one-off read button is usable only when repeating is off and
            // get_diagramm_data_enable also allows it.
            btnGetDiagramData.Enabled = !chkRepeatGetDiagramData.Checked && get_diagramm_data_enable();
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Only enabled checkboxes follow Select all, so disabled ones keep their state.
            for (int class_id = 0; class_id < diagrams.GetClassCount; class_id++)
                for (int i = 0; i < diagrams.get_item_diagramm_number(class_id); i++)
                    if (get_diagram_checkbox(class_id, i).Enabled)
                        get_diagram_checkbox(class_id, i).Checked = chkSelectAll.Checked;
        }

        /// <summary>
        /// Phase A, B, C and total must be consecutive ItemDataID values for the three power kinds,
        /// and phases A-C must be consecutive for voltage and current, since the loops add i to the
        /// phase A id.
        /// </summary>
        private void data_diagrams_change_handler(int[] data)
        {
            // Масштаб данных: однофазный счетчик - U, I, P, Q, S в тысячных долях;
            // трехфазный - U в тысячных, I в десятитысячных, P, Q, S в сотых; углы в десятых
            // долях градуса.
            bool three_phase = meterInfo.meterType == MeterType.ThreePhase;
            // Example: a raw current of 12345 becomes 1.2345 on a three-phase meter and 12.345 on
            // a single-phase one.
            double k_current = three_phase ? 0.0001 : 0.001;
            double k_power = three_phase ? 0.01 : 0.001;
            int phases = three_phase ? 3 : 1;
            double[] voltage = new double[3], current = new double[3], phi = new double[3];
            double[] active = new double[4], reactive = new double[4], apparent = new double[4];
            for (int i = 0; i < 4; i++)
            {
                active[i] = data[(int)InterfaceDiagram.ItemDataID.active_power_phaseA + i] * k_power;
                reactive[i] = data[(int)InterfaceDiagram.ItemDataID.reactive_power_phaseA + i] * k_power;
                apparent[i] = data[(int)InterfaceDiagram.ItemDataID.apparent_power_phaseA + i] * k_power;
            }
            for (int i = 0; i < 3; i++)
            {
                voltage[i] = data[(int)InterfaceDiagram.ItemDataID.voltage_phaseA + i] * 0.001;
                current[i] = data[(int)InterfaceDiagram.ItemDataID.current_phaseA + i] * k_current;
                // Atan2 uses the signs of both Q and P to pick the quadrant, so P=-1 and Q=1 give
                // 3π/4 before conversion to degrees.
                phi[i] = radian_to_degree(Math.Atan2(reactive[i], active[i]));
            }
            // Напряжение фазы A направлено вверх (90°), фазы B и C отстают от нее на углы AB и AC.
            double[] voltage_angle = {
                90,
                90 - data[(int)InterfaceDiagram.ItemDataID.angle_AB] * 0.1,
                90 - data[(int)InterfaceDiagram.ItemDataID.angle_AC] * 0.1 };

            string[] column = { "DValuePhaseA", "DValuePhaseB", "DValuePhaseC", "DValueTotal" };
            for (int i = 0; i < 4; i++)
            {
                // Phases up to the phase count are shown, plus the total column at index 3, so a
                // single-phase meter fills columns A and total. Voltage and current rows test only
                // i < phases, so their total column is always "-".
                bool shown = i < phases || (i == 3);
                DiagramDataTable.Rows[0][column[i]] = (i < phases) ? voltage[i].ToString("F2") : "-";
                DiagramDataTable.Rows[1][column[i]] = (i < phases) ? current[i].ToString("F3") : "-";
                // Power factor is P/S and shows "-" when S is zero, because double division by
                // zero would give Infinity or NaN.
                DiagramDataTable.Rows[2][column[i]] = (shown && apparent[i] != 0) ? (active[i] / apparent[i]).ToString("F3") : "-";
                DiagramDataTable.Rows[3][column[i]] = shown ? active[i].ToString("F2") : "-";
                DiagramDataTable.Rows[4][column[i]] = shown ? reactive[i].ToString("F2") : "-";
                DiagramDataTable.Rows[5][column[i]] = shown ? apparent[i].ToString("F2") : "-";
            }

            // Векторы полной мощности: P по горизонтали, Q по вертикали, самый длинный - в радиус.
            double max_apparent = 0;
            // The maximum includes the total, so the longest of the four vectors reaches radius
            // PointCount.
            for (int i = 0; i < 4; i++)
                max_apparent = Math.Max(max_apparent, Math.Abs(apparent[i]));
            // The arrays hold four entries, so class 0 must have at most four items.
            for (int i = 0; i < diagrams.get_item_diagramm_number(0); i++)
            {
                // Example: PointCount 100, P=3, Q=4, maximum 10 gives (X+30, Y-40); Y is
                // subtracted because screen y grows downward. When every S is zero, all vectors
                // collapse to BeginPoint.
                diagrams.get_object(0, i).EndPoint = (max_apparent == 0) ? BeginPoint : new System.Drawing.Point(
                    BeginPoint.X + (int)Math.Round(PointCount * active[i] / max_apparent),
                    BeginPoint.Y - (int)Math.Round(PointCount * reactive[i] / max_apparent));
                get_diagram_textbox(0, i).Text = apparent[i].ToString("F2");
            }

            // Векторы фазных напряжений и токов; ток повернут от своего напряжения на угол
            // сдвига фаз.
            double max_voltage = Math.Max(voltage[0], Math.Max(voltage[1], voltage[2]));
            // Current vectors are scaled by the largest absolute phase current, so the longest one
            // reaches full radius.
            double max_current = Math.Max(Math.Abs(current[0]), Math.Max(Math.Abs(current[1]), Math.Abs(current[2])));
            for (int i = 0; i < 3; i++)
            {
                // Example angle: raw angle_AB 1200 gives 90-120 = -30 degrees, so phase B points
                // to the lower right. Each current is drawn at its voltage angle minus phi.
                diagrams.get_object(1, i).EndPoint = diagram_vector_end(voltage[i], max_voltage, voltage_angle[i]);
                diagrams.get_object(1, i + 3).EndPoint = diagram_vector_end(Math.Abs(current[i]), max_current, voltage_angle[i] - phi[i]);
                // Vectors are set for all three phases, but the text of phases beyond the phase
                // count reads "-".
                get_diagram_textbox(1, i).Text = (i < phases) ? voltage[i].ToString("F2") : "-";
                get_diagram_textbox(1, i + 3).Text = (i < phases) ? current[i].ToString("F3") : "-";
            }
            // Both classes are redrawn only after every end point is set, so a diagram never mixes
            // old and new vectors.
            diagrams_redraw(0);
            diagrams_redraw(1);
        }

        /// <summary>
        /// Конец вектора длиной value/max радиуса под углом degree; без данных - начало координат.
        /// </summary>
        private System.Drawing.Point diagram_vector_end(double value, double max, double degree)
        {
            // A zero maximum or value returns the origin, which also avoids dividing by zero.
            if (max == 0 || value == 0)
                return BeginPoint;
            // Example: value 115, maximum 230, PointCount 100 gives length 50; at 90 degrees the
            // end is (X, Y-50).
            double length = PointCount * value / max;
            return new System.Drawing.Point(
                BeginPoint.X + (int)Math.Round(length * Math.Cos(degree_to_radian(degree))),
                BeginPoint.Y - (int)Math.Round(length * Math.Sin(degree_to_radian(degree))));
        }

        /// <summary>
        /// Запрос данных диаграмм: пакет проекта 2019 S или пакет остальных счетчиков.
        /// </summary>
        private void get_diagram_data_request()
        {
            // The frame is queued first and SendNext is then called to start sending.
            queue.Enqueue(MakeFrame(meterInfo.S ? get_diagram_data_cmd_2019S : get_diagram_data_cmd_2018));
            SendNext();
        }

        /// <summary>
        /// Маркер рядом с флажком: линия цвета вектора.
        /// </summary>
        private void diagram_marker_redraw(PaintEventArgs e, int class_id, int index)
        {
            PictureBox marker = get_diagram_marker(class_id, index);
            // Draws a horizontal line across the middle of the marker, ending at Width-1 so it
            // stays inside the box.
            e.Graphics.DrawLine(diagrams.get_object(class_id, index).Pen, 0, marker.Height / 2, marker.Width - 1, marker.Height / 2);
        }

        /// <summary>
        /// The repeat checkbox and the timer both call this, so without a session (grpSession.Tag
        /// null) neither a button read nor a timed read goes out.
        /// </summary>
        private bool get_diagramm_data_enable()
        {
            // Ответ счетчика поколения 2018 программа не разбирает.
            return grpSession.Tag != null && meterInfo.generation != MeterGeneration.M2018;
        }

        /// <summary>
        /// Apparent-power markers map to class 0 items 0-3.
        /// </summary>
        private void pctBoxApparentPowerPhaseA_Redraw(object sender, PaintEventArgs e)
        {
            diagram_marker_redraw(e, 0, 0);
        }

        private void pctBoxApparentPowerPhaseB_Redraw(object sender, PaintEventArgs e)
        {
            diagram_marker_redraw(e, 0, 1);
        }

        private void pctBoxApparentPowerPhaseC_Redraw(object sender, PaintEventArgs e)
        {
            diagram_marker_redraw(e, 0, 2);
        }

        private void pctBoxApparentPowerSum_Redraw(object sender, PaintEventArgs e)
        {
            diagram_marker_redraw(e, 0, 3);
        }

        /// <summary>
        /// Current markers map to class 1 items 3-5 and voltage markers to items 0-2, the same
        /// indexes data_diagrams_change_handler uses for the vectors.
        /// </summary>
        private void pctCurrentPhaseA_Redraw(object sender, PaintEventArgs e)
        {
            diagram_marker_redraw(e, 1, 3);
        }

        private void pctCurrentPhaseB_Redraw(object sender, PaintEventArgs e)
        {
            diagram_marker_redraw(e, 1, 4);
        }

        private void pctCurrentPhaseC_Redraw(object sender, PaintEventArgs e)
        {
            diagram_marker_redraw(e, 1, 5);
        }

        private void pctVoltagePhaseA_Redraw(object sender, PaintEventArgs e)
        {
            diagram_marker_redraw(e, 1, 0);
        }

        private void pctVoltagePhaseB_Redraw(object sender, PaintEventArgs e)
        {
            diagram_marker_redraw(e, 1, 1);
        }

        private void pctVoltagePhaseC_Redraw(object sender, PaintEventArgs e)
        {
            diagram_marker_redraw(e, 1, 2);
        }

        /// <summary>
        /// The timer may stay enabled after the session ends; each tick rechecks
        /// get_diagramm_data_enable, so such ticks send nothing.
        /// </summary>
        private void tmr_diagram_Tick(object sender, EventArgs e)
        {
            // Очередной запрос уходит, только когда предыдущие команды выполнены.
            if (queue.Count == 0 && get_diagramm_data_enable())
                get_diagram_data_request();
        }
    }
}
