namespace MeterTool
{
	/// <summary>
	/// Description of FrmMain.
	/// </summary>
	public partial class FrmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponentPart9()
		{	
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.mnuService.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuLogFollow,
			this.mnuLogClear,
			this.mnuServiceSeparator1,
			this.mnuLogToFile,
			this.mnuLogFileChoose,
			this.mnuLogFileClear,
			this.mnuLogFileOpen});
			this.mnuService.Name = "mnuService";
			resources.ApplyResources(this.mnuService, "mnuService");
			// 
			// mnuLogFollow
			// 
			this.mnuLogFollow.Checked = true;
			this.mnuLogFollow.CheckOnClick = true;
			this.mnuLogFollow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuLogFollow.Name = "mnuLogFollow";
			resources.ApplyResources(this.mnuLogFollow, "mnuLogFollow");
			// 
			// mnuLogClear
			// 
			this.mnuLogClear.Name = "mnuLogClear";
			resources.ApplyResources(this.mnuLogClear, "mnuLogClear");
			this.mnuLogClear.Click += new System.EventHandler(this.mnuLogClear_Click);
			// 
			// mnuServiceSeparator1
			// 
			this.mnuServiceSeparator1.Name = "mnuServiceSeparator1";
			resources.ApplyResources(this.mnuServiceSeparator1, "mnuServiceSeparator1");
			// 
			// mnuLogToFile
			// 
			this.mnuLogToFile.CheckOnClick = true;
			this.mnuLogToFile.Name = "mnuLogToFile";
			resources.ApplyResources(this.mnuLogToFile, "mnuLogToFile");
			// 
			// mnuLogFileChoose
			// 
			this.mnuLogFileChoose.Name = "mnuLogFileChoose";
			resources.ApplyResources(this.mnuLogFileChoose, "mnuLogFileChoose");
			this.mnuLogFileChoose.Click += new System.EventHandler(this.mnuLogFileChoose_Click);
			// 
			// mnuLogFileClear
			// 
			this.mnuLogFileClear.Name = "mnuLogFileClear";
			resources.ApplyResources(this.mnuLogFileClear, "mnuLogFileClear");
			this.mnuLogFileClear.Click += new System.EventHandler(this.mnuLogFileClear_Click);
			// 
			// mnuLogFileOpen
			// 
			this.mnuLogFileOpen.Name = "mnuLogFileOpen";
			resources.ApplyResources(this.mnuLogFileOpen, "mnuLogFileOpen");
			this.mnuLogFileOpen.Click += new System.EventHandler(this.mnuLogFileOpen_Click);
			// 
			// cboSerialSettings
			// 
			this.cboSerialSettings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cboSerialSettings.BackColor = System.Drawing.Color.Pink;
			this.cboSerialSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSerialSettings.DropDownWidth = 75;
			resources.ApplyResources(this.cboSerialSettings, "cboSerialSettings");
			this.cboSerialSettings.Margin = new System.Windows.Forms.Padding(1, 0, 14, 0);
			this.cboSerialSettings.Name = "cboSerialSettings";
			this.cboSerialSettings.Enter += new System.EventHandler(this.cboSerial_Enter);
			this.cboSerialSettings.Leave += new System.EventHandler(this.cboSerial_Leave);
			// 
			// mnuFactory
			// 
			this.mnuFactory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFactoryExecuteScript,
			this.mnuFactoryCancelScript,
			this.mnuFactorySeparator,
			this.mnuFactoryModifyScript,
			this.mnuFactoryTestScript});
			this.mnuFactory.Name = "mnuFactory";
			resources.ApplyResources(this.mnuFactory, "mnuFactory");
			// 
			// mnuFactoryExecuteScript
			// 
			this.mnuFactoryExecuteScript.Name = "mnuFactoryExecuteScript";
			resources.ApplyResources(this.mnuFactoryExecuteScript, "mnuFactoryExecuteScript");
			this.mnuFactoryExecuteScript.Click += new System.EventHandler(this.mnuFactoryExecuteScript_Click);
			// 
			// mnuFactoryCancelScript
			// 
			this.mnuFactoryCancelScript.Name = "mnuFactoryCancelScript";
			resources.ApplyResources(this.mnuFactoryCancelScript, "mnuFactoryCancelScript");
			this.mnuFactoryCancelScript.Click += new System.EventHandler(this.mnuFactoryCancelScript_Click);
			// 
			// mnuFactorySeparator
			// 
			this.mnuFactorySeparator.Name = "mnuFactorySeparator";
			resources.ApplyResources(this.mnuFactorySeparator, "mnuFactorySeparator");
			// 
			// mnuFactoryModifyScript
			// 
			this.mnuFactoryModifyScript.Name = "mnuFactoryModifyScript";
			resources.ApplyResources(this.mnuFactoryModifyScript, "mnuFactoryModifyScript");
			this.mnuFactoryModifyScript.Click += new System.EventHandler(this.mnuFactoryModifyScript_Click);
			// 
			// mnuFactoryTestScript
			// 
			this.mnuFactoryTestScript.Name = "mnuFactoryTestScript";
			resources.ApplyResources(this.mnuFactoryTestScript, "mnuFactoryTestScript");
			this.mnuFactoryTestScript.Click += new System.EventHandler(this.mnuFactoryTestScript_Click);
			// 
			// mnuSession
			// 
			this.mnuSession.Checked = true;
			this.mnuSession.CheckOnClick = true;
			this.mnuSession.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuSession.Name = "mnuSession";
			resources.ApplyResources(this.mnuSession, "mnuSession");
			this.mnuSession.CheckStateChanged += new System.EventHandler(this.mnuSession_CheckStateChanged);
			// 
			// cboSerialPort
			// 
			this.cboSerialPort.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cboSerialPort.BackColor = System.Drawing.Color.Pink;
			this.cboSerialPort.DropDownWidth = 75;
			resources.ApplyResources(this.cboSerialPort, "cboSerialPort");
			this.cboSerialPort.Name = "cboSerialPort";
			this.cboSerialPort.SelectedIndexChanged += new System.EventHandler(this.cboSerialPort_SelectedIndexChanged);
			this.cboSerialPort.Enter += new System.EventHandler(this.cboSerial_Enter);
			this.cboSerialPort.Leave += new System.EventHandler(this.cboSerial_Leave);
			this.cboSerialPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSerial_KeyPress);
			// 
			// mnuAbout
			// 
			this.mnuAbout.Name = "mnuAbout";
			resources.ApplyResources(this.mnuAbout, "mnuAbout");
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			this.saveFileDialogText.CreatePrompt = true;
			resources.ApplyResources(this.saveFileDialogText, "saveFileDialogText");
			this.timerClosePort.Tick += new System.EventHandler(this.timerClosePort_Tick);
			this.port.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.port_DataReceived);
			this.timerReceive.Interval = 1000;
			this.timerReceive.Tick += new System.EventHandler(this.timerReceive_Tick);
			this.timer.Enabled = true;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			this.m_timerCOM_refresh.Enabled = true;
			this.m_timerCOM_refresh.Interval = 1000;
			this.m_timerCOM_refresh.Tick += new System.EventHandler(this.m_timerCOM_refresh_Tick);
			// 
			// mnuCalendarWrite
			// 
			this.mnuCalendarWrite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuCalendarWriteTariffsOne,
			this.mnuCalendarWriteTariffsAll,
			this.mnuCalendarWriteSeparator,
			this.mnuCalendarWriteHolidays});
			this.mnuCalendarWrite.Name = "contextMenuStrip1";
			resources.ApplyResources(this.mnuCalendarWrite, "mnuCalendarWrite");
			// 
			// mnuCalendarWriteTariffsOne
			// 
			this.mnuCalendarWriteTariffsOne.Name = "mnuCalendarWriteTariffsOne";
			resources.ApplyResources(this.mnuCalendarWriteTariffsOne, "mnuCalendarWriteTariffsOne");
			this.mnuCalendarWriteTariffsOne.Click += new System.EventHandler(this.mnuCalendarWriteTariffsOne_Click);
			// 
			// mnuCalendarWriteTariffsAll
			// 
			this.mnuCalendarWriteTariffsAll.Name = "mnuCalendarWriteTariffsAll";
			resources.ApplyResources(this.mnuCalendarWriteTariffsAll, "mnuCalendarWriteTariffsAll");
			this.mnuCalendarWriteTariffsAll.Click += new System.EventHandler(this.mnuCalendarWriteTariffsAll_Click);
			// 
			// mnuCalendarWriteSeparator
			// 
			this.mnuCalendarWriteSeparator.Name = "mnuCalendarWriteSeparator";
			resources.ApplyResources(this.mnuCalendarWriteSeparator, "mnuCalendarWriteSeparator");
			// 
			// mnuCalendarWriteHolidays
			// 
			this.mnuCalendarWriteHolidays.Name = "mnuCalendarWriteHolidays";
			resources.ApplyResources(this.mnuCalendarWriteHolidays, "mnuCalendarWriteHolidays");
			this.mnuCalendarWriteHolidays.Click += new System.EventHandler(this.mnuCalendarWriteHolidays_Click);
			// 
			// mnuCalendarExtra
			// 
			this.mnuCalendarExtra.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuCalendarTariffsStandard,
			this.mnuCalendarTariffsLoad,
			this.mnuCalendarTariffsSave,
			this.mnuCalendarSeparator,
			this.mnuCalendarHolidaysStandard,
			this.mnuCalendarHolidaysLoad,
			this.mnuCalendarHolidaysSave});
			this.mnuCalendarExtra.Name = "contextMenuStrip1";
			resources.ApplyResources(this.mnuCalendarExtra, "mnuCalendarExtra");
			// 
			// mnuCalendarTariffsStandard
			// 
			this.mnuCalendarTariffsStandard.Name = "mnuCalendarTariffsStandard";
			resources.ApplyResources(this.mnuCalendarTariffsStandard, "mnuCalendarTariffsStandard");
			this.mnuCalendarTariffsStandard.Click += new System.EventHandler(this.mnuCalendarTariffsStandard_Click);
			// 
			// mnuCalendarTariffsLoad
			// 
			this.mnuCalendarTariffsLoad.Name = "mnuCalendarTariffsLoad";
			resources.ApplyResources(this.mnuCalendarTariffsLoad, "mnuCalendarTariffsLoad");
			this.mnuCalendarTariffsLoad.Click += new System.EventHandler(this.mnuCalendarTariffsLoad_Click);
			// 
			// mnuCalendarTariffsSave
			// 
			this.mnuCalendarTariffsSave.Name = "mnuCalendarTariffsSave";
			resources.ApplyResources(this.mnuCalendarTariffsSave, "mnuCalendarTariffsSave");
			this.mnuCalendarTariffsSave.Click += new System.EventHandler(this.mnuCalendarTariffsSave_Click);
			// 
			// mnuCalendarSeparator
			// 
			this.mnuCalendarSeparator.Name = "mnuCalendarSeparator";
			resources.ApplyResources(this.mnuCalendarSeparator, "mnuCalendarSeparator");
			// 
			// mnuCalendarHolidaysStandard
			// 
			this.mnuCalendarHolidaysStandard.Name = "mnuCalendarHolidaysStandard";
			resources.ApplyResources(this.mnuCalendarHolidaysStandard, "mnuCalendarHolidaysStandard");
			this.mnuCalendarHolidaysStandard.Click += new System.EventHandler(this.mnuCalendarHolidaysStandard_Click);
			// 
			// mnuCalendarHolidaysLoad
			// 
			this.mnuCalendarHolidaysLoad.Name = "mnuCalendarHolidaysLoad";
			resources.ApplyResources(this.mnuCalendarHolidaysLoad, "mnuCalendarHolidaysLoad");
			this.mnuCalendarHolidaysLoad.Click += new System.EventHandler(this.mnuCalendarHolidaysLoad_Click);
			// 
			// mnuCalendarHolidaysSave
			// 
			this.mnuCalendarHolidaysSave.Name = "mnuCalendarHolidaysSave";
			resources.ApplyResources(this.mnuCalendarHolidaysSave, "mnuCalendarHolidaysSave");
			this.mnuCalendarHolidaysSave.Click += new System.EventHandler(this.mnuCalendarHolidaysSave_Click);
			// 
			// pbrFactory
			// 
			resources.ApplyResources(this.pbrFactory, "pbrFactory");
			this.pbrFactory.Name = "pbrFactory";
			this.pbrFactory.Step = 1;
			this.pbrFactory.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			this.openFileDialogScript.FileName = "factory.mlr";
			resources.ApplyResources(this.openFileDialogScript, "openFileDialogScript");
			this.tmr_tcp_monitoring.Enabled = true;
			this.tmr_tcp_monitoring.Interval = 1000;
			this.tmr_tcp_monitoring.Tick += new System.EventHandler(this.tmr_tcp_monitoring_Tick);
			this.timer_ping_send.Enabled = true;
			this.timer_ping_send.Interval = 5000;
			this.timer_ping_send.Tick += new System.EventHandler(this.timer_ping_send_Tick);
			resources.ApplyResources(this.SaveCSVFileDialog, "SaveCSVFileDialog");
			// 
			// tmr_diagram
			// 
			this.tmr_diagram.Interval = 1000;
			this.tmr_diagram.Tick += new System.EventHandler(this.tmr_diagram_Tick);
			// 
			// MeterModelName
			// 
			this.MeterModelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.MeterModelName.DataPropertyName = "MeterModelName";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MeterModelName.DefaultCellStyle = dataGridViewCellStyle1;
			this.MeterModelName.FillWeight = 57.08599F;
			this.MeterModelName.Frozen = true;
			resources.ApplyResources(this.MeterModelName, "MeterModelName");
			this.MeterModelName.Name = "MeterModelName";
			this.MeterModelName.ReadOnly = true;
			this.MeterModelName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.MeterModelName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// MeterRelay
			// 
			this.MeterRelay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.MeterRelay.DataPropertyName = "MeterRelay";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MeterRelay.DefaultCellStyle = dataGridViewCellStyle2;
			this.MeterRelay.FillWeight = 27.795F;
			this.MeterRelay.Frozen = true;
			resources.ApplyResources(this.MeterRelay, "MeterRelay");
			this.MeterRelay.Name = "MeterRelay";
			this.MeterRelay.ReadOnly = true;
			this.MeterRelay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.MeterRelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// MeterBidirectional
			// 
			this.MeterBidirectional.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.MeterBidirectional.DataPropertyName = "MeterBidirectional";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MeterBidirectional.DefaultCellStyle = dataGridViewCellStyle3;
			this.MeterBidirectional.FillWeight = 40.9853F;
			resources.ApplyResources(this.MeterBidirectional, "MeterBidirectional");
			this.MeterBidirectional.Name = "MeterBidirectional";
			this.MeterBidirectional.ReadOnly = true;
			this.MeterBidirectional.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.MeterBidirectional.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// MeterNeutral
			// 
			this.MeterNeutral.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.MeterNeutral.DataPropertyName = "MeterNeutral";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MeterNeutral.DefaultCellStyle = dataGridViewCellStyle4;
			this.MeterNeutral.FillWeight = 17.88449F;
			resources.ApplyResources(this.MeterNeutral, "MeterNeutral");
			this.MeterNeutral.Name = "MeterNeutral";
			this.MeterNeutral.ReadOnly = true;
			this.MeterNeutral.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.MeterNeutral.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// MeterInterfaces
			// 
			this.MeterInterfaces.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.MeterInterfaces.DataPropertyName = "MeterInterfaces";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MeterInterfaces.DefaultCellStyle = dataGridViewCellStyle5;
			this.MeterInterfaces.FillWeight = 116.2492F;
			resources.ApplyResources(this.MeterInterfaces, "MeterInterfaces");
			this.MeterInterfaces.Name = "MeterInterfaces";
			this.MeterInterfaces.ReadOnly = true;
			this.MeterInterfaces.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.MeterInterfaces.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// FrmMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabConfiguration);
			this.Controls.Add(this.pbrFactory);
			this.Controls.Add(this.mnuStrip);
			this.Controls.Add(this.grpSession);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FrmMain";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.Shown += new System.EventHandler(this.FrmMain_Shown);
			this.tabConfiguration.ResumeLayout(false);
			this.tabLog.ResumeLayout(false);
			this.tabLog.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udnAddr)).EndInit();
			this.tabReadings.ResumeLayout(false);
			this.tabReadings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridMeasure1Phase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridMeterInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridMeasure3Phase)).EndInit();
			this.tabEnta.ResumeLayout(false);
			this.tabEnta.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numBillingDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEnergyTotal_3Phase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEnergyTotal_1Phase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udnMonthBeginDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEnta307)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEnta)).EndInit();
			this.tabCalendar.ResumeLayout(false);
			this.tabCalendar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridHolidays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridTariffs)).EndInit();
			this.grpTime.ResumeLayout(false);
			this.grpTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udnIntervalCorrectionMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udnSmoothCorrectionSec)).EndInit();
			this.tabProfile.ResumeLayout(false);
			this.tabProfile.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridProfile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridProfile307)).EndInit();
			this.tabPrifileMax.ResumeLayout(false);
			this.tabPrifileMax.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridProfileMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridProfileMax307)).EndInit();
			this.tabEvents.ResumeLayout(false);
			this.tabEvents.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridEvents)).EndInit();
			this.tabLimits.ResumeLayout(false);
			this.grpContolModeRelay.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctboxPulseOutputStateR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctboxPulseOutputStateA)).EndInit();
			this.grpPulseOutput.ResumeLayout(false);
			this.grpPulseOutput.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udnLoadOffMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udnLoadOffHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udnPowerOverSeconds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udnPowerOverMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctboxRelayState)).EndInit();
			this.grpRele.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridReleConfig)).EndInit();
			this.grpLimit.ResumeLayout(false);
			this.grpLimit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridLimits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridLimits_Standard)).EndInit();
			this.tabParameters.ResumeLayout(false);
			this.tabParameters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udnTransformationRatioVoltage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udnTransformationRatioCurrent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSerial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridIndication)).EndInit();
			this.tabAdjustments.ResumeLayout(false);
			this.tabAdjustments.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udnServiceCmdTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAdjustments)).EndInit();
			this.tabVPP.ResumeLayout(false);
			this.tabVPP.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridVpp)).EndInit();
			this.tabFactory.ResumeLayout(false);
			this.pnlFactoryFeed.ResumeLayout(false);
			this.grpFactoryManual.ResumeLayout(false);
			this.grpFactoryAuto.ResumeLayout(false);
			this.grpFactoryAuto.PerformLayout();
			this.pnlFactoryLog.ResumeLayout(false);
			this.tabGSM.ResumeLayout(false);
			this.tabGSM.PerformLayout();
			this.tabConfig.ResumeLayout(false);
			this.grpAddressTypes.ResumeLayout(false);
			this.grpAddressTypes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num1ByteAddress)).EndInit();
			this.grpConfiguration.ResumeLayout(false);
			this.grpConfiguration.PerformLayout();
			this.tabPKE.ResumeLayout(false);
			this.grpPKE.ResumeLayout(false);
			this.grpPKE.PerformLayout();
			this.tabPKE1.ResumeLayout(false);
			this.tabPKE1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDeviation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAsimmetry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEPQ)).EndInit();
			this.tabStreetLights.ResumeLayout(false);
			this.grpStreetLights.ResumeLayout(false);
			this.grpStreetLights.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridTableStreetLights)).EndInit();
			this.tabDiagrams.ResumeLayout(false);
			this.tabDiagrams.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDataDiagram)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctCurrentPhaseC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctCurrentPhaseB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctCurrentPhaseA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctVoltagePhaseC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctVoltagePhaseB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctVoltagePhaseA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctBoxApparentPowerSum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctBoxApparentPowerPhaseC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctBoxApparentPowerPhaseB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctBoxApparentPowerPhaseA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctDiagramsPhaseValues)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctDiagramsApparentPower)).EndInit();
			this.tabMeterModel.ResumeLayout(false);
			this.tabMeterModel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridMeterModelList)).EndInit();
			this.tabFirmwareUpdate.ResumeLayout(false);
			this.grpCurrentFirmware.ResumeLayout(false);
			this.grpCurrentFirmware.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridFWParameters)).EndInit();
			this.grpFirmwareUpdate.ResumeLayout(false);
			this.grpFirmwareUpdate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridGroupFWUpdate)).EndInit();
			this.tabLimitsParameters.ResumeLayout(false);
			this.grbLimitsParameters.ResumeLayout(false);
			this.grbLimitsParameters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udnHighTemperatureThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udnLowTemperatureThreshold)).EndInit();
			this.tabDiscreteIO.ResumeLayout(false);
			this.grpBoxControlDiscreteIO.ResumeLayout(false);
			this.grpBoxControlDiscreteIO.PerformLayout();
			this.grpSession.ResumeLayout(false);
			this.grpSession.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udnSessionAddr)).EndInit();
			this.mnuStrip.ResumeLayout(false);
			this.mnuStrip.PerformLayout();
			this.mnuCalendarWrite.ResumeLayout(false);
			this.mnuCalendarExtra.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
