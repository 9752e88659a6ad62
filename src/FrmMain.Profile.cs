using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace MeterTool
{
    // Профиль и максимумы мощности
    public partial class FrmMain
    {
        /// <summary>
        /// Shows the maximum power of one tariff (0..3) from each month read into pwimax_list.
        /// </summary>
        private void PrifileMaximumDisplay(int tariffIndex)
        {
            // The constructor selects the first tariff before the grids are set up.
            if (profilemax == null)
                return;
            profilemax.Rows.Clear();
            foreach (pwimax_row_t row in pwimax_list)
            {
                pwimax_tariff_t tariff;
                switch (tariffIndex)
                {
                    case 1:
                        tariff = row.tariff_2;
                        break;
                    case 2:
                        tariff = row.tariff_3;
                        break;
                    case 3:
                        tariff = row.tariff_4;
                        break;
                    default:
                        tariff = row.tariff_1;
                        break;
                }
                profilemax.Rows.Add(row.index_row, tariff.time, tariff.active_power, tariff.reactive_power);
            }
        }

        /// <summary>
        /// Reads the maximum power of the last twelve months (record 0 is the current month) with
        /// command 18 on object 52; each reply adds a row to pwimax_list.
        /// </summary>
        private void btmReadPWIMax_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue()) return;
            pwimax_list.Clear();
            PrifileMaximumDisplay(cboPWIMaxTariff.SelectedIndex);
            for (ushort i = 0; i < 12; i++)
            {
                queue.Enqueue(MakeFrame(18, 52, i));
            }
            SendNext();
        }

        /// <summary>
        /// Clears the profile list of the selected type in the meter by writing its object
        /// (16 hourly, 12 half-hourly) with no data.
        /// </summary>
        private void btnProfileClearMeter_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue()) return;
            if (cboProfileType.SelectedIndex == (int)ProfileType.P30min)
                queue.Enqueue(MakeFrame(2, 12));
            else
                queue.Enqueue(MakeFrame(2, 16));
            SendNext();
        }

        /// <summary>
        /// Asks the number of records of the selected profile (list 16 hourly, 12 half-hourly).
        /// The reply opens the range dialog and queues the record reads (HandlePacket).
        /// </summary>
        private void btnProfileRead_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue()) return;
            profile.Rows.Clear();
            if (cboProfileType.SelectedIndex == (int)ProfileType.P30min)
                queue.Enqueue(MakeFrame(6, 12));
            else
                queue.Enqueue(MakeFrame(6, 16));
            SendNext();
        }

        private void cboPWIMaxTariff_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrifileMaximumDisplay(cboPWIMaxTariff.SelectedIndex);
        }

        /// <summary>
        /// Records of the other profile type have other dates, so the shown table is emptied.
        /// </summary>
        private void cboProfileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            profile.Rows.Clear();
        }

        /// <summary>
        /// The maximum power table: gridProfileMax for single-phase meters, gridProfileMax307 for
        /// three-phase ones.
        /// </summary>
        private void gridProfileMax_Init()
        {
            profilemax = new DataTable();
            profilemax.Columns.Add("ProfileMaxNumRec", typeof(int));
            profilemax.Columns.Add("ProfileMaxTime", typeof(DateTime));
            if (meterInfo.meterType == MeterType.ThreePhase)
            {
                profilemax.Columns.Add("ProfileMaxActiveImportEnergy", typeof(double));
                profilemax.Columns.Add("ProfileMaxActiveExportEnergy", typeof(double));
                profilemax.Columns.Add("ProfileMaxReactiveImportEnergy", typeof(double));
                profilemax.Columns.Add("ProfileMaxReactiveExportEnergy", typeof(double));
                gridProfileMax307.DataSource = profilemax;
            }
            else
            {
                profilemax.Columns.Add("ProfileMaxActiveEnergy", typeof(double));
                profilemax.Columns.Add("ProfileMaxRectiveEnergy", typeof(double));
                gridProfileMax.DataSource = profilemax;
            }
            gridProfileMax307.Visible = meterInfo.meterType == MeterType.ThreePhase;
            gridProfileMax.Visible = meterInfo.meterType != MeterType.ThreePhase;
            PrifileMaximumDisplay(cboPWIMaxTariff.SelectedIndex);
        }

        /// <summary>
        /// Creates the profile table in the column order of the rows HandlePacket adds and of the
        /// CSV header (cmdPWIExport_Click): bidirectional meters have four channels and show
        /// gridProfile307, the others active and reactive and show gridProfile.
        /// </summary>
        private void gridProfile_Init()
        {
            profile = new DataTable();
            profile.Columns.Add("Index", typeof(int));
            profile.Columns.Add("Time", typeof(DateTime));
            bool bidirectional = false;
            switch (meterInfo.meterModel)
            {
                case MeterModel.Milandr307_42_bidir:
                case MeterModel.Milandr307_32_bidir:
                case MeterModel.Milandr307_22_bidir:
                case MeterModel.Milandr307_21_bidir:
                case MeterModel.Milandr307_12_bidir:
                case MeterModel.Milandr307_11_bidir:
                case MeterModel.Milandr307S_11_bidir:
                case MeterModel.Milandr307S_12_bidir:
                case MeterModel.Milandr307_52_bidir:
                case MeterModel.Milandr307S_52_bidir:
                    bidirectional = true;
                    break;
            }
            if (bidirectional)
            {
                profile.Columns.Add("valueAI", typeof(double));
                profile.Columns.Add("valueAE", typeof(double));
                profile.Columns.Add("valueRI", typeof(double));
                profile.Columns.Add("valueRE", typeof(double));
            }
            else
            {
                profile.Columns.Add("Value", typeof(double));
                // Rows of older Milandr104 versions put "-" here.
                profile.Columns.Add("Value_R", typeof(object));
            }
            profile.Columns.Add("Incomplate", typeof(object));
            gridProfile.AutoGenerateColumns = false;
            gridProfile307.AutoGenerateColumns = false;
            gridProfile.DataSource = profile;
            gridProfile307.DataSource = profile;
            gridProfile307.Visible = bidirectional;
            gridProfile.Visible = !bidirectional;
        }
    }
}
