/*
 * Handles four parts of the main form: the street-light schedule grid, the magnetic-field exposure
 * time, CSV export of meter tables, and the vector diagrams tab. Schedules are byte arrays in
 * which each month has a fixed block and each day's block starts with eight two-byte time slots.
 * gridTableStreetLights_Set decodes a month into the st_light table, cell parsing and formatting
 * check edited cells, and gridTableStreetLights_Get encodes the table back into a block. Meter
 * commands are queued as frames, started with SendNext, and use MtrObjects entries that
 * time_magnetic_field_show displays. Diagrams_Init resets the diagram controls and hooks Paint
 * handlers that draw each checked item from the shared centre BeginPoint to its EndPoint, using
 * index-aligned lookups of checkboxes, markers and text boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace MeterTool {
    public partial class FrmMain : Form {
        
        /// <summary>
        /// After confirmation, clears the selected month of the schedule for the chosen pulse
        /// output, then reapplies schedule_correction31 and redraws the grid from the arrays.
        /// </summary>
        void btnStreetLightClearTable_Click(object sender, EventArgs e) {
            if ((MessageBox.Show(english_language ? "This schedule table will be cleared for the selected month and the selected pulse outputю Continue?" : "Таблица расписания будет очищена для выбранного месяца и для выбранного импульсного выхода. Продолжить?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)) {
                // Month index m owns the range from m*st_light_month_schedule_size up to, but not
                // including, (m+1)*st_light_month_schedule_size; with block size S, month index 1
                // clears S through 2S-1.
                for (int index = (cboMonthStreetLights.SelectedIndex * FrmMain.st_light_month_schedule_size); (index < ((cboMonthStreetLights.SelectedIndex + 1) * FrmMain.st_light_month_schedule_size)); index = (index + 1)) {
                    // Index 0 of the pulse-output selector writes st_light_A; any other index
                    // writes st_light_R.
                    if ((cboStreetLightsPulseOutput.SelectedIndex == 0)) {
                        // 255 is the unused-slot marker: gridTableStreetLights_Set shows it as "-"
                        // and gridTableStreetLights_Get writes it for blank or unparsable cells.
                        st_light_A[index] = ((byte)(255));
                    }
                    else {
                        st_light_R[index] = ((byte)(255));
                    }
                }
                // The correction and the redisplay run only after the whole month block is reset,
                // so the grid shows the cleared state.
                this.schedule_correction31(cboMonthStreetLights.SelectedIndex);
                this.gridTableStreetLights_Show(cboMonthStreetLights.SelectedIndex, cboStreetLightsPulseOutput.SelectedIndex);
            }
        }
        
        /// <summary>
        /// Rebuilds st_light for the selected month from one month block; a null block or one of
        /// the wrong size is ignored and leaves the table unchanged.
        /// </summary>
        private void gridTableStreetLights_Set(byte[] value) {
            if (((value == null) || (value.Length != FrmMain.st_light_month_schedule_size))) {
                return;
            }
            st_light.Rows.Clear();
            // Adds one row per calendar day of the selected month: column 0 holds the day number
            // and columns 1 to 8 hold the eight time slots.
            for (int day = 0; (day < DaysInMonth[cboMonthStreetLights.SelectedIndex]); day = (day + 1)) {
                st_light.Rows.Add(new object[] {
                                (day + 1).ToString(),
                                null,
                                null,
                                null,
                                null,
                                null,
                                null,
                                null,
                                null});
            }
            // The loop bound comes from gridTableStreetLights, while cells are written into
            // st_light, so the two row counts must agree or the row indexing fails.
            for (int row = 0; (row < gridTableStreetLights.Rows.Count); row = (row + 1)) {
                for (int slot = 0; (slot < 8); slot = (slot + 1)) {
                    // Day d, slot s starts at d*st_light_day_schedule_size + 2*s; the first byte
                    // holds mode and hour, the second holds minutes.
                    int offset = ((row * FrmMain.st_light_day_schedule_size) + (slot * 2));
                    byte high = value[offset];
                    byte low = value[(offset + 1)];
                    // Either byte being 255 marks the slot as unused, whatever the other byte
                    // holds.
                    if (((high == 255) || (low == 255))) {
                        st_light.Rows[row][(slot + 1)] = "-";
                        continue;
                    }
                    // The top two bits are the mode and the low six bits are the hour. For
                    // example, high 82 (binary 01010010) with low 30 gives mode 1 and hour 18,
                    // shown as "18:30" followed by strLightOnSymbol.
                    byte mode = ((byte)(((high & 192) >> 6)));
                    byte hours = ((byte)((high & 63)));
                    string time_text = (hours.ToString("00") + (":" + low.ToString("00")));
                    if ((mode == 0)) {
                        st_light.Rows[row][(slot + 1)] = time_text;
                    }
                    else if ((mode == 1)) {
                        st_light.Rows[row][(slot + 1)] = (time_text + strLightOnSymbol);
                    }
                    else {
                        // Modes 2 and 3 have no display form and appear the same as an unused
                        // slot.
                        st_light.Rows[row][(slot + 1)] = "-";
                    }
                }
            }
            gridTableStreetLights.ClearSelection();
        }
        
        /// <summary>
        /// Encodes the st_light table back into one month block, the reverse of
        /// gridTableStreetLights_Set.
        /// </summary>
        private byte[] gridTableStreetLights_Get() {
            byte[] schedule = new byte[FrmMain.st_light_month_schedule_size];
            // The block is prefilled with 255, so bytes beyond the month's rows and any cell that
            // fails to parse stay marked as unused.
            for (int index = 0; (index < FrmMain.st_light_month_schedule_size); index = (index + 1)) {
                schedule[index] = ((byte)(255));
            }
            string[] separator = new string[] {
                    ":"};
            for (int row = 0; (row < gridTableStreetLights.Rows.Count); row = (row + 1)) {
                for (int slot = 0; (slot < 8); slot = (slot + 1)) {
                    string cell = st_light.Rows[row][(slot + 1)].ToString();
                    int offset = ((row * FrmMain.st_light_day_schedule_size) + (slot * 2));
                    byte high = ((byte)(255));
                    byte low = ((byte)(255));
                    // A five-character cell is read as a plain time; a longer one must match
                    // regex_time_light and has its trailing marker cut off at position 5. A
                    // five-character cell that fails regex_time stays 255 and is never tried
                    // against regex_time_light.
                    if ((cell != "-")) {
                        if ((cell.Length == 5)) {
                            if (regex_time.IsMatch(cell)) {
                                string[] parts = cell.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                                high = byte.Parse(parts[0]);
                                low = byte.Parse(parts[1]);
                            }
                        }
                        else if (regex_time_light.IsMatch(cell)) {
                            string[] parts = cell.Remove(5).Split(separator, StringSplitOptions.RemoveEmptyEntries);
                            // Setting bit 6 stores mode 1. For example, "18:30" plus the light-on
                            // symbol becomes high 18|64 = 82 and low 30, which Set decodes back to
                            // the same text.
                            high = ((byte)((byte.Parse(parts[0]) | 64)));
                            low = byte.Parse(parts[1]);
                        }
                    }
                    schedule[offset] = high;
                    schedule[(offset + 1)] = low;
                }
            }
            return schedule;
        }
        
        /// <summary>
        /// Normalises the whole table after editing, so that each day's slots are valid and
        /// strictly increasing, then passes the result to update_schedule_data_array.
        /// </summary>
        private void gridTableStreetLights_CellParsing() {
            string[] separator = new string[] {
                    ":"};
            // Columns form the outer loop, so column col-1 is final for every row before column
            // col is checked against it. A "-" therefore spreads to every later slot of that day.
            for (int col = 0; (col < gridTableStreetLights.ColumnCount); col = (col + 1)) {
                for (int row = 0; (row < gridTableStreetLights.RowCount); row = (row + 1)) {
                    if ((col == 0)) {
                        continue;
                    }
                    string cell = st_light.Rows[row][col].ToString();
                    // The first slot of each day is forced to "00:00". A cell whose first five
                    // characters already read "00:00", including one carrying the light-on marker,
                    // is left as it is.
                    if ((col == 1)) {
                        string first_time = "00:00";
                        if ((cell.Length > 5)) {
                            cell = cell.Remove(5);
                        }
                        if ((cell != first_time)) {
                            st_light.Rows[row][col] = first_time;
                        }
                    }
                    else {
                        string previous = st_light.Rows[row][(col - 1)].ToString();
                        bool cell_valid = (regex_time.IsMatch(cell) || regex_time_light.IsMatch(cell));
                        bool previous_valid = (regex_time.IsMatch(previous) || regex_time_light.IsMatch(previous));
                        // A slot is kept only if both it and its left neighbour match one of the
                        // two time patterns.
                        if (((cell_valid == false) || (previous_valid == false))) {
                            st_light.Rows[row][col] = "-";
                        }
                        else {
                            if ((cell.Length > 5)) {
                                cell = cell.Remove(5);
                            }
                            if ((previous.Length > 5)) {
                                previous = previous.Remove(5);
                            }
                            string[] cell_parts = cell.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                            string[] previous_parts = previous.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                            // Times are compared as minutes of the day. For example, a previous
                            // slot of "08:00" gives 480 and a cell of "07:30" gives 450, so the
                            // cell becomes "-". Equal times are also rejected, so times must
                            // strictly increase along a row.
                            ushort cell_minutes = ((ushort)(((byte.Parse(cell_parts[0]) * 60) + byte.Parse(cell_parts[1]))));
                            ushort previous_minutes = ((ushort)(((byte.Parse(previous_parts[0]) * 60) + byte.Parse(previous_parts[1]))));
                            if ((previous_minutes >= cell_minutes)) {
                                st_light.Rows[row][col] = "-";
                            }
                        }
                    }
                }
            }
            this.update_schedule_data_array();
        }
        
        /// <summary>
        /// Colours schedule cells: white for empty or "-", light gray for a valid plain time, gold
        /// for a valid time with the light-on marker, and red for anything else. The day-number
        /// column keeps its default style.
        /// </summary>
        void gridTableStreetLights_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if ((e.ColumnIndex == 0)) {
                return;
            }
            string text = ((e.Value == null) ? "" : e.Value.ToString());
            if (((text == "-") || (text == ""))) {
                e.CellStyle.BackColor = Color.White;
                return;
            }
            // Cell length decides which pattern applies, the same split that
            // gridTableStreetLights_Get uses when encoding.
            if ((text.Length == 5)) {
                e.CellStyle.BackColor = (regex_time.IsMatch(text) ? Color.LightGray : Color.Red);
            }
            else {
                e.CellStyle.BackColor = (regex_time_light.IsMatch(text) ? Color.Gold : Color.Red);
            }
        }
        
        /// <summary>
        /// Both selectors redraw the grid for the current pair of month and pulse output, so
        /// changing either one shows the matching block.
        /// </summary>
        void cboMonthStreetLights_SelectionChangeCommitted(object sender, EventArgs e) {
            this.gridTableStreetLights_Show(cboMonthStreetLights.SelectedIndex, cboStreetLightsPulseOutput.SelectedIndex);
        }
        
        void cboStreetLightsPulseOutput_SelectionChangeCommitted(object sender, EventArgs e) {
            this.gridTableStreetLights_Show(cboMonthStreetLights.SelectedIndex, cboStreetLightsPulseOutput.SelectedIndex);
        }
        
        /// <summary>
        /// Writes a cleared magnetic-field exposure time to the meter. It does nothing when
        /// AssertEmptyQueue returns false, and it refuses unless the access session index is above
        /// 0.
        /// </summary>
        void btnClearTimeMagneticField_Click(object sender, EventArgs e) {
            if ((!(this.AssertEmptyQueue() == true))) {
                return;
            }
            try {
                if ((cboSessionAccess.SelectedIndex > 0)) {
                    byte[] value = new byte[] {
                            ((byte)(255)),
                            ((byte)(255)),
                            ((byte)(255)),
                            ((byte)(255)),
                            ((byte)(255)),
                            ((byte)(255)),
                            ((byte)(255))};
                    // Object 89 is filled with seven 0xFF bytes before the frame is queued; it is
                    // the same object that the read button requests and time_magnetic_field_show
                    // displays.
                    MtrObjects[89].Value = value;
                    queue.Enqueue(MakeFrame(new object[] {
                                    ((byte)(2)),
                                    ((byte)(13)),
                                    ((byte)(10))}));
                    cmdInfo.session_not_close = true;
                    SendNext();
                }
                else {
                    MessageBox.Show(english_language ? "Insufficient access level" : "Недостаточный уровень доступа ", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        
        /// <summary>
        /// Requests object 89 from the meter; unlike the clear button, reading needs no
        /// access-level check.
        /// </summary>
        void btnReadTimeMagneticField_Click(object sender, EventArgs e) {
            if ((!(this.AssertEmptyQueue() == true))) {
                return;
            }
            try {
                MtrObjects[89].Value = null;
                queue.Enqueue(MakeFrame(new object[] {
                                ((byte)(1)),
                                ((byte)(89))}));
                SendNext();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        
        /// <summary>
        /// Shows object 89 as day.month.year hours:minutes:seconds, or as a dashed placeholder of
        /// the same shape when the object is null.
        /// </summary>
        private void time_magnetic_field_show() {
            if ((MtrObjects[89].IsNull == false)) {
                txtMagneticFieldsExposure.Text = string.Format("{0:dd.MM.yyyy HH:mm:ss}", MtrObjects[89].AsDateTime);
            }
            else {
                txtMagneticFieldsExposure.Text = "--.--.---- --:--:--";
            }
        }
        
        /// <summary>
        /// Writes a table as semicolon-separated lines after the user picks a file; cancelling the
        /// dialog writes nothing. Five header lines come before the data: the title, meter model,
        /// serial number from object 68, firmware version from object 33, and the column header
        /// line.
        /// </summary>
        private void export_to_csv_file(string file_cont_name, string column_header_name, DataTable data_table) {
            SaveCSVFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if ((SaveCSVFileDialog.ShowDialog() != DialogResult.OK)) {
                return;
            }
            try {
                int header_lines = 5;
                string[] lines = new string[(data_table.Rows.Count + header_lines)];
                lines[0] = file_cont_name;
                lines[1] = ("Модель счетчика: " + txtMeterModel.Text);
                lines[2] = ("Серийный номер: " + (MtrObjects[68].AsString + ";"));
                lines[3] = ("Версия ПО счетчика: " + (MtrObjects[33].AsString + ";"));
                lines[4] = column_header_name;
                // Data row r goes to line r+5, and every value is followed by ";". For example, a
                // row with 1, 12:00 and 5 becomes "1;12:00;5;".
                for (int line_index = header_lines; (line_index < (data_table.Rows.Count + header_lines)); line_index = (line_index + 1)) {
                    string line = "";
                    for (int i = 0; (i < data_table.Columns.Count); i = (i + 1)) {
                        line = (line + (data_table.Rows[(line_index - header_lines)][i].ToString() + ";"));
                    }
                    lines[line_index] = line;
                }
                // File.WriteAllLines replaces any existing file. Failures, such as an unwritable
                // path, are reported in a message box and no partial retry is made.
                File.WriteAllLines(SaveCSVFileDialog.FileName, lines, Encoding.Default);
            }
            catch (Exception ex) {
                MessageBox.Show((english_language ? ("Error saving file. " + ex.Message) : ("Ошибка сохранения файла. " + ex.Message)), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        
        /// <summary>
        /// Exports the profile table. Seven columns get the header with four energy directions; any
        /// other column count gets the two-energy header. An empty table shows a message instead of
        /// opening the dialog.
        /// </summary>
        void cmdPWIExport_Click(object sender, EventArgs e) {
            if ((profile.Rows.Count > 0)) {
                string column_header_line = ((profile.Columns.Count == 7) ? "№;Время;AI,кВт*ч;AE,кВт*ч;RI,квар*ч;RE,квар*ч;Неполн.интервал;" : "№;Время;A,кВт*ч;R,квар*ч;Неполн.интервал;");
                this.export_to_csv_file("Срезы мощности", column_header_line, profile);
            }
            else {
                MessageBox.Show((english_language ? "No data to export" : "Нет данных для экспорта"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        
        /// <summary>
        /// Six columns select the four-direction header. The file title comes from
        /// g_exportParameter instead of a fixed string.
        /// </summary>
        void btnEntaExport_Click(object sender, EventArgs e) {
            if ((entafile.Rows.Count > 0)) {
                string column_header_line = ((entafile.Columns.Count == 6) ? "№;Время;AI,кВт*ч;AE,кВт*ч;RI,квар*ч;RE,квар*ч" : "№;Время;A,кВт*ч;R,квар*ч");
                this.export_to_csv_file(g_exportParameter, column_header_line, entafile);
            }
            else {
                MessageBox.Show((english_language ? "No data to export" : "Нет данных для экспорта"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        
        /// <summary>
        /// Events always use the same four-column header, whatever the table's column count.
        /// </summary>
        void btnEventsExport_Click(object sender, EventArgs e) {
            if ((events.Rows.Count > 0)) {
                string column_header_line = "№;Время;Значение;Описание";
                this.export_to_csv_file("Список событий", column_header_line, events);
            }
            else {
                MessageBox.Show((english_language ? "No data to export" : "Нет данных для экспорта"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        
        /// <summary>
        /// Инициализация графиков, расположенных на вкладке 'Графики'
        /// </summary>
        /// <param name="enable">состояние доступности графиков</param>
        public void Diagrams_Init(bool enable) {
            // The five columns are added only when the count is not already 5, so repeated calls
            // do not add them twice.
            if ((DiagramDataTable.Columns.Count != 5)) {
                DiagramDataTable.Columns.Add("DParameter", typeof(string));
                DiagramDataTable.Columns.Add("DValuePhaseA", typeof(string));
                DiagramDataTable.Columns.Add("DValuePhaseB", typeof(string));
                DiagramDataTable.Columns.Add("DValuePhaseC", typeof(string));
                DiagramDataTable.Columns.Add("DValueTotal", typeof(string));
            }
            // Only the disabled state resets the table to six placeholder rows; when enabled, the
            // existing rows are kept.
            if ((enable == false)) {
                DiagramDataTable.Rows.Clear();
                DiagramDataTable.Rows.Add(new object[] {
                                "Напряжение, В",
                                "-",
                                "-",
                                "-",
                                "-"});
                DiagramDataTable.Rows.Add(new object[] {
                                "Ток, А",
                                "-",
                                "-",
                                "-",
                                "-"});
                DiagramDataTable.Rows.Add(new object[] {
                                "Cos",
                                "-",
                                "-",
                                "-",
                                "-"});
                DiagramDataTable.Rows.Add(new object[] {
                                "Активная мощность, Вт",
                                "-",
                                "-",
                                "-",
                                "-"});
                DiagramDataTable.Rows.Add(new object[] {
                                "Реактивная. мощность, вар",
                                "-",
                                "-",
                                "-",
                                "-"});
                DiagramDataTable.Rows.Add(new object[] {
                                "Полная мощность, ВА",
                                "-",
                                "-",
                                "-",
                                "-"});
                lblPhaseError.Visible = false;
            }
            gridDataDiagram.DataSource = DiagramDataTable;
            gridDataDiagram.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Rows take the header height, and the grid is sized to six rows plus the header,
            // matching the six parameter rows.
            gridDataDiagram.RowTemplate.Height = gridDataDiagram.ColumnHeadersHeight;
            gridDataDiagram.Height = (gridDataDiagram.RowTemplate.Height * 6 + gridDataDiagram.ColumnHeadersHeight);
            lblActiveDiagramLabel.BackColor = Color.Transparent;
            pctDiagramsApparentPower.Paint += new PaintEventHandler(pctDiagramsApparentPower_Redraw);
            pctDiagramsPhaseValues.Paint += new PaintEventHandler(pctDiagramsPhaseValues_Redraw);
            pctBoxApparentPowerPhaseA.Paint += new PaintEventHandler(pctBoxApparentPowerPhaseA_Redraw);
            pctBoxApparentPowerPhaseB.Paint += new PaintEventHandler(pctBoxApparentPowerPhaseB_Redraw);
            pctBoxApparentPowerPhaseC.Paint += new PaintEventHandler(pctBoxApparentPowerPhaseC_Redraw);
            pctBoxApparentPowerSum.Paint += new PaintEventHandler(pctBoxApparentPowerSum_Redraw);
            pctVoltagePhaseA.Paint += new PaintEventHandler(pctVoltagePhaseA_Redraw);
            pctVoltagePhaseB.Paint += new PaintEventHandler(pctVoltagePhaseB_Redraw);
            pctVoltagePhaseC.Paint += new PaintEventHandler(pctVoltagePhaseC_Redraw);
            pctCurrentPhaseA.Paint += new PaintEventHandler(pctCurrentPhaseA_Redraw);
            pctCurrentPhaseB.Paint += new PaintEventHandler(pctCurrentPhaseB_Redraw);
            pctCurrentPhaseC.Paint += new PaintEventHandler(pctCurrentPhaseC_Redraw);
            // The centre of the apparent-power picture box is the shared origin for both diagrams,
            // and half its width is the radius in pixels. For example, a 200x200 box gives origin
            // (100,100) and radius 100.
            BeginPoint.X = (pctDiagramsApparentPower.Width / 2);
            BeginPoint.Y = (pctDiagramsApparentPower.Height / 2);
            PointCount = (pctDiagramsApparentPower.Width / 2);
            // Diagram data changes are passed on to data_diagrams_change_handler.
            diagrams.Change += ((data_diagram) => this.data_diagrams_change_handler(data_diagram));
            chkSelectAll.Checked = false;
            chkSelectAll.Enabled = enable;
            for (int class_id = 0; (class_id < diagrams.GetClassCount); class_id = (class_id + 1)) {
                for (int i = 0; (i < diagrams.get_item_diagramm_number(class_id)); i = (i + 1)) {
                    // get_diagram_checkbox returns null past 4 items in class 0 or 6 in class 1,
                    // so get_item_diagramm_number must not exceed those counts.
                    get_diagram_checkbox(class_id, i).Enabled = enable;
                    get_diagram_checkbox(class_id, i).Checked = false;
                    // Setting EndPoint to BeginPoint marks a vector as empty, because both Paint
                    // handlers skip vectors whose EndPoint equals BeginPoint.
                    diagrams.get_object(class_id, i).EndPoint = BeginPoint;
                    get_diagram_textbox(class_id, i).Text = "-";
                    // This is evaluated inside the loop, so the value computed after the last item
                    // is the one that remains.
                    btnGetDiagramData.Enabled = (chkRepeatGetDiagramData.Enabled = get_diagramm_data_enable());
                }
            }
            // A single-phase meter leaves only the phase-A diagrams enabled.
            if ((meterInfo.meterType == MeterType.SinglePhase)) {
                chkDiagramApparentPowerPhaseB.Enabled = false;
                chkDiagramApparentPowerPhaseC.Enabled = false;
                chkDiagramApparentPowerSum.Enabled = false;
                chkDiagramVoltagePhaseB.Enabled = false;
                chkDiagramVoltagePhaseC.Enabled = false;
                chkDiagramCurrentPhaseB.Enabled = false;
                chkDiagramCurrentPhaseC.Enabled = false;
            }
        }
        
        /// <summary>
        /// Обновление графиков при их активации
        /// </summary>
        private void diagrams_redraw(int class_id) {
            // Class 0 repaints the apparent-power diagram and class 1 the phase-values diagram;
            // other ids repaint nothing.
            if ((class_id == 0)) {
                pctDiagramsApparentPower.Invalidate();
            }
            if ((class_id == 1)) {
                pctDiagramsPhaseValues.Invalidate();
            }
        }
        
        /// <summary>
        /// Вывод графиков Cos напряжения, тока
        /// </summary>
        private void pctDiagramsApparentPower_Redraw(object sender, PaintEventArgs e) {
            // Draws horizontal and vertical axes and a circle of radius PointCount around
            // BeginPoint, then each checked class-0 vector in its own pen. Drawing errors are
            // shown in a message box.
            try {
                Graphics gr = e.Graphics;
                Pen pen = new Pen(Color.Black, 1);
                gr.DrawLine(pen, (BeginPoint.X - PointCount), BeginPoint.Y, (BeginPoint.X + PointCount), BeginPoint.Y);
                gr.DrawLine(pen, BeginPoint.X, (BeginPoint.Y - PointCount), BeginPoint.X, (BeginPoint.Y + PointCount));
                // The width and height are 2*PointCount-1 so the circle stays inside the box; with
                // radius 100 at centre (100,100), it spans pixels 0 to 199.
                gr.DrawEllipse(pen, (BeginPoint.X - PointCount), (BeginPoint.Y - PointCount), (PointCount * 2 - 1), (PointCount * 2 - 1));
                for (int diag_index = 0; (diag_index < diagrams.get_item_diagramm_number(0)); diag_index = (diag_index + 1)) {
                    if ((get_diagram_checkbox(0, diag_index).Checked == true)) {
                        // Zero-length vectors are not drawn, so items still at their reset state
                        // leave no mark.
                        if ((diagrams.get_object(0, diag_index).EndPoint.Equals(BeginPoint) == false)) {
                            gr.DrawLine(diagrams.get_object(0, diag_index).Pen, BeginPoint, diagrams.get_object(0, diag_index).EndPoint);
                        }
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// Вывод графика векторов фазных напряжения, тока
        /// </summary>
        private void pctDiagramsPhaseValues_Redraw(object sender, PaintEventArgs e) {
            // Draws three arrowed reference axes from BeginPoint, then each checked class-1 vector
            // in its own pen.
            try {
                Graphics gr = e.Graphics;
                Pen pen = new Pen(Color.Black, 1);
                // The arrowhead is 3 units wide and 5 units long, drawn at the end of each axis
                // line.
                System.Drawing.Drawing2D.AdjustableArrowCap arrow = new System.Drawing.Drawing2D.AdjustableArrowCap(3, 5);
                pen.CustomEndCap = arrow;
                // The first axis points straight up, PointCount pixels long.
                gr.DrawLine(pen, BeginPoint.X, BeginPoint.Y, BeginPoint.X, (BeginPoint.Y - PointCount));
                // The sine is subtracted because screen y grows downward. The angle goes through
                // degree_to_radian and so through angle_correction first.
                double x1 = (BeginPoint.X + PointCount * Math.Cos(degree_to_radian(330)));
                double y1 = (BeginPoint.X - PointCount * Math.Sin(degree_to_radian(330)));
                gr.DrawLine(pen, BeginPoint.X, BeginPoint.Y, ((int)(Math.Round(x1, 0))), ((int)(Math.Round(y1, 0))));
                x1 = (BeginPoint.X + PointCount * Math.Cos(degree_to_radian(210)));
                y1 = (BeginPoint.X - PointCount * Math.Sin(degree_to_radian(210)));
                gr.DrawLine(pen, BeginPoint.X, BeginPoint.Y, ((int)(Math.Round(x1, 0))), ((int)(Math.Round(y1, 0))));
                for (int diag_index = 0; (diag_index < diagrams.get_item_diagramm_number(1)); diag_index = (diag_index + 1)) {
                    if ((get_diagram_checkbox(1, diag_index).Checked == true)) {
                        if ((diagrams.get_object(1, diag_index).EndPoint.Equals(BeginPoint) == false)) {
                            gr.DrawLine(diagrams.get_object(1, diag_index).Pen, BeginPoint, diagrams.get_object(1, diag_index).EndPoint);
                        }
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// Maps a class and an index to its checkbox. The order must match the diagrams' item order
        /// and the marker and textbox lookups. Only the upper bound is checked: a too-large index
        /// or an unknown class gives null, and a negative index throws.
        /// </summary>
        private CheckBox get_diagram_checkbox(int class_id, int diag_index) {
            CheckBox[] chkApparentPower = new CheckBox[] {
                    chkDiagramApparentPowerPhaseA,
                    chkDiagramApparentPowerPhaseB,
                    chkDiagramApparentPowerPhaseC,
                    chkDiagramApparentPowerSum};
            CheckBox[] chkPhaseValues = new CheckBox[] {
                    chkDiagramVoltagePhaseA,
                    chkDiagramVoltagePhaseB,
                    chkDiagramVoltagePhaseC,
                    chkDiagramCurrentPhaseA,
                    chkDiagramCurrentPhaseB,
                    chkDiagramCurrentPhaseC};
            CheckBox return_checkbox = null;
            switch (class_id) {
                case 0:
                    if ((diag_index < chkApparentPower.Length)) {
                        return_checkbox = chkApparentPower[diag_index];
                    }
                    break;
                case 1:
                    if ((diag_index < chkPhaseValues.Length)) {
                        return_checkbox = chkPhaseValues[diag_index];
                    }
                    break;
            }
            return return_checkbox;
        }
        
        /// <summary>
        /// Uses the same index order as the checkbox lookup; these are the picture boxes whose
        /// Paint handlers Diagrams_Init attaches.
        /// </summary>
        private PictureBox get_diagram_marker(int class_id, int marker_index) {
            PictureBox[] MarkerApparentPower = new PictureBox[] {
                    pctBoxApparentPowerPhaseA,
                    pctBoxApparentPowerPhaseB,
                    pctBoxApparentPowerPhaseC,
                    pctBoxApparentPowerSum};
            PictureBox[] MarkerPhaseValues = new PictureBox[] {
                    pctVoltagePhaseA,
                    pctVoltagePhaseB,
                    pctVoltagePhaseC,
                    pctCurrentPhaseA,
                    pctCurrentPhaseB,
                    pctCurrentPhaseC};
            PictureBox return_marker = null;
            switch (class_id) {
                case 0:
                    if ((marker_index < MarkerApparentPower.Length)) {
                        return_marker = MarkerApparentPower[marker_index];
                    }
                    break;
                case 1:
                    if ((marker_index < MarkerPhaseValues.Length)) {
                        return_marker = MarkerPhaseValues[marker_index];
                    }
                    break;
            }
            return return_marker;
        }
        
        /// <summary>
        /// Uses the same index order as the checkbox lookup; Diagrams_Init sets each of these boxes
        /// to "-".
        /// </summary>
        private TextBox get_diagram_textbox(int class_id, int textbox_index) {
            TextBox[] textbox_ApparentPower = new TextBox[] {
                    txtDiagramValueApparentPowerPhaseA,
                    txtDiagramValueApparentPowerPhaseB,
                    txtDiagramValueApparentPowerPhaseC,
                    txtDiagramValueApparentPowerSum};
            TextBox[] textbox_PhaseValues = new TextBox[] {
                    txtDiagramValueVoltagePhaseA,
                    txtDiagramValueVoltagePhaseB,
                    txtDiagramValueVoltagePhaseC,
                    txtDiagramValueCurrentPhaseA,
                    txtDiagramValueCurrentPhaseB,
                    txtDiagramValueCurrentPhaseC};
            TextBox return_textbox = null;
            switch (class_id) {
                case 0:
                    if ((textbox_index < textbox_ApparentPower.Length)) {
                        return_textbox = textbox_ApparentPower[textbox_index];
                    }
                    break;
                case 1:
                    if ((textbox_index < textbox_PhaseValues.Length)) {
                        return_textbox = textbox_PhaseValues[textbox_index];
                    }
                    break;
            }
            return return_textbox;
        }
        
        /// <summary>
        /// Subtracts whole turns while the angle is above 2π, so positive input ends in (0, 2π]
        /// before conversion. For example, 3.5π becomes 1.5π, which is 270. Exactly 2π gives 360,
        /// and negative angles are not wrapped.
        /// </summary>
        private double radian_to_degree(double radian) {
            while ((radian > 2 * Math.PI)) {
                radian = (radian - 2 * Math.PI);
            }
            return (radian * 180 / Math.PI);
        }
        
        /// <summary>
        /// angle_correction is applied to the degree value before the conversion to radians.
        /// </summary>
        private double degree_to_radian(double degree) {
            return (angle_correction(degree) * Math.PI / 180);
        }
    }
}
