using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Калибровка, сервисные процедуры и VPP
    public partial class FrmMain
    {
        private void DisablingServiceCommand(byte[] data)
        {
            // issue 13
        }

        private void ShowCalibrationDate(byte[] data)
        {
            // issue 13
        }

        private void ShowDateOfManufacture(byte[] data)
        {
            // issue 13
        }

        private void btnActivateRelay_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnActivateSWJumper_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnAdjustmentsReadClock_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnAdjustmentsRead_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnAdjustmentsWriteClock_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnAdjustmentsWrite_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnDeactivateRelay_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnDeactivateSWJumper_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnReadCurrentChannel_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnReadDateCalibration_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnReadVpp_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnServiceCmdRead_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnServiceCmdWrite_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnSetCurrentChannel_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnSetDateOfManufacture_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void btnWriteVpp_Click(object sender, EventArgs e)
        {
            // issue 13
        }

        private void gridAdjustments_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // issue 13
        }

        private void gridAdjustments_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // issue 13
        }

        private void gridAdjustments_Init()
        {
            // issue 13
        }

        private void gridAdjustments_Set(MtrObject obj)
        {
            // issue 13
        }

        private void gridVpp_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // issue 13
        }

        private void gridVpp_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // issue 13
        }

        private void initVPP()
        {
            // issue 13
        }

        private void udnServiceCmdTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // issue 13
        }
    }
}
