/*
 * Turns raw byte buffers read from a meter into display text for power-quality DataTables. Each
 * *_init method builds a table whose first column holds the labels of one descriptor array and
 * whose value cells start empty. The set* methods decode fixed byte layouts, scale the numbers and
 * write strings into fixed row indexes. The clear* methods blank the value cells again. An init
 * method must run before the matching set or clear method, because each table field stays null
 * until then. The two deviation init methods share one table field, and whichever ran last owns
 * it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MeterTool
{
    class EPQ
    {

        #region Methods

        /// <summary>
        /// Decoded events of one channel: one parameter set per event kind, plus active flags taken
        /// from the flag byte that follows the three event blocks.
        /// </summary>
        private struct VoltageQualityData
        {
            public VQEventParameters breakParameters;
            public VQEventParameters sagParameters;
            public VQEventParameters overvoltageParameters;
            public bool activeBreakFlag;
            public bool activeSagFlag;
            public bool activeOverVoltageFlag;
        }
        /// <summary>
        /// One 18-byte event block after decoding: begin and end timestamps, duration in seconds
        /// and voltage in volts. A Fail flag marks a timestamp whose bytes did not form a valid
        /// date; the matching DateTime then keeps whatever value it held before.
        /// </summary>
        private struct VQEventParameters
        {
            public DateTime beginEvent;
            public DateTime endEvent;
            public double duration;
            public double fixedVoltage;
            public bool dtBeginFail;
            public bool dtEndFail;
        }
        /// <summary>
        /// Channel structs that seed the local array in setEPQObjectValue.
        /// </summary>
        private VoltageQualityData ch1;
        private VoltageQualityData ch2;
        private VoltageQualityData ch3;
        /// <summary>
        /// Builds the voltage-event table with one row per descriptor, nine in all. Column 0 holds
        /// the label and Channel1 to Channel3 start empty. Rows 0, 3 and 6 are the sag, break and
        /// overvoltage headings, which the decoder never fills.
        /// </summary>
        public DataTable EPQ_init()
        {
            tableEPQ = new DataTable();
		    tableEPQ.Columns.Add("EPQParameterName",typeof(string));
		    tableEPQ.Columns.Add("Channel1",typeof(string));
  		     tableEPQ.Columns.Add("Channel2",typeof(string));
   		     tableEPQ.Columns.Add("Channel3",typeof(string));
			
		    for (int i=0; i < EPQVoltageObjects.Length; i++)
		    {
			    tableEPQ.Rows.Add(new object[]{EPQVoltageObjects[i].Name,"","",""});
            }
            return tableEPQ;
        }
        /// <summary>
        /// Builds the two-column asymmetry table with one row per EPQAsymmetryObjects entry: five
        /// rows, indexes 0 to 4, as the asymmetry setters expect.
        /// </summary>
        public DataTable EPQAsymmtry_init()
        {
		    tableEPQAsimmetry = new DataTable();
		    tableEPQAsimmetry.Columns.Add("AsymmetryParameter",typeof(string));
		    tableEPQAsimmetry.Columns.Add("AsymmetryValue", typeof(string));
			
		    for (int i=0; i < EPQAsymmetryObjects.Length; i++)
		    {
			    tableEPQAsimmetry.Rows.Add(new object[]{EPQAsymmetryObjects[i].Name,""});
            }
            return tableEPQAsimmetry;
        }
        /// <summary>
        /// Builds the single-phase deviation table, with frequency at row 0 and voltage at row 1.
        /// It replaces tableEPQDeviation, so setEPQDeviationVoltage3Phase, which writes rows 2 and
        /// 3, cannot run against this two-row table.
        /// </summary>
        public DataTable EPQDeviation1Phase_init()
        {
		    tableEPQDeviation = new DataTable();
		    tableEPQDeviation.Columns.Add("DeviationParameter",typeof(string));
		    tableEPQDeviation.Columns.Add("DeviationValue",typeof(string));
			
		    for (int i=0; i < EPQDeviationObjects107.Length; i++)
		    {
                tableEPQDeviation.Rows.Add(new object[] { EPQDeviationObjects107[i].Name, "" });
            }
            return tableEPQDeviation;
        }

        /// <summary>
        /// Three-phase version: four rows, with frequency at 0 and phases A, B and C at 1 to 3. It
        /// also replaces the shared tableEPQDeviation field.
        /// </summary>
        public DataTable EPQDeviation3Phase_init()
        {
            tableEPQDeviation = new DataTable();
            tableEPQDeviation.Columns.Add("DeviationParameter", typeof(string));
            tableEPQDeviation.Columns.Add("DeviationValue", typeof(string));

            for (int i = 0; i < EPQDeviationObjects307.Length; i++)
            {
                tableEPQDeviation.Rows.Add(new object[] { EPQDeviationObjects307[i].Name, "" });
            }
            return tableEPQDeviation;
        }

        /// <summary>
        /// Each count is the length of a descriptor array, which equals the row count of the table
        /// built from that array.
        /// </summary>
        public int GetParametersCount()
        {
            return EPQVoltageObjects.Length;
        }

        public int GetAsymmetryParametersCount()
        {
            return EPQAsymmetryObjects.Length;
        }

        public int GetDeviationParameters107Count()
        {
            return EPQDeviationObjects107.Length;
        }

        public int GetDeviationParameters307Count()
        {
            return EPQDeviationObjects307.Length;
        }

        /// <summary>
        /// Blanks only the three channel cells of each row and keeps the labels; EPQ_init must have
        /// run first.
        /// </summary>
        public void clearEPQTable()
        {
            for (int i = 0; i < tableEPQ.Rows.Count; i++)
            {
                tableEPQ.Rows[i]["Channel1"] = "";
                tableEPQ.Rows[i]["Channel2"] = "";
                tableEPQ.Rows[i]["Channel3"] = "";
            }
        }

        public void clearEPQAsymmetryTable()
        {
            for (int i = 0; i < tableEPQAsimmetry.Rows.Count; i++)
            {
                tableEPQAsimmetry.Rows[i]["AsymmetryValue"] = "";
            }
        }
        /// <summary>
        /// Clears whichever deviation table, one-phase or three-phase, was built last.
        /// </summary>
        public void clearEPQDEviationTable()
        {
            for (int i = 0; i < tableEPQDeviation.Rows.Count; i++)
            {
                tableEPQDeviation.Rows[i]["DeviationValue"] = "";
            }
        }
        #region SET_PARAM

        /// <summary>
        /// Decodes three consecutive 18-byte event blocks starting at Shift: break first, then sag,
        /// then overvoltage. In each block, bytes 0-5 are the begin time and bytes 6-11 the end
        /// time, each as year since 2000, month, day, hour, minute, second. A UInt16 duration count
        /// sits at 12 and a UInt32 voltage in thousandths of a volt at 14, both read by
        /// BitConverter in host byte order. data must hold at least Shift + 54 bytes.
        /// </summary>
        private void setStructEPQResult(ref VoltageQualityData rslt, byte[] data, int Shift)
        {
            //прерывание начало
            try
            {
                // An out-of-range byte, such as month 0 or 13, makes the DateTime constructor
                // throw. The catch sets the fail flag, so the rest of the block still decodes.
                DateTime event_time = new DateTime(2000 + data[Shift + 0], data[Shift + 1], data[Shift + 2], // yyyy:mm:dd
                data[Shift + 3], data[Shift + 4], data[Shift + 5], // hh:mm:ss
                                      DateTimeKind.Local);
                rslt.breakParameters.dtBeginFail = false;
                rslt.breakParameters.beginEvent = event_time;
            }
            catch (Exception)
            {
                rslt.breakParameters.dtBeginFail = true;
            }
            //прерывание конец
            try
            {
                DateTime event_time = new DateTime(2000 + data[Shift + 6], data[Shift + 7], data[Shift + 8], // yyyy:mm:dd
                data[Shift + 9], data[Shift + 10], data[Shift + 11], // hh:mm:ss
                                                DateTimeKind.Local);
                rslt.breakParameters.dtEndFail = false;
                rslt.breakParameters.endEvent = event_time;
            }
            catch (Exception)
            {
                rslt.breakParameters.dtEndFail = true;
            }
            //длительность
            rslt.breakParameters.duration = Math.Round(BitConverter.ToUInt16(data, Shift + 12) * durParameter, 2);
            //остаточное напряжение
            rslt.breakParameters.fixedVoltage = Math.Round(BitConverter.ToUInt32(data, Shift + 14) * 0.001, 3);

            // The duration above is the count times durParameter: raw 150 gives 3.0 s at 0.02 or
            // 1.5 s at 0.01. The voltage is raw 230450 times 0.001, giving 230.45. Advancing 18
            // bytes (6+6+2+4) reaches the sag block.
            Shift += 18;
            //провал начало
            try
            {
                DateTime event_time = new DateTime(2000 + data[Shift + 0], data[Shift + 1], data[Shift + 2], // yyyy:mm:dd
                data[Shift + 3], data[Shift + 4], data[Shift + 5], // hh:mm:ss
                                                DateTimeKind.Local);
                rslt.sagParameters.dtBeginFail = false;
                rslt.sagParameters.beginEvent = event_time;
            }
            catch (Exception)
            {
                rslt.sagParameters.dtBeginFail = true;
            }
            //провал конец
            try
            {
                DateTime event_time = new DateTime(2000 + data[Shift + 6], data[Shift + 7], data[Shift + 8], // yyyy:mm:dd
                data[Shift + 9], data[Shift + 10], data[Shift + 11], // hh:mm:ss
                                                DateTimeKind.Local);
                rslt.sagParameters.dtEndFail = false;
                rslt.sagParameters.endEvent = event_time;
            }
            catch (Exception)
            {
                rslt.sagParameters.dtEndFail = true;
            }
            //длительность
            rslt.sagParameters.duration = Math.Round(BitConverter.ToUInt16(data, Shift + 12) * durParameter, 2);
            //остаточное напряжение
            rslt.sagParameters.fixedVoltage = Math.Round(BitConverter.ToUInt32(data, Shift + 14) * 0.001, 3);

            // Moves to the overvoltage block, 36 bytes past the original Shift. Its voltage field
            // also lands in fixedVoltage, and the table shows it as the maximum value.
            Shift += 18;

            //перенапряжение начало
            try
            {
                DateTime event_time = new DateTime(2000 + data[Shift + 0], data[Shift + 1], data[Shift + 2], // yyyy:mm:dd
                data[Shift + 3], data[Shift + 4], data[Shift + 5], // hh:mm:ss
                                                DateTimeKind.Local);
                rslt.overvoltageParameters.dtBeginFail = false;
                rslt.overvoltageParameters.beginEvent = event_time;
            }
            catch (Exception)
            {
                rslt.overvoltageParameters.dtBeginFail = true;
            }
            //перенапряжение конец
            try
            {
                DateTime event_time = new DateTime(2000 + data[Shift + 6], data[Shift + 7], data[Shift + 8], // yyyy:mm:dd
                data[Shift + 9], data[Shift + 10], data[Shift + 11], // hh:mm:ss
                                                DateTimeKind.Local);
                rslt.overvoltageParameters.dtEndFail = false;
                rslt.overvoltageParameters.endEvent = event_time;
            }
            catch (Exception)
            {
                rslt.overvoltageParameters.dtEndFail = true;
            }
            //длительность
            rslt.overvoltageParameters.duration = Math.Round(BitConverter.ToUInt16(data, Shift + 12) * durParameter, 2);
            //остаточное напряжение
            rslt.overvoltageParameters.fixedVoltage = Math.Round(BitConverter.ToUInt32(data, Shift + 14) * 0.001, 3);

        }

        /// <summary>
        /// Decodes the event buffer and fills the voltage-event table. halfPeriod selects 0.01 s
        /// per duration count instead of 0.02 s, and the choice stays in durParameter. Each channel
        /// record is 55 bytes: three 18-byte blocks plus a flag byte at offset 54. A single-phase
        /// buffer therefore needs 55 bytes and a three-phase buffer 165.
        /// </summary>
        public void setEPQObjectValue(byte[] data, bool SinglePhaseMeter, bool halfPeriod)
        {
            durParameter = halfPeriod ? 0.01 : 0.02;
            int shift = 0;

            // Local array seeded from the channel fields; the decoder writes into its elements
            // through ref.
            VoltageQualityData[] rslt = new VoltageQualityData[3] { ch1, ch2, ch3 };

            // Single-phase meters fill only column 1 (Channel1). Rows 1-2 get sag voltage and
            // duration, 4-5 break, and 7-8 overvoltage, matching the label order of
            // EPQVoltageObjects.
            if (SinglePhaseMeter == true)
            {
                setStructEPQResult(ref rslt[0], data, shift);

                // Bits 0x01, 0x02 and 0x04 of the flag byte mark an active break, sag and
                // overvoltage. A byte of 0x05, for example, sets the break and overvoltage flags.
                if((data[shift + 54] & (int)VQFlags.BREAK_VOLTAGE) == (int)VQFlags.BREAK_VOLTAGE)
                    rslt[0].activeBreakFlag = true;
                if((data[shift + 54] & (int)VQFlags.SAG_VOLATAGE) == (int)VQFlags.SAG_VOLATAGE)
                    rslt[0].activeSagFlag = true;
                if ((data[shift + 54] & (int)VQFlags.OVER_VOLTAGE) == (int)VQFlags.OVER_VOLTAGE)
                    rslt[0].activeOverVoltageFlag = true;

                //провал остаточное напряжение
                tableEPQ.Rows[1][1] = rslt[0].sagParameters.fixedVoltage.ToString();
                //провал длительность
                tableEPQ.Rows[2][1] = rslt[0].sagParameters.duration.ToString();
                //прерывание остаточное напряжение
                tableEPQ.Rows[4][1] = rslt[0].breakParameters.fixedVoltage.ToString();
                //прерывание длительность
                tableEPQ.Rows[5][1] = rslt[0].breakParameters.duration.ToString();
                //перенапряжение максимальное значение
                tableEPQ.Rows[7][1] = rslt[0].overvoltageParameters.fixedVoltage.ToString();
                //перенапряжение длительность
                tableEPQ.Rows[8][1] = rslt[0].overvoltageParameters.duration.ToString();

            }
            else
            {
                // Channel n starts at byte 55*n (0, 55 or 110), and its values go to column n+1.
                for (int channel = 0; channel < 3; channel++)
                {
                    setStructEPQResult(ref rslt[channel], data, shift);

                    if ((data[shift + 54] & (int)VQFlags.BREAK_VOLTAGE) == (int)VQFlags.BREAK_VOLTAGE)
                        rslt[channel].activeBreakFlag = true;
                    if ((data[shift + 54] & (int)VQFlags.SAG_VOLATAGE) == (int)VQFlags.SAG_VOLATAGE)
                        rslt[channel].activeSagFlag = true;
                    if ((data[shift + 54] & (int)VQFlags.OVER_VOLTAGE) == (int)VQFlags.OVER_VOLTAGE)
                        rslt[channel].activeOverVoltageFlag = true;


                    // Skips the three blocks and the flag byte. This must come after the flag
                    // checks, which read data[shift + 54] of the current channel; the table writes
                    // below use only rslt.
                    shift += 18 * 3 + 1;

                    //провал остаточное напряжение
                    tableEPQ.Rows[1][channel + 1] = rslt[channel].sagParameters.fixedVoltage.ToString();
                    //провал длительность
                    tableEPQ.Rows[2][channel + 1] = rslt[channel].sagParameters.duration.ToString();
                    //прерывание остаточное напряжение
                    tableEPQ.Rows[4][channel + 1] = rslt[channel].breakParameters.fixedVoltage.ToString();
                    //прерывание длительность
                    tableEPQ.Rows[5][channel + 1] = rslt[channel].breakParameters.duration.ToString();
                    //перенапряжение максимальное значение
                    tableEPQ.Rows[7][channel + 1] = rslt[channel].overvoltageParameters.fixedVoltage.ToString();
                    //перенапряжение длительность
                    tableEPQ.Rows[8][channel + 1] = rslt[channel].overvoltageParameters.duration.ToString();

                }
            }

        }
        /// <summary>
        /// Reads two UInt32 values at bytes 0 and 4 into rows 0 and 1, each scaled by its
        /// descriptor's 0.01 and rounded to two places, so raw 153 becomes 1.53. Needs 8 bytes, and
        /// EPQAsymmtry_init must have run.
        /// </summary>
        public void setEPQAsymmetryCoefficients(byte[] data)
        {
            tableEPQAsimmetry.Rows[0]["AsymmetryValue"] = Math.Round(BitConverter.ToUInt32(data, 0) * EPQAsymmetryObjects[0].Scale, 2).ToString();
            tableEPQAsimmetry.Rows[1]["AsymmetryValue"] = Math.Round(BitConverter.ToUInt32(data, 4) * EPQAsymmetryObjects[1].Scale, 2).ToString();
        }
        /// <summary>
        /// Reads three UInt16 values at bytes 0, 2 and 4 into rows 2 to 4, each scaled by 0.01 and
        /// rounded to two places, so raw 23012 becomes 230.12.
        /// </summary>
        public void setEPQAsymmetryRMSVoltage(byte[] data)
        {
            tableEPQAsimmetry.Rows[2]["AsymmetryValue"] = Math.Round(BitConverter.ToUInt16(data, 0) * EPQAsymmetryObjects[2].Scale, 2).ToString();
            tableEPQAsimmetry.Rows[3]["AsymmetryValue"] = Math.Round(BitConverter.ToUInt16(data, 2) * EPQAsymmetryObjects[3].Scale, 2).ToString();
            tableEPQAsimmetry.Rows[4]["AsymmetryValue"] = Math.Round(BitConverter.ToUInt16(data, 4) * EPQAsymmetryObjects[4].Scale, 2).ToString();
        }
        /// <summary>
        /// Reads a signed 32-bit count, so negative deviations keep their sign. It is scaled by the
        /// first deviation descriptor's 0.001, so raw -25 shows as -0.025. Row 0 exists in both
        /// deviation tables.
        /// </summary>
        public void setEPQDeviationFrequency(byte[] data)
        {
            int raw_deviation = BitConverter.ToInt32(data, 0);
            double FreqDev = Math.Round(raw_deviation * EPQDeviationObjects107[0].Scale, 3);
            tableEPQDeviation.Rows[0]["DeviationValue"] = FreqDev.ToString();
        }
        /// <summary>
        /// Expresses a signed deviation as a percentage of NominalVoltage, both in the same units:
        /// Dev 2300 with a nominal of 230000 gives 1.0. The division is done in double, so a
        /// nominal of 0 yields infinity or NaN instead of throwing. The result goes to row 1.
        /// </summary>
        public void setEPQDeviationVoltage1Phase(byte[] data, uint NominalVoltage)
        {
            int Dev = BitConverter.ToInt32(data, 0);
            double VDev = Dev * 100d / NominalVoltage;                           // вычисления без округления
            tableEPQDeviation.Rows[1]["DeviationValue"] = Math.Round(VDev, 3).ToString();
        }

        /// <summary>
        /// Computes the same percentage for phases A, B and C from bytes 0, 4 and 8 into rows 1 to
        /// 3. Needs 12 bytes and the four-row table from EPQDeviation3Phase_init.
        /// </summary>
        public void setEPQDeviationVoltage3Phase(byte[] data, uint NominalVoltage)
        {
            int VDevA = BitConverter.ToInt32(data, 0);
            int VDevB = BitConverter.ToInt32(data, 4);
            int VDevC = BitConverter.ToInt32(data, 8);

            double DevA = (VDevA * 100d) / NominalVoltage;
            double DevB = (VDevB * 100d) / NominalVoltage;
            double DevC = (VDevC * 100d) / NominalVoltage;

            tableEPQDeviation.Rows[1]["DeviationValue"] = Math.Round(DevA, 3).ToString();
            tableEPQDeviation.Rows[2]["DeviationValue"] = Math.Round(DevB, 3).ToString();
            tableEPQDeviation.Rows[3]["DeviationValue"] = Math.Round(DevC, 3).ToString();
        }
        #endregion


        #endregion

        #region Data
        /// <summary>
        /// Bit masks tested against the flag byte at offset 54 of each channel record.
        /// </summary>
        private enum VQFlags
        {
            BREAK_VOLTAGE = 0x01,
            SAG_VOLATAGE = 0x02,
            OVER_VOLTAGE = 0x04
        }


        /// <summary>
        /// Row labels for the voltage-event table. Only Name is used here; the decoder applies its
        /// own factors, 0.001 and durParameter. Entries with length 0 are the headings.
        /// </summary>
        EPQVoltage[] EPQVoltageObjects = new EPQVoltage[]{
			new EPQVoltage(0, "Провал напряжения:",				0, EPQVoltage.DataType.Int1,	0),	
			new EPQVoltage(1, "- Остаточное напряжение, В",		4, EPQVoltage.DataType.UInt4,	0.001),
			new EPQVoltage(2, "- Длительность, с",				2, EPQVoltage.DataType.UInt2,	0.02),
			
			new EPQVoltage(3, "Перывание напряжения:",			0, EPQVoltage.DataType.Int1,	0),
			new EPQVoltage(4, "- Остаточное напряжение, В",		4, EPQVoltage.DataType.UInt4,	0.001),
			new EPQVoltage(5, "- Длительность, с",				2, EPQVoltage.DataType.UInt2,	0.02),
			
			new EPQVoltage(6, "Перенапряжение:",				0, EPQVoltage.DataType.Int1,	0),
			new EPQVoltage(7, "- Максимальное значение перенапряжения, В",		4, EPQVoltage.DataType.UInt4,	0.001),
            new EPQVoltage(8, "- Длительность, с",              2, EPQVoltage.DataType.UInt2,   0.02)
			};

        /// <summary>
        /// The asymmetry setters apply these Scale values by index, so the row order must match
        /// their byte offsets.
        /// </summary>
        EPQVoltage[] EPQAsymmetryObjects = new EPQVoltage[]{
            new EPQVoltage(0, "K0, %", 4, EPQVoltage.DataType.UInt4, 0.01),
            new EPQVoltage(1, "K2, %", 4, EPQVoltage.DataType.UInt4, 0.01),
            new EPQVoltage(2, "RMS U1, В", 2, EPQVoltage.DataType.UInt2, 0.01),
            new EPQVoltage(3, "RMS U2, В", 2, EPQVoltage.DataType.UInt2, 0.01),
            new EPQVoltage(4, "RMS U0, В", 2, EPQVoltage.DataType.UInt2, 0.01),
        };
        /// <summary>
        /// Only the first entry's Scale is used, for frequency; voltage deviation is computed as a
        /// percentage instead.
        /// </summary>
        EPQVoltage[] EPQDeviationObjects107 = new EPQVoltage[]{
            new EPQVoltage(0, "Отклонение по частоте, Гц", 4, EPQVoltage.DataType.UInt4, 0.001),
            new EPQVoltage(1, "Отклонение по напряжению, %", 4, EPQVoltage.DataType.UInt4, 0.001),
        };

        /// <summary>
        /// Row indexes 1 to 3 hold phases A to C as written by setEPQDeviationVoltage3Phase.
        /// </summary>
        EPQVoltage[] EPQDeviationObjects307 = new EPQVoltage[]{
            new EPQVoltage(0, "Отклонение по частоте, Гц", 4, EPQVoltage.DataType.UInt4, 0.001),
            new EPQVoltage(1, "Отклонение по напряжению в фазе A, %", 4, EPQVoltage.DataType.UInt4, 0.001),
            new EPQVoltage(1, "Отклонение по напряжению в фазе B, %", 4, EPQVoltage.DataType.UInt4, 0.001),
            new EPQVoltage(1, "Отклонение по напряжению в фазе C, %", 4, EPQVoltage.DataType.UInt4, 0.001),
        };

        private DataTable tableEPQ;
        private DataTable tableEPQAsimmetry;
        private DataTable tableEPQDeviation; 
        /// <summary>
        /// Seconds per duration count. Each setEPQObjectValue call overwrites it, and it starts at
        /// 0.02.
        /// </summary>
        private double durParameter = 0.02;
        #endregion
    }
}
