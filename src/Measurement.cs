/*
 * Builds the DataTables that a form shows for live measurements, meter information and energy
 * totals, then fills their cells as object values arrive from a meter. The three Init methods must
 * run first: each creates a fresh table with one row per parameter name, keeps it in a field and
 * returns it to the caller. Each Set method then takes an object id, the caller's list of ids, the
 * raw reply bytes and a preformatted string. It finds the target cell through getTableIndex and
 * writes either a value decoded from the bytes or the string. Null data always blanks the cell.
 */
namespace MeterTool
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    internal class Measurement
    {
        /// <summary>
        /// Created only by MeasurementInit and written by SetMeasure1PhaseValues and
        /// SetMeasure3PhaseValues. Calling either setter before MeasurementInit dereferences a null
        /// field.
        /// </summary>
        private System.Data.DataTable measurementTable;
        /// <summary>
        /// Created by MeterInfoInit and written only by SetMeasureInfoValues; column 0 holds the
        /// parameter name and column 1 the value.
        /// </summary>
        private System.Data.DataTable meterInfoTable; 
        /// <summary>
        /// Created by EnergyTotalInit and written only by SetEnergyValues.
        /// </summary>
        private System.Data.DataTable energyTotalTable;

        /// <summary>
        /// A cell position returned by getTableIndex. A value of -1 in either field means the
        /// object id was not found.
        /// </summary>
        private struct TableRowColumn
        {
            public int RowIndex;
            public int ColumnIndex;
        }

        /// <summary>
        /// Used only to turn the 32-bit value of object id 0 into display text.
        /// </summary>
        private Lib lib = new Lib();

        /// <summary>
        /// Replaces measurementTable with a new table and returns it. Three-phase tables get a name
        /// column plus four value columns, and single-phase tables get a name column plus one value
        /// column. Each row starts with its parameter name and empty values, and the rows keep the
        /// order of parameters. That order matters because the setters locate rows by position.
        /// </summary>
        public DataTable MeasurementInit(bool threePhase, string[] parameters)
        {
            this.measurementTable = new System.Data.DataTable();
            this.measurementTable.Columns.Clear();
            if (threePhase)
            {
                this.measurementTable.Columns.Add("Measure3PhaseParameter", typeof(string));
                this.measurementTable.Columns.Add("Measure3PhaseChannel1", typeof(string));
                this.measurementTable.Columns.Add("Measure3PhaseChannel2", typeof(string));
                this.measurementTable.Columns.Add("Measure3PhaseChannel3", typeof(string));
                this.measurementTable.Columns.Add("Measure3PhaseChannelTotal", typeof(string));
            }
            else
            {
                this.measurementTable.Columns.Add("Measure1PhaseParameter", typeof(string));
                this.measurementTable.Columns.Add("Measure1PhaseValue", typeof(string));
            }
            

            this.measurementTable.Rows.Clear();

            // A row's index equals the parameter's index, so parameters must be listed in the same
            // order as the id list later passed to the setters, or in the fixed row order that
            // getTableIndex assumes for three-phase ids.
            for (int index = 0; index < parameters.Length; index++)
            {
                if (threePhase)
                    this.measurementTable.Rows.Add(new object[] { parameters[index], "", "", "", "" });
                else
                    this.measurementTable.Rows.Add(new object[] { parameters[index], "" });
            }
            
            return this.measurementTable;
        }

        /// <summary>
        /// Replaces meterInfoTable with a two-column table, one row per parameter with an empty
        /// value, and returns it. An empty parameters array gives a table with columns but no rows.
        /// </summary>
        public DataTable MeterInfoInit(string[] parameters)
        {
            this.meterInfoTable = new System.Data.DataTable();
            this.meterInfoTable.Columns.Clear();
            this.meterInfoTable.Columns.Add("MeterInfoParameter", typeof(string));
            this.meterInfoTable.Columns.Add("MeterInfoValue", typeof(string));
                     
            this.meterInfoTable.Rows.Clear();

            for (int index = 0; index < parameters.Length;index++ )
                this.meterInfoTable.Rows.Add(new object[] { parameters[index], "" });
            
            return this.meterInfoTable;
        }

        /// <summary>
        /// Replaces energyTotalTable and returns it. Three-phase tables get four value columns.
        /// When bidirection is false, the cells in columns 2 and 4 start as "-" instead of empty. A
        /// later SetEnergyValues call that maps to one of those cells still overwrites the "-".
        /// </summary>
        public DataTable EnergyTotalInit(bool threePhase, bool bidirection, string[] parameters)
        {
            this.energyTotalTable = new System.Data.DataTable();
            this.energyTotalTable.Columns.Clear();
            if (threePhase)
            {
                this.energyTotalTable.Columns.Add("EnergyTotal3PhParameter", typeof(string));
                this.energyTotalTable.Columns.Add("EnergyTotal3PhActiveImport", typeof(string));
                this.energyTotalTable.Columns.Add("EnergyTotal3PhActiveExport", typeof(string));
                this.energyTotalTable.Columns.Add("EnergyTotal3PhReactiveImport", typeof(string));
                this.energyTotalTable.Columns.Add("EnergyTotal3PhReactiveExport", typeof(string));
            }
            else
            {
                this.energyTotalTable.Columns.Add("EnergyTotal1PhaseParameter", typeof(string));
                this.energyTotalTable.Columns.Add("EnergyTotal1PhaseValue", typeof(string));
            }

            this.energyTotalTable.Rows.Clear();

            for (int index = 0; index < parameters.Length; index++)
            {
                if (threePhase)
                {
                    if (bidirection)
                        this.energyTotalTable.Rows.Add(new object[] { parameters[index], "", "", "", "" });
                    else
                        this.energyTotalTable.Rows.Add(new object[] { parameters[index], "", "-", "", "-" });
                }
                else
                    this.energyTotalTable.Rows.Add(new object[] { parameters[index], "" });
            }

            return this.energyTotalTable;
        }

        /// <summary>
        /// Writes a single-phase measurement into the Measure1PhaseValue column of
        /// measurementTable. Some ids fill several consecutive rows starting at the id's own row,
        /// so their rows must follow each other in the table. With null data or null text, the
        /// cells are blanked instead.
        /// </summary>
        public void SetMeasure1PhaseValues(byte objID, byte[] objIDCollection, byte[] data, string strData)
        {
            // The single-phase lookup never uses the fixed map: the row is the first position of
            // objID in objIDCollection, or -1 if it is absent.
            int row = this.getTableIndex(false, objID, objIDCollection).RowIndex;
            
            // Only the fallback string written at the end of the method is affected by
            // upper-casing; the decoded cases ignore strData.
            if (null != strData)
                strData = strData.ToUpper();

            // A missing id returns without writing anything. The row == Count test can only hold
            // if the id list is longer than the table.
            if (row == -1 || row== measurementTable.Rows.Count) return;
            
            if ((null == data)||(null == strData))
            {
                this.measurementTable.Rows[row]["Measure1PhaseValue"] = "";

                // Id 96 (0x60) owns two rows, so both are blanked, matching the two Int16 values
                // written below.
                if (objID == 96)
                    this.measurementTable.Rows[row + 1]["Measure1PhaseValue"] = "";

                else if ( objID == 93)
                {
                    // Id 93 (0x5d) owns four rows: three scaled numbers and one label.
                    for (int index = 0; index < 4; index++)
                        this.measurementTable.Rows[row + index]["Measure1PhaseValue"] = "";
                }
                else
                    return;
            }
            else
            {
                // Ids without a case here fall through to the plain upper-cased string below.
                switch (objID)
                {
                    case 0x61:
                        // Bytes 3, 2 and 1 are joined with dots and byte 0 is ignored. For
                        // example, data {9, 5, 2, 1} gives "1.2.5". data must hold at least 4
                        // bytes.
                        this.measurementTable.Rows[row]["Measure1PhaseValue"] = data[3] + "." + data[2] + "." + data[1];
                        return;

                    case 0:
                        // The first four bytes are read as a UInt32 in the machine's byte order
                        // and turned into text by lib.
                        this.measurementTable.Rows[row]["Measure1PhaseValue"] = lib.GetProjectVersionText(BitConverter.ToUInt32(data, 0));
                        return;

                    case 0x5d:
                        // Three Int32 values at offsets 0, 4 and 8 are divided by 1000 and rounded
                        // to 4 places, one per row. For example, 230512 becomes 230.512. Each
                        // row++ moves the write to the next row. The fourth row gets one of two
                        // fixed labels, chosen by the boolean at byte 12, so data needs at least
                        // 13 bytes.
                        this.measurementTable.Rows[row++]["Measure1PhaseValue"] = Math.Round((BitConverter.ToInt32(data, 0) / 1000.0), 4);
                        this.measurementTable.Rows[row++]["Measure1PhaseValue"] = Math.Round((BitConverter.ToInt32(data, 4) / 1000.0), 4);
                        this.measurementTable.Rows[row++]["Measure1PhaseValue"] = Math.Round((BitConverter.ToInt32(data, 8) / 1000.0), 4);
                        this.measurementTable.Rows[row]["Measure1PhaseValue"] = BitConverter.ToBoolean(data, 12) ? "нейтраль" : "фаза";
                        return;

                    case 0x60:
                        // Two Int16 values at offsets 0 and 2 go into this row and the next.
                        this.measurementTable.Rows[row++]["Measure1PhaseValue"] = BitConverter.ToInt16(data, 0);
                        this.measurementTable.Rows[row]["Measure1PhaseValue"] = BitConverter.ToInt16(data, 2);
                        return;
                }
                this.measurementTable.Rows[row]["Measure1PhaseValue"] = strData;
            }
        }

        /// <summary>
        /// Writes a three-phase measurement into measurementTable at the cell chosen by the fixed
        /// three-phase map. Ids outside that map are found by position in objIDCollection, in
        /// column 1.
        /// </summary>
        public void SetMeasure3PhaseValues(byte objID, byte[] objIDCollection, byte[] data, string strData)
        {
            TableRowColumn tableIndex = this.getTableIndex(true, objID, objIDCollection);

            // Returns without writing when the id has no cell.
            if (tableIndex.ColumnIndex == -1 || tableIndex.RowIndex == -1)
                return;

            // Ids 0xab, 0xac and 0xad map to column 1 of rows 7, 5 and 6. They fill that row's
            // four value columns at once, in columns 1 through 4.
            if ((objID == 0xab) || (objID == 0xac) || (objID == 0xad))
            {
                
                if (data == null)
                {
                    this.measurementTable.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex] = "";
                    this.measurementTable.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex + 1] = "";
                    this.measurementTable.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex + 2] = "";
                    this.measurementTable.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex + 3] = "";
                }
                else
                {
                    // Each value is a 4-byte Int32 divided by 1000 and rounded to 3 places, so
                    // data needs 16 bytes. For example, -1500 gives -1.5.
                    double value0 = Math.Round((BitConverter.ToInt32(data, 0) / 1000.0), 3);
                    double value1 = Math.Round((BitConverter.ToInt32(data, 4) / 1000.0), 3);
                    double value2 = Math.Round((BitConverter.ToInt32(data, 8) / 1000.0), 3);
                    double value3 = Math.Round((BitConverter.ToInt32(data, 12) / 1000.0), 3);
                    // ToString uses the current culture, so the decimal separator shown follows
                    // the system settings.
                    this.measurementTable.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex] = value0.ToString();
                    this.measurementTable.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex + 1] = value1.ToString();
                    this.measurementTable.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex + 2] = value2.ToString();
                    this.measurementTable.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex + 3] = value3.ToString();
                }
            }
            else
            {
                // Other ids store strData as given, without upper-casing. Null data blanks the
                // cell even when strData is present.
                this.measurementTable.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex] = (data == null) ? "" : strData;
            }
        }

        /// <summary>
        /// Writes into column 1 of meterInfoTable. The decoding matches SetMeasure1PhaseValues for
        /// ids 0, 96 and 97, but there is no four-row case.
        /// </summary>
        public void SetMeasureInfoValues(byte objID, byte[] objIDCollection, byte[] data, string strData)
        {
            if (null != strData)
                strData = strData.ToUpper();

            // Passing true applies the three-phase fixed map first. Ids 100 to 0xa6 and 0xab to
            // 0xad get fixed rows from that map. Ids 0, 96 and 97 are not in the map, so they are
            // looked up by position in objIDCollection.
            int row = this.getTableIndex(true, objID, objIDCollection).RowIndex;

            if ((-1 == row )|| (row== meterInfoTable.Rows.Count)) return;

            // Id 96 blanks two rows because its decoded form below writes two rows.
            if ((null == data) || (null == strData))
            {
                meterInfoTable.Rows[row][1] = "";
                if (objID == 96)
                    meterInfoTable.Rows[row+1][1] = "";
                    
            }
            else
            {

                switch (objID)
                {
                    case 0:
                        this.meterInfoTable.Rows[row][1] = lib.GetProjectVersionText(BitConverter.ToUInt32(data, 0));
                        return;

                    case 96:
                        this.meterInfoTable.Rows[row++][1] = BitConverter.ToInt16(data, 0);
                        this.meterInfoTable.Rows[row][1] = BitConverter.ToInt16(data, 2);
                        return;
                    case 97:
                        // Same dotted form as in SetMeasure1PhaseValues: bytes 3, 2 and 1, with
                        // byte 0 ignored.
                        meterInfoTable.Rows[row][1] = data[3] + "." + data[2] + "." + data[1];
                        return;
                    
                }
                // Ids without a case get the upper-cased string.
                meterInfoTable.Rows[row][1] = strData;
            }
        }
        
        /// <summary>
        /// Maps an object id to a table cell. When ThreePhase is true, a fixed switch gives the row
        /// and column for known ids. Any other id gets column 1 and the row of its first occurrence
        /// in objIDArr. When ThreePhase is false, only that lookup is used. A result of -1 means
        /// not found.
        /// </summary>
        private TableRowColumn getTableIndex(bool ThreePhase, byte objId, byte[] objIDArr)
        {
            // Both fields start at -1, so a failed lookup returns row -1. In the fallback, the
            // column is already 1 even when the row stays -1.
            TableRowColumn tableRC;
            tableRC.RowIndex = -1;
            tableRC.ColumnIndex = -1;

            if (ThreePhase)
            {
                switch (objId)
                {
                    // Ids 100 to 0x75 fill a grid of five rows. Rows 0 and 1 use columns 1 to 3,
                    // and rows 2, 3 and 4 use columns 1 to 4.
                    case 100:
                        {
                            tableRC.RowIndex = 0;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0x65:
                        {
                            tableRC.RowIndex = 0;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 0x66:
                        {
                            tableRC.RowIndex = 0;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 0x67:
                        {
                            tableRC.RowIndex = 1;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0x68:
                        {
                            tableRC.RowIndex = 1;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 0x69:
                        {
                            tableRC.RowIndex = 1;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 0x6a:
                        {
                            tableRC.RowIndex = 2;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0x6b:
                        {
                            tableRC.RowIndex = 2;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 0x6c:
                        {
                            tableRC.RowIndex = 2;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 0x6d:
                        {
                            tableRC.RowIndex = 2;
                            tableRC.ColumnIndex = 4;
                            break;
                        }
                    case 110:
                        {
                            tableRC.RowIndex = 3;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0x6f:
                        {
                            tableRC.RowIndex = 3;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 0x70:
                        {
                            tableRC.RowIndex = 3;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 0x71:
                        {
                            tableRC.RowIndex = 3;
                            tableRC.ColumnIndex = 4;
                            break;
                        }
                    case 0x72:
                        {
                            tableRC.RowIndex = 4;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0x73:
                        {
                            tableRC.RowIndex = 4;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 0x74:
                        {
                            tableRC.RowIndex = 4;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 0x75:
                        {
                            tableRC.RowIndex = 4;
                            tableRC.ColumnIndex = 4;
                            break;
                        }
                    // These three ids sit in column 1 of rows 5 to 7, and SetMeasure3PhaseValues
                    // expands each across columns 1 to 4.
                    case 0xac:
                        {
                            tableRC.RowIndex = 5;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0xad:
                        {
                            tableRC.RowIndex = 6;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0xab:
                        {
                            tableRC.RowIndex = 7;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    // Ids 0x76 to 0x7e give rows 0 to 8 of column 1. These positions overlap cells
                    // used by the ids above, so the caller decides which table the cell is written
                    // into.
                    case 0x76:
                        {
                            tableRC.RowIndex = 0;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0x77:
                        {
                            tableRC.RowIndex = 1;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 120:
                        {
                            tableRC.RowIndex = 2;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0x79:
                        {
                            tableRC.RowIndex = 3;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0x7a:
                        {
                            tableRC.RowIndex = 4;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0x7b:
                        {
                            tableRC.RowIndex = 5;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0x7c:
                        {
                            tableRC.RowIndex = 6;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0x7d:
                        {
                            tableRC.RowIndex = 7;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    case 0x7e:
                        {
                            tableRC.RowIndex = 8;
                            tableRC.ColumnIndex = 1;
                            break;
                        }
                    // Ids 0x95 to 0x9d give rows 0 to 8 of column 2.
                    case 0x95:
                        {
                            tableRC.RowIndex = 0;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 150:
                        {
                            tableRC.RowIndex = 1;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 0x97:
                        {
                            tableRC.RowIndex = 2;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 0x98:
                        {
                            tableRC.RowIndex = 3;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 0x99:
                        {
                            tableRC.RowIndex = 4;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 0x9a:
                        {
                            tableRC.RowIndex = 5;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 0x9b:
                        {
                            tableRC.RowIndex = 6;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 0x9c:
                        {
                            tableRC.RowIndex = 7;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    case 0x9d:
                        {
                            tableRC.RowIndex = 8;
                            tableRC.ColumnIndex = 2;
                            break;
                        }
                    // Ids 0x7f to 0x87 give rows 0 to 8 of column 3.
                    case 0x7f:
                        {
                            tableRC.RowIndex = 0;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 0x80:
                        {
                            tableRC.RowIndex = 1;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 0x81:
                        {
                            tableRC.RowIndex = 2;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 130:
                        {
                            tableRC.RowIndex = 3;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 0x83:
                        {
                            tableRC.RowIndex = 4;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 0x84:
                        {
                            tableRC.RowIndex = 5;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 0x85:
                        {
                            tableRC.RowIndex = 6;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 0x86:
                        {
                            tableRC.RowIndex = 7;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    case 0x87:
                        {
                            tableRC.RowIndex = 8;
                            tableRC.ColumnIndex = 3;
                            break;
                        }
                    // Ids 0x9e to 0xa6 give rows 0 to 8 of column 4.
                    case 0x9e:
                        {
                            tableRC.RowIndex = 0;
                            tableRC.ColumnIndex = 4;
                            break;
                        }
                    case 0x9f:
                        {
                            tableRC.RowIndex = 1;
                            tableRC.ColumnIndex = 4;
                            break;
                        }
                    case 160:
                        {
                            tableRC.RowIndex = 2;
                            tableRC.ColumnIndex = 4;
                            break;
                        }
                    case 0xa1:
                        {
                            tableRC.RowIndex = 3;
                            tableRC.ColumnIndex = 4;
                            break;
                        }
                    case 0xa2:
                        {
                            tableRC.RowIndex = 4;
                            tableRC.ColumnIndex = 4;
                            break;
                        }
                    case 0xa3:
                        {
                            tableRC.RowIndex = 5;
                            tableRC.ColumnIndex = 4;
                            break;
                        }
                    case 0xa4:
                        {
                            tableRC.RowIndex = 6;
                            tableRC.ColumnIndex = 4;
                            break;
                        }
                    case 0xa5:
                        {
                            tableRC.RowIndex = 7;
                            tableRC.ColumnIndex = 4;
                            break;
                        }
                    case 0xa6:
                        {
                            tableRC.RowIndex = 8;
                            tableRC.ColumnIndex = 4;
                            break;
                        }
                    // Unmapped ids fall back to a linear search. With duplicate ids the first
                    // match wins. objIDArr must be non-null on this path.
                    default:
                        {
                            tableRC.ColumnIndex = 1;

                            for (int i = 0; i < objIDArr.Length; i++)
                            {
                                if (objId == objIDArr[i])
                                {
                                    tableRC.RowIndex = i;
                                    break;
                                }
                            }
                            break;

                        }
                }
            }
            else
            {
                // Single-phase tables have one value column, so only the row has to be found.
                tableRC.ColumnIndex = 1;
                
                for (int i = 0; i < objIDArr.Length; i++)
                {
                    if (objId == objIDArr[i])
                    {
                        tableRC.RowIndex = i;
                        break;
                    }
                }
            }
            return tableRC;
        }
        /// <summary>
        /// Writes one cell of energyTotalTable, using the fixed map when ThreePhase is true and the
        /// positional lookup otherwise. For example, three-phase id 0x97 maps to row 2, column 2.
        /// strData is stored unchanged, or empty when data is null.
        /// </summary>
        public void SetEnergyValues(bool ThreePhase, byte objID, byte[] objIDCollection, byte[] data, string strData)
        {
            TableRowColumn tableIndex = this.getTableIndex(ThreePhase, objID, objIDCollection);

            if (tableIndex.ColumnIndex == -1 || tableIndex.RowIndex == -1) return;
            
            this.energyTotalTable.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex] = (data == null) ? "" : strData;
        }
    }
}
