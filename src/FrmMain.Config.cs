using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Конфигурация и качество электроэнергии
    public partial class FrmMain
    {
        /// <summary>
        /// Object 50: the last break, sag and overvoltage of each channel. Single-phase meters send
        /// one 55-byte block, the others three; durations count half periods on meters that have
        /// them.
        /// </summary>
        private void EPQ_Voltage_Results_Refresh(byte[] data)
        {
            epq.setEPQObjectValue(data, meterInfo.meterType == MeterType.SinglePhase, meterInfo.halfPeriod);
        }

        /// <summary>
        /// Object 49: six UInt32 thresholds in hundredths of a percent of the nominal voltage, the
        /// lower and upper bound of the break, sag and overvoltage regions, in the order of the
        /// records of object 50.
        /// </summary>
        private void EPQ_Voltage_Thresholds_Refresh(byte[] data)
        {
            TextBox[] boxes = EPQThresholdBoxes();
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = (BitConverter.ToUInt32(data, i * 4) / 100.0).ToString();
        }

        private TextBox[] EPQThresholdBoxes()
        {
            return new TextBox[] { txtEPQBreakVoltageBegin, txtEPQBreakVoltageEnd, txtEPQSagVoltageBegin, txtEPQSagVoltageEnd, txtEPQOverVoltageBegin, txtEPQOverVoltageEnd };
        }

        /// <summary>
        /// The limits of phases B and C are for three-phase meters; the boxes are emptied until the
        /// parameters of this meter are read.
        /// </summary>
        private void PKE_Init()
        {
            foreach (TextBox box in PKEBoxes())
                box.Text = "";
            txtPKEInterval.Text = "";
            cboPKEVoltageNominal.SelectedIndex = -1;
            cboPKEFrequencyNominal.SelectedIndex = -1;
            cboVoltageDeviation.SelectedIndex = -1;
            cboFrequencyDeviation.SelectedIndex = -1;
            bool threePhase = meterInfo.meterType == MeterType.ThreePhase;
            txtPKEVoltageMinB.Enabled = txtPKEVoltageMaxB.Enabled = threePhase;
            txtPKEVoltageMinC.Enabled = txtPKEVoltageMaxC.Enabled = threePhase;
        }

        /// <summary>
        /// The limit boxes in the order of object 168: six phase voltages (V) from offset 8, then
        /// four frequencies (Hz) from offset 32.
        /// </summary>
        private TextBox[] PKEBoxes()
        {
            return new TextBox[] { txtPKEVoltageMinA, txtPKEVoltageMaxA, txtPKEVoltageMinB, txtPKEVoltageMaxB, txtPKEVoltageMinC, txtPKEVoltageMaxC,
                txtPKEFrequencyMin95, txtPKEFrequencyMax95, txtPKEFrequencyMin100, txtPKEFrequencyMax100 };
        }

        /// <summary>
        /// The broadcast ID request goes out by itself, past the queue: its 13-byte reply is taken
        /// only while nothing else is waiting (CheckPacket), and HandlePacket shows the addresses.
        /// </summary>
        private void btnGetMeterAddresses_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            special_command_was_sent = true;
            SendFrame(cmd_GetAddresses);
        }

        private void btnReadConfiguration_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 87));
            if (Config307())
                queue.Enqueue(MakeFrame((byte)1, 167));
            SendNext();
        }

        /// <summary>
        /// The energy and pulse output configuration (object 167) is that of 307 meters.
        /// </summary>
        private bool Config307()
        {
            return txtMeterModel.Text.Contains("307");
        }

        /// <summary>
        /// Voltage events and thresholds, voltage and frequency deviations, and on three-phase S
        /// meters the asymmetry. The deviation is counted against the nominal voltage of object
        /// 168, which is read first if it has not been.
        /// </summary>
        private void btnReadEPQVoltage_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            if (MtrObjects[168].IsNull)
                queue.Enqueue(MakeFrame((byte)1, 168));
            queue.Enqueue(MakeFrame((byte)1, 49));
            queue.Enqueue(MakeFrame((byte)1, 50));
            queue.Enqueue(MakeFrame((byte)1, 94));
            queue.Enqueue(MakeFrame((byte)1, 95));
            if (meterInfo.S && meterInfo.meterType == MeterType.ThreePhase)
            {
                queue.Enqueue(MakeFrame((byte)1, 177));
                queue.Enqueue(MakeFrame((byte)1, 178));
            }
            SendNext();
        }

        private void btnReadPKEParameters_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 168));
            SendNext();
        }

        /// <summary>
        /// Object 87: LCD type in bits 0-1 and the reed switch in bit 2; the other bits go back as
        /// read. On 307 meters object 167 goes with it.
        /// </summary>
        private void btnWriteConfiguration_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            if (cmbLCDType.SelectedIndex == -1 || cmbReedSwitch.SelectedIndex == -1)
                return;

            int config = MtrObjects[87].IsNull ? 0 : MtrObjects[87].AsInt & ~7;
            config |= cmbLCDType.SelectedIndex & 3 | (cmbReedSwitch.SelectedIndex & 1) << 2;
            queue.Enqueue(MakeFrame((byte)2, 87, (ushort)config));
            bool energy = Config307() && cboEnergyAConfig307.SelectedIndex != -1 && cboPulseConfigA307.SelectedIndex != -1
                && cboEnergyRConfig307.SelectedIndex != -1 && cboPulseConfigR307.SelectedIndex != -1;
            if (energy)
                queue.Enqueue(MakeFrame((byte)2, 167, (byte)(cboEnergyAConfig307.SelectedIndex | cboPulseConfigA307.SelectedIndex << 2
                    | cboEnergyRConfig307.SelectedIndex << 4 | cboPulseConfigR307.SelectedIndex << 6)));
            queue.Enqueue(MakeFrame((byte)1, 87));
            if (energy)
                queue.Enqueue(MakeFrame((byte)1, 167));
            SendNext();
        }

        private void btnWriteEPQVoltageThresholds_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            TextBox[] boxes = EPQThresholdBoxes();
            byte[] data = new byte[boxes.Length * 4];
            for (int i = 0; i < boxes.Length; i++)
            {
                uint value;
                if (!ScaledValue(boxes[i], 100, out value))
                {
                    MessageBox.Show(english_language ? "Enter the voltage thresholds" : "Введите пороги напряжения", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                BitConverter.GetBytes(value).CopyTo(data, i * 4);
            }
            queue.Enqueue(MakeFrame((byte)2, 49, data));
            queue.Enqueue(MakeFrame((byte)1, 49));
            SendNext();
        }

        /// <summary>
        /// Object 168 as getPKE reads it. Whether the limits suit the nominal values is the
        /// meter's to judge: it refuses them with "incorrect data value".
        /// </summary>
        private void btnWritePKEParameters_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            byte[] data = new byte[MtrObjects[168].Len];
            TextBox[] boxes = PKEBoxes();
            uint value, interval = 0;
            double voltage, frequency = 0;
            bool ok = double.TryParse(cboPKEVoltageNominal.Text, out voltage) && double.TryParse(cboPKEFrequencyNominal.Text, out frequency)
                && cboVoltageDeviation.SelectedIndex != -1 && cboFrequencyDeviation.SelectedIndex != -1
                && UInt32.TryParse(txtPKEInterval.Text, out interval);
            for (int i = 0; ok && i < boxes.Length; i++)
            {
                ok = ScaledValue(boxes[i], 1000, out value) && (i < 6 || value <= ushort.MaxValue);
                if (i < 6)
                    BitConverter.GetBytes(value).CopyTo(data, 8 + i * 4);
                else
                    BitConverter.GetBytes((ushort)value).CopyTo(data, 32 + (i - 6) * 2);
            }
            if (!ok)
            {
                MessageBox.Show(english_language ? "Enter the power quality parameters" : "Введите параметры качества электроэнергии", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            BitConverter.GetBytes((uint)Math.Round(voltage * 1000)).CopyTo(data, 0);
            BitConverter.GetBytes((uint)Math.Round(frequency * 1000)).CopyTo(data, 4);
            BitConverter.GetBytes((ushort)interval).CopyTo(data, 40);
            data[42] = (byte)cboVoltageDeviation.SelectedIndex;
            data[43] = (byte)cboFrequencyDeviation.SelectedIndex;
            queue.Enqueue(MakeFrame((byte)2, 168, data));
            queue.Enqueue(MakeFrame((byte)1, 168));
            SendNext();
        }

        /// <summary>
        /// A non-negative number typed in the box, times the scale of its unit on the meter.
        /// </summary>
        private static bool ScaledValue(TextBox box, double scale, out uint value)
        {
            double typed;
            value = 0;
            if (!double.TryParse(box.Text, out typed) || typed < 0 || typed * scale > uint.MaxValue)
                return false;
            value = (uint)Math.Round(typed * scale);
            return true;
        }

        private void epq_init()
        {
            gridEPQ.DataSource = epq.EPQ_init();
            gridAsimmetry.DataSource = epq.EPQAsymmtry_init();
            gridDeviation.DataSource = epq.EPQDeviation1Phase_init();
            // The designer joins no handler to these two buttons.
            btnReadEPQVoltage.Click += btnReadEPQVoltage_Click;
            btnWriteEPQVoltageThresholds.Click += btnWriteEPQVoltageThresholds_Click;
        }

        /// <summary>
        /// Object 167, two bits each: active energy, pulse output A, reactive energy, pulse output
        /// R, from bit 0 up.
        /// </summary>
        private void getEnergyConfig(byte[] data)
        {
            cboEnergyAConfig307.SelectedIndex = data[0] & 3;
            cboPulseConfigA307.SelectedIndex = data[0] >> 2 & 3;
            cboEnergyRConfig307.SelectedIndex = data[0] >> 4 & 3;
            cboPulseConfigR307.SelectedIndex = data[0] >> 6 & 3;
        }

        /// <summary>
        /// Object 168 (44 bytes): nominal voltage (mV) and frequency (mHz) as UInt32, the minimum
        /// and maximum voltage of phases A, B and C (mV) as UInt32, the minimum and maximum
        /// frequency for 95 % and for 100 % of the time (mHz) as UInt16, the interval (min) as
        /// UInt16, then the voltage and frequency deviation choices, a byte each.
        /// </summary>
        private void getPKE(byte[] data)
        {
            cboPKEVoltageNominal.SelectedIndex = cboPKEVoltageNominal.Items.IndexOf((BitConverter.ToUInt32(data, 0) / 1000.0).ToString());
            cboPKEFrequencyNominal.SelectedIndex = cboPKEFrequencyNominal.Items.IndexOf((BitConverter.ToUInt32(data, 4) / 1000.0).ToString());
            TextBox[] boxes = PKEBoxes();
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = ((i < 6 ? BitConverter.ToUInt32(data, 8 + i * 4) : BitConverter.ToUInt16(data, 32 + (i - 6) * 2)) / 1000.0).ToString();
            txtPKEInterval.Text = BitConverter.ToUInt16(data, 40).ToString();
            // Values past the end of a list show as index 0.
            cboVoltageDeviation.SelectedIndex = data[42] < cboVoltageDeviation.Items.Count ? data[42] : 0;
            cboFrequencyDeviation.SelectedIndex = data[43] < cboFrequencyDeviation.Items.Count ? data[43] : 0;
        }

        private void setAsymmeryCoefficients(byte[] data)
        {
            epq.setEPQAsymmetryCoefficients(data);
        }

        private void setDeviationFrequency(byte[] data)
        {
            epq.setEPQDeviationFrequency(data);
        }

        /// <summary>
        /// Object 94: the deviation of each phase voltage from the nominal one, in mV as Int32,
        /// shown in percent of the nominal voltage of object 168 (or of the nominal chosen, while
        /// that has not been read).
        /// </summary>
        private void setDeviationVoltage(byte[] data)
        {
            double typed;
            uint nominal = !MtrObjects[168].IsNull ? BitConverter.ToUInt32(MtrObjects[168].AsBytes, 0)
                : double.TryParse(cboPKEVoltageNominal.Text, out typed) ? (uint)Math.Round(typed * 1000) : 0;
            if (meterInfo.meterType == MeterType.SinglePhase)
                epq.setEPQDeviationVoltage1Phase(data, nominal);
            else
                epq.setEPQDeviationVoltage3Phase(data, nominal);
        }

        private void setRmsAsymmeryVoltage(byte[] data)
        {
            epq.setEPQAsymmetryRMSVoltage(data);
        }

        /// <summary>
        /// The configuration shows nothing until it is read; the energy and pulse output lists are
        /// for 307 meters only.
        /// </summary>
        private void tabConfig_Init()
        {
            cmbLCDType.SelectedIndex = -1;
            cmbReedSwitch.SelectedIndex = -1;
            foreach (ComboBox box in new ComboBox[] { cboEnergyAConfig307, cboPulseConfigA307, cboEnergyRConfig307, cboPulseConfigR307 })
            {
                box.SelectedIndex = -1;
                box.Enabled = Config307();
            }
        }
    }
}
