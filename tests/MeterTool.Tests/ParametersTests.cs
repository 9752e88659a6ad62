/*
 * Tests the parameter pages: serial interface, display, passwords, serial and board numbers,
 * address type, answer delay and similar single-byte settings, the quality-indicator timer, the
 * transformation ratio and the refusal of bad entries. Values are read from and written to a
 * simulated meter's objects through the form's click handlers, each followed by WaitIdle. Grid
 * edits are fed through the grid's own CellParsing handler, so the table receives what the grid
 * would store. Whether a session is open is read from grpSession.Tag, which is null when no
 * session is open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MeterTool.Tests
{
    public class ParametersTests
    {
        /// <summary>
        /// This S model's version differs from the one the limits tests use.
        /// </summary>
        const string SModel = "107S.22-GR-1L-DT", SVersion = "8.23";

        static DataTable Table(Rig rig, string name)
        {
            return rig.Get<DataTable>(name);
        }

        /// <summary>
        /// Builds parsing arguments for column 1 of the given row, with the typed text and int as
        /// the wanted type. It passes them to the grid's CellParsing handler and returns the value
        /// that handler leaves.
        /// </summary>
        static object Cell(Rig rig, string grid, int row, object typed)
        {
            DataGridViewCellParsingEventArgs e = new DataGridViewCellParsingEventArgs(row, 1, typed, typeof(int), new DataGridViewCellStyle());
            rig.Form.Call(grid + "_CellParsing", rig.Get<DataGridView>(grid), e);
            return e.Value;
        }

        [Fact]
        public void InterfaceParametersAreReadEditedWrittenAndRestoredToStandard()
        {
            using (Rig rig = new Rig())
            {
                rig.OpenSession(1, "222222");
                // The write button stays disabled until a read has filled the table.
                Assert.False(rig.Get<Button>("btnParametersSerialWrite").Enabled);
                rig.Do("btnParametersSerialRead_Click");
                rig.WaitIdle();
                DataTable table = Table(rig, "serialParameters");
                Assert.Equal(new object[] { 1, 5, 120, 10 }, table.Rows.Cast<DataRow>().Select(r => r["Value"]).ToArray());
                Assert.True(rig.Get<Button>("btnParametersSerialWrite").Enabled);

                // The rate is typed in bit/s and kept as its number; the new address holds at once.
                table.Rows[1]["Value"] = Cell(rig, "gridSerial", 1, "38400");
                // Row 0, the address, is set directly without parsing.
                table.Rows[0]["Value"] = 7;
                rig.Do("btnParametersSerialWrite_Click");
                rig.WaitIdle();
                // The meter moves to address 7, and the form's session address follows it at once.
                Assert.Equal(7, rig.Meter.Address);
                Assert.Equal(7m, rig.Get<NumericUpDown>("udnAddr").Value);
                // The four table values become the five bytes of object 41, with a 0 after the
                // 120.
                Assert.Equal(new byte[] { 7, 7, 120, 0, 10 }, rig.Meter.Value(41));
                // The 38400 typed in the grid was stored as 7, which also shows as object 41's
                // second byte.
                Assert.Equal(7, table.Rows[1]["Value"]);

                // Standard resets the rate to 5 but keeps the current address, 7, in the first
                // byte.
                rig.Do("btnParametersSerialStandard_Click");
                rig.Do("btnParametersSerialWrite_Click");
                rig.WaitIdle();
                Assert.Equal(new byte[] { 7, 5, 120, 0, 10 }, rig.Meter.Value(41));
            }
        }

        [Fact]
        public void DisplayParametersAreReadEditedWrittenAndRestoredToStandard()
        {
            using (Rig rig = new Rig())
            {
                // Seeded before the session opens so that the read shows these three values.
                rig.Meter.Objects[11] = new byte[] { 15, 60, 20 };
                rig.OpenSession(1, "222222");
                rig.Do("btnParametersIndicationRead_Click");
                rig.WaitIdle();
                DataTable table = Table(rig, "indicationParameters");
                Assert.Equal(new object[] { 15, 60, 20 }, table.Rows.Cast<DataRow>().Select(r => r["Value"]).ToArray());
                table.Rows[2]["Value"] = Cell(rig, "gridIndication", 2, "45");
                rig.Do("btnParametersIndicationWrite_Click");
                rig.WaitIdle();
                Assert.Equal(new byte[] { 15, 60, 45 }, rig.Meter.Objects[11]);

                // The standard display set written out is {10, 30, 30}.
                rig.Do("btnParametersIndicationStandard_Click");
                rig.Do("btnParametersIndicationWrite_Click");
                rig.WaitIdle();
                Assert.Equal(new byte[] { 10, 30, 30 }, rig.Meter.Objects[11]);
            }
        }

        [Fact]
        public void UserPasswordIsChangedAndOnlyTheNewOneOpensASession()
        {
            using (Rig rig = new Rig())
            {
                rig.OpenSession(1, "222222");
                // Index 1 with the level-0 password 111111 as the old one changes object 42, which
                // the meter then takes as the level-0 password.
                rig.Get<ComboBox>("cboAccessLevel").SelectedIndex = 1;
                rig.Get<MaskedTextBox>("txtOldPassword").Text = "111111";
                rig.Get<MaskedTextBox>("txtNewPassword").Text = "444444";
                rig.Get<MaskedTextBox>("txtConfirmNewPassword").Text = "444444";
                rig.Do("btnApplyNewPassword_Click");
                rig.WaitIdle();
                Assert.Equal("444444", rig.Meter.Text(42));
                rig.Do("btnSessionClose_Click");
                rig.WaitIdle();

                // The old password no longer opens a session, and the new one does.
                rig.OpenSession(0, "111111");
                Assert.Null(rig.Get<GroupBox>("grpSession").Tag);
                rig.OpenSession(0, "444444");
                Assert.NotNull(rig.Get<GroupBox>("grpSession").Tag);
            }
        }

        [Fact]
        public void SerialNumbersAreReadAndWrittenAndTheNewOneAddressesTheMeter()
        {
            using (Rig rig = new Rig("107.22-R-1L-D", "6.18", "/developer"))
            {
                rig.OpenSession(2, "333333");
                rig.Do("btnReadSerialNumberPCB_Click");
                rig.WaitIdle();
                TextBox pcb = rig.Get<TextBox>("txtSerialNumberPCB");
                // Numbers read back padded with zeros to 15 characters.
                Assert.Equal("000000000054321", pcb.Text);
                pcb.Text = "B7A0042";
                rig.Do("btnWriteSerialNumberPCB_Click");
                rig.WaitIdle();
                // The board number is stored as typed, without padding.
                Assert.Equal("B7A0042", rig.Meter.Text(71));

                rig.Do("btnReadSerialNumber_Click");
                rig.WaitIdle();
                TextBox number = rig.Get<TextBox>("txtSerialNumber");
                Assert.Equal("000000012345678", number.Text);
                number.Text = "000000087654321";
                rig.Do("btnWriteSerialNumber_Click");
                rig.WaitIdle();
                // After a new serial number the meter asks to be restarted and the session closes.
                Assert.Equal("000000087654321", rig.Meter.Serial);
                Assert.Contains(rig.Messages, m => m.Contains("перезагрузить счетчик"));
                Assert.Null(rig.Get<GroupBox>("grpSession").Tag);
            }
        }

        [Fact]
        public void AddressTypeIsWrittenAndTheMeterAnswersItsSerialNumberThen()
        {
            using (Rig rig = new Rig())
            {
                rig.OpenSession(1, "222222");
                rig.Do("btnReadAddressType_Click");
                rig.WaitIdle();
                ComboBox type = rig.Get<ComboBox>("cboAddressType");
                Assert.Equal(0, type.SelectedIndex);
                type.SelectedIndex = 1;
                rig.Do("btnWriteAddressType_Click");
                rig.WaitIdle();
                // Address type index 1 is stored as 1.
                Assert.Equal(1, rig.Meter.AddressType);
                // The reply closes the session; the meter is opened again by its serial number.
                Assert.Null(rig.Get<GroupBox>("grpSession").Tag);
                // Reopening needs the serial-number address length (index 1) and the meter's
                // serial number, as the plain address no longer reaches it.
                rig.Get<ComboBox>("cboAddressLength").SelectedIndex = 1;
                rig.Get<TextBox>("txtUdnSerialNumber").Text = "000000012345678";
                rig.OpenSession(1, "222222");
                Assert.NotNull(rig.Get<GroupBox>("grpSession").Tag);
                rig.Do("btnReadAddressType_Click");
                rig.WaitIdle();
                Assert.Equal(1, type.SelectedIndex);
            }
        }

        [Fact]
        public void AnswerDelayTariffCountRetranslationAndNightRestartAreReadAndWritten()
        {
            using (Rig rig = new Rig())
            {
                // Objects 69, 88 and 90 map byte to list index one to one.
                rig.Meter.Objects[69][0] = 3;
                rig.Meter.Objects[88][0] = 1;
                rig.Meter.Objects[90][0] = 1;
                rig.OpenSession(1, "222222");
                foreach (string job in new[] { "AnswerDelay", "MaxTariffs", "RetranslateEnable", "NightRestart" })
                {
                    rig.Do("btnRead" + job + "_Click");
                    rig.WaitIdle();
                }
                Assert.Equal(3, rig.Get<ComboBox>("cboAnswerDelay").SelectedIndex);
                Assert.Equal(3, rig.Get<ComboBox>("cboMaxTariffs").SelectedIndex);
                Assert.Equal(1, rig.Get<ComboBox>("cboRetranslateEnable").SelectedIndex);
                Assert.Equal(1, rig.Get<ComboBox>("cboNightRestart").SelectedIndex);

                rig.Get<ComboBox>("cboAnswerDelay").SelectedIndex = 5;
                rig.Get<ComboBox>("cboMaxTariffs").SelectedIndex = 1;
                rig.Get<ComboBox>("cboRetranslateEnable").SelectedIndex = 0;
                rig.Get<ComboBox>("cboNightRestart").SelectedIndex = 0;
                foreach (string job in new[] { "AnswerDelay", "MaxTariffs", "RetranslateEnable", "NightRestart" })
                {
                    rig.Do("btnWrite" + job + "_Click");
                    rig.WaitIdle();
                }
                Assert.Equal(5, rig.Meter.Objects[69][0]);
                // Object 19 holds the tariff count as index + 1: index 1 is written as 2.
                Assert.Equal(2, rig.Meter.Objects[19][0]);
                Assert.Equal(0, rig.Meter.Objects[88][0]);
                Assert.Equal(0, rig.Meter.Objects[90][0]);
            }
        }

        [Fact]
        public void QualityIndicatorTimerAndTransformationRatioAreReadAndWritten()
        {
            using (Rig rig = new Rig(SModel, SVersion, "/developer"))
            {
                // The timer and the ratio each have their own read, and each is followed by
                // WaitIdle.
                rig.OpenSession(2, "333333");
                rig.Do("btnTimerEPQRead_Click");
                rig.WaitIdle();
                rig.Do("btnTransformationRatioRead_Click");
                rig.WaitIdle();
                TextBox timer = rig.Get<TextBox>("txtTimerEPQ");
                Assert.Equal("24", timer.Text);
                Assert.Equal(1m, rig.Get<NumericUpDown>("udnTransformationRatioCurrent").Value);

                timer.Text = "48";
                rig.Do("btnTimerEPQWrite_Click");
                rig.WaitIdle();
                rig.Get<NumericUpDown>("udnTransformationRatioCurrent").Value = 40;
                rig.Get<NumericUpDown>("udnTransformationRatioVoltage").Value = 100;
                rig.Do("btnTransformationRatioWrite_Click");
                rig.WaitIdle();
                // The timer is a UInt16 in object 213, and object 216 holds the current ratio and
                // then the voltage ratio as two-byte values.
                Assert.Equal(48, BitConverter.ToUInt16(rig.Meter.Objects[213], 0));
                Assert.Equal(new byte[] { 40, 0, 100, 0 }, rig.Meter.Objects[216]);
            }
        }

        [Fact]
        public void InvalidEntriesAreRefused()
        {
            using (Rig rig = new Rig(SModel, SVersion, "/developer"))
            {
                rig.OpenSession(2, "333333");
                // Passwords: too short, then a confirmation that differs; nothing is sent.
                rig.Get<ComboBox>("cboAccessLevel").SelectedIndex = 1;
                rig.Get<MaskedTextBox>("txtOldPassword").Text = "111111";
                rig.Get<MaskedTextBox>("txtNewPassword").Text = "4444";
                rig.Get<MaskedTextBox>("txtConfirmNewPassword").Text = "4444";
                // No WaitIdle follows, because both attempts are refused by the form before
                // anything is sent.
                rig.Do("btnApplyNewPassword_Click");
                rig.Get<MaskedTextBox>("txtNewPassword").Text = "444444";
                rig.Get<MaskedTextBox>("txtConfirmNewPassword").Text = "444445";
                rig.Do("btnApplyNewPassword_Click");
                rig.WaitIdle();
                Assert.Contains(rig.Messages, m => m.Contains("6 символов"));
                Assert.Contains(rig.Messages, m => m.Contains("не совпадают"));
                // Object 42 keeps the level-0 password after both refusals.
                Assert.Equal("111111", rig.Meter.Text(42));
                // Another level drops what was typed.
                rig.Get<ComboBox>("cboAccessLevel").SelectedIndex = 2;
                // Changing the access level clears the new password field.
                Assert.Equal("", rig.Get<MaskedTextBox>("txtNewPassword").Text);

                // A wrong old password is refused by the meter.
                rig.Get<MaskedTextBox>("txtOldPassword").Text = "999999";
                rig.Get<MaskedTextBox>("txtNewPassword").Text = "555555";
                rig.Get<MaskedTextBox>("txtConfirmNewPassword").Text = "555555";
                rig.Do("btnApplyNewPassword_Click");
                rig.WaitIdle();
                // Index 2 works on object 43, which keeps 222222 when the old password is wrong.
                Assert.Equal("222222", rig.Meter.Text(43));

                // The timer must fit in two bytes.
                TextBox timer = rig.Get<TextBox>("txtTimerEPQ");
                timer.Text = "70000";
                // 70000 is above two bytes: the box turns pink, and the write leaves object 213 at
                // 24.
                Assert.Equal(Color.Pink, timer.BackColor);
                rig.Do("btnTimerEPQWrite_Click");
                rig.WaitIdle();
                Assert.Equal(24, BitConverter.ToUInt16(rig.Meter.Objects[213], 0));

                // Grid cells keep their value when the typed one does not fit.
                rig.Do("btnParametersIndicationRead_Click");
                rig.WaitIdle();
                rig.Do("btnParametersSerialRead_Click");
                rig.WaitIdle();
                // On this S meter the display table has four rows, one more than the default
                // meter's three.
                Assert.Equal(4, Table(rig, "indicationParameters").Rows.Count);
                // Each refused entry returns the cell's current value: 300 in row 0 keeps 10, an
                // unknown rate keeps 5, and address 255 keeps 1.
                Assert.Equal(10, Cell(rig, "gridIndication", 0, "300"));
                Assert.Equal(5, Cell(rig, "gridSerial", 1, "12345"));
                Assert.Equal(1, Cell(rig, "gridSerial", 0, "255"));

                // The board number takes Latin letters and digits only.
                foreach (char c in "B7-Ж")
                {
                    KeyPressEventArgs key = new KeyPressEventArgs(c);
                    rig.Form.Call("txtSerialNumberPCB_KeyPress", rig.Get<TextBox>("txtSerialNumberPCB"), key);
                    // Only the dash and the Cyrillic letter are swallowed, while B and 7 pass.
                    Assert.Equal(c == '-' || c == 'Ж', key.Handled);
                }

                // An empty serial number is not written.
                rig.Get<TextBox>("txtSerialNumber").Text = "";
                // The empty number is refused with a message before any request is sent.
                rig.Do("btnWriteSerialNumber_Click");
                Assert.Contains(rig.Messages, m => m.Contains("серийный номер"));
            }
        }

        [Fact]
        public void TariffCountBeyondTheListShowsTheFirstItem()
        {
            using (Rig rig = new Rig())
            {
                // 6 is stored, and since the list has no item for it the form falls back to index
                // 0 without logging an exception.
                rig.Meter.Objects[19][0] = 6;
                rig.OpenSession(1, "222222");
                rig.Do("btnReadMaxTariffs_Click");
                rig.WaitIdle();
                Assert.Equal(0, rig.Get<ComboBox>("cboMaxTariffs").SelectedIndex);
                Assert.DoesNotContain("Exception", rig.Log);
            }
        }
    }
}
