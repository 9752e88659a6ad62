/*
 * Edits and transfers a year-long street-light switching schedule for two pulse outputs, kept as
 * the byte arrays st_light_A and st_light_R. The grid shows one month of one array through the
 * st_light DataTable, with one row per day and eight zone columns. Context-menu actions change
 * cells as text, update_schedule_data_array copies the grid back into the selected month block,
 * and gridTableStreetLights_Show copies a block out to the grid. Write handlers cut an array into
 * 124-byte parts and queue one meter frame per part, read handlers queue one request per part, and
 * the file handlers convert a whole array to and from text lines. The pulse-output combo picks the
 * array for every transfer, the month combo picks the block for the grid and the current-month
 * transfers, and st_light_init must run first to build the table, the menus and the default
 * arrays.
 */
namespace MeterTool
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Media;
    using System.Windows.Forms;

    public partial class FrmMain: Form
    {
        /// <summary>
        /// Sets up the street-light tab in a fixed order: it builds the table and menus, fills both
        /// year arrays, applies the short-month clearing, sets the month and output combos, and
        /// only then calls gridTableStreetLights_Show. That call reads both combo indices and
        /// copies a block out of the arrays, so it has to come after both are ready.
        /// </summary>
        private void st_light_init()
        {
            // Column 0 holds the day number; the eight zone columns hold cell text, which is a
            // time, a time followed by strLightOnSymbol, or "-".
            this.st_light = new DataTable();
            this.st_light.Columns.Add( "colDayOfMonth", typeof( string ) );
            // добавляем столбец, который будет хранить данные о состоянии освещения
            this.st_light.Columns.Add( "colLightsZone1", typeof( string ) );
            this.st_light.Columns.Add( "colLightsZone2", typeof( string ) );
            this.st_light.Columns.Add( "colLightsZone3", typeof( string ) );
            this.st_light.Columns.Add( "colLightsZone4", typeof( string ) );
            this.st_light.Columns.Add( "colLightsZone5", typeof( string ) );
            this.st_light.Columns.Add( "colLightsZone6", typeof( string ) );
            this.st_light.Columns.Add( "colLightsZone7", typeof( string ) );
            this.st_light.Columns.Add( "colLightsZone8", typeof( string ) );


            // The handlers below index st_light.Rows with the grid cell's RowIndex and
            // ColumnIndex, so the grid's row and column order must stay the same as the table's.
            this.gridTableStreetLights.DataSource = this.st_light;
            // The height is 21 row-template heights whatever the number of days in the month.
            this.gridTableStreetLights.Height = (this.gridTableStreetLights.RowTemplate.Height * 21);
            
            int day_index;
            // Adds one row per day of the current calendar month; DaysInMonth is indexed from
            // zero, so January is DaysInMonth[0].
            for ( day_index = 0; day_index < DaysInMonth[DateTime.Now.Month - 1]; day_index++ )
            {
                // Only the day number, counted from 1, is set; the eight zone entries of the array
                // are left null.
                object[] row_values = new object[9];
                row_values[0] = (day_index + 1).ToString();
                this.st_light.Rows.Add( row_values );
            }

            // задаем внешний вид контекстного меню
            this.toolStripStLightSet.Text = english_language ? "Set switching time" : "Задать время переключения";
            // Each menu text is picked by english_language, English or Russian.
            this.toolStripStLightOn.Text = english_language ? "Light on" : "Включить освещение";
            this.toolStripStLightOff.Text = english_language ? "Light off" : "Выключить освещение";
            this.toolStripStLightClear.Text = english_language ? "Remove switch" : "Убрать переключение";

            // устанавливаем соответствия кнопок определенным требуемым функциям
            this.toolStripStLightSet.Click += new EventHandler( this.toolStripStLightSet_Click );
            this.toolStripStLightOn.Click += new EventHandler( this.toolStripStLightOn_Click );
            this.toolStripStLightOff.Click += new EventHandler( this.toolStripStLightOff_Click );
            this.toolStripStLightClear.Click += new EventHandler( this.toolStripStLightClear_Click );

            // присваиваем всем зонам контекстное меню
            ContextMenuStrip curr_strip = new ContextMenuStrip();
            // All zone columns share one menu instance.
            foreach ( DataGridViewColumn curr_zone in this.gridTableStreetLights.Columns )
            {
                // Column 0, the day number, gets no menu, so zone actions can't start from the day
                // column.
                if ( curr_zone.Index != 0 )
                {
                    curr_zone.ContextMenuStrip = curr_strip;
                    curr_zone.ContextMenuStrip.Items.Add( this.toolStripStLightSet );
                    curr_zone.ContextMenuStrip.Items.Add( this.toolStripStLightOn );
                    curr_zone.ContextMenuStrip.Items.Add( this.toolStripStLightOff );
                    curr_zone.ContextMenuStrip.Items.Add( this.toolStripStLightClear );
                }
            }
            // Mono's grid never shows a column's menu: there the zone menu opens on a right click
            // of a zone cell.
            if ( Type.GetType( "Mono.Runtime" ) != null )
                this.gridTableStreetLights.CellMouseClick += ( sender, e ) => { if ( e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex > 0 ) curr_strip.Show( Cursor.Position ); };

            // заполняем
            for ( day_index = 0; day_index < st_light_year_schedule_size; day_index++ )
            {
                Int32[] Months31SchedulerCheck = new Int32[] { 1, 3, 5, 8, 10 };
                // Every byte of both arrays starts as 0xFF, which the file export prints as an
                // empty slot (mode 3, hours 63, minutes 255).
                this.st_light_A[day_index] = 0xFF;
                this.st_light_R[day_index] = 0xFF;
                foreach ( Int32 month_index in Months31SchedulerCheck )
                {
                    // The clearing runs after each fill step, so the cleared bytes are zero when
                    // the loop ends even though the fill passes over their positions.
                    this.schedule_correction31( month_index );
                }
            }

            // автоматически устанавливаем текущий месяц в таблице
            this.cboMonthStreetLights.SelectedIndex = DateTime.Now.Month - 1;
            // Index 0 selects output A (st_light_A, meter object 54); any other index selects R
            // (st_light_R, object 55).
            this.cboStreetLightsPulseOutput.SelectedIndex = 0;
            this.gridTableStreetLights_Show( this.cboMonthStreetLights.SelectedIndex, this.cboStreetLightsPulseOutput.SelectedIndex );


            // Fills the read and write menus for output A, as the button handlers would.
            this.StreetLightsReadStrip.Items.Clear();
            this.StreetLightsWriteStrip.Items.Clear();
            if ( this.cboStreetLightsPulseOutput.SelectedIndex == 0 )
            {
                this.StreetLightsReadStrip.Items.Add( this.str_StLightA_BtnMnu_ReadCurrentMonth );
                this.StreetLightsReadStrip.Items.Add( this.str_StLightA_BtnMnu_ReadAllMonth );
                this.StreetLightsReadStrip.Items.Add( this.str_StLightA_BtnMnu_ReadFromFile );
                this.StreetLightsWriteStrip.Items.Add( this.str_StLightA_BtnMnu_WriteCurrentMonth );
                this.StreetLightsWriteStrip.Items.Add( this.str_StLightA_BtnMnu_WriteAllMonth );
                this.StreetLightsWriteStrip.Items.Add( this.str_StLightA_BtnMnu_WriteToFile );
            }
            else
            {
                this.StreetLightsReadStrip.Items.Add( this.str_StLightR_BtnMnu_ReadCurrentMonth );
                this.StreetLightsReadStrip.Items.Add( this.str_StLightR_BtnMnu_ReadAllMonth );
                this.StreetLightsReadStrip.Items.Add( this.str_StLightR_BtnMnu_ReadFromFile );
                this.StreetLightsWriteStrip.Items.Add( this.str_StLightR_BtnMnu_WriteCurrentMonth );
                this.StreetLightsWriteStrip.Items.Add( this.str_StLightR_BtnMnu_WriteAllMonth );
                this.StreetLightsWriteStrip.Items.Add( this.str_StLightR_BtnMnu_WriteToFile );
            }
        }

        /// <summary>
        /// Zeroes fixed bytes in one month block of both arrays for the month indices handled here,
        /// which the case comments name as February, April, June, September and November. Any other
        /// index matches no case and changes nothing. Example: month 3 clears the byte at 3 *
        /// st_light_month_schedule_size + 480 and the byte after it, in st_light_A and in
        /// st_light_R.
        /// </summary>
        private void schedule_correction31( Int32 month_index )
        {
            switch ( month_index )
            {
                case 1: // февраль
                case 3: // апрель
                case 5: // июнь
                case 8: // сентябрь
                case 10: // ноябрь
                    {
                        // Month 1 clears two byte pairs, at offsets 464 and 480 of its block; the
                        // other four months clear only the pair at 480.
                        if ( month_index == 1 )
                        {
                            this.st_light_A[month_index * st_light_month_schedule_size + 464] = 0;
                            this.st_light_A[month_index * st_light_month_schedule_size + 464 + 1] = 0;
                            this.st_light_A[month_index * st_light_month_schedule_size + 480] = 0;
                            this.st_light_A[month_index * st_light_month_schedule_size + 480 + 1] = 0;
                            this.st_light_R[month_index * st_light_month_schedule_size + 464] = 0;
                            this.st_light_R[month_index * st_light_month_schedule_size + 464 + 1] = 0;
                            this.st_light_R[month_index * st_light_month_schedule_size + 480] = 0;
                            this.st_light_R[month_index * st_light_month_schedule_size + 480 + 1] = 0;
                        }
                        else
                        {
                            this.st_light_A[month_index * st_light_month_schedule_size + 480] = 0;
                            this.st_light_A[month_index * st_light_month_schedule_size + 480 + 1] = 0;
                            this.st_light_R[month_index * st_light_month_schedule_size + 480] = 0;
                            this.st_light_R[month_index * st_light_month_schedule_size + 480 + 1] = 0;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies one month block out of the array chosen by pulse_output into a new buffer and
        /// passes that buffer to gridTableStreetLights_Set, so the grid is filled from a copy and
        /// the array is not handed over. Block m starts at m * st_light_month_schedule_size.
        /// </summary>
        private void gridTableStreetLights_Show( Int32 month, Int32 pulse_output )
        {
            Byte[] data_to_parse = new Byte[st_light_month_schedule_size];
            if ( pulse_output == 0 )
            {
                // Pulse output 0 reads st_light_A; any other value reads st_light_R.
                Array.Copy( this.st_light_A, ( month * st_light_month_schedule_size ), data_to_parse, 0, st_light_month_schedule_size );
            }
            else
            {
                Array.Copy( this.st_light_R, ( month * st_light_month_schedule_size ), data_to_parse, 0, st_light_month_schedule_size );
            }
            this.gridTableStreetLights_Set( data_to_parse );
        }

        /// <summary>
        /// Writes one of three kinds of text into the target zone cells of st_light and then calls
        /// gridTableStreetLights_CellParsing. A five-character time is stored with strLightOnSymbol
        /// appended when light_state is true and the time matches regex_time. The string "-"
        /// replaces the cell. Any other string, such as the empty one from the On and Off items,
        /// keeps the cell's first five characters and only adds or drops the on-symbol. A null
        /// selection or null time returns before any change.
        /// </summary>
        private void set_light_data_in_table( DataGridViewSelectedCellCollection SelectedCells, string time, Boolean light_state )
        {
            if ( SelectedCells == null || time == null )
            {
                return;
            }
            // With several cells selected, every selected zone cell is changed and day cells are
            // skipped. With one cell or none, the target is mouseLocation, the cell recorded by
            // gridTableStreetLights_CellMouseEnter, not the selection.
            if ( SelectedCells.Count > 1 )
            {
                foreach ( DataGridViewCell curr_cell in SelectedCells )
                {
                    if ( curr_cell.ColumnIndex != 0 )
                    {
                        // A five-character time that fails regex_time is still written, only
                        // without the on-symbol.
                        if ( time.Length == 5 )
                        {
                            if ( this.regex_time.IsMatch( time ) )
                            {
                                this.st_light.Rows[curr_cell.RowIndex][curr_cell.ColumnIndex] = ( light_state ? time + this.strLightOnSymbol : time );
                            }
                            else
                            {
                                this.st_light.Rows[curr_cell.RowIndex][curr_cell.ColumnIndex] = time;
                            }
                        }
                        else if ( time == "-" )
                        {
                            this.st_light.Rows[curr_cell.RowIndex][curr_cell.ColumnIndex] = "-";
                        }
                        else
                        {
                            // Example: a cell holding "18:30" followed by the symbol is cut to
                            // "18:30" and gets the symbol back only when light_state is true; text
                            // that fails regex_time is written back trimmed and without the
                            // symbol.
                            String temp_curr_time_in_cell = this.st_light.Rows[curr_cell.RowIndex][curr_cell.ColumnIndex].ToString();
                            if ( temp_curr_time_in_cell.Length > 5 )
                            {
                                temp_curr_time_in_cell = temp_curr_time_in_cell.Remove( 5 );
                            }
                            if ( this.regex_time.IsMatch( temp_curr_time_in_cell ) )
                            {
                                this.st_light.Rows[curr_cell.RowIndex][curr_cell.ColumnIndex] = ( light_state ? temp_curr_time_in_cell + this.strLightOnSymbol : temp_curr_time_in_cell );
                            }
                            else
                            {
                                this.st_light.Rows[curr_cell.RowIndex][curr_cell.ColumnIndex] = temp_curr_time_in_cell;
                            }
                        }
                    }
                }
            }
            else
            {
                // If the pointer was last over the day column, nothing is changed and the parse
                // step at the end is skipped as well.
                if ( this.mouseLocation.ColumnIndex == 0 )
                {
                    return;
                }

                // Same three cases as the multi-cell loop, applied to the single cell under
                // mouseLocation.
                if ( time.Length == 5 )
                {
                    if ( this.regex_time.IsMatch( time ) )
                    {
                        this.st_light.Rows[this.mouseLocation.RowIndex][this.mouseLocation.ColumnIndex] = ( light_state ? time + this.strLightOnSymbol : time );
                    }
                    else
                    {
                        this.st_light.Rows[this.mouseLocation.RowIndex][this.mouseLocation.ColumnIndex] = time;
                    }
                }
                else if ( time == "-" )
                {
                    this.st_light.Rows[this.mouseLocation.RowIndex][this.mouseLocation.ColumnIndex] = "-";
                }
                else
                {
                    String temp_curr_time_in_cell = this.st_light.Rows[this.mouseLocation.RowIndex][this.mouseLocation.ColumnIndex].ToString();
                    if ( temp_curr_time_in_cell.Length > 5 )
                    {
                        temp_curr_time_in_cell = temp_curr_time_in_cell.Remove( 5 );
                    }
                    if ( this.regex_time.IsMatch( temp_curr_time_in_cell ) )
                    {
                        this.st_light.Rows[this.mouseLocation.RowIndex][this.mouseLocation.ColumnIndex] = ( light_state ? temp_curr_time_in_cell + this.strLightOnSymbol : temp_curr_time_in_cell );
                    }
                    else
                    {
                        this.st_light.Rows[this.mouseLocation.RowIndex][this.mouseLocation.ColumnIndex] = temp_curr_time_in_cell;
                    }
                }
            }
            // Re-parses the grid after the edits; the early returns above skip this call.
            this.gridTableStreetLights_CellParsing();
        }

        /// <summary>
        /// Reads the grid back as bytes through gridTableStreetLights_Get and overwrites the
        /// selected month block of the selected array. The combos are read at call time, so the
        /// grid is stored in whatever block and array they point to at that moment. The short-month
        /// clearing then runs again, so those fixed bytes are zero whatever the grid produced.
        /// </summary>
        private void update_schedule_data_array()
        {
            Byte[] New_Data = this.gridTableStreetLights_Get();
            if ( this.cboStreetLightsPulseOutput.SelectedIndex == 0 )
            {
                Array.Copy( New_Data, 0, this.st_light_A, ( this.cboMonthStreetLights.SelectedIndex * st_light_month_schedule_size ), st_light_month_schedule_size );
            }
            else
            {
                Array.Copy( New_Data, 0, this.st_light_R, ( this.cboMonthStreetLights.SelectedIndex * st_light_month_schedule_size ), st_light_month_schedule_size );
            }
            Int32[] Months31SchedulerCheck = new Int32[] { 1, 3, 5, 8, 10 };
            foreach ( Int32 month_index in Months31SchedulerCheck )
            {
                this.schedule_correction31( month_index );
            }
        }

        /// <summary>
        /// Returns a pair built from the zone cell to the left of the target: that cell's hours,
        /// and its minutes plus one. Example: "18:30" in zone 2 gives {18, 31} for a target in zone
        /// 3. A target in zone 1, a "-" neighbour, or neighbour text that fails regex_time gives
        /// {0, 0}, and so do a null selection and a day-column target.
        /// </summary>
        private Byte[] get_next_time_zone( DataGridViewSelectedCellCollection SelectedCells )
        {
            // The default {0, 0} is also what the method returns when no branch below sets a
            // value.
            Byte[] init_values = { 0x00, 0x00 };

            if ( SelectedCells == null )
            {
                return init_values;
            }
            // With several cells selected, only the first zone cell met while enumerating
            // SelectedCells decides the result, because every branch inside the loop breaks out of
            // it.
            if ( SelectedCells.Count > 1 )
            {
                foreach ( DataGridViewCell curr_cell in SelectedCells )
                {
                    if ( curr_cell.ColumnIndex != 0 )
                    {
                        if ( curr_cell.ColumnIndex == 1 )
                        {
                            init_values[0] = 0x00;
                            init_values[1] = 0x00;
                            break;
                        }
                        else
                        {
                            if ( this.st_light.Rows[curr_cell.RowIndex][curr_cell.ColumnIndex - 1].ToString() == "-" )
                            {
                                init_values[0] = 0x00;
                                init_values[1] = 0x00;
                                break;
                            }
                            else
                            {
                                // The neighbour's text is cut to five characters so a trailing
                                // on-symbol doesn't stop the regex_time match.
                                String temp_curr_time_in_cell = this.st_light.Rows[curr_cell.RowIndex][curr_cell.ColumnIndex - 1].ToString();
                                if ( temp_curr_time_in_cell.Length > 5 )
                                {
                                    temp_curr_time_in_cell = temp_curr_time_in_cell.Remove( 5 );
                                }
                                if ( this.regex_time.IsMatch( temp_curr_time_in_cell ) )
                                {
                                    String[] temp_str_time = temp_curr_time_in_cell.Split( new String[] { ":" }, StringSplitOptions.RemoveEmptyEntries );
                                    init_values[0] = Byte.Parse( temp_str_time[0] );
                                    // Splitting "18:30" on ':' gives "18" and "30", so the result
                                    // is 18 and 30 + 1 = 31.
                                    init_values[1] = (Byte)( Byte.Parse( temp_str_time[1] ) + 1 );
                                    break;
                                }
                                else
                                {
                                    init_values[0] = 0x00;
                                    init_values[1] = 0x00;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Single-cell path: the target is mouseLocation, as in set_light_data_in_table.
                if ( this.mouseLocation.ColumnIndex == 0 )
                {
                    return init_values;
                }

                if ( this.mouseLocation.ColumnIndex == 1 )
                {
                    init_values[0] = 0x00;
                    init_values[1] = 0x00;
                }
                else
                {
                    if ( this.st_light.Rows[this.mouseLocation.RowIndex][this.mouseLocation.ColumnIndex - 1].ToString() == "-" )
                    {
                        init_values[0] = 0x00;
                        init_values[1] = 0x00;
                    }
                    else
                    {
                        String temp_curr_time_in_cell = this.st_light.Rows[this.mouseLocation.RowIndex][this.mouseLocation.ColumnIndex - 1].ToString();
                        if ( temp_curr_time_in_cell.Length > 5 )
                        {
                            temp_curr_time_in_cell = temp_curr_time_in_cell.Remove( 5 );
                        }
                        if ( this.regex_time.IsMatch( temp_curr_time_in_cell ) )
                        {
                            String[] temp_str_time = temp_curr_time_in_cell.Split( new String[] { ":" }, StringSplitOptions.RemoveEmptyEntries );
                            init_values[0] = Byte.Parse( temp_str_time[0] );
                            init_values[1] = (Byte)( Byte.Parse( temp_str_time[1] ) + 1 );
                        }
                        else
                        {
                            init_values[0] = 0x00;
                            init_values[1] = 0x00;
                        }
                    }
                }
            }
            return init_values;
        }

        private void toolStripStLightSet_Click( Object sender, EventArgs args )
        {
            this.get_next_time_zone( this.gridTableStreetLights.SelectedCells );

            // The input dialog is opened with 00:00 as its starting time.
            StLightInputTime form_StLightInputTime = new StLightInputTime();
            form_StLightInputTime.set_parameters( 0x00, 0x00, english_language );
            
            if ( form_StLightInputTime.ShowDialog() == DialogResult.OK )
            {
                // The dialog result is split on '-' into a time and a flag, and "1" means light
                // on; for example "18:30-1" writes "18:30" with the on-symbol into the target
                // cells.
                String[] temp_str = form_StLightInputTime.get_form_data.Split( new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries );
                this.set_light_data_in_table( this.gridTableStreetLights.SelectedCells, temp_str[0], temp_str[1] == "1" );
            }
        }

        private void toolStripStLightOn_Click( Object sender, EventArgs args )
        {
            // The empty time keeps each target cell's time and only adds the on-symbol.
            this.set_light_data_in_table( this.gridTableStreetLights.SelectedCells, "", true );
        }

        private void toolStripStLightOff_Click( Object sender, EventArgs args )
        {
            // The empty time keeps each target cell's time and only removes the on-symbol.
            this.set_light_data_in_table( this.gridTableStreetLights.SelectedCells, "", false );
        }

        private void toolStripStLightClear_Click( Object sender, EventArgs args )
        {
            // "-" replaces the cell text, which marks the zone as having no switch.
            this.set_light_data_in_table( this.gridTableStreetLights.SelectedCells, "-", false );
        }

        private void gridTableStreetLights_CellMouseEnter( Object sender, DataGridViewCellEventArgs location )
        {
            // Keeps the last cell the pointer entered; the single-cell paths of
            // set_light_data_in_table and get_next_time_zone use it as their target, so it has to
            // be set before one of those actions runs.
            this.mouseLocation = location;
        }


        /// <summary>
        /// Rebuilds the write menu from the selected pulse output each time the button is clicked,
        /// so the items match the array that will be sent. Item positions are fixed: 0 writes the
        /// current month, 1 writes all months, 2 saves to a file.
        /// </summary>
        private void btnWriteStreetLights_Click( Object sender, EventArgs e )
        {
            this.StreetLightsWriteStrip.Items.Clear();
            if ( this.cboStreetLightsPulseOutput.SelectedIndex == 0 )
            {
                this.StreetLightsWriteStrip.Items.Add( this.str_StLightA_BtnMnu_WriteCurrentMonth );
                this.StreetLightsWriteStrip.Items.Add( this.str_StLightA_BtnMnu_WriteAllMonth );
                this.StreetLightsWriteStrip.Items.Add( this.str_StLightA_BtnMnu_WriteToFile );
            }
            else
            {
                this.StreetLightsWriteStrip.Items.Add( this.str_StLightR_BtnMnu_WriteCurrentMonth );
                this.StreetLightsWriteStrip.Items.Add( this.str_StLightR_BtnMnu_WriteAllMonth );
                this.StreetLightsWriteStrip.Items.Add( this.str_StLightR_BtnMnu_WriteToFile );
            }
            // With no session (grpSession.Tag null), the two device items are disabled and only
            // the file item remains usable.
            if ( this.grpSession.Tag == null )
            {
                this.StreetLightsWriteStrip.Items[0].Enabled = false;
                this.StreetLightsWriteStrip.Items[1].Enabled = false;
            }
            // The menu opens just below the button's lower-left corner.
            this.StreetLightsWriteStrip.Show( this.btnWriteStreetLights, new Point( 0, this.btnWriteStreetLights.Height ) );
            this.StreetLightsWriteStrip.Items[0].Click += new EventHandler( this.StreetLights_WriteCurrentMonth_Clicked );
            this.StreetLightsWriteStrip.Items[1].Click += new EventHandler( this.StreetLights_WriteAllMonth_Clicked );
            this.StreetLightsWriteStrip.Items[2].Click += new EventHandler( this.StreetLights_WriteToFile_Clicked );


        }

        /// <summary>
        /// Builds the read menu the same way as the write menu: items for the selected output,
        /// device items disabled without a session, and positions 0, 1 and 2 for current month, all
        /// months and file.
        /// </summary>
        private void btnReadStreetLights_Click( Object sender, EventArgs e )
        {
            this.StreetLightsReadStrip.Items.Clear();
            if ( this.cboStreetLightsPulseOutput.SelectedIndex == 0 )
            {
                this.StreetLightsReadStrip.Items.Add( this.str_StLightA_BtnMnu_ReadCurrentMonth );
                this.StreetLightsReadStrip.Items.Add( this.str_StLightA_BtnMnu_ReadAllMonth );
                this.StreetLightsReadStrip.Items.Add( this.str_StLightA_BtnMnu_ReadFromFile );
            }
            else
            {
                this.StreetLightsReadStrip.Items.Add( this.str_StLightR_BtnMnu_ReadCurrentMonth );
                this.StreetLightsReadStrip.Items.Add( this.str_StLightR_BtnMnu_ReadAllMonth );
                this.StreetLightsReadStrip.Items.Add( this.str_StLightR_BtnMnu_ReadFromFile );
            }
            if ( this.grpSession.Tag == null )
            {
                this.StreetLightsReadStrip.Items[0].Enabled = false;
                this.StreetLightsReadStrip.Items[1].Enabled = false;
            }
            this.StreetLightsReadStrip.Show( this.btnReadStreetLights, new Point( 0, this.btnReadStreetLights.Height ) );
            this.StreetLightsReadStrip.Items[0].Click += new EventHandler( this.StreetLights_ReadCurrentMonth_Clicked );
            this.StreetLightsReadStrip.Items[1].Click += new EventHandler( this.StreetLights_ReadAllMonth_Clicked );
            this.StreetLightsReadStrip.Items[2].Click += new EventHandler( this.StreetLights_ReadFromFile_Clicked );
        }


        /// <summary>
        /// Sends the selected month of the selected array to the meter as consecutive 124-byte
        /// parts.
        /// </summary>
        private void StreetLights_WriteCurrentMonth_Clicked( Object sender, EventArgs args )
        {
            // When every_day_st_light_enable is false, a message is shown and nothing is queued.
            if ( !this.every_day_st_light_enable )
            {
                MessageBox.Show( english_language ? "This function is not supported for this version of the device" : "В этой версии счетчика данная функция не поддерживается", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                return;
            }
            // Nothing is queued when AssertEmptyQueue returns false.
            if ( !this.AssertEmptyQueue() )
            {
                return;
            }

            try
            {
                // request is one buffer shared by all parts: byte 0 is the part number and bytes 1
                // to 124 are that part's data, copied from offset part * 124 of the array.
                Byte[] request = new Byte[st_light_object_schedule_size];
                if ( this.cboStreetLightsPulseOutput.SelectedIndex == 0 )
                {
                    // Part numbers are byte offsets divided by 124 with integer division. Month m
                    // starts at part m * st_light_month_schedule_size / 124, and the loop stops
                    // before part (m + 1) * st_light_month_schedule_size / 124; month 0 starts at
                    // part 0.
                    for ( Int32 i = ( this.cboMonthStreetLights.SelectedIndex * st_light_month_schedule_size ) / 124; i < ( ( this.cboMonthStreetLights.SelectedIndex + 1 ) * st_light_month_schedule_size ) / 124; i++ )
                    {
                        // 0-я секция считается начальной
                        request[0] = (Byte)i;   // номер части расписания
                        Int64 source_offset = i * 124;
                        Array.Copy( this.st_light_A, source_offset, request, 1, 124 );
                        // The buffer is stored in object 54 and its AsBytes form is passed to
                        // MakeFrame with write command 0x13; each frame is built inside the loop,
                        // right after that part's copy.
                        this.MtrObjects[54].Value = request;
                        this.queue.Enqueue( this.MakeFrame( new Object[]{
							0x13, // команда записи тарифного расписания
							54, // pscheduler_tariff_A
							this.MtrObjects[54].AsBytes // scheduler_data_A
						} ) );
                    }
                }
                else
                {
                    // Same part range and layout for output R, stored through object 55.
                    for ( Int32 i = ( this.cboMonthStreetLights.SelectedIndex * st_light_month_schedule_size ) / 124; i < ( ( this.cboMonthStreetLights.SelectedIndex + 1 ) * st_light_month_schedule_size ) / 124; i++ )
                    {
                        // 0-я секция считается начальной
                        request[0] = (Byte)i;   // номер части расписания
                        Int64 source_offset = i * 124;
                        Array.Copy( this.st_light_R, source_offset, request, 1, 124 );
                        this.MtrObjects[55].Value = request;
                        this.queue.Enqueue( this.MakeFrame( new Object[]{
							0x13, // команда записи тарифного расписания
							55, // pscheduler_tariff_R
							this.MtrObjects[55].AsBytes // scheduler_data_R
						} ) );
                    }
                }
                // The loop only queues frames; SendNext starts sending them. An exception while
                // queuing ends with a beep and no message.
                this.SendNext();
            }
            catch ( Exception )
            {
                SystemSounds.Beep.Play();
            }
        }

        /// <summary>
        /// Same as the current-month write, except that it sends all 48 parts whatever month is
        /// selected, which covers 48 * 124 = 5952 bytes from the start of the array.
        /// </summary>
        private void StreetLights_WriteAllMonth_Clicked( Object sender, EventArgs args )
        {
            if ( !this.every_day_st_light_enable )
            {
                MessageBox.Show( english_language ? "This function is not supported for this version of the device" : "В этой версии счетчика данная функция не поддерживается", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                return;
            }
            if ( !this.AssertEmptyQueue() )
            {
                return;
            }

            try
            {
                // The buffer layout is the same as in the current-month write: the part number
                // first, then 124 data bytes.
                Byte[] request = new Byte[st_light_object_schedule_size];
                if ( this.cboStreetLightsPulseOutput.SelectedIndex == 0 )
                {
                    for ( Int32 i = 0; i < 48; i++ )
                    {
                        // 0-я секция считается начальной
                        request[0] = (Byte)i;   // номер части расписания
                        Int64 source_offset = i * 124;
                        Array.Copy( this.st_light_A, source_offset, request, 1, 124 );
                        this.MtrObjects[54].Value = request;
                        this.queue.Enqueue( this.MakeFrame( new Object[]{
							0x13, // команда записи тарифного расписания
							54, // pscheduler_tariff_A
							this.MtrObjects[54].AsBytes // scheduler_data_A
						} ) );
                    }
                }
                else
                {
                    for ( Int32 i = 0; i < 48; i++ )
                    {
                        // 0-я секция считается начальной
                        request[0] = (Byte)i;   // номер части расписания
                        Int64 source_offset = i * 124;
                        Array.Copy( this.st_light_R, source_offset, request, 1, 124 );
                        this.MtrObjects[55].Value = request;
                        this.queue.Enqueue( this.MakeFrame( new Object[]{
							0x13, // команда записи тарифного расписания
							55, // pscheduler_tariff_R
							this.MtrObjects[55].AsBytes // scheduler_data_R
						} ) );
                    }
                }
                // Starts sending the queued frames; as in the current-month write, an exception
                // while queuing ends with a beep.
                this.SendNext();
            }
            catch ( Exception )
            {
                SystemSounds.Beep.Play();
            }
        }
        
        /// <summary>
        /// Exports the whole array of the selected output as text, one line per day slot: "DD.MM; "
        /// followed by eight " hh:mm-m;" entries, or " xx:xx-x;" for an empty slot.
        /// </summary>
        private void StreetLights_WriteToFile_Clicked( Object sender, EventArgs args )
        {
            try
            {
                // Keeps the folder of the last chosen file and puts the default schedule name in
                // it.
                this.saveFileDialog.FileName = Path.Combine( Path.GetDirectoryName( this.saveFileDialog.FileName ), ( english_language ? "Street light schedule.mlr" : "Расписание освещения.mlr" ) );
                if ( this.saveFileDialog.ShowDialog() != DialogResult.OK )
                {
                    return;
                }

                String[] str = new String[st_light_file_rows_number];
                Byte day_idx = 0;
                Byte month_idx = 0;

                for ( Int32 i = 0; i < st_light_file_rows_number; i++ )
                {
                    // Builds the line prefix with a two-digit day and month; for example, day_idx
                    // 4 and month_idx 2 give "05.03; ".
                    String temp_str = ( ( day_idx + 1 ) < 10 ? "0" + ( day_idx + 1 ).ToString() : ( day_idx + 1 ).ToString() ) + "." + ( ( month_idx + 1 ) < 10 ? "0" + ( month_idx + 1 ).ToString() : ( month_idx + 1 ).ToString() ) + "; ";
                    for ( Int32 j = 0; j < 8; j++ ) // 8 переключений на день 
                    {
                        Byte mode;
                        Byte hours;
                        Byte minutes;
                        if ( this.cboStreetLightsPulseOutput.SelectedIndex == 0 )
                        {
                            // Each switch is two bytes at the month block offset, plus day *
                            // st_light_day_schedule_size, plus two per switch. Bits 7-6 of the
                            // first byte are the mode, bits 5-0 the hours, and the second byte is
                            // the minutes. Example: 0x52, 0x1E gives mode 1, hours 18, minutes 30.
                            mode = (Byte)( ( this.st_light_A[( month_idx * st_light_month_schedule_size ) + ( ( day_idx * st_light_day_schedule_size ) + j * 2 )] & 0xC0 ) >> 6 );
                            hours = (Byte)( this.st_light_A[( month_idx * st_light_month_schedule_size ) + ( ( day_idx * st_light_day_schedule_size ) + j * 2 )] & 0x3F );
                            minutes = this.st_light_A[( month_idx * st_light_month_schedule_size ) + ( ( day_idx * st_light_day_schedule_size ) + j * 2 + 1 )];
                        }
                        else
                        {
                            mode = (Byte)( ( this.st_light_R[( month_idx * st_light_month_schedule_size ) + ( ( day_idx * st_light_day_schedule_size ) + j * 2 )] & 0xC0 ) >> 6 );
                            hours = (Byte)( this.st_light_R[( month_idx * st_light_month_schedule_size ) + ( ( day_idx * st_light_day_schedule_size ) + j * 2 )] & 0x3F );
                            minutes = this.st_light_R[( month_idx * st_light_month_schedule_size ) + ( ( day_idx * st_light_day_schedule_size ) + j * 2 + 1 )];
                        }
                        // Any one of the three empty markers is enough to print the slot as empty,
                        // so the pair doesn't have to be all 0xFF; 0xFF, 0xFF gives mode 3.
                        if ( ( mode == 3 ) || ( hours == 63 ) || ( minutes == 255 ) )
                        {
                            temp_str += " xx:xx-x;";
                        }
                        else
                        {
                            // Hours and minutes are zero-padded to two digits, so 0x52, 0x1E
                            // prints " 18:30-1;"; modes 0 and 2 are both written as "0".
                            temp_str += " " + ( ( hours < 10 ) ? "0" + hours.ToString() : hours.ToString() ) + ":" + ( ( minutes < 10 ) ? "0" + minutes.ToString() : minutes.ToString() ) + "-" + ( ( mode == 1 ) ? "1" : "0" ) + ";";
                        }
                    }
                    str[i] = temp_str;
                    // day_idx runs from 0 to 30 before month_idx advances, so each month gets 31
                    // lines, short months included; month_idx stops advancing at 11.
                    if ( day_idx < 30 )
                    {
                        day_idx++;
                    }
                    else
                    {
                        day_idx = 0;
                        if ( month_idx < 11 )
                        {
                            month_idx++;
                        }
                    }
                }
                // An existing file is replaced; an exception anywhere in the export is shown with
                // its message.
                File.WriteAllLines( this.saveFileDialog.FileName, str );
            }
            catch ( Exception e )
            {
                MessageBox.Show( ( english_language ? "Could not save street light schedule: " : "Не удалось сохранить расписание освещения: " ) + e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }


        /// <summary>
        /// Queues one read request, command 0x12 with the object number and part number, for each
        /// part of the selected month, using the same part range as the current-month write. This
        /// method changes neither the arrays nor the grid.
        /// </summary>
        private void StreetLights_ReadCurrentMonth_Clicked( Object sender, EventArgs args )
        {
            if ( !this.every_day_st_light_enable )
            {
                MessageBox.Show( english_language ? "This function is not supported for this version of the device" : "В этой версии счетчика данная функция не поддерживается", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                return;
            }
            if ( !this.AssertEmptyQueue() )
            {
                return;
            }

            for ( Int32 i = ( this.cboMonthStreetLights.SelectedIndex * st_light_month_schedule_size ) / 124; i < ( ( this.cboMonthStreetLights.SelectedIndex + 1 ) * st_light_month_schedule_size ) / 124; i++ )
            {
                if ( this.cboStreetLightsPulseOutput.SelectedIndex == 0 )
                {
                    // Output A reads object 54 and output R reads object 55, the same objects the
                    // write handlers use.
                    this.queue.Enqueue( this.MakeFrame( new Object[]{
						0x12, // команда чтения тарифного расписания
						54, // pscheduler_tariff_A
						(Byte)i // номер части расписания
					} ) );
                }
                else
                {
                    this.queue.Enqueue( this.MakeFrame( new Object[]{
						0x12, // команда чтения тарифного расписания
						55, // pscheduler_tariff_R
						(Byte)i // номер части расписания
					} ) );
                }
            }
            this.SendNext();
        }

        /// <summary>
        /// Requests all 48 parts of the selected output's object, whatever month is selected, with
        /// the same checks as the current-month read.
        /// </summary>
        private void StreetLights_ReadAllMonth_Clicked( Object sender, EventArgs args )
        {
            if ( !this.every_day_st_light_enable )
            {
                MessageBox.Show( english_language ? "This function is not supported for this version of the device" : "В этой версии счетчика данная функция не поддерживается", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                return;
            }
            if ( !this.AssertEmptyQueue() )
            {
                return;
            }

            if ( this.cboStreetLightsPulseOutput.SelectedIndex == 0 )
            {
                for ( Int32 i = 0; i < 48; i++ )
                {
                    this.queue.Enqueue( this.MakeFrame( new Object[]{
						0x12, // команда чтения тарифного расписания
						54, // pscheduler_tariff_A
						(Byte)i // номер части расписания
					} ) );
                }
            }
            else
            {
                for ( Int32 i = 0; i < 48; i++ )
                {
                    this.queue.Enqueue( this.MakeFrame( new Object[]{
						0x12, // команда чтения тарифного расписания
						55, // pscheduler_tariff_R
						(Byte)i // номер части расписания
					} ) );
                }
            }
            this.SendNext();
        }

        /// <summary>
        /// Loads a whole year for the selected pulse output from a text file in the format the
        /// export writes, then redraws the selected month. Each day's bytes go to the day and month
        /// read from that line's date, not to a place given by the line's position. A failed check
        /// shows a message and returns at once: lines already processed stay stored in the array,
        /// and the grid is not redrawn.
        /// </summary>
        private void StreetLights_ReadFromFile_Clicked( Object sender, EventArgs args )
        {
            try
            {
                this.openFileDialog.FileName = Path.Combine( Path.GetDirectoryName( this.openFileDialog.FileName ), ( english_language ? "Street light schedule.mlr" : "Расписание освещения.mlr" ) );
                if ( this.openFileDialog.ShowDialog() != DialogResult.OK )
                {
                    return;
                }

                String[] str = File.ReadAllLines( this.openFileDialog.FileName );

                // The line count must equal st_light_file_rows_number, the same count the export
                // writes.
                if ( str.Length != st_light_file_rows_number )
                {
                    MessageBox.Show( english_language ? "Unable to load street lighting schedule. The file has an incorrect number of lines." : "Не удалось загрузить расписание освещения. Некорректное кол-во строк в файле.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }

                for ( Int32 i = 0; i < st_light_file_rows_number; i++ )
                {
                    // RemoveEmptyEntries drops the empty piece after the trailing ';', so an
                    // exported line gives nine fields: the date and eight switches.
                    String[] temp_str = str[i].Split( new Char[] { ';' }, StringSplitOptions.RemoveEmptyEntries );
                    if ( temp_str.Length != 9 )
                    {
                        MessageBox.Show( english_language ? "Unable to load street lighting schedule. The file has an incorrect row structure on the line " + ( i + 1 ).ToString() : "Не удалось загрузить расписание освещения. Некорректный формат строки " + ( i + 1 ).ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                        return;
                    }
                    Byte Month = 1;
                    Byte Day = 1;
                    for ( Int32 j = 0; j < 9; j++ ) // 8 переключений на день 
                    {
                        if ( j == 0 )
                        {
                            // Spaces are removed before characters 0-1 are read as the day and 3-4
                            // as the month of "DD.MM".
                            if ( !Byte.TryParse( temp_str[j].Replace( " ", "" ).Substring( 0, 2 ), out Day ) )
                            {
                                MessageBox.Show( english_language ? "Unable to load street lighting schedule. The file has an incorrect day value on the line " + ( i + 1 ).ToString() : "Не удалось загрузить расписание освещения. Некорректное значение дня в строке " + ( i + 1 ).ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                                return;
                            }
                            else
                            {
                                if ( !Byte.TryParse( temp_str[j].Replace( " ", "" ).Substring( 3, 2 ), out Month ) )
                                {
                                    MessageBox.Show( english_language ? "Unable to load street lighting schedule. The file has an incorrect month value on the line " + ( i + 1 ).ToString() : "Не удалось загрузить расписание освещения. Некорректное значение месяца в строке " + ( i + 1 ).ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                                    return;
                                }
                                else
                                {
                                    // Both values become zero-based indices, so "05.03" stores
                                    // into day index 4 of month index 2.
                                    Day--;
                                    Month--;
                                }
                            }
                        }
                        else
                        {
                            // Once spaces are removed, a switch field reads "hh:mm-m": characters
                            // 0-4 are the time and character 6 is the mode. A shorter field makes
                            // Substring throw, and the outer catch reports that.
                            temp_str[j] = temp_str[j].Replace( " ", "" );
                            String time_str = temp_str[j].Substring( 0, 5 );
                            String mode_str = temp_str[j].Substring( 6, 1 );
                            // "xx:xx" or the mode "x" marks an empty slot, stored as 0xFF, 0xFF
                            // like the init fill.
                            if ( ( time_str == "xx:xx" ) || ( mode_str == "x" ) )
                            {
                                if ( this.cboStreetLightsPulseOutput.SelectedIndex == 0 )
                                {
                                    this.st_light_A[( Month * st_light_month_schedule_size ) + ( Day * st_light_day_schedule_size ) + ( ( j - 1 ) * 2 )] = 0xFF;
                                    this.st_light_A[( Month * st_light_month_schedule_size ) + ( Day * st_light_day_schedule_size ) + ( ( j - 1 ) * 2 ) + 1] = 0xFF;
                                }
                                else
                                {
                                    this.st_light_R[( Month * st_light_month_schedule_size ) + ( Day * st_light_day_schedule_size ) + ( ( j - 1 ) * 2 )] = 0xFF;
                                    this.st_light_R[( Month * st_light_month_schedule_size ) + ( Day * st_light_day_schedule_size ) + ( ( j - 1 ) * 2 ) + 1] = 0xFF;
                                }
                            }
                            else
                            {
                                Byte Hours;
                                if ( !Byte.TryParse( temp_str[j].Substring( 0, 2 ), out Hours ) )
                                {
                                    MessageBox.Show( english_language ? "Unable to load street lighting schedule. The file has an incorrect hours value on the line " + ( i + 1 ).ToString() : "Не удалось загрузить расписание освещения. Некорректное значение часов в строке " + ( i + 1 ).ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                                    return;
                                }
                                Byte Minutes;
                                if ( !Byte.TryParse( temp_str[j].Substring( 3, 2 ), out Minutes ) )
                                {
                                    MessageBox.Show( english_language ? "Unable to load street lighting schedule. The file has an incorrect minutes value on the line " + ( i + 1 ).ToString() : "Не удалось загрузить расписание освещения. Некорректное значение минут в строке " + ( i + 1 ).ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                                    return;
                                }
                                Boolean Mode;
                                // Only "1" means light on; any other mode character is stored as
                                // off.
                                if ( temp_str[j].Substring( 6, 1 ) == "1" )
                                {
                                    Mode = true;
                                }
                                else
                                {
                                    Mode = false;
                                }

                                // The first switch of a day must be 00:00, and every later
                                // non-empty switch must not be 00:00; breaking either rule rejects
                                // the file.
                                if ( j == 1 )
                                {
                                    if ( ( Hours != 0 ) || ( Minutes != 0 ) )
                                    {
                                        MessageBox.Show( english_language ? "Unable to load street lighting schedule. The file has an incorrect time value on the line " + ( i + 1 ).ToString() : "Не удалось загрузить расписание освещения. Некорректное значение времени в строке " + ( i + 1 ).ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                                        return;
                                    }
                                }
                                if ( j > 1 )
                                {
                                    if ( ( Hours == 0 ) && ( Minutes == 0 ) )
                                    {
                                        MessageBox.Show( english_language ? "Unable to load street lighting schedule. The file has an incorrect time value on the line " + ( i + 1 ).ToString() : "Не удалось загрузить расписание освещения. Некорректное значение времени в строке " + ( i + 1 ).ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                                        return;
                                    }
                                }

                                if ( this.cboStreetLightsPulseOutput.SelectedIndex == 0 )
                                {
                                    // Encodes the reverse of the export: mode 1 sets bit 6 above
                                    // the hours, and the minutes go in the next byte, so "18:30-1"
                                    // stores 0x52 and 30.
                                    this.st_light_A[( Month * st_light_month_schedule_size ) + ( Day * st_light_day_schedule_size ) + ( ( j - 1 ) * 2 )] = ( Mode ? (Byte)( Hours | 0x40 ) : Hours );
                                    this.st_light_A[( Month * st_light_month_schedule_size ) + ( Day * st_light_day_schedule_size ) + ( ( j - 1 ) * 2 ) + 1] = Minutes;
                                }
                                else
                                {
                                    this.st_light_R[( Month * st_light_month_schedule_size ) + ( Day * st_light_day_schedule_size ) + ( ( j - 1 ) * 2 )] = ( Mode ? (Byte)( Hours | 0x40 ) : Hours );
                                    this.st_light_R[( Month * st_light_month_schedule_size ) + ( Day * st_light_day_schedule_size ) + ( ( j - 1 ) * 2 ) + 1] = Minutes;
                                }
                            }
                        }
                    }
                }
                // The loaded month is drawn from the array and then re-parsed, so the grid shows the
                // loaded month for the pulse output that is currently selected.
                this.gridTableStreetLights_Show( this.cboMonthStreetLights.SelectedIndex, this.cboStreetLightsPulseOutput.SelectedIndex );
                this.gridTableStreetLights_CellParsing();
            }
            catch ( Exception e )
            {
                // Any exception, such as an unreadable file or a field too short for Substring, is
                // reported with its message; bytes already stored stay in the array.
                MessageBox.Show( ( english_language ? "Could not load street light schedule: " : "Не удалось загрузить расписание освещения: " ) + e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
    }
}
