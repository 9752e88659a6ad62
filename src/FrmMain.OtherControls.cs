/*
 * Sets which meter controls on the main form are enabled, visible or cleared, and sends the
 * command chosen in one drop-down list. othercontrols_Init checks grpSession.Tag to pick one of
 * two branches. With a session, it enables controls by the access level in cboSessionAccess (index
 * above 0 or above 1) and by what meterInfo reports: type, the S flag and the firmware version.
 * Without one, it disables, hides and empties them. btnCorp_Click checks the chosen command
 * against the access level, queues a frame, sets cmdInfo flags, may lengthen the send timer
 * through changeCurrentInterval, and then calls SendNext.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace MeterTool
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Brings every control in the form's other tabs into line with the current session. The
        /// first steps run in both states: they clear the entry fields and reset the pulse-output
        /// and relay indicators to gray with an "unknown" tooltip in the chosen language. After
        /// that, grpSession.Tag decides the branch: non-null enables and disables controls by
        /// access level and meter capability, and null shuts them down and clears any data that was
        /// read. The method can be called again at any time, because each control it touches is set
        /// again from current state.
        /// </summary>
        private void othercontrols_Init()
        {
            // cboEnta is set to index 0 here, and the export and init buttons further down need an
            // index other than 0. So right after this method runs, both of those buttons are
            // disabled until the user picks another entry.
            this.cboEnta.SelectedIndex = 0;
            this.txtTime.Text = "";
            this.txtTimeDiff.Text = "";
            this.chkTimeDst.Checked = false;
            this.cboAccessLevel.SelectedIndex = 0;
            this.txtOldPassword.Text = "";
            this.txtNewPassword.Text = "";
            this.txtConfirmNewPassword.Text = "";
            this.txtSerialNumber.Text = "";
            this.txtSerialNumberPCB.Text = "";
            this.txtProfilePeriod.Text = "";
            this.txtCalibrateClock.Text = "";
            this.pctboxPulseOutputStateA.BackColor = Color.Gray;
            // The tooltip text is chosen by english_language on each call. A language switch takes
            // effect only the next time this method runs.
            this.toolTip.SetToolTip(this.pctboxPulseOutputStateA, english_language ? "The current state of the pulse output is unknown" : "Текущее состояние импульсного выхода неизвестно");
            this.pctboxRelayState.BackColor = Color.Gray;
            this.toolTip.SetToolTip(this.pctboxRelayState, english_language ? "The current state of the built-in relay is unknown" : "Текущее состояние встроенного реле неизвестно");
            // A non-null grpSession.Tag is the only test this method uses for an open session.
            // Every control in the branch below is set on the assumption that meterInfo already
            // describes the connected meter.
            if (this.grpSession.Tag != null)
            {
                this.chkReadingsRepeat.Enabled = true;
                this.btnReadingsRefresh.Enabled = true;
                this.cboEnta.Enabled = true;
                this.cboViewType.Enabled = true;
                this.lblViewType.Enabled = true;
                this.btnReadEnta.Enabled = true;
                // Billing date editing needs two things: access above index 0 and an S meter.
                // Reading the billing date needs only an S meter.
                this.numBillingDate.Enabled = this.cboSessionAccess.SelectedIndex > 0 && meterInfo.S;
                this.btnBillingDateRead.Enabled = meterInfo.S;
                this.btnBillingDateWrite.Enabled = this.cboSessionAccess.SelectedIndex > 0 && meterInfo.S;
                // Initialising needs write access and a selection other than the first cboEnta
                // entry. Exporting needs only the selection. With index 0, set earlier in this
                // method, both buttons stay off.
                this.btnInitEnta.Enabled = this.cboSessionAccess.SelectedIndex > 0 && this.cboEnta.SelectedIndex != 0;
                this.btnEntaExport.Enabled = this.cboEnta.SelectedIndex != 0;
                this.cboTariffsMonth.Enabled = true;
                this.btnCalendarRead.Enabled = true;
                this.btnCalendarWrite.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnCalendarExtra.Enabled = true;
                this.btnTimeRead.Enabled = true;
                this.dtTime.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnTimeSet.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnTimeDstSet.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnCalibrateReadClock.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.udnSmoothCorrectionSec.Enabled = this.cboSessionAccess.SelectedIndex > 0 && meterInfo.S;
                this.udnIntervalCorrectionMin.Enabled = this.cboSessionAccess.SelectedIndex > 0 && meterInfo.S;
                // Smooth correction can be applied only when the seconds value is non-zero. For
                // example, 0 seconds leaves the button disabled even with full access on an S
                // meter.
                this.btnSmoothCorrectionApply.Enabled = this.cboSessionAccess.SelectedIndex > 0 && this.udnSmoothCorrectionSec.Value != 0m && meterInfo.S;
                this.btnRoundToMinute.Enabled = this.cboSessionAccess.SelectedIndex > 0 && meterInfo.S;
                this.btnParametersSerialRead.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnParametersSerialWrite.Enabled = this.cboSessionAccess.SelectedIndex > 0 && this.gridSerial.Rows.Count > 0 && this.grpSession.Tag != null;
                this.btnParametersIndicationRead.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnParametersIndicationWrite.Enabled = this.cboSessionAccess.SelectedIndex > 0 && this.gridIndication.Rows.Count > 0 && this.grpSession.Tag != null;
                this.cboAccessLevel.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.txtOldPassword.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.txtNewPassword.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.txtConfirmNewPassword.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.txtSerialNumber.Enabled = true;
                this.txtSerialNumberPCB.Enabled = true;
                this.btnApplyNewPassword.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnReadSerialNumber.Enabled = true;
                // Writing either serial number needs access index 2 or above. Reading it is always
                // allowed once a session exists.
                this.btnWriteSerialNumber.Enabled = this.cboSessionAccess.SelectedIndex > 1;
                this.btnReadSerialNumberPCB.Enabled = true;
                this.btnWriteSerialNumberPCB.Enabled = this.cboSessionAccess.SelectedIndex > 1;
                this.btnWriteAddressType.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnReadAddressType.Enabled = true;
                this.cboAddressType.Enabled = true;
                // Answer-delay controls are shown for single-phase meters only. Any other meter
                // type gets all three disabled, whatever the access level.
                this.cboAnswerDelay.Enabled = meterInfo.meterType == MeterType.SinglePhase;
                this.btnWriteAnswerDelay.Enabled = meterInfo.meterType == MeterType.SinglePhase && this.cboSessionAccess.SelectedIndex > 0;
                this.btnReadAnswerDelay.Enabled = meterInfo.meterType == MeterType.SinglePhase;
                // The maximum-tariff controls are disabled in both branches, so no session state
                // turns them on here.
                this.cboMaxTariffs.Enabled = false;
                this.btnReadMaxTariffs.Enabled = false;
                this.btnWriteMaxTariffs.Enabled = false;
                this.btnRun.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                // The transformation ratio group shows for S meters with access above 0. Its values
                // can be edited only with access above 1, so a lower level sees the ratio but cannot
                // change it.
                bool showTransformationRatio = meterInfo.S && this.cboSessionAccess.SelectedIndex > 0;
                bool editTransformationRatio = meterInfo.S && this.cboSessionAccess.SelectedIndex > 1;
                this.lblCoeffTransformRatio.Visible = showTransformationRatio;
                this.lblTransformationCurrent.Visible = showTransformationRatio;
                this.lblTransformationRatioVoltage.Visible = showTransformationRatio;
                this.btnTransformationRatioRead.Visible = showTransformationRatio;
                this.udnTransformationRatioCurrent.Visible = showTransformationRatio;
                this.udnTransformationRatioVoltage.Visible = showTransformationRatio;
                this.btnTransformationRatioWrite.Visible = showTransformationRatio;
                this.udnTransformationRatioCurrent.Enabled = editTransformationRatio;
                this.udnTransformationRatioVoltage.Enabled = editTransformationRatio;
                this.btnTransformationRatioWrite.Enabled = editTransformationRatio;
                bool retranslateSupported = false;
                // Retranslation needs a three-phase, non-S meter with a version from 11300 to
                // 19900 inclusive, or 21300 and above. For example, version 15000 qualifies, 20500
                // falls in the gap and does not, and 21300 does. When the check fails, this branch
                // leaves those controls as they already were.
                if (meterInfo.meterType == MeterType.ThreePhase && !meterInfo.S && (meterInfo.version >= 11300 && meterInfo.version <= 19900 || meterInfo.version >= 21300))
                    retranslateSupported = true;
                if (retranslateSupported)
                {
                    this.cboRetranslateEnable.Enabled = true;
                    this.btnReadRetranslateEnable.Enabled = true;
                    this.btnWriteRetranslateEnable.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                }
                // Night restart is allowed on single-phase from version 509. On three-phase it is
                // allowed for 12300 to 19900 and for 22300 and above. Any other meter type never
                // sets nightRestartSupported.
                bool nightRestartSupported = false;
                switch (meterInfo.meterType)
                {
                    case MeterType.SinglePhase:
                        if (meterInfo.version >= 509)
                        {
                            nightRestartSupported = true;
                            break;
                        }
                        break;
                    case MeterType.ThreePhase:
                        // Example: version 20000 is above 19900 but below 22300, so the flag stays
                        // false. Version 12300 sets it.
                        if (meterInfo.version >= 12300 && meterInfo.version <= 19900 || meterInfo.version >= 22300)
                        {
                            nightRestartSupported = true;
                            break;
                        }
                        break;
                }
                if (nightRestartSupported)
                {
                    this.cboNightRestart.Enabled = true;
                    this.btnReadNightRestart.Enabled = true;
                    this.btnWriteNightRestart.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                }
                this.btnLimitsRead.Enabled = true;
                this.btnLimitsWrite.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnLimitsStandard.Enabled = true;
                this.cboLimitsMode.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                // Only one limits grid is shown at a time: gridLimits for S meters, and
                // gridLimits_Standard for all others.
                this.gridLimits.Visible = this.gridLimits.Enabled = meterInfo.S;
                this.gridLimits_Standard.Visible = this.gridLimits_Standard.Enabled = !meterInfo.S;
                this.txtLimitsTreshold.Enabled = !meterInfo.S;
                this.grpContolModeRelay.Visible = this.gridLimits.Enabled = meterInfo.S && this.cboSessionAccess.SelectedIndex > 0;
                this.cboLimitsMode.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.cboLimitsPolarityA.Enabled = true;
                this.cboLimitsPolarityR.Enabled = true;
                this.btnPulseOutputWrite.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnPulseOutputLoadTurnOn.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnPulseOutputLoadTurnOff.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnReleReadLimits.Enabled = true;
                this.btnReleSaveLimits.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnReleStandartLimits.Enabled = true;
                this.btnReadControlModeRelay.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                // Writing the relay control mode needs access index 2 or above. Reading it needs
                // index 1 or above.
                this.btnWriteControlModeRelay.Enabled = this.cboSessionAccess.SelectedIndex > 1;
                this.cboControlModeRelay.Enabled = this.cboSessionAccess.SelectedIndex > 1;
                // The pulse-output group and relay indicator are turned on when the meter reports
                // a relay, or when it is a three-phase S meter. Otherwise this branch does not
                // change them.
                if (meterInfo.relay || meterInfo.meterType == MeterType.ThreePhase && meterInfo.S)
                {
                    this.grpPulseOutput.Visible = this.grpPulseOutput.Enabled = true;
                    this.pctboxRelayState.Visible = this.pctboxRelayState.Enabled = true;
                }
                // The outer test also requires a non-S meter, so the block runs only for non-S
                // meters that report a relay, or for non-S three-phase meters whose model string
                // contains ".12" or ".11". The load-control labels and fields inside are made
                // visible but stay disabled.
                if ((meterInfo.relay || meterInfo.meterType == MeterType.ThreePhase && (meterInfo.S || this.str_model.Contains(".12") || this.str_model.Contains(".11"))) && !meterInfo.S)
                {
                    this.cboBuiltInRelay.Visible = true;
                    this.cboBuiltInRelay.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                    this.btnBuitInRelayWrite.Visible = this.btnBuitInRelayWrite.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                    this.txtLimitsPeriod.Visible = true;
                    this.lblFlexibleLoadControl.Enabled = false;
                    this.lblFlexibleLoadControl.Visible = true;
                    this.lblPowerOver.Enabled = false;
                    this.lblPowerOver.Visible = true;
                    this.lblPowerOverMinutes.Enabled = false;
                    this.lblPowerOverMinutes.Visible = true;
                    this.lblPowerOverMinutes.Enabled = false;
                    this.lblPowerOverMinutes.Visible = true;
                    this.lblPowerOverSeconds.Enabled = false;
                    this.lblPowerOverSeconds.Visible = true;
                    this.udnPowerOverMinutes.Enabled = false;
                    this.udnPowerOverMinutes.Visible = true;
                    this.udnPowerOverSeconds.Enabled = false;
                    this.udnPowerOverSeconds.Visible = true;
                    this.cboLoadOffMode.Enabled = false;
                    this.cboLoadOffMode.Visible = true;
                    this.udnLoadOffHours.Enabled = false;
                    this.udnLoadOffHours.Visible = true;
                    this.udnLoadOffMinutes.Enabled = false;
                    this.udnLoadOffMinutes.Visible = true;
                    this.lblLoadOffHours.Enabled = false;
                    this.lblLoadOffHours.Visible = true;
                    this.lblLoadOffMinutes.Enabled = false;
                    this.lblLoadOffMinutes.Visible = true;
                }
                this.btnProfileRead.Enabled = true;
                this.btnProfileClearMeter.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.cboProfileType.Enabled = this.lblProfileType.Enabled = meterInfo.S;
                // The profile type goes back to the first entry in both branches, so each session
                // starts from the same selection.
                this.cboProfileType.SelectedIndex = 0;
                this.btmReadPWIMax.Enabled = true;
                this.cboPWIMaxTariff.Enabled = true;
                // Any earlier maximum-power results are dropped when a session is set up. The
                // tariff selector is reset to its first entry a few lines below.
                this.pwimax_list.Clear();
                this.cmdPWIExport.Enabled = true;
                this.cboPWIMaxTariff.SelectedIndex = 0;
                // Event checkbox enabling is refreshed before GetAllEventsChecked is read twice.
                // Reading events is then allowed for S meters with no boxes checked. Initialising
                // events always needs the checks and access above 0.
                this.SetEventsCheckBoxEnable();
                this.btnEventsRead.Enabled = this.GetAllEventsChecked() || meterInfo.S;
                this.btnEventsInit.Enabled = this.GetAllEventsChecked() && this.cboSessionAccess.SelectedIndex > 0;
                this.btnClearTimeMagneticField.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnReadTimeMagneticField.Enabled = true;
                this.btnEventsExport.Enabled = true;
                this.btnAdjustmentsReadClock.Enabled = true;
                this.btnAdjustmentsRead.Enabled = true;
                this.btnCorp.Enabled = true;
                // Software jumper support is decided for non-S and S meters apart, each by meter
                // type and a strict version floor. For example, single-phase non-S needs version
                // 603 or higher, and S needs 805 or higher.
                bool swJumperSupportedNonS = !meterInfo.S && (meterInfo.meterType == MeterType.SinglePhase && meterInfo.version > 602 || meterInfo.meterType == MeterType.ThreePhase && meterInfo.version > 30400);
                bool swJumperSupportedS = meterInfo.S && (meterInfo.meterType == MeterType.SinglePhase && meterInfo.version > 804 || meterInfo.meterType == MeterType.ThreePhase && meterInfo.version > 100400);
                this.btnActivateSWJumper.Visible = this.btnActivateSWJumper.Enabled = swJumperSupportedNonS | swJumperSupportedS;
                this.btnDeactivateSWJumper.Visible = this.btnDeactivateSWJumper.Enabled = swJumperSupportedNonS | swJumperSupportedS;
                this.lblSWJumper.Visible = this.lblSWJumper.Enabled = swJumperSupportedNonS | swJumperSupportedS;
                // Relay control uses version floors slightly different from the jumper floors.
                // Single-phase non-S needs 608 or higher and three-phase non-S needs 30401 or
                // higher. S meters need 806 or higher for single-phase and 100501 or higher for
                // three-phase. For example, a single-phase non-S meter at version 605 gets the
                // jumper buttons but not the relay buttons.
                bool relayControlSupportedNonS = !meterInfo.S && (meterInfo.meterType == MeterType.SinglePhase && meterInfo.version > 607 || meterInfo.meterType == MeterType.ThreePhase && meterInfo.version > 30400);
                bool relayControlSupportedS = meterInfo.S && (meterInfo.meterType == MeterType.SinglePhase && meterInfo.version > 805 || meterInfo.meterType == MeterType.ThreePhase && meterInfo.version > 100500);
                this.btnActivateRelay.Visible = this.btnActivateRelay.Enabled = relayControlSupportedNonS | relayControlSupportedS;
                this.btnDeactivateRelay.Visible = this.btnDeactivateRelay.Enabled = relayControlSupportedNonS | relayControlSupportedS;
                this.lblRelay.Visible = this.lblRelay.Enabled = relayControlSupportedNonS | relayControlSupportedS;
                // Calibration and manufacture dates need both an S meter and access index 2 or
                // above.
                this.txtCalibrationDate.Enabled = this.cboSessionAccess.SelectedIndex > 1 && meterInfo.S;
                this.btnReadDateCalibration.Enabled = this.cboSessionAccess.SelectedIndex > 1 && meterInfo.S;
                this.dtDateOfManufacture.Enabled = this.cboSessionAccess.SelectedIndex > 1 && meterInfo.S;
                this.btnSetDateOfManufacture.Enabled = this.cboSessionAccess.SelectedIndex > 1 && meterInfo.S;
                this.lblServiceCmdLabel.Enabled = meterInfo.S;
                // These service-command labels and the time field start disabled even on S meters.
                // Only the disable selector and the read and write buttons follow the S flag here.
                this.lblServiceCmdPrefixLabel.Enabled = false;
                this.lblServiceCmdMin.Enabled = false;
                this.cboServiceCmdDisable.Enabled = meterInfo.S;
                this.cboServiceCmdDisable.SelectedIndex = 0;
                this.udnServiceCmdTime.Enabled = false;
                this.btnServiceCmdRead.Enabled = meterInfo.S;
                this.btnServiceCmdWrite.Enabled = meterInfo.S;
                // Every direct child of tabPKE1 is enabled at once. Any per-control restriction
                // has to come after this loop, or the loop would overwrite it.
                foreach (System.Windows.Forms.Control control in this.tabPKE1.Controls)
                    control.Enabled = true;
                // Runs after the loop, so when the meter model text does not contain "307S" the
                // asymmetry grid ends up disabled even if the loop enabled it.
                if (!this.txtMeterModel.Text.Contains("307S"))
                    this.gridAsimmetry.Enabled = false;
                this.btnWriteEPQVoltageThresholds.Enabled = this.cboSessionAccess.SelectedIndex > 1;
                this.btnWritePKEParameters.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnReadVpp.Enabled = meterInfo.S;
                this.btnWriteVpp.Enabled = false;
                this.gridVpp.Enabled = meterInfo.S;
                this.btnWriteControlDiscreteIO.Enabled = this.cboSessionAccess.SelectedIndex > 1;
                this.Diagrams_Init(true);
                // Firmware-update controls are passed the same access test as the write buttons,
                // above index 0.
                this.FWUpdateControlHandle(this.cboSessionAccess.SelectedIndex > 0);
                this.btnWriteStreetLights.Enabled = this.cboSessionAccess.SelectedIndex > 0;
                this.btnReadStreetLights.Enabled = true;
            }
            else
            {
                // Moves focus to the open-session button so the user can start a new session
                // straight away.
                this.btnSessionOpen.Select();
                this.chkReadingsRepeat.Enabled = false;
                this.btnReadingsRefresh.Enabled = false;
                this.lblFirmwareData.Visible = false;
                this.lblBuildCRC.Visible = false;
                this.lblBuildSize.Visible = false;
                this.lblBuildDateTime.Visible = false;
                this.cboEnta.Enabled = false;
                this.cboViewType.Enabled = false;
                this.lblViewType.Enabled = false;
                this.btnReadEnta.Enabled = false;
                this.numBillingDate.Enabled = false;
                this.btnBillingDateRead.Enabled = false;
                this.btnBillingDateWrite.Enabled = false;
                this.btnInitEnta.Enabled = false;
                this.btnEntaExport.Enabled = false;
                // Removes entries from the end until three remain. For example, seven entries lose
                // the last four. Index 0, set earlier, is always among those kept.
                while (this.cboEnta.Items.Count > 3)
                    this.cboEnta.Items.RemoveAt(this.cboEnta.Items.Count - 1);
                this.cboTariffsMonth.Enabled = false;
                this.btnCalendarRead.Enabled = false;
                this.btnCalendarWrite.Enabled = false;
                this.btnCalendarExtra.Enabled = false;
                this.btnTimeRead.Enabled = false;
                this.btnTimeSet.Enabled = false;
                this.btnTimeDstSet.Enabled = false;
                this.btnCalibrateReadClock.Enabled = false;
                this.udnSmoothCorrectionSec.Enabled = false;
                this.udnIntervalCorrectionMin.Enabled = false;
                this.btnSmoothCorrectionApply.Enabled = false;
                this.btnRoundToMinute.Enabled = false;
                this.dtTime.Enabled = false;
                this.btnParametersSerialRead.Enabled = false;
                this.btnParametersSerialWrite.Enabled = false;
                this.btnParametersIndicationRead.Enabled = false;
                this.btnParametersIndicationWrite.Enabled = false;
                this.cboAccessLevel.Enabled = false;
                this.txtOldPassword.Enabled = false;
                this.txtNewPassword.Enabled = false;
                this.txtConfirmNewPassword.Enabled = false;
                this.txtSerialNumber.Enabled = false;
                this.txtSerialNumberPCB.Enabled = false;
                this.btnApplyNewPassword.Enabled = false;
                this.btnReadSerialNumber.Enabled = false;
                this.btnWriteSerialNumber.Enabled = false;
                this.btnReadSerialNumberPCB.Enabled = false;
                this.btnWriteSerialNumberPCB.Enabled = false;
                this.btnWriteAddressType.Enabled = false;
                this.btnReadAddressType.Enabled = false;
                this.cboAddressType.Enabled = false;
                this.btnWriteIDMThreshold.Enabled = false;
                this.btnReadIDMThreshold.Enabled = false;
                this.txtIDMThreshold.Enabled = false;
                this.btnReadTemperatureRange.Enabled = false;
                this.btnWriteTemperatureRange.Enabled = false;
                this.txtTimerEPQ.Enabled = false;
                // txtTimerEPQ is both disabled and emptied, so no stale value is shown from the
                // previous session.
                this.txtTimerEPQ.Text = null;
                this.btnTimerEPQRead.Enabled = false;
                this.btnTimerEPQWrite.Enabled = false;
                this.btnLimitsTgRead.Enabled = false;
                this.btnLimitsTgWrite.Enabled = false;
                this.txtActivePowerLimit.Enabled = false;
                this.txtTgLimits.Enabled = false;
                this.cboAnswerDelay.Enabled = false;
                this.btnWriteAnswerDelay.Enabled = false;
                this.btnReadAnswerDelay.Enabled = false;
                this.cboMaxTariffs.Enabled = false;
                this.btnReadMaxTariffs.Enabled = false;
                this.btnWriteMaxTariffs.Enabled = false;
                this.pwimax_list.Clear();
                this.cboPWIMaxTariff.SelectedIndex = 0;
                this.btnRun.Enabled = false;
                this.lblCoeffTransformRatio.Visible = false;
                this.lblTransformationCurrent.Visible = false;
                this.lblTransformationRatioVoltage.Visible = false;
                this.btnTransformationRatioRead.Visible = false;
                this.udnTransformationRatioCurrent.Visible = false;
                this.udnTransformationRatioVoltage.Visible = false;
                this.btnTransformationRatioWrite.Visible = false;
                this.cboRetranslateEnable.Enabled = false;
                this.btnReadRetranslateEnable.Enabled = false;
                this.btnWriteRetranslateEnable.Enabled = false;
                this.cboNightRestart.Enabled = false;
                this.btnReadNightRestart.Enabled = false;
                this.btnWriteNightRestart.Enabled = false;
                this.btnLimitsRead.Enabled = false;
                this.btnLimitsWrite.Enabled = false;
                this.btnLimitsStandard.Enabled = false;
                this.cboLimitsMode.Enabled = false;
                this.gridLimits.Enabled = false;
                this.cboLimitsPolarityA.Enabled = false;
                this.cboLimitsPolarityR.Enabled = false;
                this.btnPulseOutputWrite.Enabled = false;
                this.btnBuitInRelayWrite.Visible = this.btnBuitInRelayWrite.Enabled = false;
                this.btnPulseOutputLoadTurnOn.Enabled = false;
                this.btnPulseOutputLoadTurnOff.Enabled = false;
                // Both threshold fields are left visible but disabled and emptied. The session
                // branch can then switch them on without changing their visibility.
                this.txtLimitsTreshold.Visible = true;
                this.txtLimitsTreshold.Enabled = false;
                this.txtLimitsPeriod.Visible = true;
                this.txtLimitsPeriod.Enabled = false;
                this.btnReleReadLimits.Enabled = false;
                this.btnReleSaveLimits.Enabled = false;
                this.btnReleStandartLimits.Enabled = false;
                this.txtLimitsTreshold.Text = "";
                this.txtLimitsPeriod.Text = "";
                this.gridLimits_Standard.Visible = true;
                this.gridLimits_Standard.Enabled = false;
                // Both limit grids are handled here. gridLimits is hidden, and gridLimits_Standard
                // stays visible but disabled, matching the non-S layout.
                this.gridLimits.Visible = this.gridLimits.Enabled = false;
                this.cboBuiltInRelay.Visible = this.cboBuiltInRelay.Enabled = false;
                this.pctboxRelayState.Visible = this.pctboxRelayState.Enabled = false;
                this.btnBuitInRelayWrite.Visible = this.btnBuitInRelayWrite.Enabled = false;
                this.lblFlexibleLoadControl.Visible = this.lblFlexibleLoadControl.Enabled = false;
                this.lblPowerOver.Visible = this.lblPowerOver.Enabled = false;
                this.lblPowerOverMinutes.Visible = this.lblPowerOverMinutes.Enabled = false;
                this.lblPowerOverSeconds.Visible = this.lblPowerOverSeconds.Enabled = false;
                this.udnPowerOverMinutes.Visible = this.udnPowerOverMinutes.Enabled = false;
                this.udnPowerOverSeconds.Visible = this.udnPowerOverSeconds.Enabled = false;
                this.cboLoadOffMode.Visible = this.cboLoadOffMode.Enabled = false;
                this.udnLoadOffHours.Visible = this.udnLoadOffHours.Enabled = false;
                this.udnLoadOffMinutes.Visible = this.udnLoadOffMinutes.Enabled = false;
                this.lblLoadOffHours.Visible = this.lblLoadOffHours.Enabled = false;
                this.lblLoadOffMinutes.Visible = this.lblLoadOffMinutes.Enabled = false;
                this.cboLoadOffMode.Text = "";
                this.grpContolModeRelay.Visible = false;
                this.grpPulseOutput.Visible = this.grpPulseOutput.Enabled = false;
                this.btnProfileRead.Enabled = false;
                this.btnProfileClearMeter.Enabled = false;
                this.cboProfileType.Enabled = this.lblProfileType.Enabled = false;
                this.cboProfileType.SelectedIndex = 0;
                this.btmReadPWIMax.Enabled = false;
                this.cboPWIMaxTariff.Enabled = false;
                this.cmdPWIExport.Enabled = false;
                this.btnEventsRead.Enabled = false;
                this.btnEventsInit.Enabled = false;
                this.txtReconfigurationCounter.Text = this.txtResetConfigurationCounter.Text = "";
                this.chkEvtListSelectAll.Enabled = this.chkEvtListSelectAll.Checked = false;
                // Each event checkbox is unchecked first and then disabled by the chained
                // assignment. No event selection carries over to the next session.
                foreach (System.Windows.Forms.CheckBox eventChkbox in this.event_chkboxes)
                    eventChkbox.Enabled = eventChkbox.Checked = false;
                this.btnClearTimeMagneticField.Enabled = false;
                this.btnReadTimeMagneticField.Enabled = false;
                this.btnEventsExport.Enabled = false;
                this.btnAdjustmentsReadClock.Enabled = false;
                this.btnAdjustmentsWriteClock.Enabled = false;
                this.btnAdjustmentsRead.Enabled = false;
                this.btnAdjustmentsWrite.Enabled = false;
                this.btnCorp.Enabled = false;
                this.btnSessionClose.Enabled = false;
                this.btnActivateSWJumper.Visible = this.btnActivateSWJumper.Enabled = false;
                this.btnDeactivateSWJumper.Visible = this.btnDeactivateSWJumper.Enabled = false;
                this.lblSWJumper.Visible = this.lblSWJumper.Enabled = false;
                this.btnActivateRelay.Visible = this.btnActivateRelay.Enabled = false;
                this.btnDeactivateRelay.Visible = this.btnDeactivateRelay.Enabled = false;
                this.lblRelay.Visible = this.lblRelay.Enabled = false;
                this.txtCalibrationDate.Enabled = false;
                this.btnReadDateCalibration.Enabled = false;
                this.dtDateOfManufacture.Enabled = false;
                this.btnSetDateOfManufacture.Enabled = false;
                this.txtCalibrationDate.Text = "";
                this.dtDateOfManufacture.Text = "";
                this.lblServiceCmdLabel.Enabled = false;
                this.lblServiceCmdPrefixLabel.Enabled = false;
                this.lblServiceCmdMin.Enabled = false;
                this.cboServiceCmdDisable.Enabled = false;
                this.udnServiceCmdTime.Enabled = false;
                this.btnServiceCmdRead.Enabled = false;
                this.btnServiceCmdWrite.Enabled = false;
                // The service-command time goes back to 0 and its selector to the first entry, so
                // the next S session starts from the same values.
                this.udnServiceCmdTime.Value = 0m;
                this.cboServiceCmdDisable.SelectedIndex = 0;
                this.btnReadVpp.Enabled = false;
                this.btnWriteVpp.Enabled = false;
                this.gridVpp.Enabled = false;
                this.Diagrams_Init(false);
                // The stored power-quality, asymmetry and deviation tables are cleared before the
                // tab's controls are disabled and the grid selections removed.
                this.epq.clearEPQTable();
                this.epq.clearEPQAsymmetryTable();
                this.epq.clearEPQDEviationTable();
                foreach (System.Windows.Forms.Control control in this.tabPKE1.Controls)
                    control.Enabled = false;
                this.gridEPQ.ClearSelection();
                this.gridDeviation.ClearSelection();
                this.gridAsimmetry.ClearSelection();
                // The sag, break and over-voltage boundary fields are emptied so no readings from
                // the last meter remain on screen.
                this.txtEPQSagVoltageBegin.Text = "";
                this.txtEPQSagVoltageEnd.Text = "";
                this.txtEPQBreakVoltageBegin.Text = "";
                this.txtEPQBreakVoltageEnd.Text = "";
                this.txtEPQOverVoltageBegin.Text = "";
                this.txtEPQOverVoltageEnd.Text = "";
                this.FWUpdateControlHandle(false);
                this.btnWriteStreetLights.Enabled = false;
                this.btnReadStreetLights.Enabled = false;
            }
        }
        /// <summary>
        /// Sends the command chosen in cboCorp. Only indices 0 to 8 are accepted, and no selection
        /// (-1) does nothing. The frame carries the one-based position, so the first entry sends 1
        /// and the ninth sends 9. Positions 5 and 9 close the UI session right away. All other
        /// positions set session_not_close. Positions 1 and 7 also set procedure_init and, on S
        /// meters, lengthen the send timer. Any exception in these steps shows a connection error
        /// and is not rethrown.
        /// </summary>
        private void btnCorp_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.cboCorp.SelectedIndex < 9 && this.cboCorp.SelectedIndex != -1)
                {
                    // The ninth entry (index 8) is refused below access index 2 with a warning,
                    // and nothing is queued.
                    if (this.cboCorp.SelectedIndex == 8 && this.cboSessionAccess.SelectedIndex < 2)
                    {
                        MessageBox.Show(english_language ? "Insufficient access level" : "Недостаточный уровень доступа ", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        this.queue.Enqueue(this.MakeFrame((byte)2, (byte)13, this.cboCorp.SelectedIndex + 1));
                        int index = this.cboCorp.SelectedIndex + 1;
                        // Example: selecting the fifth entry gives index 5, so UISessionClosed
                        // runs instead of setting session_not_close.
                        if (index == 5 || index == 9)
                            this.UISessionClosed();
                        else
                            this.cmdInfo.session_not_close = true;
                        if (this.cboCorp.SelectedIndex + 1 == 1 || this.cboCorp.SelectedIndex + 1 == 7)
                        {
                            this.cmdInfo.procedure_init = true;
                            // The timer change applies to S meters only. Non-S meters keep their
                            // current send interval for positions 1 and 7.
                            if (meterInfo.S)
                                this.changeCurrentInterval();
                        }
                        // The frame is queued and the cmdInfo flags and timer interval are set
                        // before SendNext is called, so all of them are already in place when
                        // sending continues.
                        this.SendNext();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while building, queueing or sending ends here with a message box.
                // The session flags that were already set are not undone.
                MessageBox.Show(english_language ? "Error occurred while sending request. Check the connection" : "Ошибка отправки запроса. Проверьте соединение", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Saves the current timerSend interval in cmdInfo.currentInterval before overwriting it
        /// with 10000. Without the save, the earlier interval would be lost once the longer one is
        /// set.
        /// </summary>
        private void changeCurrentInterval()
        {
            this.cmdInfo.currentInterval = this.timerSend.Interval;
            this.timerSend.Interval = 10000;
        }
    }
}
