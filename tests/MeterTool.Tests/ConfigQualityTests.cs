/*
 * Tests the configuration and power-quality pages against the rig's meter for one- and three-phase
 * models. Tests broadcast addressing and configuration bytes for both model families, including
 * bits written back untouched. They also cover reading and writing quality limits, and refusals
 * either by the meter or before any request is sent. QualityRig freezes the meter clock so
 * ReadQuality can move time and voltage forward in chosen steps, making events begin and end
 * between reads. Values are then checked against the tables behind the grids and the object bytes
 * the meter stores.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterTool.Tests
{
    public class ConfigQualityTests
    {
        const string OnePhase = "107S.22-R-1L-D", OnePhaseVersion = "8.23", ThreePhase = "307S.12-GR-1", ThreePhaseVersion = "1005";

        static string Cell(Rig rig, string grid, int row, int column)
        {
            // Reads the DataTable behind the grid, so values compare as the form stored them
            // rather than as formatted on screen.
            return ((DataTable)rig.Get<DataGridView>(grid).DataSource).Rows[row][column].ToString();
        }

        /// <summary>A meter whose clock stands still (its voltage with it) until it is moved on.</summary>
        static Rig QualityRig(string model, string version)
        {
            // The extra argument is passed to the form at start; the rig opens a level 2 session
            // below, unlike the other tests.
            Rig rig = new Rig(model, version, "/developer");
            DateTime now = DateTime.Now;
            // The clock stays at this moment until ClockOffset is moved, so durations depend only
            // on the steps given to ReadQuality.
            rig.Meter.Now = () => now;
            rig.OpenSession(2, "333333");
            return rig;
        }

        /// <summary>The voltage quality read after the meter's clock went on and its voltage changed.</summary>
        static void ReadQuality(Rig rig, int seconds, double voltage)
        {
            // Moving the offset before the read lets an event begun at the previous read end at
            // this one, with the step as its duration.
            rig.Meter.ClockOffset += TimeSpan.FromSeconds(seconds);
            rig.Meter.Voltage = voltage;
            rig.Do("btnReadEPQVoltage_Click");
            rig.WaitIdle();
        }

        [Theory]
        [InlineData("107.22-R-1L-D", "6.18", 1, 0)]
        [InlineData("307.12-R-1", "0317", 7, 1)]
        public void MeterAddressesAreFoundByTheBroadcast(string model, string version, byte address, int type)
        {
            using (Rig rig = new Rig(model, version))
            {
                rig.Meter.Address = address;
                rig.Meter.AddressType = type;
                rig.Do("btnGetMeterAddresses_Click");
                // The address is filled in by a background reply, so the test waits for the text
                // before comparing.
                Assert.True(rig.WaitFor(() => rig.Get<TextBox>("txt4ByteAddress").Text.Length > 0));
                Assert.Equal("000000012345678", rig.Get<TextBox>("txt4ByteAddress").Text);
                Assert.Equal(address, rig.Get<NumericUpDown>("num1ByteAddress").Value);
                // The found address type selects the matching combo index, 0 for the 107 and 1 for
                // the 307 case.
                Assert.Equal(type, rig.Get<ComboBox>("cboGetAddressType").SelectedIndex);
            }
        }

        [Theory]
        [InlineData("107.22-R-1L-D", "6.18")]
        [InlineData("307.12-R-1", "0317")]
        public void ConfigurationIsReadAndWrittenWithTheEnergyConfigurationOf307Meters(string model, string version)
        {
            using (Rig rig = new Rig(model, version))
            {
                bool is307 = model.StartsWith("307");
                // 0x0E is bit 3 plus the bits read as LCD type 2 and reed switch 1.
                rig.Meter.Objects[87] = new byte[] { 0x0E, 0 };
                rig.Meter.Objects[167] = new byte[] { 0xE4 };
                rig.OpenSession(1, "222222");
                rig.Do("btnReadConfiguration_Click");
                rig.WaitIdle();
                Assert.Equal(2, rig.Get<ComboBox>("cmbLCDType").SelectedIndex);
                Assert.Equal(1, rig.Get<ComboBox>("cmbReedSwitch").SelectedIndex);
                string[] energy = { "cboEnergyAConfig307", "cboPulseConfigA307", "cboEnergyRConfig307", "cboPulseConfigR307" };
                for (int i = 0; i < energy.Length; i++)
                {
                    // 0xE4 in two-bit fields from the low end is 0, 1, 2, 3, so a 307 shows combo
                    // indexes 0 to 3; other models leave them unselected and disabled.
                    Assert.Equal(is307 ? i : -1, rig.Get<ComboBox>(energy[i]).SelectedIndex);
                    Assert.Equal(is307, rig.Get<ComboBox>(energy[i]).Enabled);
                }

                rig.Get<ComboBox>("cmbLCDType").SelectedIndex = 1;
                rig.Get<ComboBox>("cmbReedSwitch").SelectedIndex = 0;
                if (is307)
                    for (int i = 0; i < energy.Length; i++)
                        rig.Get<ComboBox>(energy[i]).SelectedIndex = 3 - i;
                rig.Do("btnWriteConfiguration_Click");
                rig.WaitIdle();
                // Bit 3 is neither the LCD type nor the reed switch: it goes back as read.
                Assert.Equal(new byte[] { 0x09, 0 }, rig.Meter.Objects[87]);
                // Writing indexes 3, 2, 1, 0 packs to 0x1B on a 307, while other models leave the
                // byte as read.
                Assert.Equal(is307 ? 0x1B : 0xE4, rig.Meter.Objects[167][0]);
            }
        }

        [Theory]
        [InlineData(OnePhase, OnePhaseVersion)]
        [InlineData(ThreePhase, ThreePhaseVersion)]
        public void PowerQualityParametersAreReadAndWritten(string model, string version)
        {
            using (Rig rig = new Rig(model, version))
            {
                rig.OpenSession(1, "222222");
                rig.Do("btnReadPKEParameters_Click");
                rig.WaitIdle();
                Assert.Equal("230", rig.Get<ComboBox>("cboPKEVoltageNominal").Text);
                Assert.Equal("50", rig.Get<ComboBox>("cboPKEFrequencyNominal").Text);
                Assert.Equal("253", rig.Get<TextBox>("txtPKEVoltageMaxC").Text);
                // Decimals are formatted with the current culture, so the expected text is built
                // with ToString instead of a literal.
                Assert.Equal((49.8).ToString(), rig.Get<TextBox>("txtPKEFrequencyMin95").Text);
                Assert.Equal((50.4).ToString(), rig.Get<TextBox>("txtPKEFrequencyMax100").Text);
                Assert.Equal("10", rig.Get<TextBox>("txtPKEInterval").Text);
                // The phase B limit is editable only on three-phase models.
                Assert.Equal(model.StartsWith("307"), rig.Get<TextBox>("txtPKEVoltageMinB").Enabled);

                rig.Get<ComboBox>("cboPKEVoltageNominal").SelectedIndex = 0;
                rig.Get<TextBox>("txtPKEVoltageMinA").Text = "198";
                rig.Get<TextBox>("txtPKEVoltageMaxA").Text = (242.5).ToString();
                rig.Get<TextBox>("txtPKEFrequencyMax95").Text = (50.1).ToString();
                rig.Get<ComboBox>("cboFrequencyDeviation").SelectedIndex = 1;
                rig.Do("btnWritePKEParameters_Click");
                rig.WaitIdle();
                byte[] stored = rig.Meter.Objects[168];
                // Voltages are stored in thousandths as UInt32: index 0 is 220 V, stored as
                // 220000, and 242.5 becomes 242500 at offset 12.
                Assert.Equal(220000u, BitConverter.ToUInt32(stored, 0));
                Assert.Equal(198000u, BitConverter.ToUInt32(stored, 8));
                Assert.Equal(242500u, BitConverter.ToUInt32(stored, 12));
                // The frequency limit is a UInt16 in thousandths: 50.1 becomes 50100.
                Assert.Equal(50100, BitConverter.ToUInt16(stored, 34));
                Assert.Equal(1, stored[43]);
                Assert.Empty(rig.Messages);
            }
        }

        [Fact]
        public void PowerQualityLimitsTheMeterRefusesOrThatAreNoNumbersAreNotWritten()
        {
            using (Rig rig = new Rig(ThreePhase, ThreePhaseVersion))
            {
                rig.OpenSession(1, "222222");
                rig.Do("btnReadPKEParameters_Click");
                rig.WaitIdle();
                // The reference is kept so a refused write can be shown to leave the very same
                // array in place.
                byte[] before = rig.Meter.Objects[168];

                // Umax of phase B below the nominal voltage.
                rig.Get<TextBox>("txtPKEVoltageMaxB").Text = "225";
                rig.Do("btnWritePKEParameters_Click");
                rig.WaitIdle();
                Assert.Contains(rig.Messages, m => m.Contains("Некорректное значение данных"));
                Assert.Same(before, rig.Meter.Objects[168]);

                int requests = 0;
                // Counting starts only now, so it covers just the write of text that is not a
                // number, which must send no request at all.
                rig.Meter.Requested += r => requests++;
                rig.Get<TextBox>("txtPKEVoltageMaxB").Text = "много";
                rig.Do("btnWritePKEParameters_Click");
                rig.WaitIdle();
                Assert.Contains(rig.Messages, m => m.Contains("Введите параметры качества электроэнергии"));
                Assert.Equal(0, requests);
            }
        }

        [Theory]
        [InlineData(OnePhase, OnePhaseVersion)]
        [InlineData(ThreePhase, ThreePhaseVersion)]
        public void VoltageEventsDeviationsAndAsymmetryAreReadAndThresholdsWritten(string model, string version)
        {
            using (Rig rig = QualityRig(model, version))
            {
                rig.Meter.Frequency = 50.15;
                // A sag of 12 s: the meter sees it begin with one reading and end with the next.
                ReadQuality(rig, 0, 150);
                ReadQuality(rig, 12, 230);
                int phases = model.StartsWith("307") ? 3 : 1;
                for (int p = 0; p < phases; p++)
                {
                    // The grid's column p + 1 is phase p; the sag voltage is in row 1, its
                    // duration in row 2, and row 5 shows that no break occurred.
                    Assert.Equal(Math.Round(rig.Meter.QualityEvents[p, MeterSim.Meter.Sag].Voltage, 3).ToString(), Cell(rig, "gridEPQ", 1, p + 1));
                    Assert.Equal("12", Cell(rig, "gridEPQ", 2, p + 1));
                    Assert.Equal("0", Cell(rig, "gridEPQ", 5, p + 1));
                    int deviation = BitConverter.ToInt32(rig.Meter.Value(94), p * 4);
                    // Deviation is a per-phase Int32 turned into percent of 230000, e.g. 2300
                    // gives 1.
                    Assert.Equal(Math.Round(deviation * 100d / 230000, 3).ToString(), Cell(rig, "gridDeviation", p + 1, 1));
                }
                // Row 0 is the frequency deviation: 50.15 against 50 gives 0.15.
                Assert.Equal((0.15).ToString(), Cell(rig, "gridDeviation", 0, 1));
                if (phases == 3)
                {
                    byte[] k = rig.Meter.Value(177), u = rig.Meter.Value(178);
                    Assert.NotEqual(0u, BitConverter.ToUInt32(k, 4));
                    // Asymmetry values are hundredths: a UInt32 at offset 4 of object 177 and a
                    // UInt16 at offset 0 of object 178.
                    Assert.Equal(Math.Round(BitConverter.ToUInt32(k, 4) * 0.01, 2).ToString(), Cell(rig, "gridAsimmetry", 1, 1));
                    Assert.Equal(Math.Round(BitConverter.ToUInt16(u, 0) * 0.01, 2).ToString(), Cell(rig, "gridAsimmetry", 2, 1));
                }

                Assert.Equal("90", rig.Get<TextBox>("txtEPQSagVoltageEnd").Text);
                rig.Get<TextBox>("txtEPQSagVoltageEnd").Text = (85.5).ToString();
                rig.Do("btnWriteEPQVoltageThresholds_Click");
                rig.WaitIdle();
                // Thresholds are stored in hundredths: 85.5 becomes 8550 at offset 12 of object
                // 49.
                Assert.Equal(8550u, BitConverter.ToUInt32(rig.Meter.Objects[49], 12));
                Assert.Empty(rig.Messages);
            }
        }

        [Fact]
        public void BreaksAndOvervoltagesGoToTheirRowsAndALastingEventShowsItsDurationSoFar()
        {
            using (Rig rig = QualityRig(ThreePhase, ThreePhaseVersion))
            {
                // 5 V starts a break; 270 V three seconds later ends it and starts an overvoltage,
                // which is still going two seconds after that.
                ReadQuality(rig, 0, 5);
                ReadQuality(rig, 3, 270);
                ReadQuality(rig, 2, 270);
                // The break is in rows 4 and 5 and the overvoltage in rows 7 and 8; phase index 2
                // is grid column 3.
                Assert.Equal("3", Cell(rig, "gridEPQ", 5, 1));
                Assert.Equal(Math.Round(rig.Meter.QualityEvents[0, MeterSim.Meter.Break].Voltage, 3).ToString(), Cell(rig, "gridEPQ", 4, 1));
                // The overvoltage lasts: its duration is the time so far, its voltage the highest.
                Assert.Null(rig.Meter.QualityEvents[2, MeterSim.Meter.Overvoltage].End);
                Assert.Equal("2", Cell(rig, "gridEPQ", 8, 3));
                Assert.Equal(Math.Round(rig.Meter.QualityEvents[2, MeterSim.Meter.Overvoltage].Voltage, 3).ToString(), Cell(rig, "gridEPQ", 7, 3));

                // A sag region whose lower bound is above its upper one is refused by the meter.
                rig.Get<TextBox>("txtEPQSagVoltageBegin").Text = "95";
                rig.Do("btnWriteEPQVoltageThresholds_Click");
                rig.WaitIdle();
                Assert.Contains(rig.Messages, m => m.Contains("Некорректное значение данных"));
                rig.Get<TextBox>("txtEPQSagVoltageBegin").Text = "";
                rig.Do("btnWriteEPQVoltageThresholds_Click");
                // An empty box is refused by the form before any exchange, so no WaitIdle is
                // needed before checking the message.
                Assert.Contains(rig.Messages, m => m.Contains("Введите пороги напряжения"));
                // Offset 8 of object 49 still holds 500, so neither refused write was stored.
                Assert.Equal(500u, BitConverter.ToUInt32(rig.Meter.Objects[49], 8));
            }
        }
    }
}
