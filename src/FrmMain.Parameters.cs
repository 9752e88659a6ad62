using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Параметры счётчика
    public partial class FrmMain
    {
        private void btnApplyNewPassword_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnParametersIndicationRead_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnParametersIndicationStandard_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnParametersIndicationWrite_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnParametersSerialRead_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnParametersSerialStandard_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnParametersSerialWrite_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnReadAddressType_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnReadAnswerDelay_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnReadMaxTariffs_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnReadNightRestart_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnReadRetranslateEnable_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnReadSerialNumberPCB_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnReadSerialNumber_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnTimerEPQRead_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnTimerEPQWrite_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnTransformationRatioRead_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnTransformationRatioWrite_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnWriteAddressType_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnWriteAnswerDelay_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnWriteMaxTariffs_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnWriteNightRestart_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnWriteRetranslateEnable_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnWriteSerialNumberPCB_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void btnWriteSerialNumber_Click(object sender, EventArgs e)
        {
            // issue 12
        }

        private void cboAccessLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // issue 12
        }

        private void gridIndication_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // issue 12
        }

        private void gridIndication_Init()
        {
            // issue 12
        }

        private void gridIndication_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // issue 12
        }

        private void gridIndication_Set(byte[] data)
        {
            // issue 12
        }

        private void gridIndication_Validated(object sender, EventArgs e)
        {
            // issue 12
        }

        private void gridSerial_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // issue 12
        }

        private void gridSerial_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // issue 12
        }

        private void gridSerial_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // issue 12
        }

        private void gridSerial_Init()
        {
            // issue 12
        }

        private void gridSerial_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // issue 12
        }

        private void gridSerial_Set(byte[] data)
        {
            // issue 12
        }

        private void gridSerial_Validated(object sender, EventArgs e)
        {
            // issue 12
        }

        private void txtSerialNumberPCB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // issue 12
        }

        private void txtTimerEPQ_TextChanged(object sender, EventArgs e)
        {
            // issue 12
        }
    }
}
