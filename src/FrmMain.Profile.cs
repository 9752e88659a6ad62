using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Профиль и максимумы мощности
    public partial class FrmMain
    {
        private void PrifileMaximumDisplay(int tariffIndex)
        {
            // issue 9
        }

        private void btmReadPWIMax_Click(object sender, EventArgs e)
        {
            // issue 9
        }

        private void btnProfileClearMeter_Click(object sender, EventArgs e)
        {
            // issue 9
        }

        private void btnProfileRead_Click(object sender, EventArgs e)
        {
            // issue 9
        }

        private void cboPWIMaxTariff_SelectedIndexChanged(object sender, EventArgs e)
        {
            // issue 9
        }

        private void cboProfileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // issue 9
        }

        private void gridProfileMax_Init()
        {
            // issue 9
        }

        private void gridProfile_Init()
        {
            // issue 9
        }
    }
}
