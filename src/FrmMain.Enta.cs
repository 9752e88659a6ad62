using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Показания и архивы энергии
    public partial class FrmMain
    {
        private void EntaEnabledChange(object sender, EventArgs e)
        {
            // issue 7
        }

        private void btnBillingDateRead_Click(object sender, EventArgs e)
        {
            // issue 7
        }

        private void btnBillingDateWrite_Click(object sender, EventArgs e)
        {
            // issue 7
        }

        private void btnInitEnta_Click(object sender, EventArgs e)
        {
            // issue 7
        }

        private void btnReadEnta_Click(object sender, EventArgs e)
        {
            // issue 7
        }

        private void gridEnta_Init()
        {
            // issue 7
        }
    }
}
