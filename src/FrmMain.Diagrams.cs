using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Уличное освещение и векторные диаграммы
    public partial class FrmMain
    {
        private double angle_correction(double degree)
        {
            // issue 16
            return degree;
        }

        private void btnGetDiagramData_Click(object sender, EventArgs e)
        {
            // issue 16
        }

        private void btnStandartStreetLightTable_Click(object sender, EventArgs e)
        {
            // issue 16
        }

        private void chkDiagramApparentPowerPhaseA_CheckedChanged(object sender, EventArgs e)
        {
            // issue 16
        }

        private void chkDiagramApparentPowerPhaseB_CheckedChanged(object sender, EventArgs e)
        {
            // issue 16
        }

        private void chkDiagramApparentPowerPhaseC_CheckedChanged(object sender, EventArgs e)
        {
            // issue 16
        }

        private void chkDiagramApparentPowerSum_CheckedChanged(object sender, EventArgs e)
        {
            // issue 16
        }

        private void chkDiagramCurrentPhaseA_CheckedChanged(object sender, EventArgs e)
        {
            // issue 16
        }

        private void chkDiagramCurrentPhaseB_CheckedChanged(object sender, EventArgs e)
        {
            // issue 16
        }

        private void chkDiagramCurrentPhaseC_CheckedChanged(object sender, EventArgs e)
        {
            // issue 16
        }

        private void chkDiagramVoltagePhaseA_CheckedChanged(object sender, EventArgs e)
        {
            // issue 16
        }

        private void chkDiagramVoltagePhaseB_CheckedChanged(object sender, EventArgs e)
        {
            // issue 16
        }

        private void chkDiagramVoltagePhaseC_CheckedChanged(object sender, EventArgs e)
        {
            // issue 16
        }

        private void chkRepeatGetDiagramData_CheckedChanged(object sender, EventArgs e)
        {
            // issue 16
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // issue 16
        }

        private void data_diagrams_change_handler(int[] data)
        {
            // issue 16
        }

        private bool get_diagramm_data_enable()
        {
            // issue 16
            return false;
        }

        private void pctBoxApparentPowerPhaseA_Redraw(object sender, PaintEventArgs e)
        {
            // issue 16
        }

        private void pctBoxApparentPowerPhaseB_Redraw(object sender, PaintEventArgs e)
        {
            // issue 16
        }

        private void pctBoxApparentPowerPhaseC_Redraw(object sender, PaintEventArgs e)
        {
            // issue 16
        }

        private void pctBoxApparentPowerSum_Redraw(object sender, PaintEventArgs e)
        {
            // issue 16
        }

        private void pctCurrentPhaseA_Redraw(object sender, PaintEventArgs e)
        {
            // issue 16
        }

        private void pctCurrentPhaseB_Redraw(object sender, PaintEventArgs e)
        {
            // issue 16
        }

        private void pctCurrentPhaseC_Redraw(object sender, PaintEventArgs e)
        {
            // issue 16
        }

        private void pctVoltagePhaseA_Redraw(object sender, PaintEventArgs e)
        {
            // issue 16
        }

        private void pctVoltagePhaseB_Redraw(object sender, PaintEventArgs e)
        {
            // issue 16
        }

        private void pctVoltagePhaseC_Redraw(object sender, PaintEventArgs e)
        {
            // issue 16
        }

        private void tmr_diagram_Tick(object sender, EventArgs e)
        {
            // issue 16
        }
    }
}
