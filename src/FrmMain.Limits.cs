using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MeterTool
{
    // Ограничения, реле, импульсные выходы, пороги, дискретные входы/выходы
    public partial class FrmMain
    {
        /// <summary>
        /// Object 214: bytes 0..3 hold the tg limit and bytes 4..7 the active power limit, both
        /// UInt32 as typed (the boxes take digits only).
        /// </summary>
        private void SetLimitsTgActivePower(byte[] data)
        {
            try
            {
                txtTgLimits.Text = BitConverter.ToUInt32(data, 0).ToString();
                txtActivePowerLimit.Text = BitConverter.ToUInt32(data, 4).ToString();
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Object 206: byte 0 is the lower and byte 1 the upper temperature threshold, signed °C.
        /// The upper one is set first when the range moves up, so neither control is pushed past
        /// the bounds the other one sets.
        /// </summary>
        private void SetTemperatureRange(byte[] data)
        {
            try
            {
                decimal low = (sbyte)data[0];
                decimal high = (sbyte)data[1];
                if (low > udnLowTemperatureThreshold.Value)
                {
                    udnHighTemperatureThreshold.Value = high;
                    udnLowTemperatureThreshold.Value = low;
                }
                else
                {
                    udnLowTemperatureThreshold.Value = low;
                    udnHighTemperatureThreshold.Value = high;
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        private void btnBuitInRelayWrite_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            if (cboBuiltInRelay.SelectedIndex == -1)
                return;

            queue.Enqueue(MakeFrame((byte)2, 84, (byte)cboBuiltInRelay.SelectedIndex));
            // The flexible load settings live in the same group; they go back with the relay mode
            // once they have been read.
            if (flexible_load_control_enable && !MtrObjects[51].IsNull)
                queue.Enqueue(MakeFrame((byte)2, 51, MtrObjects[51].AsBytes));
            queue.Enqueue(MakeFrame((byte)1, 84));
            SendNext();
        }

        private void btnLimitsRead_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;

            // Limiters: S meters have the 10-byte limiters, the seal limiter and the current
            // imbalance limiter; the others have 36..40 in their short form and the auto switch-off
            // threshold.
            for (int id = 36; id <= 40; id++)
                queue.Enqueue(MakeFrame((byte)1, id));
            if (meterInfo.S)
            {
                queue.Enqueue(MakeFrame((byte)1, 210));
                queue.Enqueue(MakeFrame((byte)1, 220));
            }
            else
                queue.Enqueue(MakeFrame((byte)1, 65));
            queue.Enqueue(MakeFrame((byte)1, 61));
            queue.Enqueue(MakeFrame((byte)1, 63));
            queue.Enqueue(MakeFrame((byte)1, 64));
            if (flexible_load_control_enable)
                queue.Enqueue(MakeFrame((byte)1, 51));
            if (output_control_objects_enable || output_control_objects_enable_R || meterInfo.S)
                queue.Enqueue(MakeFrame((byte)1, 52));
            if (meterInfo.relay || (meterInfo.S && meterInfo.meterType == MeterType.ThreePhase))
                queue.Enqueue(MakeFrame((byte)1, meterInfo.S ? 221 : 84));
            SendNext();
        }

        private void btnLimitsStandard_Click(object sender, EventArgs e)
        {
            // Defaults only fill the grid; nothing is sent until the limits are written.
            string powerLimitMax = meterInfo.generation == MeterGeneration.M2019 ? "26500" : "21200";
            foreach (DataRow row in limits.Rows)
            {
                if (meterInfo.S)
                {
                    switch ((int)row["Index"])
                    {
                        case 36: row["Value"] = powerLimitMax; row["Time"] = "60"; break;
                        case 37: row["Value"] = meterInfo.meterType == MeterType.ThreePhase ? "100" : "80"; row["Time"] = "60"; break;
                        case 38: row["Value"] = "265"; row["Time"] = "10"; break;
                        case 39: row["Value"] = "100"; row["Time"] = "10"; break;
                        case 40: row["Value"] = "70"; row["Time"] = "60"; break;
                        case 220: row["Value"] = "500"; row["Time"] = "60"; break;
                        default: row["Value"] = "-"; row["Time"] = "-"; break;
                    }
                    row["State"] = false;
                }
                else
                {
                    switch ((int)row["Index"])
                    {
                        case 36: row["Value"] = "184"; break;
                        case 37: row["Value"] = "265"; break;
                        case 38: row["Value"] = "10"; break;
                        case 39: row["Value"] = "10"; break;
                        case 40: row["Value"] = powerLimitMax; break;
                    }
                }
            }
            if (!meterInfo.S)
                txtLimitsTreshold.Text = powerLimitMax;
        }

        private void btnLimitsTgRead_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 214));
            SendNext();
        }

        private void btnLimitsTgWrite_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            uint tg, power;
            if (!UInt32.TryParse(txtTgLimits.Text, out tg) || !UInt32.TryParse(txtActivePowerLimit.Text, out power))
            {
                MessageBox.Show(english_language ? "Enter the tg and active power limits" : "Введите пороговые значения тангенса сети и активной мощности", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            queue.Enqueue(MakeFrame((byte)2, 214, tg, power));
            SendNext();
        }

        private void btnLimitsWrite_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;

            foreach (DataRow row in limits.Rows)
            {
                int id = (int)row["Index"];
                // A cell that does not parse, such as "-" or an empty one, is written as zero,
                // as on the protective shutdown grid.
                long value;
                long.TryParse(row["Value"].ToString(), out value);
                byte[] data;
                if (meterInfo.S)
                {
                    byte[] old = MtrObjects[id].AsBytes;
                    if (id == 210)
                    {
                        // The seal limiter has only its state; byte 1 goes back as read.
                        data = new byte[2];
                        data[0] = row["State"].Equals(true) ? (byte)1 : (byte)0;
                        if (old != null && old.Length > 1)
                            data[1] = old[1];
                    }
                    else
                    {
                        // Value Int32 @0, time UInt32 @4, state bit 0 of byte 8; byte 9 goes back
                        // as read.
                        uint time;
                        UInt32.TryParse(row["Time"].ToString(), out time);
                        data = new byte[10];
                        BitConverter.GetBytes((int)value).CopyTo(data, 0);
                        BitConverter.GetBytes(time).CopyTo(data, 4);
                        data[8] = row["State"].Equals(true) ? (byte)1 : (byte)0;
                        if (old != null && old.Length > 9)
                            data[9] = old[9];
                    }
                }
                else
                {
                    switch (id)
                    {
                        case 36:
                        case 37:
                            // Volts are kept ×1000 in 3 bytes, as the voltage readings are.
                            data = new byte[3];
                            Array.Copy(BitConverter.GetBytes((uint)value * 1000), data, 3);
                            break;
                        case 40:
                            // Watts are kept ×1000 in 4 bytes, as the power readings are.
                            data = BitConverter.GetBytes((uint)value * 1000);
                            break;
                        default:
                            data = BitConverter.GetBytes((ushort)value);
                            break;
                    }
                }
                MtrObjects[id].Value = data;
                queue.Enqueue(MakeFrame((byte)2, id, MtrObjects[id].AsBytes));
            }
            ushort threshold;
            if (!meterInfo.S && UInt16.TryParse(txtLimitsTreshold.Text, out threshold))
                queue.Enqueue(MakeFrame((byte)2, 65, threshold));
            SendNext();
        }

        private void btnPulseOutputLoadTurnOff_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            // Control procedure 21 switches the load off through the pulse outputs.
            queue.Enqueue(MakeFrame((byte)2, 13, (byte)21));
            // The acknowledgement of a control procedure would otherwise mark the session closed.
            cmdInfo.session_not_close = true;
            queue.Enqueue(MakeFrame((byte)1, 52));
            SendNext();
        }

        private void btnPulseOutputLoadTurnOn_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            // Control procedure 20 switches the load on through the pulse outputs.
            queue.Enqueue(MakeFrame((byte)2, 13, (byte)20));
            cmdInfo.session_not_close = true;
            queue.Enqueue(MakeFrame((byte)1, 52));
            SendNext();
        }

        private void btnPulseOutputWrite_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            if (cboLimitsMode.SelectedIndex == -1)
                return;
            queue.Enqueue(MakeFrame((byte)2, 63, (byte)cboLimitsMode.SelectedIndex));
            // An unselected polarity goes as 255, which reads back as "not set".
            queue.Enqueue(MakeFrame((byte)2, 64, (byte)cboLimitsPolarityA.SelectedIndex, (byte)cboLimitsPolarityR.SelectedIndex));
            SendNext();
        }

        private void btnReadControlDiscreteIO_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 179));
            SendNext();
        }

        private void btnReadControlModeRelay_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 219));
            SendNext();
        }

        private void btnReadIDMThreshold_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 98));
            SendNext();
        }

        private void btnReadTemperatureRange_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 206));
            SendNext();
        }

        private void btnRelayTurnOff_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            // Control procedure 23 opens the built-in relay.
            queue.Enqueue(MakeFrame((byte)2, 13, (byte)23));
            cmdInfo.session_not_close = true;
            // S meters report the relay in object 221, the others in object 84.
            queue.Enqueue(MakeFrame((byte)1, meterInfo.S ? 221 : 84));
            SendNext();
        }

        private void btnRelayTurnOn_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            // Control procedure 22 closes the built-in relay.
            queue.Enqueue(MakeFrame((byte)2, 13, (byte)22));
            cmdInfo.session_not_close = true;
            queue.Enqueue(MakeFrame((byte)1, meterInfo.S ? 221 : 84));
            SendNext();
        }

        private void btnWriteControlDiscreteIO_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            // Byte 0 holds the outputs (bit 0 - output 1, bit 1 - output 2); the inputs in byte 1
            // are the meter's own and go as zero.
            byte outputs = (byte)((chkOutput1.Checked ? 1 : 0) | (chkOutput2.Checked ? 2 : 0));
            queue.Enqueue(MakeFrame((byte)2, 179, outputs, (byte)0));
            queue.Enqueue(MakeFrame((byte)1, 179));
            SendNext();
        }

        private void btnWriteControlModeRelay_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            if (cboControlModeRelay.SelectedIndex == -1)
                return;
            queue.Enqueue(MakeFrame((byte)2, 219, (byte)cboControlModeRelay.SelectedIndex));
            SendNext();
        }

        private void btnWriteIDMThreshold_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            uint value;
            if (!UInt32.TryParse(txtIDMThreshold.Text, out value) || value > IDMThresholdMaxValue)
            {
                MessageBox.Show(english_language ? "The magnetic field threshold must be from 0 to " + IDMThresholdMaxValue : "Порог обнаружения магнитного поля должен быть от 0 до " + IDMThresholdMaxValue, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            queue.Enqueue(MakeFrame((byte)2, 98, (ushort)value));
            SendNext();
        }

        private void btnWriteTemperatureRange_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)2, 206, (byte)(sbyte)udnLowTemperatureThreshold.Value, (byte)(sbyte)udnHighTemperatureThreshold.Value));
            SendNext();
        }

        private void cboBuiltInRelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same rules as at model selection: writing needs a chosen mode; switching needs
            // mode 0 or 1, or an S three-phase meter with access above 0.
            btnBuitInRelayWrite.Enabled = (cboBuiltInRelay.Enabled && cboBuiltInRelay.Text.Length != 0);
            btnRelayTurnOn.Enabled = ((meterInfo.S && meterInfo.meterType == MeterType.ThreePhase && cboSessionAccess.SelectedIndex > 0) || ((cboBuiltInRelay.SelectedIndex == 0 || cboBuiltInRelay.SelectedIndex == 1) && cboBuiltInRelay.Text.Length != 0));
            btnRelayTurnOff.Enabled = btnRelayTurnOn.Enabled;
        }

        private void cboControlModeRelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnWriteControlModeRelay.Enabled = cboSessionAccess.SelectedIndex > 1 && cboControlModeRelay.SelectedIndex != -1;
        }

        private void cboLimitsMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnPulseOutputWrite.Enabled = cboSessionAccess.SelectedIndex > 0 && cboLimitsMode.SelectedIndex != -1;
        }

        private void cboLoadOffMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bit 7 of byte 2 of object 51 is the load-off mode.
            if (!MtrObjects[51].IsNull && cboLoadOffMode.SelectedIndex != -1)
                MtrObjects[51].AsBytes[2] = (byte)((MtrObjects[51].AsBytes[2] & 0x7F) | (cboLoadOffMode.SelectedIndex << 7));
        }

        /// <summary>
        /// Object 52: byte 0 is the pulse output mode, byte 1 the state of output A and byte 2 that
        /// of output R (1 - load on). Green is on and red is off.
        /// </summary>
        private void ctrl_output_handle(byte[] data)
        {
            if (data == null || data.Length < 3)
            {
                pctboxPulseOutputStateA.BackColor = Color.Gray;
                pctboxPulseOutputStateR.BackColor = Color.Gray;
                return;
            }
            if (data[0] < cboLimitsMode.Items.Count)
                cboLimitsMode.SelectedIndex = data[0];
            pctboxPulseOutputStateA.BackColor = data[1] != 0 ? Color.Green : Color.Red;
            pctboxPulseOutputStateR.BackColor = data[2] != 0 ? Color.Green : Color.Red;
            toolTip.SetToolTip(pctboxPulseOutputStateA, data[1] != 0 ? (english_language ? "Pulse output A: load is on" : "Импульсный выход A: нагрузка включена") : (english_language ? "Pulse output A: load is off" : "Импульсный выход A: нагрузка отключена"));
            toolTip.SetToolTip(pctboxPulseOutputStateR, data[2] != 0 ? (english_language ? "Pulse output R: load is on" : "Импульсный выход R: нагрузка включена") : (english_language ? "Pulse output R: load is off" : "Импульсный выход R: нагрузка отключена"));
        }

        /// <summary>
        /// Object 51: byte 0 - minutes and byte 1 - seconds of power excess before the load is
        /// switched off; byte 2 - hours of the switch-off (bits 0..6) and its mode (bit 7); byte 3
        /// - minutes of the switch-off.
        /// </summary>
        private void flexible_load_handle(byte[] data)
        {
            try
            {
                udnPowerOverMinutes.Value = data[0];
                udnPowerOverSeconds.Value = data[1];
                cboLoadOffMode.SelectedIndex = data[2] >> 7;
                udnLoadOffHours.Value = data[2] & 0x7F;
                udnLoadOffMinutes.Value = data[3];
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Object 179: byte 0 holds the outputs and byte 1 the inputs, bit 0 for number 1 and bit 1
        /// for number 2.
        /// </summary>
        private void getControlDiscreteIO(byte[] data)
        {
            if (data == null || data.Length < 2)
                return;
            chkOutput1.Checked = (data[0] & 1) != 0;
            chkOutput2.Checked = (data[0] & 2) != 0;
            chkInput1.Checked = (data[1] & 1) != 0;
            chkInput2.Checked = (data[1] & 2) != 0;
        }

        private void gridLimits_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Value and time: text that is not a number becomes "".
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                long number;
                e.Value = long.TryParse(e.Value == null ? "" : e.Value.ToString(), out number) ? number.ToString() : "";
                e.ParsingApplied = true;
            }
        }

        private void gridLimits_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing box is shared by the columns, so the filter of the other column is taken
            // off first. A value may be negative (temperature); a time may not.
            TextBox box = e.Control as TextBox;
            if (box == null)
                return;
            box.KeyPress -= digitAndDash_KeyPress;
            box.KeyPress -= digitOnly_KeyPress;
            if (gridLimits.CurrentCell.ColumnIndex == 2)
                box.KeyPress += digitAndDash_KeyPress;
            else if (gridLimits.CurrentCell.ColumnIndex == 3)
                box.KeyPress += digitOnly_KeyPress;
        }

        /// <summary>
        /// Builds the limiter table for the current meter: S meters get the 10-byte limiters
        /// 36..40 and 220 and the seal limiter 210 on gridLimits, the others 36..40 on
        /// gridLimits_Standard. The rows are filled from the objects as their replies arrive.
        /// </summary>
        private void gridLimits_Init()
        {
            if (limits == null)
            {
                // The handlers are attached once and look the table up when they run, because the
                // table is rebuilt for every meter.
                foreach (int id in new int[] { 36, 37, 38, 39, 40, 210, 220 })
                    MtrObjects[id].Change += obj =>
                    {
                        foreach (DataRow row in limits.Rows)
                            if ((int)row["Index"] == obj.Id)
                                limits_Set(row, obj.AsBytes);
                    };
            }

            limits = new DataTable();
            limits.Columns.Add("Index", typeof(int));
            limits.Columns.Add("Name", typeof(string));
            limits.Columns.Add("Value", typeof(string));
            limits.Columns.Add("Time", typeof(string));
            limits.Columns.Add("State", typeof(bool));
            int[] ids = meterInfo.S ? new int[] { 36, 37, 38, 39, 40, 220, 210 } : new int[] { 36, 37, 38, 39, 40 };
            foreach (int id in ids)
                limits.Rows.Add(id, MtrObjects[id].Name, "", "", false);
            gridLimits.DataSource = meterInfo.S ? limits : null;
            gridLimits_Standard.DataSource = meterInfo.S ? null : limits;

            void limits_Set(DataRow row, byte[] data)
            {
                if (data == null)
                    return;
                if (meterInfo.S)
                {
                    if (data.Length == 2)
                    {
                        row["Value"] = "-";
                        row["Time"] = "-";
                        row["State"] = (data[0] & 1) != 0;
                    }
                    else if (data.Length >= 10)
                    {
                        row["Value"] = BitConverter.ToInt32(data, 0).ToString();
                        row["Time"] = BitConverter.ToUInt32(data, 4).ToString();
                        row["State"] = (data[8] & 1) != 0;
                    }
                }
                else
                {
                    // The short forms: 3-byte volts ×1000 (36, 37), 4-byte watts ×1000 (40) and
                    // 2-byte values (38, 39). The stored value may carry trailing zero bytes up to
                    // the table length, so the id decides.
                    switch ((int)row["Index"])
                    {
                        case 36:
                        case 37:
                            row["Value"] = ((data[0] | data[1] << 8 | data[2] << 16) / 1000).ToString();
                            break;
                        case 40:
                            row["Value"] = (BitConverter.ToUInt32(data, 0) / 1000).ToString();
                            break;
                        default:
                            row["Value"] = BitConverter.ToUInt16(data, 0).ToString();
                            break;
                    }
                }
            }
        }

        private void gridLimits_Standard_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                uint number;
                e.Value = UInt32.TryParse(e.Value == null ? "" : e.Value.ToString(), out number) ? number.ToString() : "";
                e.ParsingApplied = true;
            }
        }

        private void gridLimits_Standard_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox box = e.Control as TextBox;
            if (box == null)
                return;
            box.KeyPress -= digitOnly_KeyPress;
            if (gridLimits_Standard.CurrentCell.ColumnIndex == 2)
                box.KeyPress += digitOnly_KeyPress;
        }

        /// <summary>
        /// Object 221 on S meters: bit 0 is the relay (1 - load on).
        /// </summary>
        private void relayStateBitMap(int value)
        {
            if (value == -1)
            {
                pctboxRelayState.BackColor = Color.Gray;
                toolTip.SetToolTip(pctboxRelayState, english_language ? "The current state of the built-in relay is unknown" : "Текущее состояние встроенного реле неизвестно");
                return;
            }
            bool on = (value & 1) != 0;
            pctboxRelayState.BackColor = on ? Color.Green : Color.Red;
            toolTip.SetToolTip(pctboxRelayState, on ? (english_language ? "Built-in relay: load is on" : "Встроенное реле: нагрузка включена") : (english_language ? "Built-in relay: load is off" : "Встроенное реле: нагрузка отключена"));
        }

        /// <summary>
        /// Object 84: bits 0..6 are the relay mode (cboBuiltInRelay) and bit 7 the relay itself
        /// (1 - load on).
        /// </summary>
        private void relayStateHandler(MtrObject obj)
        {
            if (obj.IsNull)
            {
                relayStateBitMap(-1);
                return;
            }
            int mode = obj.AsInt & 0x7F;
            if (mode < cboBuiltInRelay.Items.Count)
                cboBuiltInRelay.SelectedIndex = mode;
            relayStateBitMap(obj.AsInt >> 7);
        }

        private void txtIDMThreshold_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void txtIDMThreshold_Validating(object sender, CancelEventArgs e)
        {
            // An empty box is left alone; a number above the maximum is refused.
            uint value;
            if (txtIDMThreshold.Text.Length != 0 && (!UInt32.TryParse(txtIDMThreshold.Text, out value) || value > IDMThresholdMaxValue))
            {
                e.Cancel = true;
                txtIDMThreshold.BackColor = Color.Pink;
            }
            else
                txtIDMThreshold.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Object 65: the active power threshold for the automatic switch-off, UInt16.
        /// </summary>
        private void txtLimitsTreshold_Set(byte[] data)
        {
            if (data == null || data.Length < 2)
                txtLimitsTreshold.Text = "";
            else
                txtLimitsTreshold.Text = BitConverter.ToUInt16(data, 0).ToString();
        }

        private void txtLimitsTreshold_TextChanged(object sender, EventArgs e)
        {
            // Pink marks a threshold that does not fit into its two bytes; such a value is not
            // written.
            ushort value;
            txtLimitsTreshold.BackColor = txtLimitsTreshold.Text.Length == 0 || UInt16.TryParse(txtLimitsTreshold.Text, out value) ? SystemColors.Window : Color.Pink;
        }

        private void txtSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void udnHighTemperatureThreshold_ValueChanged(object sender, EventArgs e)
        {
            // The range keeps at least 10 °C between its ends, as the designer bounds do (-50..90
            // and -40..100).
            udnLowTemperatureThreshold.Maximum = udnHighTemperatureThreshold.Value - 10;
        }

        private void udnLoadOffHours_ValueChanged(object sender, EventArgs e)
        {
            if (!MtrObjects[51].IsNull)
                MtrObjects[51].AsBytes[2] = (byte)((MtrObjects[51].AsBytes[2] & 0x80) | (int)udnLoadOffHours.Value);
        }

        private void udnLoadOffMinutes_ValueChanged(object sender, EventArgs e)
        {
            if (!MtrObjects[51].IsNull)
                MtrObjects[51].AsBytes[3] = (byte)udnLoadOffMinutes.Value;
        }

        private void udnLowTemperatureThreshold_ValueChanged(object sender, EventArgs e)
        {
            udnHighTemperatureThreshold.Minimum = udnLowTemperatureThreshold.Value + 10;
        }

        private void udnPowerOverMinutes_ValueChanged(object sender, EventArgs e)
        {
            if (!MtrObjects[51].IsNull)
                MtrObjects[51].AsBytes[0] = (byte)udnPowerOverMinutes.Value;
        }

        private void udnPowerOverSeconds_ValueChanged(object sender, EventArgs e)
        {
            if (!MtrObjects[51].IsNull)
                MtrObjects[51].AsBytes[1] = (byte)udnPowerOverSeconds.Value;
        }
    }
}
