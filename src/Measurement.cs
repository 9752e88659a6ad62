namespace MeterTool
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    internal class Measurement
    {
        private System.Data.DataTable dataTable1;
        private System.Data.DataTable dataTable2; 
        private System.Data.DataTable dataTable3;

        private struct TableRowColumn
        {
            public int RowIndex;
            public int ColumnIndex;
        }

        private Lib lib = new Lib();

        public DataTable MeasurementInit(bool threePhase, string[] parameters)
        {
            this.dataTable1 = new System.Data.DataTable();
            this.dataTable1.Columns.Clear();
            if (threePhase)
            {
                this.dataTable1.Columns.Add("Measure3PhaseParameter", typeof(string));
                this.dataTable1.Columns.Add("Measure3PhaseChannel1", typeof(string));
                this.dataTable1.Columns.Add("Measure3PhaseChannel2", typeof(string));
                this.dataTable1.Columns.Add("Measure3PhaseChannel3", typeof(string));
                this.dataTable1.Columns.Add("Measure3PhaseChannelTotal", typeof(string));
            }
            else
            {
                this.dataTable1.Columns.Add("Measure1PhaseParameter", typeof(string));
                this.dataTable1.Columns.Add("Measure1PhaseValue", typeof(string));
            }
            

            this.dataTable1.Rows.Clear();

            for (int index = 0; index < parameters.Length; index++)
            {
                if (threePhase)
                    this.dataTable1.Rows.Add(new object[] { parameters[index], "", "", "", "" });
                else
                    this.dataTable1.Rows.Add(new object[] { parameters[index], "" });
            }
            
            return this.dataTable1;
        }

        public DataTable MeterInfoInit(string[] parameters)
        {
            this.dataTable2 = new System.Data.DataTable();
            this.dataTable2.Columns.Clear();
            this.dataTable2.Columns.Add("MeterInfoParameter", typeof(string));
            this.dataTable2.Columns.Add("MeterInfoValue", typeof(string));
                     
            this.dataTable2.Rows.Clear();

            for (int index = 0; index < parameters.Length;index++ )
                this.dataTable2.Rows.Add(new object[] { parameters[index], "" });
            
            return this.dataTable2;
        }

        public DataTable EnergyTotalInit(bool threePhase, bool bidirection, string[] parameters)
        {
            this.dataTable3 = new System.Data.DataTable();
            this.dataTable3.Columns.Clear();
            if (threePhase)
            {
                this.dataTable3.Columns.Add("EnergyTotal3PhParameter", typeof(string));
                this.dataTable3.Columns.Add("EnergyTotal3PhActiveImport", typeof(string));
                this.dataTable3.Columns.Add("EnergyTotal3PhActiveExport", typeof(string));
                this.dataTable3.Columns.Add("EnergyTotal3PhReactiveImport", typeof(string));
                this.dataTable3.Columns.Add("EnergyTotal3PhReactiveExport", typeof(string));
            }
            else
            {
                this.dataTable3.Columns.Add("EnergyTotal1PhaseParameter", typeof(string));
                this.dataTable3.Columns.Add("EnergyTotal1PhaseValue", typeof(string));
            }

            this.dataTable3.Rows.Clear();

            for (int index = 0; index < parameters.Length; index++)
            {
                if (threePhase)
                {
                    if (bidirection)
                        this.dataTable3.Rows.Add(new object[] { parameters[index], "", "", "", "" });
                    else
                        this.dataTable3.Rows.Add(new object[] { parameters[index], "", "-", "", "-" });
                }
                else
                    this.dataTable3.Rows.Add(new object[] { parameters[index], "" });
            }

            return this.dataTable3;
        }

        public void SetMeasure1PhaseValues(byte objID, byte[] objIDCollection, byte[] data, string strData)
        {
            int num = this.getTableIndex(false, objID, objIDCollection).RowIndex;
            
            if (null != strData)
                strData = strData.ToUpper();

            if (num == -1 || num== dataTable1.Rows.Count) return;
            
            if ((null == data)||(null == strData))
            {
                this.dataTable1.Rows[num]["Measure1PhaseValue"] = "";

                if (objID == 96)
                    this.dataTable1.Rows[num + 1]["Measure1PhaseValue"] = "";

                else if ( objID == 93)
                {
                    for (int index = 0; index < 4; index++)
                        this.dataTable1.Rows[num + index]["Measure1PhaseValue"] = "";
                }
                else
                    return;
            }
            else
            {
                switch (objID)
                {
                    case 0x61:
                        this.dataTable1.Rows[num]["Measure1PhaseValue"] = data[3] + "." + data[2] + "." + data[1];
                        return;

                    case 0:
                        this.dataTable1.Rows[num]["Measure1PhaseValue"] = lib.GetProjectVersionText(BitConverter.ToUInt32(data, 0));
                        return;

                    case 0x5d:
                        this.dataTable1.Rows[num++]["Measure1PhaseValue"] = Math.Round((Convert.ToInt32(BitConverter.ToInt32(data, 0)) / 1000.0), 4);
                        this.dataTable1.Rows[num++]["Measure1PhaseValue"] = Math.Round((Convert.ToInt32(BitConverter.ToInt32(data, 4)) / 1000.0), 4);
                        this.dataTable1.Rows[num++]["Measure1PhaseValue"] = Math.Round((Convert.ToInt32(BitConverter.ToInt32(data, 8)) / 1000.0), 4);
                        this.dataTable1.Rows[num]["Measure1PhaseValue"] = BitConverter.ToBoolean(data, 12) ? "нейтраль" : "фаза";
                        return;

                    case 0x60:
                        this.dataTable1.Rows[num++]["Measure1PhaseValue"] = BitConverter.ToInt16(data, 0);
                        this.dataTable1.Rows[num]["Measure1PhaseValue"] = BitConverter.ToInt16(data, 2);
                        return;
                }
                this.dataTable1.Rows[num]["Measure1PhaseValue"] = strData;
            }
        }

        public void SetMeasure3PhaseValues(byte objID, byte[] objIDCollection, byte[] data, string strData)
        {
            TableRowColumn tableIndex = this.getTableIndex(true, objID, objIDCollection);

            if (tableIndex.ColumnIndex == -1 || tableIndex.RowIndex == -1)
                return;

            if ((objID == 0xab) || (objID == 0xac) || (objID == 0xad))
            {
                
                if (data == null)
                {
                    this.dataTable1.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex] = "";
                    this.dataTable1.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex + 1] = "";
                    this.dataTable1.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex + 2] = "";
                    this.dataTable1.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex + 3] = "";
                }
                else
                {
                    double num = Math.Round((Convert.ToInt32(BitConverter.ToInt32(data, 0)) / 1000.0), 3);
                    double num3 = Math.Round((Convert.ToInt32(BitConverter.ToInt32(data, 4)) / 1000.0), 3);
                    double num5 = Math.Round((Convert.ToInt32(BitConverter.ToInt32(data, 8)) / 1000.0), 3);
                    double num7 = Math.Round((Convert.ToInt32(BitConverter.ToInt32(data, 12)) / 1000.0), 3);
                    this.dataTable1.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex] = num.ToString();
                    this.dataTable1.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex + 1] = num3.ToString();
                    this.dataTable1.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex + 2] = num5.ToString();
                    this.dataTable1.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex + 3] = num7.ToString();
                }
            }
            else
            {
                this.dataTable1.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex] = (data == null) ? "" : strData;
            }
        }

        public void SetMeasureInfoValues(byte objID, byte[] objIDCollection, byte[] data, string strData)
        {
            if (null != strData)
                strData = strData.ToUpper();

            int num = this.getTableIndex(true, objID, objIDCollection).RowIndex;

            if ((-1 == num )|| (num== dataTable2.Rows.Count)) return;

            if ((null == data) || (null == strData))
            {
                dataTable2.Rows[num][1] = "";
                if (objID == 96)
                    dataTable2.Rows[num+1][1] = "";
                    
            }
            else
            {

                switch (objID)
                {
                    case 0:
                        this.dataTable2.Rows[num][1] = lib.GetProjectVersionText(BitConverter.ToUInt32(data, 0));
                        return;

                    case 96:
                        this.dataTable2.Rows[num++][1] = BitConverter.ToInt16(data, 0);
                        this.dataTable2.Rows[num][1] = BitConverter.ToInt16(data, 2);
                        return;
                    case 97:
                        dataTable2.Rows[num][1] = data[3] + "." + data[2] + "." + data[1];
                        return;
                    
                }
                dataTable2.Rows[num][1] = strData;
            }
        }
        
        private TableRowColumn getTableIndex(bool ThreePhase, byte objId, byte[] objIDArr)
        {
            TableRowColumn tableRC;
            tableRC.RowIndex = -1;
            tableRC.ColumnIndex = -1;

            if (ThreePhase)
            {
                switch (objId)
                {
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
        public void SetEnergyValues(bool ThreePhase, byte objID, byte[] objIDCollection, byte[] data, string strData)
        {
            TableRowColumn tableIndex = this.getTableIndex(ThreePhase, objID, objIDCollection);

            if (tableIndex.ColumnIndex == -1 || tableIndex.RowIndex == -1) return;
            
            this.dataTable3.Rows[tableIndex.RowIndex][tableIndex.ColumnIndex] = (data == null) ? "" : strData;
        }
    }
}
