using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MeterTool
{
    // Сеанс, поиск адреса, меню "Настройки" и "Сервис"
    public partial class FrmMain
    {
        /// <summary>
        /// Ключи запуска: /developer или /designer добавляют уровень доступа выше администратора,
        /// /update открывает вкладку обновления ВПО, /c - калибровку на стенде (вкладка и меню "Фабрика").
        /// </summary>
        private void appKeys_Init()
        {
            if (appKeys.app_start_level != null)
            {
                string level = appKeys.app_start_level == "developer" ? (english_language ? "Developer" : "Разработчик") : (english_language ? "Designer" : "Конструктор");
                cboSessionAccess.Items.Add(level);
                // Индексы cboAccessLevel на единицу больше, чем у cboSessionAccess для того же уровня.
                cboAccessLevel.Items.Add(level);
            }
            allTabPages = allTabPages.Where(page => (page != tabFirmwareUpdate || appKeys.update_enable) && (page != tabFactory || appKeys.calibration_enable)).ToArray();
            foreach (TabPage page in new TabPage[] { tabFirmwareUpdate, tabFactory })
                if (!allTabPages.Contains(page))
                    tabConfiguration.TabPages.Remove(page);
            mnuFactory.Visible = appKeys.calibration_enable;
        }

        /// <summary>
        /// Инициативный выход (объект 99): каждый установленный бит - событие из таблицы
        /// InitiativeOutText (счётчики S) или InitiativeOutTextStandard; события пишутся в журнал.
        /// </summary>
        private void InitiativeOutDisplay(byte[] data)
        {
            if (data == null || data.Length < 2)
                return;
            string[] texts = meterInfo.S ? InitiativeOutText : InitiativeOutTextStandard;
            int bits = BitConverter.ToUInt16(data, 0);
            for (int i = 0; i < texts.Length; i++)
            {
                if ((bits >> i & 1) != 0 && !string.IsNullOrEmpty(texts[i]))
                    LogAppendRtf("\\cf1\\b1 " + (english_language ? "Initiative output: " : "Инициативный выход: ") + texts[i] + "\\b0\\cf0");
            }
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

        /// <summary>
        /// У каждого уровня доступа свой пароль: прежний стирается, курсор переходит в поле пароля.
        /// </summary>
        private void cboSessionAccess_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSessionPasswordDigital.Text = "";
            txtSessionPasswordDigital.Select();
        }

        /// <summary>
        /// Запрос адреса DLMS; ответ длиной 8 или 9 байт показывается в txtUdnAddressDLMS.
        /// </summary>
        private void cmdGetAddressesDLMS_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            command_DLMS_addr = true;
            SendFrame(cmd_getAddressesDLMS);
        }

        /// <summary>
        /// Широковещательный запрос идентификатора. Он посылается мимо очереди: ответ из 13 байт
        /// принимается, только пока очередь пуста; он задаёт адрес сеанса и тип адресации.
        /// </summary>
        private void cmdGetAddresses_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;
            special_command_was_sent = true;
            SendFrame(cmd_GetAddresses);
        }

        /// <summary>
        /// Пока сеанс закрыт, список портов обновляется; набранное в поле имя порта остаётся.
        /// </summary>
        private void m_timerCOM_refresh_Tick(object sender, EventArgs e)
        {
            string[] names = SerialPort.GetPortNames();
            if (names.Length == cboSerialPort.Items.Count && names.All(name => cboSerialPort.Items.Contains(name)))
                return;
            string text = cboSerialPort.Text;
            foreach (object name in new ArrayList(cboSerialPort.Items))
                if (!names.Contains(name))
                    cboSerialPort.Items.Remove(name);
            foreach (string name in names)
                if (!cboSerialPort.Items.Contains(name))
                    cboSerialPort.Items.Add(name);
            if (cboSerialPort.Text != text && !cboSerialPort.Items.Contains(text))
                cboSerialPort.Text = text;
        }

        /// <summary>
        /// Дописывает строку журнала в файл журнала (имя задаётся в saveFileDialogText), без управляющих слов RTF.
        /// </summary>
        private void LogAppendFile(string rtf)
        {
            try
            {
                File.AppendAllText(saveFileDialogText.FileName, Regex.Replace(rtf, @"\\[a-z]+-?\d* ?", "") + Environment.NewLine, Encoding.Default);
            }
            catch (Exception ex)
            {
                mnuLogToFile.Checked = false;
                LogAppendRtf((english_language ? "\\cf1 Could not write the log file " : "\\cf1 Не удаётся записать журнал в файл ") + saveFileDialogText.FileName + ": " + ex.Message + "\\cf0");
            }
        }

        private void mnuLogClear_Click(object sender, EventArgs e)
        {
            rtfLog.Clear();
        }

        private void mnuLogFileChoose_Click(object sender, EventArgs e)
        {
            saveFileDialogText.ShowDialog(this);
        }

        private void mnuLogFileClear_Click(object sender, EventArgs e)
        {
            try
            {
                File.WriteAllText(saveFileDialogText.FileName, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Файл журнала открывается программой, связанной с ним в системе.
        /// </summary>
        private void mnuLogFileOpen_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(saveFileDialogText.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Отмеченный пункт задаёт интервал посылки: Tag - число миллисекунд со знаком минус.
        /// </summary>
        private void mnuLoop_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (item.Checked)
                cmdInfo.currentInterval = timerSend.Interval = Math.Abs(int.Parse((string)item.Tag));
        }

        private void mnuLoop_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem item in mnuLoop.DropDownItems)
                item.Checked = item == sender;
        }

        /// <summary>
        /// Отмеченный пункт задаёт число повторов (Tag).
        /// </summary>
        private void mnuRepeatValue_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (item.Checked)
                maxRetrans = int.Parse((string)item.Tag);
        }

        private void mnuRepeatValue_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem item in mnuRepeatValue.DropDownItems)
                item.Checked = item == sender;
        }

        /// <summary>
        /// Пункт "Сеанс" показывает или скрывает панель сеанса.
        /// </summary>
        private void mnuSession_CheckStateChanged(object sender, EventArgs e)
        {
            grpSession.Visible = mnuSession.Checked;
        }

        /// <summary>
        /// Снятый флажок отменяет ожидающее закрытие порта; установленный закрывает порт, если обмен окончен.
        /// </summary>
        private void mnuSettingsCloseAutomatically_Click(object sender, EventArgs e)
        {
            if (!mnuSettingsCloseAutomatically.Checked)
                timerClosePort.Stop();
            else if (queue.Count == 0)
                StartTimers(false, true);
        }

        /// <summary>
        /// Открывает или закрывает порт; флажок показывает, открыт ли порт.
        /// </summary>
        private void mnuSettingsOpenPort_Click(object sender, EventArgs e)
        {
            mnuSettingsOpenPort.Checked = ApplySerialPortConfig(mnuSettingsOpenPort.Checked);
        }

        /// <summary>
        /// Четырёхбайтовый адрес - серийный номер счётчика из 15 цифр. Номер, который не помещается
        /// в 4 байта, даёт адрес 0, а не адрес прежнего счётчика.
        /// </summary>
        private void txtUdnSerialNumber_TextChanged(object sender, EventArgs e)
        {
            uint serial;
            uint.TryParse(txtUdnSerialNumber.Text, out serial);
            ex_address = serial;
        }
    }
}
