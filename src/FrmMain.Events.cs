using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Журналы событий
    public partial class FrmMain
    {
        private bool GetAllEventsChecked()
        {
            // issue 10
            return false;
        }

        private void SetCorrectionCounters(byte[] data)
        {
            // issue 10
        }

        private void SetEventsCheckBoxEnable()
        {
            // issue 10
        }

        private void btnEventsClear_Click(object sender, EventArgs e)
        {
            // issue 10
        }

        private void btnEventsRead_Click(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListCommunications_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListCorrections_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListCurrent_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListErrors1_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListErrors_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListJournalRelay_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListMessages1_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListMessages2_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListMessages_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListSelfDiagnostics_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListWarnings1_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListWarnings2_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListWarnings3_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void chkEvtListWarnings_CheckedChanged(object sender, EventArgs e)
        {
            // issue 10
        }

        private void gridEvents_Init()
        {
            event_chkboxes = new CheckBox[] { chkEvtListErrors, chkEvtListErrors1, chkEvtListWarnings, chkEvtListWarnings1, chkEvtListWarnings2, chkEvtListWarnings3,
                chkEvtListMessages, chkEvtListMessages1, chkEvtListMessages2, chkEvtListCommunications, chkEvtListCorrections, chkEvtListCurrent,
                chkEvtListSelfDiagnostics, chkEvtListJournalRelay };
            // issue 10
        }
    }
}
