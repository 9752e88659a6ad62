/*
 * Builds a modal dialog in code that lets the user pick a profile read range, either as two record
 * numbers or as two date-times. The caller sets MaxIndex before showing it. After an OK result it
 * reads FindMode, then either FirstIndex/SecondIndex or BeginDate/EndDate. Only the controls of
 * the selected mode are enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MeterTool
{
    /// <summary>
    /// Выбор диапазона чтения профиля: по номерам записей (FindMode 0) или по датам (FindMode 1).
    /// </summary>
    public class RangeDialog : Form
    {
        private RadioButton radio_range_records = new RadioButton();
        private RadioButton radio_range_date = new RadioButton();
        private NumericUpDown udnFirst = new NumericUpDown();
        private NumericUpDown udnSecond = new NumericUpDown();
        private DateTimePicker dtBegin = new DateTimePicker();
        private DateTimePicker dtEnd = new DateTimePicker();

        public RangeDialog()
        {
            // The language flag is read once here, so changing it later does not relabel an open
            // dialog.
            bool en = FrmMain.english_language;
            Text = en ? "Range" : "Диапазон";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 190);

            radio_range_records.Text = en ? "Records from index to index" : "Записи с номера по номер";
            radio_range_records.Location = new Point(12, 12);
            radio_range_records.AutoSize = true;
            radio_range_records.Checked = true;
            udnFirst.Location = new Point(30, 38);
            udnSecond.Location = new Point(190, 38);
            udnFirst.Width = udnSecond.Width = 140;

            radio_range_date.Text = en ? "Records from date to date" : "Записи с даты по дату";
            radio_range_date.Location = new Point(12, 72);
            radio_range_date.AutoSize = true;
            dtBegin.Location = new Point(30, 98);
            dtEnd.Location = new Point(190, 98);
            dtBegin.Width = dtEnd.Width = 140;
            dtBegin.Format = dtEnd.Format = DateTimePickerFormat.Custom;
            dtBegin.CustomFormat = dtEnd.CustomFormat = "dd.MM.yyyy HH:mm";
            // The defaults span yesterday midnight to today midnight.
            dtBegin.Value = DateTime.Today.AddDays(-1);
            dtEnd.Value = DateTime.Today;

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(190, 150);
            Button cancel = new Button();
            cancel.Text = en ? "Cancel" : "Отмена";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(275, 150);
            AcceptButton = ok;
            CancelButton = cancel;

            // Both radio buttons share the form as parent, and each unchecks the other
            // automatically. So this one handler also fires when the date option is picked.
            radio_range_records.CheckedChanged += (s, e) => EnableControls();
            // This sets the enabled state for the default record mode before the dialog is shown.
            EnableControls();
            Controls.AddRange(new Control[] { radio_range_records, udnFirst, udnSecond, radio_range_date, dtBegin, dtEnd, ok, cancel });
        }

        private void EnableControls()
        {
            udnFirst.Enabled = udnSecond.Enabled = radio_range_records.Checked;
            dtBegin.Enabled = dtEnd.Enabled = !radio_range_records.Checked;
        }

        /// <summary>
        /// Наибольший номер записи; оба номера ограничены им, по умолчанию выбраны все записи.
        /// </summary>
        public int MaxIndex
        {
            set
            {
                // Maximum is set before Value because a Value above Maximum throws, and a negative
                // argument pins both fields to 0. Without this call, the NumericUpDown default
                // limit of 100 applies.
                udnFirst.Maximum = udnSecond.Maximum = Math.Max(0, value);
                udnFirst.Value = 0;
                udnSecond.Value = udnSecond.Maximum;
            }
        }

        /// <summary>
        /// The pair is reordered, so entering 50 then 10 yields FirstIndex 10 and SecondIndex 50.
        /// The dates below are returned in the order entered.
        /// </summary>
        public int FirstIndex { get { return (int)Math.Min(udnFirst.Value, udnSecond.Value); } }

        public int SecondIndex { get { return (int)Math.Max(udnFirst.Value, udnSecond.Value); } }

        public int FindMode { get { return radio_range_date.Checked ? 1 : 0; } }

        public DateTime BeginDate { get { return dtBegin.Value; } }

        public DateTime EndDate { get { return dtEnd.Value; } }
    }
}
