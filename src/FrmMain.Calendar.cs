using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Часы, тарифное расписание и праздники
    public partial class FrmMain
    {
        private void SetRunningHours(byte[] data)
        {
            // issue 8
        }

        private void btnCalibrateReadClock_Click(object sender, EventArgs e)
        {
            // issue 8
        }

        private void btnRoundToMinute_Click(object sender, EventArgs e)
        {
            // issue 8
        }

        private void btnSmoothCorrectionApply_Click(object sender, EventArgs e)
        {
            // issue 8
        }

        private void gridAdjustments_SetClock(byte[] data)
        {
            // issue 8
        }

        private void mnuCalendarHolidaysLoad_Click(object sender, EventArgs e)
        {
            // issue 8
        }

        private void mnuCalendarHolidaysSave_Click(object sender, EventArgs e)
        {
            // issue 8
        }

        private void mnuCalendarHolidaysStandard_Click(object sender, EventArgs e)
        {
            // issue 8
        }

        private void mnuCalendarTariffsLoad_Click(object sender, EventArgs e)
        {
            // issue 8
        }

        private void mnuCalendarTariffsSave_Click(object sender, EventArgs e)
        {
            // issue 8
        }

        private void mnuCalendarTariffsStandard_Click(object sender, EventArgs e)
        {
            // issue 8
        }

        private void mnuCalendarWriteTariffsAll_Click(object sender, EventArgs e)
        {
            // issue 8
        }

        private void udnIntervalCorrectionMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // issue 8
        }

        private void udnIntervalCorrectionMin_ValueChanged(object sender, EventArgs e)
        {
            // issue 8
        }

        private void udnSmoothCorrectionSec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // issue 8
        }

        private void udnSmoothCorrectionSec_ValueChanged(object sender, EventArgs e)
        {
            // issue 8
        }
    }
}
