using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Заводские сценарии
    public partial class FrmMain
    {
        private void btnFactoryCancel_Click(object sender, EventArgs e)
        {
            // issue 14
        }

        private void btnFactoryExecuteScript_Click(object sender, EventArgs e)
        {
            // issue 14
        }

        private void btnFactoryOpenScript_Click(object sender, EventArgs e)
        {
            // issue 14
        }

        private void btnFactory_Click(object sender, EventArgs e)
        {
            // issue 14
        }

        private void lstFactorySelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // issue 14
        }

        private void mnuFactoryCancelScript_Click(object sender, EventArgs e)
        {
            // issue 14
        }

        private void mnuFactoryExecuteScript_Click(object sender, EventArgs e)
        {
            // issue 14
        }

        private void mnuFactoryModifyScript_Click(object sender, EventArgs e)
        {
            // issue 14
        }

        private void mnuFactoryTestScript_Click(object sender, EventArgs e)
        {
            // issue 14
        }
    }
}
