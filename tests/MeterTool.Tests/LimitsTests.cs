/*
 * Exercises the form's limit, pulse output, relay, magnetic, temperature and protective-shutdown
 * pages against a simulated meter. The meter keeps its settings as byte arrays in Meter.Objects,
 * indexed by object number. Each test builds a Rig for a model and firmware version, or takes the
 * default meter when none is given, and opens a session at an access level with that level's
 * password. It then drives click handlers by name and waits for the exchange to end before
 * comparing the form's tables and controls with the stored bytes. The S model below gets the long
 * limit form with Time and State columns, while the default meter gets the short one. The last
 * test calls the editing handlers on a bare FrmMain with no meter behind it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterTool.Tests
{
    public class LimitsTests
    {
        /// <summary>
        /// Model and firmware of the S meter used wherever a test needs the long limit table, relay
        /// control, magnetic threshold, temperature range or tg limits.
        /// </summary>
        const string SModel = "107S.22-GR-1L-DT", SVersion = "8.05";

        /// <summary>
        /// Looked up again on every call rather than cached, so each assertion sees whichever table
        /// the form holds at that moment.
        /// </summary>
        static DataTable Limits(Rig rig)
        {
            return rig.Get<DataTable>("limits");
        }

        /// <summary>
        /// Picks the row whose Index column equals the meter object number. Single throws when no
        /// row or more than one row matches, so a missing or duplicated object fails the test
        /// rather than reading the wrong row.
        /// </summary>
        static DataRow Row(Rig rig, int id)
        {
            return Limits(rig).Rows.Cast<DataRow>().Single(r => (int)r["Index"] == id);
        }

        [Fact]
        public void LimitersAreReadEditedWrittenAndRestoredToStandard()
        {
            using (Rig rig = new Rig(SModel, SVersion))
            {
                // Level 1 opens with 222222; elsewhere level 0 takes 111111 and level 2 takes
                // 333333, and a mismatched pair leaves no session.
                rig.OpenSession(1, "222222");
                rig.Do("btnLimitsRead_Click");
                // Each handler that talks to the meter is followed by WaitIdle; asserting before
                // the exchange ends would see the old values.
                rig.WaitIdle();
                // On the S meter the table is bound to gridLimits; the short form on other meters
                // binds it to gridLimits_Standard instead.
                Assert.Same(Limits(rig), rig.Get<DataGridView>("gridLimits").DataSource);
                Assert.Equal("26500", Row(rig, 36)["Value"]);
                Assert.Equal("60", Row(rig, 36)["Time"]);
                Assert.Equal("500", Row(rig, 220)["Value"]);

                // Cells are set on the DataTable directly, so the grid's CellParsing rules are
                // bypassed here.
                Row(rig, 38)["Value"] = "250";
                Row(rig, 38)["Time"] = "5";
                Row(rig, 38)["State"] = true;
                rig.Do("btnLimitsWrite_Click");
                rig.WaitIdle();
                // Object 38 holds the value as an Int32 at offset 0, the time as a UInt32 at 4 and
                // the state as one byte at 8. The 250 typed in the table goes out unscaled.
                byte[] voltage = rig.Meter.Objects[38];
                Assert.Equal(250, BitConverter.ToInt32(voltage, 0));
                Assert.Equal(5u, BitConverter.ToUInt32(voltage, 4));
                Assert.Equal(1, voltage[8]);

                // No WaitIdle follows, because the assertions run at once: the standard set is
                // already in the table when the handler returns, and nothing reaches the meter
                // until the next write.
                rig.Do("btnLimitsStandard_Click");
                Assert.Equal("265", Row(rig, 38)["Value"]);
                Assert.Equal(false, Row(rig, 38)["State"]);
                // Writing the standard row back stores 265 with state byte 0, which shows that the
                // switched-off state clears byte 8.
                rig.Do("btnLimitsWrite_Click");
                rig.WaitIdle();
                Assert.Equal(265, BitConverter.ToInt32(rig.Meter.Objects[38], 0));
                Assert.Equal(0, rig.Meter.Objects[38][8]);
            }
        }

        [Fact]
        public void NonSMetersUseTheShortLimitFormsAndTheSwitchOffThreshold()
        {
            // The default meter is not an S meter, so the short form with only a value per row is
            // expected.
            using (Rig rig = new Rig())
            {
                rig.OpenSession(1, "222222");
                rig.Do("btnLimitsRead_Click");
                rig.WaitIdle();
                Assert.Same(Limits(rig), rig.Get<DataGridView>("gridLimits_Standard").DataSource);
                // Only the grid's own columns: no generated Time and State.
                Assert.Equal(3, rig.Get<DataGridView>("gridLimits_Standard").Columns.Count);
                // The short form reads five limit rows.
                Assert.Equal(5, Limits(rig).Rows.Count);
                Assert.Equal("184", Row(rig, 36)["Value"]);
                Assert.Equal("26500", Row(rig, 40)["Value"]);
                // The switch-off threshold is shown in its own text box, apart from the grid.
                Assert.Equal("26500", rig.Get<TextBox>("txtLimitsTreshold").Text);

                Row(rig, 36)["Value"] = "190";
                rig.Get<TextBox>("txtLimitsTreshold").Text = "30000";
                rig.Do("btnLimitsWrite_Click");
                rig.WaitIdle();
                // Row 36's edited 190 goes out as three bytes rather than the four-byte value of
                // the long form.
                Assert.Equal(new byte[] { 0x30, 0xE6, 0x02 }, rig.Meter.Objects[36]);
                // The threshold is stored in object 65 as a UInt16; 30000 fits, while the editing
                // test shows 70000 being marked.
                Assert.Equal(30000, BitConverter.ToUInt16(rig.Meter.Objects[65], 0));
                // Row 40 was not edited, yet the 26500 shown is written back as 26500 × 1000 =
                // 26500000, so this row's shown and stored figures differ by that factor.
                Assert.Equal(26500000, BitConverter.ToInt32(rig.Meter.Objects[40], 0));
            }
        }

        [Fact]
        public void PulseOutputModeIsWrittenAndTheLoadSwitchesWithItsStatePictures()
        {
            using (Rig rig = new Rig())
            {
                rig.OpenSession(1, "222222");
                // The pulse output mode and the two polarities are taken as list indices, and
                // those indices are the bytes the meter receives.
                rig.Get<ComboBox>("cboLimitsMode").SelectedIndex = 2;
                rig.Get<ComboBox>("cboLimitsPolarityA").SelectedIndex = 1;
                rig.Get<ComboBox>("cboLimitsPolarityR").SelectedIndex = 0;
                rig.Do("btnPulseOutputWrite_Click");
                rig.WaitIdle();
                // Object 63 byte 0 holds the mode index (2), and object 64 holds the A and R
                // polarity indices in that order ({1, 0}).
                Assert.Equal(2, rig.Meter.Objects[63][0]);
                Assert.Equal(new byte[] { 1, 0 }, rig.Meter.Objects[64]);

                // Switching the load off turns off both outputs, and both state pictures turn red
                // after the reply arrives.
                rig.Do("btnPulseOutputLoadTurnOff_Click");
                rig.WaitIdle();
                Assert.False(rig.Meter.OutputA || rig.Meter.OutputR);
                Assert.Equal(Color.Red, rig.Get<PictureBox>("pctboxPulseOutputStateA").BackColor);
                Assert.Equal(Color.Red, rig.Get<PictureBox>("pctboxPulseOutputStateR").BackColor);
                // The acknowledgement of the procedure leaves the session open.
                Assert.NotNull(rig.Get<GroupBox>("grpSession").Tag);

                // Turning the load back on sets both outputs and turns picture A green.
                rig.Do("btnPulseOutputLoadTurnOn_Click");
                rig.WaitIdle();
                Assert.True(rig.Meter.OutputA && rig.Meter.OutputR);
                Assert.Equal(Color.Green, rig.Get<PictureBox>("pctboxPulseOutputStateA").BackColor);
            }
        }

        [Fact]
        public void BuiltInRelayModeIsWrittenAndTheRelaySwitches()
        {
            using (Rig rig = new Rig())
            {
                // Seeded before the session opens so that the read below picks up these bytes
                // instead of the simulator's own.
                rig.Meter.Objects[51] = new byte[] { 2, 30, 0x81, 15 };
                rig.OpenSession(1, "222222");
                rig.Do("btnLimitsRead_Click");
                rig.WaitIdle();
                // From the seed, the relay picture turns green, the second byte shows as 30
                // seconds, and the remaining bytes show as load-off mode index 1 and 1 hour.
                Assert.Equal(Color.Green, rig.Get<PictureBox>("pctboxRelayState").BackColor);
                Assert.Equal(30m, rig.Get<NumericUpDown>("udnPowerOverSeconds").Value);
                Assert.Equal(1, rig.Get<ComboBox>("cboLoadOffMode").SelectedIndex);
                Assert.Equal(1m, rig.Get<NumericUpDown>("udnLoadOffHours").Value);

                ComboBox mode = rig.Get<ComboBox>("cboBuiltInRelay");
                // Changing the relay mode list toggles the turn-off button at once: index 2
                // disables it and index 1 enables it again.
                mode.SelectedIndex = 2;
                Assert.False(rig.Get<Button>("btnRelayTurnOff").Enabled);
                mode.SelectedIndex = 1;
                Assert.True(rig.Get<Button>("btnRelayTurnOff").Enabled);
                // Writing the mode sets the meter's relay mode to the selected index, 1, and
                // leaves object 51 exactly as seeded.
                rig.Do("btnBuitInRelayWrite_Click");
                rig.WaitIdle();
                Assert.Equal(1, rig.Meter.RelayMode);
                Assert.Equal(new byte[] { 2, 30, 0x81, 15 }, rig.Meter.Objects[51]);

                // After turning off, the relay is off, the picture is red and the session stays
                // open; turning back on reverses both.
                rig.Do("btnRelayTurnOff_Click");
                rig.WaitIdle();
                Assert.False(rig.Meter.RelayOn);
                Assert.Equal(Color.Red, rig.Get<PictureBox>("pctboxRelayState").BackColor);
                Assert.NotNull(rig.Get<GroupBox>("grpSession").Tag);
                rig.Do("btnRelayTurnOn_Click");
                rig.WaitIdle();
                Assert.True(rig.Meter.RelayOn);
                Assert.Equal(Color.Green, rig.Get<PictureBox>("pctboxRelayState").BackColor);
            }
        }

        [Fact]
        public void RelayOfAThreePhaseSMeterSwitchesAndShowsInItsStateBits()
        {
            // A three-phase S meter with its own firmware number.
            using (Rig rig = new Rig("307S.12-GR-1", "1005"))
            {
                rig.OpenSession(1, "222222");
                // The turn-off button is enabled straight after the session opens, without a
                // limits read first.
                Assert.True(rig.Get<Button>("btnRelayTurnOff").Enabled);
                rig.Do("btnRelayTurnOff_Click");
                rig.WaitIdle();
                Assert.False(rig.Meter.RelayOn);
                Assert.Equal(Color.Red, rig.Get<PictureBox>("pctboxRelayState").BackColor);
            }
        }

        [Fact]
        public void RelayControlModeIsReadAndWritten()
        {
            // Level 2 with 333333 is used only together with the /developer argument in these
            // tests.
            using (Rig rig = new Rig(SModel, SVersion, "/developer"))
            {
                // Byte 0 of object 219 maps to the list index one to one: a seeded 4 reads as
                // index 4, and a selected 2 is written as 2.
                rig.Meter.Objects[219][0] = 4;
                rig.OpenSession(2, "333333");
                rig.Do("btnReadControlModeRelay_Click");
                rig.WaitIdle();
                ComboBox mode = rig.Get<ComboBox>("cboControlModeRelay");
                Assert.Equal(4, mode.SelectedIndex);
                mode.SelectedIndex = 2;
                // Selecting a mode enables the write button.
                Assert.True(rig.Get<Button>("btnWriteControlModeRelay").Enabled);
                rig.Do("btnWriteControlModeRelay_Click");
                rig.WaitIdle();
                Assert.Equal(2, rig.Meter.Objects[219][0]);
            }
        }

        [Fact]
        public void MagneticThresholdIsReadAndWrittenAndAValueAboveTheMaximumRefused()
        {
            using (Rig rig = new Rig(SModel, SVersion))
            {
                rig.OpenSession(1, "222222");
                rig.Do("btnReadIDMThreshold_Click");
                rig.WaitIdle();
                TextBox threshold = rig.Get<TextBox>("txtIDMThreshold");
                // The simulator's threshold reads as 100; the value is kept as a UInt16 in object
                // 98.
                Assert.Equal("100", threshold.Text);
                threshold.Text = "150";
                rig.Do("btnWriteIDMThreshold_Click");
                rig.WaitIdle();
                Assert.Equal(150, BitConverter.ToUInt16(rig.Meter.Objects[98], 0));

                // 226 is one above the maximum: the write is refused with a message naming 225,
                // and object 98 keeps 150.
                threshold.Text = "226";
                rig.Do("btnWriteIDMThreshold_Click");
                rig.WaitIdle();
                Assert.Contains(rig.Messages, m => m.Contains("225"));
                Assert.Equal(150, BitConverter.ToUInt16(rig.Meter.Objects[98], 0));
                // A value that does not validate would keep the window from closing.
                threshold.Text = "150";
            }
        }

        [Fact]
        public void TemperatureRangeIsReadAndWritten()
        {
            using (Rig rig = new Rig(SModel, SVersion))
            {
                rig.OpenSession(1, "222222");
                rig.Do("btnReadTemperatureRange_Click");
                rig.WaitIdle();
                // The simulated range reads as -40 to 85.
                NumericUpDown low = rig.Get<NumericUpDown>("udnLowTemperatureThreshold"), high = rig.Get<NumericUpDown>("udnHighTemperatureThreshold");
                Assert.Equal(-40m, low.Value);
                Assert.Equal(85m, high.Value);
                low.Value = -20;
                high.Value = 60;
                rig.Do("btnWriteTemperatureRange_Click");
                rig.WaitIdle();
                // Object 206 holds the low and high ends as one signed byte each, so -20 goes out
                // as its two's-complement byte.
                Assert.Equal(new byte[] { unchecked((byte)-20), 60 }, rig.Meter.Objects[206]);
            }
        }

        [Fact]
        public void TgAndActivePowerLimitsAreReadAndWritten()
        {
            using (Rig rig = new Rig(SModel, SVersion, "/developer"))
            {
                rig.OpenSession(2, "333333");
                // One read fills both boxes from object 214.
                rig.Do("btnLimitsTgRead_Click");
                rig.WaitIdle();
                Assert.Equal("400", rig.Get<TextBox>("txtTgLimits").Text);
                Assert.Equal("26500", rig.Get<TextBox>("txtActivePowerLimit").Text);
                rig.Get<TextBox>("txtTgLimits").Text = "350";
                rig.Get<TextBox>("txtActivePowerLimit").Text = "20000";
                rig.Do("btnLimitsTgWrite_Click");
                rig.WaitIdle();
                // Object 214 holds the tg limit as a UInt32 at offset 0 and the active power limit
                // as a UInt32 at offset 4. Both are written as typed, with no scaling.
                Assert.Equal(350u, BitConverter.ToUInt32(rig.Meter.Objects[214], 0));
                Assert.Equal(20000u, BitConverter.ToUInt32(rig.Meter.Objects[214], 4));
            }
        }

        [Fact]
        public void DiscreteOutputsAreWrittenAndInputsSeen()
        {
            using (Rig rig = new Rig(SModel, SVersion, "/developer"))
            {
                // Inputs are a bit mask: 2 is binary 10, so input 2 reads as checked and input 1
                // does not.
                rig.Meter.DiscreteInputs = 2;
                rig.OpenSession(2, "333333");
                rig.Do("btnReadControlDiscreteIO_Click");
                rig.WaitIdle();
                Assert.False(rig.Get<CheckBox>("chkInput1").Checked);
                Assert.True(rig.Get<CheckBox>("chkInput2").Checked);
                // Checking only output 1 is written as the mask 1.
                rig.Get<CheckBox>("chkOutput1").Checked = true;
                rig.Do("btnWriteControlDiscreteIO_Click");
                rig.WaitIdle();
                Assert.Equal(1, rig.Meter.DiscreteOutputs);
                // The inputs still show the seeded mask after the write.
                Assert.True(rig.Get<CheckBox>("chkInput2").Checked);
            }
        }

        [Fact]
        public void ProtectiveShutdownIsReadWrittenAndRestoredToStandard()
        {
            using (Rig rig = new Rig())
            {
                // Umin 180 V, Umax 270 V, Pmax 20000 W, 15 s, rows 0 and 4 enabled, row 2 tripped.
                rig.Meter.Objects[56] = new byte[] { 0x20, 0xBF, 0x02, 0xB0, 0x1E, 0x04, 0x00, 0x2D, 0x31, 0x01, 15, 0x11, 0x04 };
                rig.OpenSession(1, "222222");
                rig.Do("btnReleReadLimits_Click");
                rig.WaitIdle();
                DataTable rele = rig.Get<DataTable>("rele");
                // The Value column shows the limits in the form's units, not as the stored raw
                // numbers.
                Assert.Equal("180", rele.Rows[0]["Value"]);
                Assert.Equal("270", rele.Rows[1]["Value"]);
                Assert.Equal("20000", rele.Rows[2]["Value"]);
                // The activity and Case columns carry the enabled and tripped flags of each row.
                Assert.Equal(true, rele.Rows[0]["activity"]);
                Assert.Equal(true, rele.Rows[2]["Case"]);

                // The standard set fills the table at once, without a meter exchange; its first
                // row is 184.
                rig.Do("btnReleStandartLimits_Click");
                Assert.Equal("184", rele.Rows[0]["Value"]);
                rig.Do("btnReleSaveLimits_Click");
                rig.WaitIdle();
                // 184000, 265000, 26500000 (M2019), 10 s, only the protection time enabled.
                Assert.Equal(new byte[] { 0xC0, 0xCE, 0x02, 0x28, 0x0B, 0x04, 0xA0, 0x5B, 0x94, 0x01, 10, 0x10, 0 }, rig.Meter.Objects[56]);
            }
        }

        [Fact]
        public void ProtectiveShutdownOfANewMeterIsWrittenAndReadBack()
        {
            // A 104 on Milandr (versions 2.xx) keeps its limits in object 56, as a 107 does.
            foreach (string[] meter in new[] { new[] { "107.22-R-1L-D", "6.18" }, new[] { "104.22-R-1", "2.05" } })
            using (Rig rig = new Rig(meter[0], meter[1]))
            {
                rig.OpenSession(1, "222222");
                DataTable rele = rig.Get<DataTable>("rele");
                // The standard set fills every row before row 0 is edited, so the save writes a
                // complete set.
                rig.Do("btnReleStandartLimits_Click");
                rele.Rows[0]["Value"] = "190";
                rig.Do("btnReleSaveLimits_Click");
                rig.WaitIdle();
                // Row 0 is cleared so that the read has to refill it. Seeing 190 back proves the
                // round trip, and 265 in row 1 shows that the rest of the standard set was stored
                // too.
                rele.Rows[0]["Value"] = "";
                rig.Do("btnReleReadLimits_Click");
                rig.WaitIdle();
                Assert.Equal("190", rele.Rows[0]["Value"]);
                Assert.Equal("265", rele.Rows[1]["Value"]);
            }
        }

        [Fact]
        public void ProtectiveShutdownOfAThreePhaseMeterReadsItsCauseFromASecondObject()
        {
            using (Rig rig = new Rig("307.12-R-1", "0317"))
            {
                // Builds a 25-byte configuration for object 169: the Int32 190000 at offset 3, 20
                // at byte 22 and 0x02 at byte 23.
                byte[] config = new byte[25];
                BitConverter.GetBytes(190000).CopyTo(config, 3);
                config[22] = 20;
                config[23] = 0x02;
                rig.Meter.Objects[169] = config;
                // A second object, 170, supplies the trip causes apart from the configuration.
                rig.Meter.Objects[170] = new byte[] { 0x08, 0x00 };
                rig.OpenSession(1, "222222");
                rig.Do("btnReleReadLimits_Click");
                rig.WaitIdle();
                DataTable rele = rig.Get<DataTable>("rele");
                // The three-phase form uses 11 rows instead of the single-phase set.
                Assert.Equal(11, rele.Rows.Count);
                // The 190000 at offset 3 shows in row 1 as 190 = 190000 / 1000, and byte 22 shows
                // in row 9 as 20.
                Assert.Equal("190", rele.Rows[1]["Value"]);
                Assert.Equal("20", rele.Rows[9]["Value"]);
                Assert.Equal(true, rele.Rows[1]["activity"]);
                // With 0x08 in object 170, row 3 shows as tripped and row 1 does not, even though
                // row 1 is active.
                Assert.Equal(true, rele.Rows[3]["Case"]);
                Assert.Equal(false, rele.Rows[1]["Case"]);
            }
        }

        [Fact]
        public void EditingRulesKeepValuesWithinWhatTheMeterTakes()
        {
            // No Rig and no meter: the handlers are called through Call with hand-built event
            // arguments, and only the form's controls change.
            using (FrmMain form = new FrmMain(new string[0]))
            {
                // Grid cells: text that is not a number becomes empty.
                DataGridViewCellParsingEventArgs cell = new DataGridViewCellParsingEventArgs(0, 2, "12a", typeof(string), new DataGridViewCellStyle());
                // Column 2 of the long grid turns text that does not parse, such as 12a, into an
                // empty cell.
                form.Call("gridLimits_CellParsing", form.Get<DataGridView>("gridLimits"), cell);
                Assert.Equal("", cell.Value);
                // Column 3 of the same grid keeps a negative number.
                cell = new DataGridViewCellParsingEventArgs(0, 3, "-5", typeof(string), new DataGridViewCellStyle());
                form.Call("gridLimits_CellParsing", form.Get<DataGridView>("gridLimits"), cell);
                Assert.Equal("-5", cell.Value);
                cell = new DataGridViewCellParsingEventArgs(0, 2, "-5", typeof(string), new DataGridViewCellStyle());
                // The short grid's value column refuses a negative number and leaves it empty.
                form.Call("gridLimits_Standard_CellParsing", form.Get<DataGridView>("gridLimits_Standard"), cell);
                Assert.Equal("", cell.Value);

                // The switch-off threshold must fit two bytes.
                TextBox treshold = form.Get<TextBox>("txtLimitsTreshold");
                // Setting the text alone marks the box, with no write needed: 70000 turns it pink,
                // and 65535, the top of two bytes, restores the window colour.
                treshold.Text = "70000";
                Assert.Equal(Color.Pink, treshold.BackColor);
                treshold.Text = "65535";
                Assert.Equal(SystemColors.Window, treshold.BackColor);

                // The magnetic threshold takes digits only and no more than the maximum.
                KeyPressEventArgs key = new KeyPressEventArgs('a');
                // Handled set to true means the letter is swallowed rather than typed.
                form.Call("txtIDMThreshold_KeyPress", form.Get<TextBox>("txtIDMThreshold"), key);
                Assert.True(key.Handled);
                form.Get<TextBox>("txtIDMThreshold").Text = "226";
                CancelEventArgs validating = new CancelEventArgs();
                // Validation cancels at 226 and passes at 225.
                form.Call("txtIDMThreshold_Validating", form.Get<TextBox>("txtIDMThreshold"), validating);
                Assert.True(validating.Cancel);
                form.Get<TextBox>("txtIDMThreshold").Text = "225";
                validating = new CancelEventArgs();
                form.Call("txtIDMThreshold_Validating", form.Get<TextBox>("txtIDMThreshold"), validating);
                Assert.False(validating.Cancel);

                // The temperature range keeps 10 degrees between its ends, whichever way a read
                // moves it.
                NumericUpDown low = form.Get<NumericUpDown>("udnLowTemperatureThreshold"), high = form.Get<NumericUpDown>("udnHighTemperatureThreshold");
                // For {70, 95}, the high end's minimum rises to 70 + 10 = 80.
                form.Call("SetTemperatureRange", new byte[] { 70, 95 });
                Assert.Equal(70m, low.Value);
                Assert.Equal(95m, high.Value);
                Assert.Equal(80m, high.Minimum);
                // For {-45, 0}, passed as signed bytes, the low end's maximum drops to 0 - 10 =
                // -10.
                form.Call("SetTemperatureRange", new byte[] { unchecked((byte)-45), 0 });
                Assert.Equal(-45m, low.Value);
                Assert.Equal(0m, high.Value);
                Assert.Equal(-10m, low.Maximum);
            }
        }
    }
}
