using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Ограничения, реле, импульсные выходы, пороги, дискретные входы/выходы
    public partial class FrmMain
    {
        private void SetLimitsTgActivePower(byte[] data)
        {
            // issue 11
        }

        private void SetTemperatureRange(byte[] data)
        {
            // issue 11
        }

        private void btnBuitInRelayWrite_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnLimitsRead_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnLimitsStandard_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnLimitsTgRead_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnLimitsTgWrite_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnLimitsWrite_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnPulseOutputLoadTurnOff_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnPulseOutputLoadTurnOn_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnPulseOutputWrite_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnReadControlDiscreteIO_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnReadControlModeRelay_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnReadIDMThreshold_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnReadTemperatureRange_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnRelayTurnOff_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnRelayTurnOn_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnWriteControlDiscreteIO_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnWriteControlModeRelay_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnWriteIDMThreshold_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void btnWriteTemperatureRange_Click(object sender, EventArgs e)
        {
            // issue 11
        }

        private void cboBuiltInRelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // issue 11
        }

        private void cboControlModeRelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // issue 11
        }

        private void cboLimitsMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // issue 11
        }

        private void cboLoadOffMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // issue 11
        }

        private void ctrl_output_handle(byte[] data)
        {
            // issue 11
        }

        private void flexible_load_handle(byte[] data)
        {
            // issue 11
        }

        private void getControlDiscreteIO(byte[] data)
        {
            // issue 11
        }

        private void gridLimits_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // issue 11
        }

        private void gridLimits_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // issue 11
        }

        private void gridLimits_Init()
        {
            // issue 11
        }

        private void gridLimits_Standard_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // issue 11
        }

        private void gridLimits_Standard_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // issue 11
        }

        private void relayStateBitMap(int value)
        {
            // issue 11
        }

        private void relayStateHandler(MtrObject obj)
        {
            // issue 11
        }

        private void txtIDMThreshold_KeyPress(object sender, KeyPressEventArgs e)
        {
            // issue 11
        }

        private void txtIDMThreshold_Validating(object sender, CancelEventArgs e)
        {
            // issue 11
        }

        private void txtLimitsTreshold_Set(byte[] data)
        {
            // issue 11
        }

        private void txtLimitsTreshold_TextChanged(object sender, EventArgs e)
        {
            // issue 11
        }

        private void txtSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // issue 11
        }

        private void udnHighTemperatureThreshold_ValueChanged(object sender, EventArgs e)
        {
            // issue 11
        }

        private void udnLoadOffHours_ValueChanged(object sender, EventArgs e)
        {
            // issue 11
        }

        private void udnLoadOffMinutes_ValueChanged(object sender, EventArgs e)
        {
            // issue 11
        }

        private void udnLowTemperatureThreshold_ValueChanged(object sender, EventArgs e)
        {
            // issue 11
        }

        private void udnPowerOverMinutes_ValueChanged(object sender, EventArgs e)
        {
            // issue 11
        }

        private void udnPowerOverSeconds_ValueChanged(object sender, EventArgs e)
        {
            // issue 11
        }
    }
}
