/*
 * Drives the adjustment controls of the main form against a simulated meter and checks the form's
 * grids and buttons against the meter's stored objects and the messages shown. Each test opens a
 * Rig, starts a session through Open and runs form handlers by name. Do waits for the request
 * queue to drain before any assertion. Edit types into a grid cell so that the form's own parsing
 * and range checks run. Word reads 32-bit words back out of the raw objects.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MeterSim;
using Xunit;

namespace MeterTool.Tests
{
    public class AdjustmentsTests
    {
        /// <summary>
        /// Model and version pairs shared by the date, service-command and VPP tests, kept together
        /// so each pair stays matched.
        /// </summary>
        const string S1 = "107S.22-MR-1-DT", S1Version = "8.23", S3 = "307.12-R-1", S3Version = "1020";

        /// <summary>
        /// A session at level 2, the level above Administrator, which the /developer key offers.
        /// </summary>
        static Rig Open(string model, string version, int level = 2)
        {
            Rig rig = new Rig(model, version, "/developer");
            // The password is picked from a three-entry array by level, so level must be 0, 1 or
            // 2; a level of 3 would throw IndexOutOfRangeException before any session opens.
            rig.OpenSession(level, new[] { "111111", "222222", "333333" }[level]);
            // The Adjustments page is selected before any handler runs, as a user reaches its
            // buttons.
            rig.Get<TabControl>("tabConfiguration").SelectedTab = rig.Get<TabPage>("tabAdjustments");
            return rig;
        }

        /// <summary>
        /// Runs the handler and fails the test unless the form's request queue empties within
        /// WaitIdle's default 15 seconds, so later asserts see the meter's final state.
        /// </summary>
        static void Do(Rig rig, string handler)
        {
            rig.Do(handler);
            Assert.True(rig.WaitIdle());
        }

        /// <summary>
        /// Types a value into a cell and leaves it, as a user does; under Mono the program runs
        /// the grid's parsing handler when the cell is validated.
        /// </summary>
        static void Edit(Rig rig, DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            // Waits at most 2 seconds for edit mode to end and ignores the result, so a cell stuck
            // in edit mode shows up only in the asserts that follow.
            rig.WaitFor(() => !grid.IsCurrentCellInEditMode, 2000);
        }

        /// <summary>
        /// Reads the word at byte offset index * 4 with the machine's byte order; index 4 covers
        /// bytes 16 to 19.
        /// </summary>
        static int Word(byte[] data, int index)
        {
            return BitConverter.ToInt32(data, index * 4);
        }

        /// <summary>
        /// Each case gives the meter object that holds the coefficient table and the row count the
        /// grid must show after reading it.
        /// </summary>
        [Theory]
        [InlineData("107.22-R-1L-D", "6.18", 70, 13)]
        [InlineData("307.12-R-1", "0317", 136, 35)]
        public void CoefficientsAreReadEditedAndWritten(string model, string version, byte table, int rows)
        {
            using (Rig rig = Open(model, version))
            {
                DataGridView grid = rig.Get<DataGridView>("gridAdjustments");
                // The neutral-channel column has the value column's fill weight, so the same width.
                if (table == 70)
                    Assert.Equal(grid.Columns[1].Width, grid.Columns[2].Width);
                // The table can be written once it has been read.
                Assert.False(rig.Get<Button>("btnAdjustmentsWrite").Enabled);
                // The Write button stays disabled until a read has filled the grid.
                Do(rig, "btnAdjustmentsRead_Click");
                Assert.True(rig.Get<Button>("btnAdjustmentsWrite").Enabled);
                Assert.Equal(rows, grid.Rows.Count);
                // Grid row r, from row 1 on, shows table word r - 1, so row 5 holds word 4. Row 0
                // holds the clock coefficient.
                Assert.Equal(Word(rig.Meter.Objects[table], 4).ToString(), grid[1, 5].Value);
                Edit(rig, grid, 5, 1, "-12345");
                Assert.Equal("-12345", grid[1, 5].Value);
                if (table == 70)
                {
                    // For table 70, column 2 of row 1 shows word 0 of object 81, the
                    // neutral-channel value.
                    Assert.Equal(Word(rig.Meter.Objects[81], 0).ToString(), grid[2, 1].Value);
                    Edit(rig, grid, 1, 2, "777");
                }
                Do(rig, "btnAdjustmentsWrite_Click");
                Assert.Equal(-12345, Word(rig.Meter.Objects[table], 4));
                // Word 3 is never edited by the test, yet it must hold 16384 + 3 after the write.
                Assert.Equal(16384 + 3, Word(rig.Meter.Objects[table], 3));
                if (table == 70)
                    Assert.Equal(777, Word(rig.Meter.Objects[81], 0));
                // No message box may have appeared during the read, both edits or the write.
                Assert.Empty(rig.Messages);
            }
        }

        [Theory]
        [InlineData("107.22-R-1L-D", "6.18")]
        [InlineData("307.12-R-1", "0317")]
        public void ClockCoefficientIsReadAndWritten(string model, string version)
        {
            using (Rig rig = Open(model, version))
            {
                // The meter's object 34 is seeded with a two-byte value. The read handler must
                // copy it into the form's MtrObjects[34].
                rig.Meter.Objects[34] = BitConverter.GetBytes((ushort)1234);
                Do(rig, "btnAdjustmentsReadClock_Click");
                Assert.Equal(1234, BitConverter.ToUInt16(rig.Form.Get<MtrObject[]>("MtrObjects")[34].AsBytes, 0));
                // Writing the clock coefficient becomes possible only after an accepted edit of
                // row 0.
                Assert.False(rig.Get<Button>("btnAdjustmentsWriteClock").Enabled);
                // 65000 fits in a UInt16, whose maximum is 65535. That is why it is accepted,
                // while 70000 in the range test is refused.
                Edit(rig, rig.Get<DataGridView>("gridAdjustments"), 0, 1, "65000");
                Assert.True(rig.Get<Button>("btnAdjustmentsWriteClock").Enabled);
                Do(rig, "btnAdjustmentsWriteClock_Click");
                Assert.Equal(65000, BitConverter.ToUInt16(rig.Meter.Objects[34], 0));
            }
        }

        [Fact]
        public void ValuesOutOfRangeAreRefusedAndTheCellKeepsItsValue()
        {
            using (Rig rig = Open("107.22-R-1L-D", "6.18"))
            {
                DataGridView grid = rig.Get<DataGridView>("gridAdjustments");
                Do(rig, "btnAdjustmentsRead_Click");
                string before = (string)grid[1, 2].Value;
                // Beyond Int32, not a number, a clock coefficient beyond UInt16, the clock in channel I3.
                Edit(rig, grid, 2, 1, "3000000000");
                Edit(rig, grid, 2, 1, "abc");
                Edit(rig, grid, 0, 1, "70000");
                Edit(rig, grid, 0, 2, "5");
                Assert.Equal(4, rig.Messages.Count(m => m.Contains("Значение вне допустимого диапазона")));
                Assert.Equal(before, grid[1, 2].Value);
                // The clock coefficient was never read here, so row 0 still shows "-". The refused
                // 70000 must not replace it.
                Assert.Equal("-", grid[1, 0].Value);
                Assert.False(rig.Get<Button>("btnAdjustmentsWriteClock").Enabled);
                Do(rig, "btnAdjustmentsWrite_Click");
                // Row 2 maps to word 1. Since every edit was refused, the write must send back the
                // value that was read.
                Assert.Equal(before, Word(rig.Meter.Objects[70], 1).ToString());
            }
        }

        [Fact]
        public void AnAdministratorCannotWriteCoefficients()
        {
            // Level 1 is Administrator, one level below the level Open uses by default.
            using (Rig rig = Open("307.12-R-1", "0317", 1))
            {
                Do(rig, "btnAdjustmentsRead_Click");
                Edit(rig, rig.Get<DataGridView>("gridAdjustments"), 1, 1, "1");
                Do(rig, "btnAdjustmentsWrite_Click");
                Assert.Contains("уровень доступа недостаточен", rig.Messages.Last());
                // The refused write must leave word 0 of object 136 at 16384.
                Assert.Equal(16384, Word(rig.Meter.Objects[136], 0));
            }
        }

        [Theory]
        [InlineData("107.22-R-1L-D", "6.18")]
        [InlineData("307.12-R-1", "0317")]
        public void SoftwareJumperAndRelayControlAreSwitchedWithTheSessionKept(string model, string version)
        {
            // At level 1 both buttons must already be enabled.
            using (Rig rig = Open(model, version, 1))
            {
                Assert.True(rig.Get<Button>("btnActivateSWJumper").Enabled && rig.Get<Button>("btnActivateRelay").Enabled);
                Do(rig, "btnActivateSWJumper_Click");
                Assert.True(rig.Meter.SoftwareJumper);
                Do(rig, "btnDeactivateSWJumper_Click");
                Assert.False(rig.Meter.SoftwareJumper);
                Do(rig, "btnActivateRelay_Click");
                Assert.True(rig.Meter.RelayControl);
                Do(rig, "btnDeactivateRelay_Click");
                Assert.False(rig.Meter.RelayControl);
                string[] shown = { "Программная перемычка активирована", "Программная перемычка удалена", "Управление реле активировано", "Управление реле деактивировано" };
                // Exactly one message per handler, in call order, with no extra confirmation or
                // error box.
                Assert.Equal(shown.Length, rig.Messages.Count);
                for (int i = 0; i < shown.Length; i++)
                    Assert.Contains(shown[i], rig.Messages[i]);
                // A non-null Tag on the session group is taken as the session still being open
                // after the four commands.
                Assert.NotNull(rig.Get<GroupBox>("grpSession").Tag);
            }
        }

        [Fact]
        public void AJumperRefusedAfterTheFactorySettingLeavesNoStaleMessage()
        {
            using (Rig rig = Open("107.22-R-1L-D", "6.18", 1))
            {
                // With the factory setting marked done, the meter refuses the jumper.
                rig.Meter.FactorySet = true;
                Do(rig, "btnActivateSWJumper_Click");
                Assert.Contains("Заводская настройка уже была выполнена", rig.Messages.Last());
                Assert.False(rig.Meter.SoftwareJumper);
                // Clearing here means the next asserts prove that the relay command shows its own
                // single message and nothing from the refused jumper.
                rig.Messages.Clear();
                Do(rig, "btnActivateRelay_Click");
                Assert.Single(rig.Messages);
                Assert.Contains("Управление реле активировано", rig.Messages[0]);
            }
        }

        [Fact]
        public void CurrentChannelIsReadAndSet()
        {
            using (Rig rig = Open("107.22-R-1-DT", "6.18", 1))
            {
                ComboBox channel = rig.Get<ComboBox>("cboCurrentChannel");
                Assert.True(rig.Get<Button>("btnSetCurrentChannel").Enabled);
                // Object 82 is one byte, and its value maps directly to the channel combo's index.
                // Byte 2 selects index 2, and index 1 is written back as byte 1.
                rig.Meter.Objects[82] = new byte[] { 2 };
                Do(rig, "btnReadCurrentChannel_Click");
                Assert.Equal(2, channel.SelectedIndex);
                channel.SelectedIndex = 1;
                Do(rig, "btnSetCurrentChannel_Click");
                Assert.Equal(1, rig.Meter.Objects[82][0]);
            }
        }

        [Fact]
        public void CalibrationDateIsReadAndManufactureDateSet()
        {
            using (Rig rig = Open(S1, S1Version))
            {
                Assert.True(rig.Get<Button>("btnReadDateCalibration").Enabled && rig.Get<Button>("btnSetDateOfManufacture").Enabled);
                Do(rig, "btnReadDateCalibration_Click");
                Assert.Equal("15.01.2026 10:20:30", rig.Get<TextBox>("txtCalibrationDate").Text);
                DateTimePicker made = rig.Get<DateTimePicker>("dtDateOfManufacture");
                made.Checked = true;
                made.Text = "03.11.2025 08:09:10";
                // The window's clock ticks while the user moves to "Записать".
                rig.WaitFor(() => false, 300);
                Do(rig, "btnSetDateOfManufacture_Click");
                // Object 208 is decoded from offset 0 by the simulator's own ClockValue, then
                // compared with the date that was typed.
                Assert.Equal(new DateTime(2025, 11, 3, 8, 9, 10), Meter.ClockValue(rig.Meter.Objects[208], 0));
                Assert.Equal("03.11.2025 08:09:10", made.Text);
                Assert.True(made.Checked);
                Assert.Empty(rig.Messages);
            }
        }

        [Fact]
        public void ServiceCommandDisablingIsReadAndWritten()
        {
            using (Rig rig = Open(S3, S3Version, 1))
            {
                // Object 218 holds two bytes: the combo index first, then the minutes. Writing
                // index 0 with 45 minutes must produce { 0, 45 }.
                rig.Meter.Objects[218] = new byte[] { 1, 30 };
                Do(rig, "btnServiceCmdRead_Click");
                Assert.Equal(1, rig.Get<ComboBox>("cboServiceCmdDisable").SelectedIndex);
                NumericUpDown minutes = rig.Get<NumericUpDown>("udnServiceCmdTime");
                Assert.Equal(30, minutes.Value);
                // After reading index 1, the minutes box must be enabled.
                Assert.True(minutes.Enabled);
                rig.Get<ComboBox>("cboServiceCmdDisable").SelectedIndex = 0;
                minutes.Value = 45;
                Do(rig, "btnServiceCmdWrite_Click");
                Assert.Equal(new byte[] { 0, 45 }, rig.Meter.Objects[218]);
            }
        }

        [Fact]
        public void ServiceProceduresRunAndProcedureNineNeedsTheHigherLevel()
        {
            using (Rig rig = Open("307.12-R-1", "0317", 1))
            {
                ComboBox procedure = rig.Get<ComboBox>("cboCorp");
                // Index 8 is procedure 9. The plain rig.Do is used because the refused call is not
                // waited on.
                procedure.SelectedIndex = 8;
                rig.Do("btnCorp_Click");
                Assert.Contains("Недостаточный уровень доступа", rig.Messages.Last());
                procedure.SelectedIndex = 2;
                Do(rig, "btnCorp_Click");
                // Combo index 2 sends procedure byte 3, and index 4 sends byte 5, so the byte is
                // the index plus one.
                Assert.Equal(new byte[] { 3 }, rig.Meter.ServiceProcedures);
                Assert.NotNull(rig.Get<GroupBox>("grpSession").Tag);
                procedure.SelectedIndex = 4;
                Do(rig, "btnCorp_Click");
                Assert.Equal(new byte[] { 3, 5 }, rig.Meter.ServiceProcedures);
                // Procedure 5 ends the session on both sides: the form's session Tag becomes null
                // and the meter's level drops to -1.
                Assert.Null(rig.Get<GroupBox>("grpSession").Tag);
                Assert.Equal(-1, rig.Meter.SessionLevel);
            }
        }

        [Theory]
        [InlineData(S1, S1Version, 1)]
        [InlineData(S3, S3Version, 3)]
        public void VppIsReadAndTheEditedGainWritten(string model, string version, int phases)
        {
            using (Rig rig = Open(model, version))
            {
                rig.Get<TabControl>("tabConfiguration").SelectedTab = rig.Get<TabPage>("tabVPP");
                DataGridView grid = rig.Get<DataGridView>("gridVpp");
                Button write = rig.Get<Button>("btnWriteVpp");
                Do(rig, "btnReadVpp_Click");
                DataTable table = rig.Get<DataTable>("tableVpp");
                Assert.Equal(phases, table.Rows.Count);
                // The table column holds a boxed uint, so the expected value must be 230000u for
                // Equal to match.
                Assert.Equal(230000u, table.Rows[phases - 1]["gridtxtVrms"]);
                Assert.False(write.Enabled);
                // Column 1 is read-only and column 3, the gain, is editable.
                Assert.True(grid[1, 0].ReadOnly && !grid[3, 0].ReadOnly);
                Edit(rig, grid, phases - 1, 3, "17000");
                Assert.True(write.Enabled);
                Do(rig, "btnWriteVpp_Click");
                // Each phase is a 16-byte record in object 217 with the gain at offset 8. For
                // phase 3 that is 2 * 16 + 8 = 40.
                Assert.Equal(17000, BitConverter.ToInt32(rig.Meter.Objects[217], (phases - 1) * 16 + 8));
                if (phases == 3)
                    Assert.Equal(16384, BitConverter.ToInt32(rig.Meter.Objects[217], 8));
                Assert.Empty(rig.Messages);
            }
        }
    }
}
