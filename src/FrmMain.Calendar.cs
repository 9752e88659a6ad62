using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace MeterTool
{
    // Часы, тарифное расписание и праздники
    public partial class FrmMain
    {
        // Коды управляющей процедуры (объект 13), которыми счётчик S правит свои часы.
        private const byte procedure_round_to_minute = 11, procedure_smooth_correction = 12;

        // Праздничные дни по умолчанию (день, месяц): нерабочие праздничные дни года. Остальные
        // строки списка пустые (0xFF).
        private static readonly byte[] holidays_default = { 1, 1, 2, 1, 3, 1, 4, 1, 5, 1, 6, 1, 7, 1, 8, 1, 23, 2, 8, 3, 1, 5, 9, 5, 12, 6, 4, 11 };

        /// <summary>
        /// Первый из двенадцати объектов тарифного расписания: 137 у трёхфазных счётчиков, 20 у
        /// остальных.
        /// </summary>
        private int tariffs_first_object
        {
            get { return meterInfo.meterType == MeterType.ThreePhase ? 137 : 20; }
        }

        /// <summary>
        /// Object 205 holds the running hours as a 4-byte number. A null value (cleared before a
        /// read) empties the box.
        /// </summary>
        private void SetRunningHours(byte[] data)
        {
            txtRunningHours.Text = data == null ? "" : BitConverter.ToUInt32(data, 0).ToString();
        }

        private void btnCalibrateReadClock_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AssertEmptyQueue()) return;
                queue.Enqueue(MakeFrame((byte)1, (byte)34));
                MtrObjects[34].Value = null;
                SendNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rounds the meter clock to the nearest minute (control procedure). The session stays
        /// open after the acknowledgement.
        /// </summary>
        private void btnRoundToMinute_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AssertEmptyQueue()) return;
                queue.Enqueue(MakeFrame((byte)2, (byte)13, procedure_round_to_minute));
                cmdInfo.session_not_close = true;
                SendNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Smooth correction (control procedure): the seconds (signed, 2 bytes) the meter spreads
        /// over the interval in minutes (2 bytes). The session stays open after the
        /// acknowledgement.
        /// </summary>
        private void btnSmoothCorrectionApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AssertEmptyQueue()) return;
                queue.Enqueue(MakeFrame((byte)2, (byte)13, procedure_smooth_correction,
                    BitConverter.GetBytes((short)udnSmoothCorrectionSec.Value), (UInt16)udnIntervalCorrectionMin.Value));
                cmdInfo.session_not_close = true;
                SendNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Object 34, the clock calibration factor (2 bytes), goes into txtCalibrateClock and, when
        /// the calibration table is set up, into its clock coefficient (row 0). A null value
        /// empties the box.
        /// </summary>
        private void gridAdjustments_SetClock(byte[] data)
        {
            txtCalibrateClock.Text = data == null ? "" : BitConverter.ToUInt16(data, 0).ToString();
            if (data == null || calibrate == null)
                return;
            calibrate.SetTimeCoefficient(data);
            DataTable table = gridAdjustments.DataSource as DataTable;
            if (table != null && table.Rows.Count > 0)
                table.Rows[0]["gridAdjustmentsValue0"] = calibrate.GetCoefficientObj(0).Value0.ToString();
        }

        private void mnuCalendarHolidaysLoad_Click(object sender, EventArgs e)
        {
            LoadObjectsFromFile(15, 1, english_language ? "Could not load the holiday schedule: " : "Не удалось загрузить список праздничных дней: ");
        }

        private void mnuCalendarHolidaysSave_Click(object sender, EventArgs e)
        {
            SaveObjectsToFile(15, 1, english_language ? "Could not save the holiday schedule: " : "Не удалось сохранить список праздничных дней: ");
        }

        private void mnuCalendarHolidaysStandard_Click(object sender, EventArgs e)
        {
            byte[] value = new byte[MtrObjects[15].Len];
            for (int i = 0; i < value.Length; ++i)
                value[i] = i < holidays_default.Length ? holidays_default[i] : (byte)0xFF;
            MtrObjects[15].Value = value;
        }

        private void mnuCalendarTariffsLoad_Click(object sender, EventArgs e)
        {
            LoadObjectsFromFile(tariffs_first_object, 12, english_language ? "Could not load the rate schedule: " : "Не удалось загрузить тарифное расписание: ");
        }

        private void mnuCalendarTariffsSave_Click(object sender, EventArgs e)
        {
            SaveObjectsToFile(tariffs_first_object, 12, english_language ? "Could not save the rate schedule: " : "Не удалось сохранить тарифное расписание: ");
        }

        /// <summary>
        /// Every month gets the default schedule: 16 zones with t_zone_16, otherwise the 8-zone
        /// default in the first half and 0xFF after it, the form a read 8-zone month is kept in.
        /// </summary>
        private void mnuCalendarTariffsStandard_Click(object sender, EventArgs e)
        {
            byte[] standard = t_zone_16 ? tariff_16_zone_default : tariff_8_zone_default;
            for (int m = 0; m < 12; ++m)
            {
                byte[] value = new byte[MtrObjects[tariffs_first_object + m].Len];
                for (int i = 0; i < value.Length; ++i)
                    value[i] = i < standard.Length ? standard[i] : (byte)0xFF;
                MtrObjects[tariffs_first_object + m].Value = value;
            }
        }

        /// <summary>
        /// The 105/107 meters with 8 zones take the first half of each stored month.
        /// </summary>
        private bool tariffs_half
        {
            get { return !t_zone_16 && (meterInfo.meterModel == MeterModel.Milandr105 || meterInfo.meterModel == MeterModel.Milandr107 || meterInfo.meterModel == MeterModel.Milandr107S); }
        }

        /// <summary>
        /// Writes the twelve months as mnuCalendarWriteTariffsOne_Click writes one: the 105/107
        /// meters with 8 zones get the first half of each stored month (tariffs_half).
        /// </summary>
        private void mnuCalendarWriteTariffsAll_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue()) return;
            // As in mnuCalendarWriteTariffsOne_Click, under Mono the month shown is stored first.
            if (Type.GetType("Mono.Runtime") != null)
                gridTariffs_Validated(gridTariffs, e);
            bool half = tariffs_half;
            for (int m = 0; m < 12; ++m)
            {
                MtrObject month = MtrObjects[tariffs_first_object + m];
                byte[] value = month.AsBytes;
                if (half)
                {
                    value = new byte[month.Len / 2];
                    Array.Copy(month.AsBytes, 0, value, 0, value.Length);
                }
                queue.Enqueue(MakeFrame((byte)2, month.Id, value));
            }
            SendNext();
        }

        private void udnIntervalCorrectionMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            digitOnly_KeyPress(sender, e);
        }

        private void udnIntervalCorrectionMin_ValueChanged(object sender, EventArgs e)
        {
            SmoothCorrectionEnabledChange();
        }

        private void udnSmoothCorrectionSec_KeyPress(object sender, KeyPressEventArgs e)
        {
            digitAndDash_KeyPress(sender, e);
        }

        private void udnSmoothCorrectionSec_ValueChanged(object sender, EventArgs e)
        {
            SmoothCorrectionEnabledChange();
        }

        /// <summary>
        /// The rule of othercontrols_Init: a smooth correction needs an open session with write
        /// access, an S meter and a non-zero number of seconds.
        /// </summary>
        private void SmoothCorrectionEnabledChange()
        {
            btnSmoothCorrectionApply.Enabled = grpSession.Tag != null && cboSessionAccess.SelectedIndex > 0 && udnSmoothCorrectionSec.Value != 0 && meterInfo.S;
        }

        /// <summary>
        /// The file holds one line per object, its bytes in hexadecimal ("00 00 11 11 ..."). The
        /// save dialog offers the default name in the folder of the previous file.
        /// </summary>
        private void SaveObjectsToFile(int first, int count, string error)
        {
            try
            {
                saveFileDialog.FileName = Path.Combine(Path.GetDirectoryName(saveFileDialog.FileName), english_language ? "File.mlr" : "Файл.mlr");
                if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
                string[] lines = new string[count];
                for (int i = 0; i < count; ++i)
                    lines[i] = BitConverter.ToString(MtrObjects[first + i].AsBytes).Replace('-', ' ');
                File.WriteAllLines(saveFileDialog.FileName, lines);
            }
            catch (Exception ex)
            {
                MessageBox.Show(error + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads a file written by SaveObjectsToFile. Nothing changes unless the file has one line
        /// per object and each line the object's length; then the objects take the values, and
        /// their grids show them.
        /// </summary>
        private void LoadObjectsFromFile(int first, int count, string error)
        {
            try
            {
                openFileDialog.FileName = Path.Combine(Path.GetDirectoryName(openFileDialog.FileName), "*.mlr");
                if (openFileDialog.ShowDialog() != DialogResult.OK) return;
                string[] lines = File.ReadAllLines(openFileDialog.FileName);
                byte[][] values = new byte[count][];
                for (int i = 0; i < count && lines.Length == count; ++i)
                    values[i] = Array.ConvertAll(lines[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), s => Convert.ToByte(s, 16));
                for (int i = 0; i < count; ++i)
                    if (values[i] == null || values[i].Length != MtrObjects[first + i].Len)
                        throw new ApplicationException(english_language ? "incorrect file format" : "некорректный формат файла");
                for (int i = 0; i < count; ++i)
                    MtrObjects[first + i].Value = values[i];
            }
            catch (Exception ex)
            {
                MessageBox.Show(error + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
