using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Модель счётчика и обновление ПО
    public partial class FrmMain
    {
        private void FWGroupUpdateNextDevice()
        {
            // issue 17
        }

        private void FWUpdateAnswerParsing(FirmwareUpdate.FWMethodsEnum method, byte[] data)
        {
            // issue 17
        }

        private void FWUpdateStop(string message, bool isError)
        {
            // issue 17
        }

        private byte[] GetPasswordArray()
        {
            // issue 17
            return null;
        }

        private void GroupFWUpdateTable_Init()
        {
            // issue 17
        }

        private void SetFWReadUpdateParameters(byte[] data)
        {
            // issue 17
        }

        private void buttonsFWUpdateEnable()
        {
            // issue 17
        }

        private void cboFWUpdateDataLengthValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // issue 17
        }

        private void cboFirmwareType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // issue 17
        }

        private void fw_group_update_begin(FirmwareUpdate.FWGroupUpdateStruct row)
        {
            // issue 17
        }

        private void meterModelListInit()
        {
            // issue 17
        }
    }
}
