/*
 * Builds a small dialog for one street-light switching point: an hour, a minute and an on/off
 * checkbox. The caller calls set_parameters to preload the time and choose the label language,
 * shows the dialog, and on OK reads get_form_data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MeterTool
{
    /// <summary>
    /// Ввод времени переключения уличного освещения и состояния выхода.
    /// Результат get_form_data: "hh:mm-L", где L = 1 - включено, 0 - выключено.
    /// </summary>
    public class StLightInputTime : Form
    {
        private NumericUpDown udnHour = new NumericUpDown();
        private NumericUpDown udnMinute = new NumericUpDown();
        private CheckBox chkLight = new CheckBox();
        private Label lblTime = new Label();
        private Button ok = new Button();
        private Button cancel = new Button();

        public StLightInputTime()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 110);
            lblTime.Location = new Point(12, 16);
            lblTime.AutoSize = true;
            udnHour.Location = new Point(110, 12);
            udnMinute.Location = new Point(180, 12);
            udnHour.Width = udnMinute.Width = 60;
            // Minimum stays at the NumericUpDown default of 0, which gives ranges of 0-23 and
            // 0-59.
            udnHour.Maximum = 23;
            udnMinute.Maximum = 59;
            chkLight.Location = new Point(12, 44);
            chkLight.AutoSize = true;
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(90, 76);
            // Cancel's caption is set in set_parameters. The constructor calls it at the end with
            // Russian labels and 00:00.
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(172, 76);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { lblTime, udnHour, udnMinute, chkLight, ok, cancel });
            set_parameters(0, 0, false);
        }

        public void set_parameters(byte hour, byte minute, bool english)
        {
            Text = english ? "Switching time" : "Время переключения";
            lblTime.Text = english ? "Time (hh:mm)" : "Время (чч:мм)";
            chkLight.Text = english ? "Light on" : "Освещение включено";
            cancel.Text = english ? "Cancel" : "Отмена";
            // Out-of-range input is clamped rather than rejected, so hour 25 shows 23. The
            // checkbox state is left as it was.
            udnHour.Value = Math.Min(hour, (byte)23);
            udnMinute.Value = Math.Min(minute, (byte)59);
        }

        public string get_form_data
        {
            // The decimal values take the 00 pattern, so 7 h 5 min with the box checked gives
            // 07:05-1.
            get { return string.Format("{0:00}:{1:00}-{2}", udnHour.Value, udnMinute.Value, chkLight.Checked ? 1 : 0); }
        }
    }
}
