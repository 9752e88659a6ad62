using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace MeterTool
{
    // Параметры счётчика
    public partial class FrmMain
    {
        /// <summary>
        /// Rows of gridSerial (object 41) and gridIndication (object 11): byte offset, name, value.
        /// </summary>
        private DataTable serialParameters, indicationParameters;

        /// <summary>
        /// Rates of the meter's serial interface by their number in object 41, as the port list
        /// of the program offers them.
        /// </summary>
        private static readonly int[] SerialBaudRates = { 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

        /// <summary>
        /// Defaults of object 41 (address 1 unless one was read, 9600 bit/s, 120 s, 10 ms) and of
        /// object 11 (its fourth byte only with the LCD parameter).
        /// </summary>
        private static readonly byte[] SerialStandard = { 1, 5, 120, 0, 10 };
        private static readonly byte[] IndicationStandard = { 10, 30, 30, 5 };

        /// <summary>
        /// A serial number as the meter keeps it (15 ASCII characters, NUL-padded), or null after
        /// telling the user why it cannot be written.
        /// </summary>
        private byte[] SerialNumberBytes(string text)
        {
            if (text.Length == 0 || text.Length > 15)
            {
                MessageBox.Show(english_language ? "Enter a serial number of up to 15 characters" : "Введите серийный номер длиной до 15 символов", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            byte[] data = new byte[15];
            Encoding.ASCII.GetBytes(text).CopyTo(data, 0);
            return data;
        }

        private void btnApplyNewPassword_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            if (cboAccessLevel.SelectedIndex < 1)
            {
                MessageBox.Show(english_language ? "Select the password level" : "Выберите уровень пароля", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            byte[] oldPassword, newPassword, confirmPassword;
            try
            {
                oldPassword = GetBytesFromString(txtOldPassword.Text);
                newPassword = GetBytesFromString(txtNewPassword.Text);
                confirmPassword = GetBytesFromString(txtConfirmNewPassword.Text);
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The same rule as the pink colouring of the boxes: a password has 6 characters.
            if (oldPassword.Length < 6 || newPassword.Length < 6 || confirmPassword.Length < 6)
            {
                MessageBox.Show(english_language ? "The password must contain 6 characters" : "Пароль должен содержать 6 символов", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txtNewPassword.Text != txtConfirmNewPassword.Text)
            {
                MessageBox.Show(english_language ? "The new password and its confirmation do not match" : "Новый пароль и его подтверждение не совпадают", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Entry 0 of cboAccessLevel is blank, so index 1 is the user level (object 42), index
            // 2 the administrator level (object 43). The meter checks the old password itself.
            queue.Enqueue(MakeFrame((byte)2, 41 + cboAccessLevel.SelectedIndex, oldPassword, newPassword));
            SendNext();
        }

        private void btnParametersIndicationRead_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 11));
            SendNext();
        }

        private void btnParametersIndicationStandard_Click(object sender, EventArgs e)
        {
            // Defaults only fill the grid; nothing is sent until the parameters are written.
            gridIndication_Set(IndicationStandard);
        }

        private void btnParametersIndicationWrite_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            gridIndication.EndEdit();
            byte[] data = new byte[indicationParameters.Rows.Count];
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte)(int)indicationParameters.Rows[i]["Value"];
            queue.Enqueue(MakeFrame((byte)2, 11, data));
            queue.Enqueue(MakeFrame((byte)1, 11));
            SendNext();
        }

        private void btnParametersSerialRead_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 41));
            SendNext();
        }

        private void btnParametersSerialStandard_Click(object sender, EventArgs e)
        {
            // Defaults only fill the grid; the network address stays as it is, so the meter keeps
            // answering at the address in use.
            byte[] data = (byte[])SerialStandard.Clone();
            if (serialParameters.Rows.Count > 0)
                data[0] = (byte)(int)serialParameters.Rows[0]["Value"];
            gridSerial_Set(data);
        }

        private void btnParametersSerialWrite_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            gridSerial.EndEdit();
            byte[] data = new byte[5];
            foreach (DataRow row in serialParameters.Rows)
            {
                int index = (int)row["Index"];
                int value = (int)row["Value"];
                if (index == 2)
                    BitConverter.GetBytes((ushort)value).CopyTo(data, index);
                else
                    data[index] = (byte)value;
            }
            // The reply to this write switches the program to the new address (byte 0) and
            // rebuilds the read that follows for it.
            queue.Enqueue(MakeFrame((byte)2, 41, data));
            queue.Enqueue(MakeFrame((byte)1, 41));
            SendNext();
        }

        private void btnReadAddressType_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 85));
            SendNext();
        }

        private void btnReadAnswerDelay_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 69));
            SendNext();
        }

        private void btnReadMaxTariffs_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 19));
            SendNext();
        }

        private void btnReadNightRestart_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 90));
            SendNext();
        }

        private void btnReadRetranslateEnable_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 88));
            SendNext();
        }

        private void btnReadSerialNumberPCB_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 71));
            SendNext();
        }

        private void btnReadSerialNumber_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 68));
            SendNext();
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // The menu opens under the button.
            RunStrip.Show(btnRun, 0, btnRun.Height);
        }

        private void btnTimerEPQRead_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 213));
            SendNext();
        }

        private void btnTimerEPQWrite_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            ushort hours;
            if (!UInt16.TryParse(txtTimerEPQ.Text, out hours))
            {
                MessageBox.Show(english_language ? "Enter the EPQ indicator timer" : "Введите значение таймера индикатора EPQ", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            queue.Enqueue(MakeFrame((byte)2, 213, hours));
            queue.Enqueue(MakeFrame((byte)1, 213));
            SendNext();
        }

        private void btnTransformationRatioRead_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            queue.Enqueue(MakeFrame((byte)1, 216));
            SendNext();
        }

        private void btnTransformationRatioWrite_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            // Current ratio first, then voltage ratio, as object 216 is shown.
            queue.Enqueue(MakeFrame((byte)2, 216, (ushort)udnTransformationRatioCurrent.Value, (ushort)udnTransformationRatioVoltage.Value));
            queue.Enqueue(MakeFrame((byte)1, 216));
            SendNext();
        }

        private void btnWriteAddressType_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            if (cboAddressType.SelectedIndex == -1)
                return;
            // The reply closes the session: the meter is addressed the new way from then on.
            queue.Enqueue(MakeFrame((byte)2, 85, (byte)cboAddressType.SelectedIndex));
            SendNext();
        }

        private void btnWriteAnswerDelay_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            if (cboAnswerDelay.SelectedIndex == -1)
                return;
            queue.Enqueue(MakeFrame((byte)2, 69, (byte)cboAnswerDelay.SelectedIndex));
            queue.Enqueue(MakeFrame((byte)1, 69));
            SendNext();
        }

        private void btnWriteMaxTariffs_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            if (cboMaxTariffs.SelectedIndex == -1)
                return;
            // Object 19 holds the count, one more than the index (its offset is -1).
            queue.Enqueue(MakeFrame((byte)2, 19, (byte)(cboMaxTariffs.SelectedIndex + 1)));
            queue.Enqueue(MakeFrame((byte)1, 19));
            SendNext();
        }

        private void btnWriteNightRestart_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            if (cboNightRestart.SelectedIndex == -1)
                return;
            queue.Enqueue(MakeFrame((byte)2, 90, (byte)cboNightRestart.SelectedIndex));
            queue.Enqueue(MakeFrame((byte)1, 90));
            SendNext();
        }

        private void btnWriteRetranslateEnable_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            if (cboRetranslateEnable.SelectedIndex == -1)
                return;
            queue.Enqueue(MakeFrame((byte)2, 88, (byte)cboRetranslateEnable.SelectedIndex));
            queue.Enqueue(MakeFrame((byte)1, 88));
            SendNext();
        }

        private void btnWriteSerialNumberPCB_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            byte[] data = SerialNumberBytes(txtSerialNumberPCB.Text);
            if (data == null)
                return;
            queue.Enqueue(MakeFrame((byte)2, 71, data));
            queue.Enqueue(MakeFrame((byte)1, 71));
            SendNext();
        }

        private void btnWriteSerialNumber_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            byte[] data = SerialNumberBytes(txtSerialNumber.Text);
            if (data == null)
                return;
            // The reply closes the session and asks for a restart of the meter.
            cmdInfo.serial_number_change = true;
            queue.Enqueue(MakeFrame((byte)2, 68, data));
            SendNext();
        }

        private void cboAccessLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passwords typed for another level are not kept.
            foreach (MaskedTextBox box in new MaskedTextBox[] { txtOldPassword, txtNewPassword, txtConfirmNewPassword })
            {
                box.Text = "";
                box.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        private void gridIndication_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // A value is one byte; anything else keeps the value the cell had.
            byte value;
            if (byte.TryParse(e.Value == null ? "" : e.Value.ToString(), out value))
                e.Value = (int)value;
            else
                e.Value = gridIndication[e.ColumnIndex, e.RowIndex].Value;
            e.ParsingApplied = true;
        }

        private void gridIndication_Init()
        {
            if (indicationParameters == null)
            {
                indicationParameters = new DataTable();
                indicationParameters.Columns.Add("Index", typeof(int));
                indicationParameters.Columns.Add("Display", typeof(string));
                indicationParameters.Columns.Add("Value", typeof(int));
                gridIndication.AutoGenerateColumns = false;
                gridIndication.DataSource = indicationParameters;
            }
            // The rows come with a reading or with the defaults.
            indicationParameters.Rows.Clear();
        }

        private void gridIndication_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            btnParametersIndicationWrite.Enabled = cboSessionAccess.SelectedIndex > 0 && grpSession.Tag != null;
        }

        private void gridIndication_Set(byte[] data)
        {
            indicationParameters.Rows.Clear();
            if (data == null)
                return;
            string[] names = english_language ?
                new string[] { "Parameter display time, s", "Return to the main display, s", "Backlight time, s", "LCD contrast" } :
                new string[] { "Время индикации параметра, с", "Время возврата к основной индикации, с", "Время подсветки, с", "Контрастность индикатора" };
            // Replies are kept at the table length of 4; the meter has the fourth byte only with
            // the LCD parameter.
            int count = Math.Min(data.Length, meterInfo.isLCDparameter ? 4 : 3);
            for (int i = 0; i < count; i++)
                indicationParameters.Rows.Add(i, names[i], (int)data[i]);
            // As on gridSerial: Mono raises no RowsAdded for bound rows.
            gridIndication_RowsAdded(gridIndication, null);
        }

        private void gridIndication_Validated(object sender, EventArgs e)
        {
            gridIndication.ClearSelection();
        }

        private void gridSerial_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The rate is kept as its number in the list of rates and shown in bits per second.
            if (e.ColumnIndex == colSerialValue.Index && e.RowIndex >= 0 && e.RowIndex < serialParameters.Rows.Count && (int)serialParameters.Rows[e.RowIndex]["Index"] == 1 && e.Value is int)
            {
                int code = (int)e.Value;
                e.Value = code < SerialBaudRates.Length ? SerialBaudRates[code].ToString() : code.ToString();
                e.FormattingApplied = true;
            }
        }

        private void gridSerial_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // A value that does not fit its row keeps the value the cell had: the address is 1..254,
            // the rate one of the list, the timeout two bytes, the pause one byte.
            int value;
            int index = (int)serialParameters.Rows[e.RowIndex]["Index"];
            if (int.TryParse(e.Value == null ? "" : e.Value.ToString(), out value))
            {
                if (index == 1)
                    value = Array.IndexOf(SerialBaudRates, value);
                if (index == 0 && (value < 1 || value > 254) || index == 1 && value < 0 || index == 2 && value > ushort.MaxValue || index == 4 && value > byte.MaxValue)
                    value = -1;
            }
            else
                value = -1;
            e.Value = value < 0 ? gridSerial[e.ColumnIndex, e.RowIndex].Value : value;
            e.ParsingApplied = true;
        }

        private void gridSerial_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox box = e.Control as TextBox;
            if (box == null)
                return;
            box.KeyPress -= digitOnly_KeyPress;
            box.KeyPress += digitOnly_KeyPress;
        }

        private void gridSerial_Init()
        {
            if (serialParameters == null)
            {
                serialParameters = new DataTable();
                serialParameters.Columns.Add("Index", typeof(int));
                serialParameters.Columns.Add("Display", typeof(string));
                serialParameters.Columns.Add("Value", typeof(int));
                gridSerial.AutoGenerateColumns = false;
                gridSerial.DataSource = serialParameters;
            }
            // The rows come with a reading or with the defaults.
            serialParameters.Rows.Clear();
        }

        private void gridSerial_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows come with a reading or the defaults, and only then is there something to write.

            btnParametersSerialWrite.Enabled = cboSessionAccess.SelectedIndex > 0 && grpSession.Tag != null;
        }

        private void gridSerial_Set(byte[] data)
        {
            // Object 41: network address, number of the rate, session timeout in seconds (two
            // bytes), pause before an answer in milliseconds.
            serialParameters.Rows.Clear();
            if (data == null || data.Length < 5)
                return;
            serialParameters.Rows.Add(0, english_language ? "Network address" : "Сетевой адрес", (int)data[0]);
            serialParameters.Rows.Add(1, english_language ? "Baud rate, bit/s" : "Скорость обмена, бит/с", (int)data[1]);
            serialParameters.Rows.Add(2, english_language ? "Session timeout, s" : "Время закрытия сеанса без обмена, с", (int)BitConverter.ToUInt16(data, 2));
            serialParameters.Rows.Add(4, english_language ? "Pause before an answer, ms" : "Пауза перед ответом, мс", (int)data[4]);
            // Mono raises no RowsAdded for bound rows, so the rule is applied here as well.
            gridSerial_RowsAdded(gridSerial, null);
        }

        private void gridSerial_Validated(object sender, EventArgs e)
        {
            gridSerial.ClearSelection();
        }

        private void txtSerialNumberPCB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The board number may hold Latin letters as well as digits.
            e.Handled = !char.IsControl(e.KeyChar) && !(e.KeyChar < 128 && char.IsLetterOrDigit(e.KeyChar));
        }

        private void txtTimerEPQ_TextChanged(object sender, EventArgs e)
        {
            // Pink marks a value that does not fit into its two bytes; such a value is not written.
            ushort value;
            txtTimerEPQ.BackColor = txtTimerEPQ.Text.Length == 0 || UInt16.TryParse(txtTimerEPQ.Text, out value) ? System.Drawing.SystemColors.Window : System.Drawing.Color.Pink;
        }
    }
}
