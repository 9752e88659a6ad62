using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Конфигурация и качество электроэнергии
    public partial class FrmMain
    {
        private void EPQ_Voltage_Results_Refresh(byte[] data)
        {
            // issue 15
        }

        private void EPQ_Voltage_Thresholds_Refresh(byte[] data)
        {
            // issue 15
        }

        private void PKE_Init()
        {
            // issue 15
        }

        private void btnGetMeterAddresses_Click(object sender, EventArgs e)
        {
            // issue 15
        }

        private void btnReadConfiguration_Click(object sender, EventArgs e)
        {
            // issue 15
        }

        private void btnReadPKEParameters_Click(object sender, EventArgs e)
        {
            // issue 15
        }

        private void btnWriteConfiguration_Click(object sender, EventArgs e)
        {
            // issue 15
        }

        private void btnWritePKEParameters_Click(object sender, EventArgs e)
        {
            // issue 15
        }

        private void epq_init()
        {
            gridEPQ.DataSource = epq.EPQ_init();
            gridAsimmetry.DataSource = epq.EPQAsymmtry_init();
            gridDeviation.DataSource = epq.EPQDeviation1Phase_init();
            // issue 15
        }

        private void getEnergyConfig(byte[] data)
        {
            // issue 15
        }

        private void getPKE(byte[] data)
        {
            // issue 15
        }

        private void setAsymmeryCoefficients(byte[] data)
        {
            // issue 15
        }

        private void setDeviationFrequency(byte[] data)
        {
            // issue 15
        }

        private void setDeviationVoltage(byte[] data)
        {
            // issue 15
        }

        private void setRmsAsymmeryVoltage(byte[] data)
        {
            // issue 15
        }

        private void tabConfig_Init()
        {
            // issue 15
        }
    }
}
