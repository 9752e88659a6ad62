using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace MeterTool
{
    // Журналы событий
    public partial class FrmMain
    {
        // Journal objects in the order of event_chkboxes: errors, errors1, warnings, warnings 1-3,
        // messages, messages 1-2, communications, corrections, currents, self diagnostics and relay
        // control. Errors1 and Messages1 are both list 45, which holds errors on single-phase
        // meters without S and messages on the others.
        private readonly byte[] event_objects = { 18, 45, 60, 46, 47, 48, 59, 45, 58, 203, 201, 215, 202, 211 };

        // True when any journal is chosen.
        private bool GetAllEventsChecked()
        {
            foreach (CheckBox chkbox in event_chkboxes)
            {
                if (chkbox.Checked)
                    return true;
            }
            return false;
        }

        // Object 204: the reconfiguration counter and the configuration reset counter, UInt32
        // each, at offsets 0 and 4. No value (not read yet) leaves both fields empty.
        private void SetCorrectionCounters(byte[] data)
        {
            if (data == null)
            {
                txtReconfigurationCounter.Text = txtResetConfigurationCounter.Text = "";
                return;
            }
            txtReconfigurationCounter.Text = BitConverter.ToUInt32(data, 0).ToString();
            txtResetConfigurationCounter.Text = BitConverter.ToUInt32(data, 4).ToString();
        }

        // Only the journals the model's text tables describe can be chosen: single-phase meters
        // without S have errors, errors1, warnings and messages; 305 and 306 add warnings1; 307
        // adds warnings1-2 and messages1; meters with S have every journal but errors1.
        private void SetEventsCheckBoxEnable()
        {
            bool[] enable;
            if (meterInfo.meterModel == MeterModel.Milandr107S || meterInfo.meterModel == MeterModel.Milandr307S_11_bidir ||
                meterInfo.meterModel == MeterModel.Milandr307S_12_bidir || meterInfo.meterModel == MeterModel.Milandr307S_52_bidir)
            {
                enable = new bool[] { true, false, true, true, true, true, true, true, true, true, true, true, true, true };
            }
            else if (meterInfo.meterModel == MeterModel.Milandr305_32 || meterInfo.meterModel == MeterModel.Milandr305_12 ||
                meterInfo.meterModel == MeterModel.Milandr305_11 || meterInfo.meterModel == MeterModel.Milandr306_22 ||
                meterInfo.meterModel == MeterModel.Milandr306_12 || meterInfo.meterModel == MeterModel.Milandr306_11)
            {
                enable = new bool[] { true, false, true, true, false, false, true, false, false, false, false, false, false, false };
            }
            else if (meterInfo.meterType == MeterType.ThreePhase)
            {
                enable = new bool[] { true, false, true, true, true, false, true, true, false, false, false, false, false, false };
            }
            else
            {
                enable = new bool[] { true, true, true, false, false, false, true, false, false, false, false, false, false, false };
            }
            for (int i = 0; i < event_chkboxes.Length; i++)
            {
                event_chkboxes[i].Enabled = enable[i];
                if (!enable[i])
                    event_chkboxes[i].Checked = false;
            }
            chkEvtListSelectAll.Enabled = true;
        }

        private void btnEventsClear_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue()) return;
            try
            {
                // Initialising a journal needs an access level above index 0.
                if (cboSessionAccess.SelectedIndex > 0)
                {
                    for (int i = 0; i < event_chkboxes.Length; i++)
                    {
                        if (event_chkboxes[i].Checked)
                            queue.Enqueue(MakeFrame((byte)5, event_objects[i]));
                    }
                    SendNext();
                }
                else
                {
                    MessageBox.Show(english_language ? "Insufficient access level" : "Недостаточный уровень доступа ", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnEventsRead_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue()) return;
            try
            {
                events.Rows.Clear();
                // Meters with S also keep the correction counters shown on this tab, so the read
                // button works for them even with no journal chosen.
                if (meterInfo.S)
                {
                    MtrObjects[204].Value = null;
                    queue.Enqueue(MakeFrame((byte)1, (byte)204));
                }
                // Only the record count of each journal is asked here: its reply queues the
                // records, newest first (FrmMain.HandlePacket.cs).
                for (int i = 0; i < event_chkboxes.Length; i++)
                {
                    if (event_chkboxes[i].Checked)
                        queue.Enqueue(MakeFrame((byte)6, event_objects[i]));
                }
                SendNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // The read and initialise buttons follow the choice of journals while a session is open,
        // as othercontrols_Init sets them when it opens.
        private void EventsButtonsEnable()
        {
            if (grpSession.Tag == null) return;
            btnEventsRead.Enabled = GetAllEventsChecked() || meterInfo.S;
            btnEventsInit.Enabled = GetAllEventsChecked() && cboSessionAccess.SelectedIndex > 0;
        }

        private void chkEvtListCommunications_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void chkEvtListCorrections_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void chkEvtListCurrent_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void chkEvtListErrors1_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void chkEvtListErrors_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void chkEvtListJournalRelay_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void chkEvtListMessages1_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void chkEvtListMessages2_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void chkEvtListMessages_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        // Select all ticks or clears every journal the model has.
        private void chkEvtListSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (CheckBox chkbox in event_chkboxes)
            {
                if (chkbox.Enabled)
                    chkbox.Checked = chkEvtListSelectAll.Checked;
            }
            EventsButtonsEnable();
        }

        private void chkEvtListSelfDiagnostics_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void chkEvtListWarnings1_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void chkEvtListWarnings2_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void chkEvtListWarnings3_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void chkEvtListWarnings_CheckedChanged(object sender, EventArgs e)
        {
            EventsButtonsEnable();
        }

        private void gridEvents_Init()
        {
            event_chkboxes = new CheckBox[] { chkEvtListErrors, chkEvtListErrors1, chkEvtListWarnings, chkEvtListWarnings1, chkEvtListWarnings2, chkEvtListWarnings3,
                chkEvtListMessages, chkEvtListMessages1, chkEvtListMessages2, chkEvtListCommunications, chkEvtListCorrections, chkEvtListCurrent,
                chkEvtListSelfDiagnostics, chkEvtListJournalRelay };
            // The columns are those HandlePacket adds rows with and gridEvents binds by name:
            // record label, time, flag word as bits, and the texts of the flags.
            events = new DataTable();
            events.Columns.Add("Index", typeof(string));
            events.Columns.Add("Time", typeof(DateTime));
            events.Columns.Add("Value", typeof(string));
            events.Columns.Add("Hint", typeof(string));
            gridEvents.AutoGenerateColumns = false;
            gridEvents.DataSource = events;
        }
    }
}
