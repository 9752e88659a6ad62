using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Сеанс, поиск адреса, меню "Настройки" и "Сервис"
    public partial class FrmMain
    {
        private void InitiativeOutDisplay(byte[] data)
        {
            // issue 5
        }

        /// <summary>
        /// Адрес сеанса: 1 байт (поле адреса) или 4 байта серийного номера (поле серийного номера).
        /// </summary>
        private void cboAddressLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool serial = cboAddressLength.SelectedIndex == 1;
            meterInfo.addressType = serial ? AddressType.Bytes4 : AddressType.OneByte;
            udnSessionAddr.Visible = !serial;
            txtUdnSerialNumber.Visible = serial;
        }

        private void cboSessionAccess_SelectedIndexChanged(object sender, EventArgs e)
        {
            // issue 5
        }

        private void cmdGetAddressesDLMS_Click(object sender, EventArgs e)
        {
            // issue 5
        }

        private void cmdGetAddresses_Click(object sender, EventArgs e)
        {
            // issue 5
        }

        private void m_timerCOM_refresh_Tick(object sender, EventArgs e)
        {
            // issue 5
        }

        private void mnuLogClear_Click(object sender, EventArgs e)
        {
            // issue 5
        }

        private void mnuLogFileChoose_Click(object sender, EventArgs e)
        {
            // issue 5
        }

        private void mnuLogFileClear_Click(object sender, EventArgs e)
        {
            // issue 5
        }

        private void mnuLogFileOpen_Click(object sender, EventArgs e)
        {
            // issue 5
        }

        private void mnuLoop_CheckedChanged(object sender, EventArgs e)
        {
            // issue 5
        }

        private void mnuLoop_Click(object sender, EventArgs e)
        {
            // issue 5
        }

        private void mnuRepeatValue_CheckedChanged(object sender, EventArgs e)
        {
            // issue 5
        }

        private void mnuRepeatValue_Click(object sender, EventArgs e)
        {
            // issue 5
        }

        private void mnuSession_CheckStateChanged(object sender, EventArgs e)
        {
            // issue 5
        }

        private void mnuSettingsCloseAutomatically_Click(object sender, EventArgs e)
        {
            // issue 5
        }

        private void mnuSettingsOpenPort_Click(object sender, EventArgs e)
        {
            // issue 5
        }

        /// <summary>
        /// Четырёхбайтовый адрес - серийный номер счётчика из 15 цифр.
        /// </summary>
        private void txtUdnSerialNumber_TextChanged(object sender, EventArgs e)
        {
            uint serial;
            if (uint.TryParse(txtUdnSerialNumber.Text, out serial))
                ex_address = serial;
        }
    }
}
