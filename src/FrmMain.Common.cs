using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MeterTool
{
    // Общие члены формы: журнал обмена, состояние, события формы и общие обработчики ввода.
    public partial class FrmMain
    {
        /// <summary>
        /// Язык интерфейса: false - русский.
        /// </summary>
        internal static bool english_language;

        /// <summary>
        /// Сведения о подключённом счётчике.
        /// </summary>
        internal static MeterInfo meterInfo = new MeterInfo();

        private CommandInfo cmdInfo;
        private AppKeys appKeys;
        private bool set_model_was_sent;
        private string g_exportParameter = "";

        private event Action FWGroupUpdateDeviceNotAnswer;
        private event Action FWGroupUpdateSessionOpen;

        /// <summary>
        /// Все вкладки в порядке конструктора; скрытые вкладки снимаются с tabConfiguration.
        /// </summary>
        private TabPage[] allTabPages;

        /// <summary>
        /// Новая команда ставится в очередь только когда предыдущая выполнена.
        /// </summary>
        private bool AssertEmptyQueue()
        {
            if (queue.Count == 0)
                return true;
            MessageBox.Show(this, english_language ? "Wait until the previous command is completed" : "Дождитесь окончания выполнения предыдущей команды", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// Пишет кадр в журнал: время, направление ("->", "-X", "<-") и байты.
        /// </summary>
        private void LogAppend(byte[] data, LogRecordType type)
        {
            string color = type == LogRecordType.TxOK ? "\\cf3 " : type == LogRecordType.RxBad ? "\\cf1 " : "\\cf10 ";
            LogAppendRtf(color + LogRecordIndicator[(int)type] + " " + BitConverter.ToString(data).Replace('-', ' ') + "\\cf0");
        }

        /// <summary>
        /// Добавляет в журнал строку с отметкой времени; строка может содержать управляющие слова RTF
        /// (\cfN - цвет из LogColorTable, \b1/\b0 - полужирный).
        /// </summary>
        private void LogAppendRtf(string rtf)
        {
            StringBuilder text = new StringBuilder();
            string time = DateTime.Now.ToString("HH:mm:ss.fff ");
            // Кириллица пишется байтами кодовой страницы 1251 (\'hh): после символов \uN Mono сдвигает
            // начало цвета и полужирного. Символы вне 1251 остаются в виде \uN.
            Encoding cyrillic = Encoding.GetEncoding(1251);
            foreach (char c in time + rtf)
            {
                byte[] code = cyrillic.GetBytes(new[] { c });
                if (c <= 127)
                    text.Append(c);
                else if (cyrillic.GetString(code) == c.ToString())
                    text.Append("\\'" + code[0].ToString("x2"));
                else
                    text.Append("\\u" + (int)(short)c + "?");
            }
            // Mono прокручивает журнал к каждой вставке: без слежения за журналом наверх возвращается
            // строка, бывшая там до вставки.
            int top = rtfLog.GetCharIndexFromPosition(Point.Empty);
            // Перевод строки добавляется текстом: \par в конце вставки Mono не показывает как новую строку,
            // а пробелы и переводы строк внутри таблицы цветов его RTF-разборщик не принимает.
            if (rtfLog.TextLength > 0)
                rtfLog.AppendText("\n");
            rtfLog.Select(rtfLog.TextLength, 0);
            rtfLog.SelectedRtf = "{\\rtf1\\ansi\\ansicpg1251" + Regex.Replace(LogColorTable, @"\s", "") + text + "}";
            if (mnuLogFollow.Checked)
                rtfLog.ScrollToCaret();
            else if (Type.GetType("Mono.Runtime") != null)
                rtfLog.Select(top, 0);
            if (mnuLogToFile.Checked)
                LogAppendFile(time + rtf);
        }

        private void LogAppendSpacing()
        {
            int top = rtfLog.GetCharIndexFromPosition(Point.Empty);
            rtfLog.AppendText(Environment.NewLine);
            if (!mnuLogFollow.Checked && Type.GetType("Mono.Runtime") != null)
                rtfLog.Select(top, 0);
        }

        /// <summary>
        /// Число из 4 двоично-десятичных байтов с заданным числом знаков после запятой.
        /// </summary>
        private double Bcd4ToDouble(byte[] bcd4, int decimals)
        {
            return MtrObject.Bcd(bcd4) / Math.Pow(10, decimals);
        }

        /// <summary>
        /// Без сеанса видны только журнал, вкладка подключения по TCP/GSM и вкладка ВПО
        /// (групповое обновление ВПО само открывает сеансы).
        /// </summary>
        private void setTabControlsInvisible(bool invisible)
        {
            if (allTabPages == null)
            {
                allTabPages = new TabPage[tabConfiguration.TabPages.Count];
                for (int i = 0; i < allTabPages.Length; i++)
                {
                    allTabPages[i] = tabConfiguration.TabPages[i];
                    // Снятая вкладка сохраняет привязку данных формы для своих списков и таблиц.
                    allTabPages[i].BindingContext = BindingContext;
                }
            }
            tabConfiguration.SuspendLayout();
            foreach (TabPage page in allTabPages)
            {
                bool show = !invisible || page == tabLog || page == tabGSM || page == tabFirmwareUpdate;
                if (show && !tabConfiguration.TabPages.Contains(page))
                    tabConfiguration.TabPages.Insert(Math.Min(Array.IndexOf(allTabPages, page), tabConfiguration.TabPages.Count), page);
                else if (!show && tabConfiguration.TabPages.Contains(page))
                    tabConfiguration.TabPages.Remove(page);
            }
            // Mono при вставке и снятии вкладок не меняет видимые страницы: показывается только выбранная.
            if (Type.GetType("Mono.Runtime") != null)
                foreach (Control page in tabConfiguration.TabPages)
                    page.Visible = page == tabConfiguration.SelectedTab;
            tabConfiguration.ResumeLayout();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            UISessionClosed();
            StartMonoPortPolling();
            StartMonoGridParsing();
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            txtSessionPasswordDigital.Select();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerSend.Stop();
            queue.Clear();
            if (executor != null && executor.IsAlive)
                executor.Abort();
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (port.IsOpen)
                port.Close();
            if (client_items.server != null)
                client_items.server.Close();
        }

        /// <summary>
        /// Рисует строку списка для комбинированных списков с DrawMode.OwnerDrawFixed.
        /// </summary>
        private void cbo_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            e.DrawBackground();
            if (e.Index >= 0)
            {
                Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : cbo.Enabled ? cbo.ForeColor : SystemColors.GrayText;
                TextRenderer.DrawText(e.Graphics, cbo.GetItemText(cbo.Items[e.Index]), e.Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// При уходе из таблицы незавершённое редактирование ячейки применяется.
        /// </summary>
        private void grid_Leave(object sender, EventArgs e)
        {
            ((DataGridView)sender).EndEdit();
        }

        private void digitOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void digitAndDash_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && !char.IsControl(e.KeyChar);
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            using (frmAbout about = new frmAbout())
                about.ShowDialog(this);
        }
    }
}
