/*
 * Sets up grids and parameter and adjustment tab controls with localized resources, tooltips and
 * event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

namespace MeterTool {
	public partial class FrmMain : Form {
		/// <summary>
		/// The referenced control fields must already exist, because none are created here.
		/// </summary>
		private void InitializeComponentPart5() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			//
			// gridLimits_Standard
			//
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridLimits_Standard.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.gridLimits_Standard, "gridLimits_Standard");
			this.gridLimits_Standard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridLimits_Standard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
						this.dataGridViewTextBoxColumn3,
						this.dataGridViewTextBoxColumn4,
						this.dataGridViewTextBoxColumn8});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridLimits_Standard.DefaultCellStyle = dataGridViewCellStyle2;
			this.gridLimits_Standard.EnableHeadersVisualStyles = false;
			this.gridLimits_Standard.Name = "gridLimits_Standard";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridLimits_Standard.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.gridLimits_Standard.RowHeadersVisible = false;
			this.gridLimits_Standard.RowTemplate.Height = 18;
			this.gridLimits_Standard.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.gridLimits_Standard.StandardTab = true;
			this.toolTip.SetToolTip(this.gridLimits_Standard, resources.GetString("gridLimits_Standard.ToolTip"));
			this.gridLimits_Standard.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.gridLimits_Standard_CellParsing);
			this.gridLimits_Standard.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridLimits_Standard_EditingControlShowing);
			//
			// dataGridViewTextBoxColumn3
			//
			this.dataGridViewTextBoxColumn3.DataPropertyName = "Index";
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// dataGridViewTextBoxColumn4
			//
			this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn4.DataPropertyName = "Name";
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// dataGridViewTextBoxColumn8
			//
			this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn8.DataPropertyName = "Value";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewTextBoxColumn8.FillWeight = 30F;
			resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
			this.dataGridViewTextBoxColumn8.MaxInputLength = 6;
			this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
			this.dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// tabParameters
			//
			this.tabParameters.Controls.Add(this.udnTransformationRatioVoltage);
			this.tabParameters.Controls.Add(this.udnTransformationRatioCurrent);
			this.tabParameters.Controls.Add(this.lblTransformationRatioVoltage);
			this.tabParameters.Controls.Add(this.lblTransformationCurrent);
			this.tabParameters.Controls.Add(this.btnTransformationRatioWrite);
			this.tabParameters.Controls.Add(this.btnTransformationRatioRead);
			this.tabParameters.Controls.Add(this.lblCoeffTransformRatio);
			this.tabParameters.Controls.Add(this.btnTimerEPQWrite);
			this.tabParameters.Controls.Add(this.btnTimerEPQRead);
			this.tabParameters.Controls.Add(this.labelEPQ);
			this.tabParameters.Controls.Add(this.txtTimerEPQ);
			this.tabParameters.Controls.Add(this.btnRun);
			this.tabParameters.Controls.Add(this.btnWriteNightRestart);
			this.tabParameters.Controls.Add(this.btnReadNightRestart);
			this.tabParameters.Controls.Add(this.lblNightRestart);
			this.tabParameters.Controls.Add(this.cboNightRestart);
			this.tabParameters.Controls.Add(this.btnWriteRetranslateEnable);
			this.tabParameters.Controls.Add(this.btnReadRetranslateEnable);
			this.tabParameters.Controls.Add(this.lblRetranslateEnable);
			this.tabParameters.Controls.Add(this.cboRetranslateEnable);
			this.tabParameters.Controls.Add(this.btnWriteAddressType);
			this.tabParameters.Controls.Add(this.btnReadAddressType);
			this.tabParameters.Controls.Add(this.lblAddressType);
			this.tabParameters.Controls.Add(this.cboAddressType);
			this.tabParameters.Controls.Add(this.btnWriteAnswerDelay);
			this.tabParameters.Controls.Add(this.btnReadAnswerDelay);
			this.tabParameters.Controls.Add(this.lblAnswerDelay);
			this.tabParameters.Controls.Add(this.cboAnswerDelay);
			this.tabParameters.Controls.Add(this.lblMaxTariffs);
			this.tabParameters.Controls.Add(this.btnWriteMaxTariffs);
			this.tabParameters.Controls.Add(this.btnReadMaxTariffs);
			this.tabParameters.Controls.Add(this.cboMaxTariffs);
			this.tabParameters.Controls.Add(this.lblSerialNumberPCB);
			this.tabParameters.Controls.Add(this.txtSerialNumberPCB);
			this.tabParameters.Controls.Add(this.btnWriteSerialNumberPCB);
			this.tabParameters.Controls.Add(this.btnReadSerialNumberPCB);
			this.tabParameters.Controls.Add(this.txtConfirmNewPassword);
			this.tabParameters.Controls.Add(this.txtNewPassword);
			this.tabParameters.Controls.Add(this.txtOldPassword);
			this.tabParameters.Controls.Add(this.lblSerialNumber);
			this.tabParameters.Controls.Add(this.lblChagePassword);
			this.tabParameters.Controls.Add(this.lblLevelPassword);
			this.tabParameters.Controls.Add(this.cboAccessLevel);
			this.tabParameters.Controls.Add(this.btnApplyNewPassword);
			this.tabParameters.Controls.Add(this.lblConfirmNewPassword);
			this.tabParameters.Controls.Add(this.lblNewPassword);
			this.tabParameters.Controls.Add(this.lblOldPassword);
			this.tabParameters.Controls.Add(this.txtSerialNumber);
			this.tabParameters.Controls.Add(this.btnParametersIndicationStandard);
			this.tabParameters.Controls.Add(this.btnParametersSerialStandard);
			this.tabParameters.Controls.Add(this.btnParametersIndicationWrite);
			this.tabParameters.Controls.Add(this.btnParametersIndicationRead);
			this.tabParameters.Controls.Add(this.btnWriteSerialNumber);
			this.tabParameters.Controls.Add(this.btnReadSerialNumber);
			this.tabParameters.Controls.Add(this.btnParametersSerialWrite);
			this.tabParameters.Controls.Add(this.btnParametersSerialRead);
			this.tabParameters.Controls.Add(this.lblParametersSerial);
			this.tabParameters.Controls.Add(this.gridSerial);
			this.tabParameters.Controls.Add(this.lblParametersIndication);
			this.tabParameters.Controls.Add(this.gridIndication);
			resources.ApplyResources(this.tabParameters, "tabParameters");
			this.tabParameters.Name = "tabParameters";
			this.tabParameters.UseVisualStyleBackColor = true;
			//
			// udnTransformationRatioVoltage
			//
			resources.ApplyResources(this.udnTransformationRatioVoltage, "udnTransformationRatioVoltage");
			this.udnTransformationRatioVoltage.Maximum = new decimal(new int[] {
						65535,
						0,
						0,
						0});
			this.udnTransformationRatioVoltage.Name = "udnTransformationRatioVoltage";
			//
			// udnTransformationRatioCurrent
			//
			resources.ApplyResources(this.udnTransformationRatioCurrent, "udnTransformationRatioCurrent");
			this.udnTransformationRatioCurrent.Maximum = new decimal(new int[] {
						65535,
						0,
						0,
						0});
			this.udnTransformationRatioCurrent.Name = "udnTransformationRatioCurrent";
			//
			// lblTransformationRatioVoltage
			//
			resources.ApplyResources(this.lblTransformationRatioVoltage, "lblTransformationRatioVoltage");
			this.lblTransformationRatioVoltage.Name = "lblTransformationRatioVoltage";
			//
			// lblTransformationCurrent
			//
			resources.ApplyResources(this.lblTransformationCurrent, "lblTransformationCurrent");
			this.lblTransformationCurrent.Name = "lblTransformationCurrent";
			//
			// btnTransformationRatioWrite
			//
			resources.ApplyResources(this.btnTransformationRatioWrite, "btnTransformationRatioWrite");
			this.btnTransformationRatioWrite.Name = "btnTransformationRatioWrite";
			this.toolTip.SetToolTip(this.btnTransformationRatioWrite, resources.GetString("btnTransformationRatioWrite.ToolTip"));
			this.btnTransformationRatioWrite.UseVisualStyleBackColor = true;
			this.btnTransformationRatioWrite.Click += new System.EventHandler(this.btnTransformationRatioWrite_Click);
			//
			// btnTransformationRatioRead
			//
			resources.ApplyResources(this.btnTransformationRatioRead, "btnTransformationRatioRead");
			this.btnTransformationRatioRead.Name = "btnTransformationRatioRead";
			this.toolTip.SetToolTip(this.btnTransformationRatioRead, resources.GetString("btnTransformationRatioRead.ToolTip"));
			this.btnTransformationRatioRead.UseVisualStyleBackColor = true;
			this.btnTransformationRatioRead.Click += new System.EventHandler(this.btnTransformationRatioRead_Click);
			//
			// lblCoeffTransformRatio
			//
			resources.ApplyResources(this.lblCoeffTransformRatio, "lblCoeffTransformRatio");
			this.lblCoeffTransformRatio.Name = "lblCoeffTransformRatio";
			//
			// btnTimerEPQWrite
			//
			resources.ApplyResources(this.btnTimerEPQWrite, "btnTimerEPQWrite");
			this.btnTimerEPQWrite.Name = "btnTimerEPQWrite";
			this.toolTip.SetToolTip(this.btnTimerEPQWrite, resources.GetString("btnTimerEPQWrite.ToolTip"));
			this.btnTimerEPQWrite.UseVisualStyleBackColor = true;
			this.btnTimerEPQWrite.Click += new System.EventHandler(this.btnTimerEPQWrite_Click);
			//
			// btnTimerEPQRead
			//
			resources.ApplyResources(this.btnTimerEPQRead, "btnTimerEPQRead");
			this.btnTimerEPQRead.Name = "btnTimerEPQRead";
			this.toolTip.SetToolTip(this.btnTimerEPQRead, resources.GetString("btnTimerEPQRead.ToolTip"));
			this.btnTimerEPQRead.UseVisualStyleBackColor = true;
			this.btnTimerEPQRead.Click += new System.EventHandler(this.btnTimerEPQRead_Click);
			//
			// labelEPQ
			//
			resources.ApplyResources(this.labelEPQ, "labelEPQ");
			this.labelEPQ.Name = "labelEPQ";
			//
			// txtTimerEPQ
			//
			resources.ApplyResources(this.txtTimerEPQ, "txtTimerEPQ");
			this.txtTimerEPQ.Name = "txtTimerEPQ";
			this.toolTip.SetToolTip(this.txtTimerEPQ, resources.GetString("txtTimerEPQ.ToolTip"));
			this.txtTimerEPQ.TextChanged += new System.EventHandler(this.txtTimerEPQ_TextChanged);
			this.txtTimerEPQ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSerialNumber_KeyPress);
			//
			// btnRun
			//
			resources.ApplyResources(this.btnRun, "btnRun");
			this.btnRun.Name = "btnRun";
			this.toolTip.SetToolTip(this.btnRun, resources.GetString("btnRun.ToolTip"));
			this.btnRun.UseVisualStyleBackColor = true;
			this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
			//
			// btnWriteNightRestart
			//
			resources.ApplyResources(this.btnWriteNightRestart, "btnWriteNightRestart");
			this.btnWriteNightRestart.Name = "btnWriteNightRestart";
			this.toolTip.SetToolTip(this.btnWriteNightRestart, resources.GetString("btnWriteNightRestart.ToolTip"));
			this.btnWriteNightRestart.UseVisualStyleBackColor = true;
			this.btnWriteNightRestart.Click += new System.EventHandler(this.btnWriteNightRestart_Click);
			//
			// btnReadNightRestart
			//
			resources.ApplyResources(this.btnReadNightRestart, "btnReadNightRestart");
			this.btnReadNightRestart.Name = "btnReadNightRestart";
			this.toolTip.SetToolTip(this.btnReadNightRestart, resources.GetString("btnReadNightRestart.ToolTip"));
			this.btnReadNightRestart.UseVisualStyleBackColor = true;
			this.btnReadNightRestart.Click += new System.EventHandler(this.btnReadNightRestart_Click);
			//
			// lblNightRestart
			//
			resources.ApplyResources(this.lblNightRestart, "lblNightRestart");
			this.lblNightRestart.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblNightRestart.Name = "lblNightRestart";
			//
			// cboNightRestart
			//
			this.cboNightRestart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNightRestart.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboNightRestart.FormattingEnabled = true;
			resources.ApplyResources(this.cboNightRestart, "cboNightRestart");
			this.cboNightRestart.Items.AddRange(new object[] {
						resources.GetString("cboNightRestart.Items"),
						resources.GetString("cboNightRestart.Items1")});
			this.cboNightRestart.Name = "cboNightRestart";
			this.toolTip.SetToolTip(this.cboNightRestart, resources.GetString("cboNightRestart.ToolTip"));
			//
			// btnWriteRetranslateEnable
			//
			resources.ApplyResources(this.btnWriteRetranslateEnable, "btnWriteRetranslateEnable");
			this.btnWriteRetranslateEnable.Name = "btnWriteRetranslateEnable";
			this.toolTip.SetToolTip(this.btnWriteRetranslateEnable, resources.GetString("btnWriteRetranslateEnable.ToolTip"));
			this.btnWriteRetranslateEnable.UseVisualStyleBackColor = true;
			this.btnWriteRetranslateEnable.Click += new System.EventHandler(this.btnWriteRetranslateEnable_Click);
			//
			// btnReadRetranslateEnable
			//
			resources.ApplyResources(this.btnReadRetranslateEnable, "btnReadRetranslateEnable");
			this.btnReadRetranslateEnable.Name = "btnReadRetranslateEnable";
			this.toolTip.SetToolTip(this.btnReadRetranslateEnable, resources.GetString("btnReadRetranslateEnable.ToolTip"));
			this.btnReadRetranslateEnable.UseVisualStyleBackColor = true;
			this.btnReadRetranslateEnable.Click += new System.EventHandler(this.btnReadRetranslateEnable_Click);
			//
			// lblRetranslateEnable
			//
			resources.ApplyResources(this.lblRetranslateEnable, "lblRetranslateEnable");
			this.lblRetranslateEnable.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblRetranslateEnable.Name = "lblRetranslateEnable";
			//
			// cboRetranslateEnable
			//
			this.cboRetranslateEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRetranslateEnable.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboRetranslateEnable.FormattingEnabled = true;
			resources.ApplyResources(this.cboRetranslateEnable, "cboRetranslateEnable");
			this.cboRetranslateEnable.Items.AddRange(new object[] {
						resources.GetString("cboRetranslateEnable.Items"),
						resources.GetString("cboRetranslateEnable.Items1")});
			this.cboRetranslateEnable.Name = "cboRetranslateEnable";
			this.toolTip.SetToolTip(this.cboRetranslateEnable, resources.GetString("cboRetranslateEnable.ToolTip"));
			//
			// btnWriteAddressType
			//
			resources.ApplyResources(this.btnWriteAddressType, "btnWriteAddressType");
			this.btnWriteAddressType.Name = "btnWriteAddressType";
			this.toolTip.SetToolTip(this.btnWriteAddressType, resources.GetString("btnWriteAddressType.ToolTip"));
			this.btnWriteAddressType.UseVisualStyleBackColor = true;
			this.btnWriteAddressType.Click += new System.EventHandler(this.btnWriteAddressType_Click);
			//
			// btnReadAddressType
			//
			resources.ApplyResources(this.btnReadAddressType, "btnReadAddressType");
			this.btnReadAddressType.Name = "btnReadAddressType";
			this.toolTip.SetToolTip(this.btnReadAddressType, resources.GetString("btnReadAddressType.ToolTip"));
			this.btnReadAddressType.UseVisualStyleBackColor = true;
			this.btnReadAddressType.Click += new System.EventHandler(this.btnReadAddressType_Click);
			//
			// lblAddressType
			//
			resources.ApplyResources(this.lblAddressType, "lblAddressType");
			this.lblAddressType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblAddressType.Name = "lblAddressType";
			//
			// cboAddressType
			//
			this.cboAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAddressType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboAddressType.FormattingEnabled = true;
			resources.ApplyResources(this.cboAddressType, "cboAddressType");
			this.cboAddressType.Items.AddRange(new object[] {
						resources.GetString("cboAddressType.Items"),
						resources.GetString("cboAddressType.Items1")});
			this.cboAddressType.Name = "cboAddressType";
			this.toolTip.SetToolTip(this.cboAddressType, resources.GetString("cboAddressType.ToolTip"));
			//
			// btnWriteAnswerDelay
			//
			resources.ApplyResources(this.btnWriteAnswerDelay, "btnWriteAnswerDelay");
			this.btnWriteAnswerDelay.Name = "btnWriteAnswerDelay";
			this.toolTip.SetToolTip(this.btnWriteAnswerDelay, resources.GetString("btnWriteAnswerDelay.ToolTip"));
			this.btnWriteAnswerDelay.UseVisualStyleBackColor = true;
			this.btnWriteAnswerDelay.Click += new System.EventHandler(this.btnWriteAnswerDelay_Click);
			//
			// btnReadAnswerDelay
			//
			resources.ApplyResources(this.btnReadAnswerDelay, "btnReadAnswerDelay");
			this.btnReadAnswerDelay.Name = "btnReadAnswerDelay";
			this.toolTip.SetToolTip(this.btnReadAnswerDelay, resources.GetString("btnReadAnswerDelay.ToolTip"));
			this.btnReadAnswerDelay.UseVisualStyleBackColor = true;
			this.btnReadAnswerDelay.Click += new System.EventHandler(this.btnReadAnswerDelay_Click);
			//
			// lblAnswerDelay
			//
			resources.ApplyResources(this.lblAnswerDelay, "lblAnswerDelay");
			this.lblAnswerDelay.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblAnswerDelay.Name = "lblAnswerDelay";
			//
			// cboAnswerDelay
			//
			this.cboAnswerDelay.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboAnswerDelay.FormattingEnabled = true;
			resources.ApplyResources(this.cboAnswerDelay, "cboAnswerDelay");
			this.cboAnswerDelay.Items.AddRange(new object[] {
						resources.GetString("cboAnswerDelay.Items"),
						resources.GetString("cboAnswerDelay.Items1"),
						resources.GetString("cboAnswerDelay.Items2"),
						resources.GetString("cboAnswerDelay.Items3"),
						resources.GetString("cboAnswerDelay.Items4"),
						resources.GetString("cboAnswerDelay.Items5")});
			this.cboAnswerDelay.Name = "cboAnswerDelay";
			this.toolTip.SetToolTip(this.cboAnswerDelay, resources.GetString("cboAnswerDelay.ToolTip"));
			//
			// lblMaxTariffs
			//
			resources.ApplyResources(this.lblMaxTariffs, "lblMaxTariffs");
			this.lblMaxTariffs.Name = "lblMaxTariffs";
			//
			// btnWriteMaxTariffs
			//
			resources.ApplyResources(this.btnWriteMaxTariffs, "btnWriteMaxTariffs");
			this.btnWriteMaxTariffs.Name = "btnWriteMaxTariffs";
			this.toolTip.SetToolTip(this.btnWriteMaxTariffs, resources.GetString("btnWriteMaxTariffs.ToolTip"));
			this.btnWriteMaxTariffs.UseVisualStyleBackColor = true;
			this.btnWriteMaxTariffs.Click += new System.EventHandler(this.btnWriteMaxTariffs_Click);
			//
			// btnReadMaxTariffs
			//
			resources.ApplyResources(this.btnReadMaxTariffs, "btnReadMaxTariffs");
			this.btnReadMaxTariffs.Name = "btnReadMaxTariffs";
			this.toolTip.SetToolTip(this.btnReadMaxTariffs, resources.GetString("btnReadMaxTariffs.ToolTip"));
			this.btnReadMaxTariffs.UseVisualStyleBackColor = true;
			this.btnReadMaxTariffs.Click += new System.EventHandler(this.btnReadMaxTariffs_Click);
			//
			// cboMaxTariffs
			//
			this.cboMaxTariffs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMaxTariffs.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboMaxTariffs.FormattingEnabled = true;
			resources.ApplyResources(this.cboMaxTariffs, "cboMaxTariffs");
			this.cboMaxTariffs.Items.AddRange(new object[] {
						resources.GetString("cboMaxTariffs.Items"),
						resources.GetString("cboMaxTariffs.Items1"),
						resources.GetString("cboMaxTariffs.Items2"),
						resources.GetString("cboMaxTariffs.Items3")});
			this.cboMaxTariffs.Name = "cboMaxTariffs";
			this.toolTip.SetToolTip(this.cboMaxTariffs, resources.GetString("cboMaxTariffs.ToolTip"));
			//
			// lblSerialNumberPCB
			//
			resources.ApplyResources(this.lblSerialNumberPCB, "lblSerialNumberPCB");
			this.lblSerialNumberPCB.Name = "lblSerialNumberPCB";
			//
			// txtSerialNumberPCB
			//
			this.txtSerialNumberPCB.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.txtSerialNumberPCB, "txtSerialNumberPCB");
			this.txtSerialNumberPCB.Name = "txtSerialNumberPCB";
			this.txtSerialNumberPCB.Tag = "";
			this.toolTip.SetToolTip(this.txtSerialNumberPCB, resources.GetString("txtSerialNumberPCB.ToolTip"));
			//
			// btnWriteSerialNumberPCB
			//
			resources.ApplyResources(this.btnWriteSerialNumberPCB, "btnWriteSerialNumberPCB");
			this.btnWriteSerialNumberPCB.Name = "btnWriteSerialNumberPCB";
			this.toolTip.SetToolTip(this.btnWriteSerialNumberPCB, resources.GetString("btnWriteSerialNumberPCB.ToolTip"));
			this.btnWriteSerialNumberPCB.UseVisualStyleBackColor = true;
			this.btnWriteSerialNumberPCB.Click += new System.EventHandler(this.btnWriteSerialNumberPCB_Click);
			//
			// btnReadSerialNumberPCB
			//
			resources.ApplyResources(this.btnReadSerialNumberPCB, "btnReadSerialNumberPCB");
			this.btnReadSerialNumberPCB.Name = "btnReadSerialNumberPCB";
			this.toolTip.SetToolTip(this.btnReadSerialNumberPCB, resources.GetString("btnReadSerialNumberPCB.ToolTip"));
			this.btnReadSerialNumberPCB.UseVisualStyleBackColor = true;
			this.btnReadSerialNumberPCB.Click += new System.EventHandler(this.btnReadSerialNumberPCB_Click);
			//
			// txtConfirmNewPassword
			//
			resources.ApplyResources(this.txtConfirmNewPassword, "txtConfirmNewPassword");
			this.txtConfirmNewPassword.Name = "txtConfirmNewPassword";
			this.txtConfirmNewPassword.RejectInputOnFirstFailure = true;
			this.toolTip.SetToolTip(this.txtConfirmNewPassword, resources.GetString("txtConfirmNewPassword.ToolTip"));
			this.txtConfirmNewPassword.TextChanged += new System.EventHandler(this.txtConfirmNewPassword_TextChanged);
			//
			// txtNewPassword
			//
			resources.ApplyResources(this.txtNewPassword, "txtNewPassword");
			this.txtNewPassword.Name = "txtNewPassword";
			this.txtNewPassword.RejectInputOnFirstFailure = true;
			this.toolTip.SetToolTip(this.txtNewPassword, resources.GetString("txtNewPassword.ToolTip"));
			this.txtNewPassword.TextChanged += new System.EventHandler(this.txtNewPassword_TextChanged);
			//
			// txtOldPassword
			//
			resources.ApplyResources(this.txtOldPassword, "txtOldPassword");
			this.txtOldPassword.Name = "txtOldPassword";
			this.txtOldPassword.RejectInputOnFirstFailure = true;
			this.toolTip.SetToolTip(this.txtOldPassword, resources.GetString("txtOldPassword.ToolTip"));
			this.txtOldPassword.TextChanged += new System.EventHandler(this.txtOldPassword_TextChanged);
			//
			// lblSerialNumber
			//
			resources.ApplyResources(this.lblSerialNumber, "lblSerialNumber");
			this.lblSerialNumber.Name = "lblSerialNumber";
			//
			// lblChagePassword
			//
			resources.ApplyResources(this.lblChagePassword, "lblChagePassword");
			this.lblChagePassword.Name = "lblChagePassword";
			//
			// lblLevelPassword
			//
			resources.ApplyResources(this.lblLevelPassword, "lblLevelPassword");
			this.lblLevelPassword.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblLevelPassword.Name = "lblLevelPassword";
			//
			// cboAccessLevel
			//
			this.cboAccessLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAccessLevel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboAccessLevel.FormattingEnabled = true;
			resources.ApplyResources(this.cboAccessLevel, "cboAccessLevel");
			this.cboAccessLevel.Name = "cboAccessLevel";
			this.toolTip.SetToolTip(this.cboAccessLevel, resources.GetString("cboAccessLevel.ToolTip"));
			this.cboAccessLevel.SelectedIndexChanged += new System.EventHandler(this.cboAccessLevel_SelectedIndexChanged);
			//
			// btnApplyNewPassword
			//
			resources.ApplyResources(this.btnApplyNewPassword, "btnApplyNewPassword");
			this.btnApplyNewPassword.Name = "btnApplyNewPassword";
			this.toolTip.SetToolTip(this.btnApplyNewPassword, resources.GetString("btnApplyNewPassword.ToolTip"));
			this.btnApplyNewPassword.UseVisualStyleBackColor = true;
			this.btnApplyNewPassword.Click += new System.EventHandler(this.btnApplyNewPassword_Click);
			//
			// lblConfirmNewPassword
			//
			resources.ApplyResources(this.lblConfirmNewPassword, "lblConfirmNewPassword");
			this.lblConfirmNewPassword.Name = "lblConfirmNewPassword";
			//
			// lblNewPassword
			//
			resources.ApplyResources(this.lblNewPassword, "lblNewPassword");
			this.lblNewPassword.Name = "lblNewPassword";
			//
			// lblOldPassword
			//
			resources.ApplyResources(this.lblOldPassword, "lblOldPassword");
			this.lblOldPassword.Name = "lblOldPassword";
			//
			// txtSerialNumber
			//
			this.txtSerialNumber.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.txtSerialNumber, "txtSerialNumber");
			this.txtSerialNumber.Name = "txtSerialNumber";
			this.txtSerialNumber.Tag = "";
			this.toolTip.SetToolTip(this.txtSerialNumber, resources.GetString("txtSerialNumber.ToolTip"));
			this.txtSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSerialNumber_KeyPress);
			//
			// btnParametersIndicationStandard
			//
			resources.ApplyResources(this.btnParametersIndicationStandard, "btnParametersIndicationStandard");
			this.btnParametersIndicationStandard.Name = "btnParametersIndicationStandard";
			this.toolTip.SetToolTip(this.btnParametersIndicationStandard, resources.GetString("btnParametersIndicationStandard.ToolTip"));
			this.btnParametersIndicationStandard.UseVisualStyleBackColor = true;
			this.btnParametersIndicationStandard.Click += new System.EventHandler(this.btnParametersIndicationStandard_Click);
			//
			// btnParametersSerialStandard
			//
			resources.ApplyResources(this.btnParametersSerialStandard, "btnParametersSerialStandard");
			this.btnParametersSerialStandard.Name = "btnParametersSerialStandard";
			this.toolTip.SetToolTip(this.btnParametersSerialStandard, resources.GetString("btnParametersSerialStandard.ToolTip"));
			this.btnParametersSerialStandard.UseVisualStyleBackColor = true;
			this.btnParametersSerialStandard.Click += new System.EventHandler(this.btnParametersSerialStandard_Click);
			//
			// btnParametersIndicationWrite
			//
			resources.ApplyResources(this.btnParametersIndicationWrite, "btnParametersIndicationWrite");
			this.btnParametersIndicationWrite.Name = "btnParametersIndicationWrite";
			this.toolTip.SetToolTip(this.btnParametersIndicationWrite, resources.GetString("btnParametersIndicationWrite.ToolTip"));
			this.btnParametersIndicationWrite.UseVisualStyleBackColor = true;
			this.btnParametersIndicationWrite.Click += new System.EventHandler(this.btnParametersIndicationWrite_Click);
			//
			// btnParametersIndicationRead
			//
			resources.ApplyResources(this.btnParametersIndicationRead, "btnParametersIndicationRead");
			this.btnParametersIndicationRead.Name = "btnParametersIndicationRead";
			this.toolTip.SetToolTip(this.btnParametersIndicationRead, resources.GetString("btnParametersIndicationRead.ToolTip"));
			this.btnParametersIndicationRead.UseVisualStyleBackColor = true;
			this.btnParametersIndicationRead.Click += new System.EventHandler(this.btnParametersIndicationRead_Click);
			//
			// btnWriteSerialNumber
			//
			resources.ApplyResources(this.btnWriteSerialNumber, "btnWriteSerialNumber");
			this.btnWriteSerialNumber.Name = "btnWriteSerialNumber";
			this.toolTip.SetToolTip(this.btnWriteSerialNumber, resources.GetString("btnWriteSerialNumber.ToolTip"));
			this.btnWriteSerialNumber.UseVisualStyleBackColor = true;
			this.btnWriteSerialNumber.Click += new System.EventHandler(this.btnWriteSerialNumber_Click);
			//
			// btnReadSerialNumber
			//
			resources.ApplyResources(this.btnReadSerialNumber, "btnReadSerialNumber");
			this.btnReadSerialNumber.Name = "btnReadSerialNumber";
			this.toolTip.SetToolTip(this.btnReadSerialNumber, resources.GetString("btnReadSerialNumber.ToolTip"));
			this.btnReadSerialNumber.UseVisualStyleBackColor = true;
			this.btnReadSerialNumber.Click += new System.EventHandler(this.btnReadSerialNumber_Click);
			//
			// btnParametersSerialWrite
			//
			resources.ApplyResources(this.btnParametersSerialWrite, "btnParametersSerialWrite");
			this.btnParametersSerialWrite.Name = "btnParametersSerialWrite";
			this.toolTip.SetToolTip(this.btnParametersSerialWrite, resources.GetString("btnParametersSerialWrite.ToolTip"));
			this.btnParametersSerialWrite.UseVisualStyleBackColor = true;
			this.btnParametersSerialWrite.Click += new System.EventHandler(this.btnParametersSerialWrite_Click);
			//
			// btnParametersSerialRead
			//
			resources.ApplyResources(this.btnParametersSerialRead, "btnParametersSerialRead");
			this.btnParametersSerialRead.Name = "btnParametersSerialRead";
			this.toolTip.SetToolTip(this.btnParametersSerialRead, resources.GetString("btnParametersSerialRead.ToolTip"));
			this.btnParametersSerialRead.UseVisualStyleBackColor = true;
			this.btnParametersSerialRead.Click += new System.EventHandler(this.btnParametersSerialRead_Click);
			//
			// lblParametersSerial
			//
			resources.ApplyResources(this.lblParametersSerial, "lblParametersSerial");
			this.lblParametersSerial.Name = "lblParametersSerial";
			//
			// gridSerial
			//
			this.gridSerial.AllowUserToAddRows = false;
			this.gridSerial.AllowUserToDeleteRows = false;
			this.gridSerial.AllowUserToResizeColumns = false;
			this.gridSerial.AllowUserToResizeRows = false;
			this.gridSerial.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridSerial.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
			resources.ApplyResources(this.gridSerial, "gridSerial");
			this.gridSerial.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridSerial.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
						this.colSerialDisplay,
						this.colSerialValue});
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridSerial.DefaultCellStyle = dataGridViewCellStyle8;
			this.gridSerial.EnableHeadersVisualStyles = false;
			this.gridSerial.Name = "gridSerial";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridSerial.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.gridSerial.RowHeadersVisible = false;
			this.gridSerial.RowTemplate.Height = 18;
			this.gridSerial.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.gridSerial.StandardTab = true;
			this.toolTip.SetToolTip(this.gridSerial, resources.GetString("gridSerial.ToolTip"));
			this.gridSerial.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridSerial_CellFormatting);
			this.gridSerial.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.gridSerial_CellParsing);
			this.gridSerial.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridSerial_EditingControlShowing);
			this.gridSerial.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridSerial_RowsAdded);
			this.gridSerial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.digitOnly_KeyPress);
			this.gridSerial.Leave += new System.EventHandler(this.grid_Leave);
			this.gridSerial.Validated += new System.EventHandler(this.gridSerial_Validated);
			//
			// colSerialDisplay
			//
			this.colSerialDisplay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colSerialDisplay.DataPropertyName = "Display";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.colSerialDisplay.DefaultCellStyle = dataGridViewCellStyle10;
			resources.ApplyResources(this.colSerialDisplay, "colSerialDisplay");
			this.colSerialDisplay.Name = "colSerialDisplay";
			this.colSerialDisplay.ReadOnly = true;
			this.colSerialDisplay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// colSerialValue
			//
			this.colSerialValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colSerialValue.DataPropertyName = "Value";
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.colSerialValue.DefaultCellStyle = dataGridViewCellStyle11;
			this.colSerialValue.FillWeight = 30F;
			resources.ApplyResources(this.colSerialValue, "colSerialValue");
			this.colSerialValue.MaxInputLength = 6;
			this.colSerialValue.Name = "colSerialValue";
			this.colSerialValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// lblParametersIndication
			//
			resources.ApplyResources(this.lblParametersIndication, "lblParametersIndication");
			this.lblParametersIndication.Name = "lblParametersIndication";
			//
			// gridIndication
			//
			this.gridIndication.AllowUserToAddRows = false;
			this.gridIndication.AllowUserToDeleteRows = false;
			this.gridIndication.AllowUserToResizeColumns = false;
			this.gridIndication.AllowUserToResizeRows = false;
			resources.ApplyResources(this.gridIndication, "gridIndication");
			this.gridIndication.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridIndication.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
			this.gridIndication.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridIndication.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
						this.colIndicationDisplay,
						this.colIndicationValue});
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridIndication.DefaultCellStyle = dataGridViewCellStyle13;
			this.gridIndication.EnableHeadersVisualStyles = false;
			this.gridIndication.Name = "gridIndication";
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridIndication.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
			this.gridIndication.RowHeadersVisible = false;
			this.gridIndication.RowTemplate.Height = 18;
			this.gridIndication.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.gridIndication.StandardTab = true;
			this.toolTip.SetToolTip(this.gridIndication, resources.GetString("gridIndication.ToolTip"));
			this.gridIndication.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.gridIndication_CellParsing);
			this.gridIndication.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridIndication_RowsAdded);
			this.gridIndication.Leave += new System.EventHandler(this.grid_Leave);
			this.gridIndication.Validated += new System.EventHandler(this.gridIndication_Validated);
			//
			// colIndicationDisplay
			//
			this.colIndicationDisplay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colIndicationDisplay.DataPropertyName = "Display";
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.colIndicationDisplay.DefaultCellStyle = dataGridViewCellStyle15;
			resources.ApplyResources(this.colIndicationDisplay, "colIndicationDisplay");
			this.colIndicationDisplay.Name = "colIndicationDisplay";
			this.colIndicationDisplay.ReadOnly = true;
			this.colIndicationDisplay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// colIndicationValue
			//
			this.colIndicationValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colIndicationValue.DataPropertyName = "Value";
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.colIndicationValue.DefaultCellStyle = dataGridViewCellStyle16;
			this.colIndicationValue.FillWeight = 30F;
			resources.ApplyResources(this.colIndicationValue, "colIndicationValue");
			this.colIndicationValue.MaxInputLength = 3;
			this.colIndicationValue.Name = "colIndicationValue";
			this.colIndicationValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// tabAdjustments
			//
			this.tabAdjustments.Controls.Add(this.lblRelay);
			this.tabAdjustments.Controls.Add(this.btnDeactivateRelay);
			this.tabAdjustments.Controls.Add(this.btnActivateRelay);
			this.tabAdjustments.Controls.Add(this.btnServiceCmdWrite);
			this.tabAdjustments.Controls.Add(this.btnServiceCmdRead);
			this.tabAdjustments.Controls.Add(this.lblServiceCmdPrefixLabel);
			this.tabAdjustments.Controls.Add(this.cboServiceCmdDisable);
			this.tabAdjustments.Controls.Add(this.lblServiceCmdMin);
			this.tabAdjustments.Controls.Add(this.udnServiceCmdTime);
			this.tabAdjustments.Controls.Add(this.lblServiceCmdLabel);
			this.tabAdjustments.Controls.Add(this.btnSetDateOfManufacture);
			this.tabAdjustments.Controls.Add(this.btnReadDateCalibration);
			this.tabAdjustments.Controls.Add(this.lblCalibrationDate);
			this.tabAdjustments.Controls.Add(this.lblDateOfManufacture);
			this.tabAdjustments.Controls.Add(this.txtCalibrationDate);
			this.tabAdjustments.Controls.Add(this.dtDateOfManufacture);
			this.tabAdjustments.Controls.Add(this.lblSWJumper);
			this.tabAdjustments.Controls.Add(this.btnDeactivateSWJumper);
			this.tabAdjustments.Controls.Add(this.btnActivateSWJumper);
			this.tabAdjustments.Controls.Add(this.btnReadCurrentChannel);
			this.tabAdjustments.Controls.Add(this.btnSetCurrentChannel);
			this.tabAdjustments.Controls.Add(this.cboCurrentChannel);
			this.tabAdjustments.Controls.Add(this.lblCurrentChannel);
			this.tabAdjustments.Controls.Add(this.btnAdjustmentsReadClock);
			this.tabAdjustments.Controls.Add(this.cboCorp);
			this.tabAdjustments.Controls.Add(this.btnCorp);
			this.tabAdjustments.Controls.Add(this.lblCorp);
			this.tabAdjustments.Controls.Add(this.btnAdjustmentsRead);
			this.tabAdjustments.Controls.Add(this.btnAdjustmentsWriteClock);
			this.tabAdjustments.Controls.Add(this.btnAdjustmentsWrite);
			this.tabAdjustments.Controls.Add(this.gridAdjustments);
			resources.ApplyResources(this.tabAdjustments, "tabAdjustments");
			this.tabAdjustments.Name = "tabAdjustments";
			this.tabAdjustments.UseVisualStyleBackColor = true;
			//
			// lblRelay
			//
			resources.ApplyResources(this.lblRelay, "lblRelay");
			this.lblRelay.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblRelay.Name = "lblRelay";
			//
			// btnDeactivateRelay
			//
			resources.ApplyResources(this.btnDeactivateRelay, "btnDeactivateRelay");
			this.btnDeactivateRelay.Name = "btnDeactivateRelay";
			this.toolTip.SetToolTip(this.btnDeactivateRelay, resources.GetString("btnDeactivateRelay.ToolTip"));
			this.btnDeactivateRelay.UseVisualStyleBackColor = true;
			this.btnDeactivateRelay.Click += new System.EventHandler(this.btnDeactivateRelay_Click);
			//
			// btnActivateRelay
			//
			resources.ApplyResources(this.btnActivateRelay, "btnActivateRelay");
			this.btnActivateRelay.Name = "btnActivateRelay";
			this.toolTip.SetToolTip(this.btnActivateRelay, resources.GetString("btnActivateRelay.ToolTip"));
			this.btnActivateRelay.UseVisualStyleBackColor = true;
			this.btnActivateRelay.Click += new System.EventHandler(this.btnActivateRelay_Click);
			//
			// btnServiceCmdWrite
			//
			this.btnServiceCmdWrite.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.btnServiceCmdWrite, "btnServiceCmdWrite");
			this.btnServiceCmdWrite.Name = "btnServiceCmdWrite";
			this.toolTip.SetToolTip(this.btnServiceCmdWrite, resources.GetString("btnServiceCmdWrite.ToolTip"));
			this.btnServiceCmdWrite.UseVisualStyleBackColor = true;
			this.btnServiceCmdWrite.Click += new System.EventHandler(this.btnServiceCmdWrite_Click);
			//
			// btnServiceCmdRead
			//
			this.btnServiceCmdRead.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.btnServiceCmdRead, "btnServiceCmdRead");
			this.btnServiceCmdRead.Name = "btnServiceCmdRead";
			this.toolTip.SetToolTip(this.btnServiceCmdRead, resources.GetString("btnServiceCmdRead.ToolTip"));
			this.btnServiceCmdRead.UseVisualStyleBackColor = true;
			this.btnServiceCmdRead.Click += new System.EventHandler(this.btnServiceCmdRead_Click);
			//
			// lblServiceCmdPrefixLabel
			//
			resources.ApplyResources(this.lblServiceCmdPrefixLabel, "lblServiceCmdPrefixLabel");
			this.lblServiceCmdPrefixLabel.Name = "lblServiceCmdPrefixLabel";
			//
			// cboServiceCmdDisable
			//
			resources.ApplyResources(this.cboServiceCmdDisable, "cboServiceCmdDisable");
			this.cboServiceCmdDisable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboServiceCmdDisable.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboServiceCmdDisable.FormattingEnabled = true;
			this.cboServiceCmdDisable.Items.AddRange(new object[] {
						resources.GetString("cboServiceCmdDisable.Items"),
						resources.GetString("cboServiceCmdDisable.Items1")});
			this.cboServiceCmdDisable.Name = "cboServiceCmdDisable";
			this.toolTip.SetToolTip(this.cboServiceCmdDisable, resources.GetString("cboServiceCmdDisable.ToolTip"));
			//
			// lblServiceCmdMin
			//
			resources.ApplyResources(this.lblServiceCmdMin, "lblServiceCmdMin");
			this.lblServiceCmdMin.Name = "lblServiceCmdMin";
			//
			// udnServiceCmdTime
			//
			resources.ApplyResources(this.udnServiceCmdTime, "udnServiceCmdTime");
			this.udnServiceCmdTime.Maximum = new decimal(new int[] {
						255,
						0,
						0,
						0});
			this.udnServiceCmdTime.Name = "udnServiceCmdTime";
			this.udnServiceCmdTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.udnServiceCmdTime_KeyPress);
			//
			// lblServiceCmdLabel
			//
			resources.ApplyResources(this.lblServiceCmdLabel, "lblServiceCmdLabel");
			this.lblServiceCmdLabel.Name = "lblServiceCmdLabel";
			//
			// btnSetDateOfManufacture
			//
			resources.ApplyResources(this.btnSetDateOfManufacture, "btnSetDateOfManufacture");
			this.btnSetDateOfManufacture.Name = "btnSetDateOfManufacture";
			this.toolTip.SetToolTip(this.btnSetDateOfManufacture, resources.GetString("btnSetDateOfManufacture.ToolTip"));
			this.btnSetDateOfManufacture.UseVisualStyleBackColor = true;
			this.btnSetDateOfManufacture.Click += new System.EventHandler(this.btnSetDateOfManufacture_Click);
			//
			// btnReadDateCalibration
			//
			resources.ApplyResources(this.btnReadDateCalibration, "btnReadDateCalibration");
			this.btnReadDateCalibration.Name = "btnReadDateCalibration";
			this.toolTip.SetToolTip(this.btnReadDateCalibration, resources.GetString("btnReadDateCalibration.ToolTip"));
			this.btnReadDateCalibration.UseVisualStyleBackColor = true;
			this.btnReadDateCalibration.Click += new System.EventHandler(this.btnReadDateCalibration_Click);
			//
			// lblCalibrationDate
			//
			resources.ApplyResources(this.lblCalibrationDate, "lblCalibrationDate");
			this.lblCalibrationDate.Name = "lblCalibrationDate";
			//
			// lblDateOfManufacture
			//
			resources.ApplyResources(this.lblDateOfManufacture, "lblDateOfManufacture");
			this.lblDateOfManufacture.Name = "lblDateOfManufacture";
			//
			// txtCalibrationDate
			//
			this.txtCalibrationDate.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtCalibrationDate, "txtCalibrationDate");
			this.txtCalibrationDate.Name = "txtCalibrationDate";
			this.txtCalibrationDate.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtCalibrationDate, resources.GetString("txtCalibrationDate.ToolTip"));
			//
			// dtDateOfManufacture
			//
			this.dtDateOfManufacture.Checked = false;
			resources.ApplyResources(this.dtDateOfManufacture, "dtDateOfManufacture");
			this.dtDateOfManufacture.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtDateOfManufacture.Name = "dtDateOfManufacture";
			this.dtDateOfManufacture.ShowCheckBox = true;
			this.toolTip.SetToolTip(this.dtDateOfManufacture, resources.GetString("dtDateOfManufacture.ToolTip"));
			//
			// lblSWJumper
			//
			resources.ApplyResources(this.lblSWJumper, "lblSWJumper");
			this.lblSWJumper.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSWJumper.Name = "lblSWJumper";
			//
			// btnDeactivateSWJumper
			//
			resources.ApplyResources(this.btnDeactivateSWJumper, "btnDeactivateSWJumper");
			this.btnDeactivateSWJumper.Name = "btnDeactivateSWJumper";
			this.toolTip.SetToolTip(this.btnDeactivateSWJumper, resources.GetString("btnDeactivateSWJumper.ToolTip"));
			this.btnDeactivateSWJumper.UseVisualStyleBackColor = true;
			this.btnDeactivateSWJumper.Click += new System.EventHandler(this.btnDeactivateSWJumper_Click);
			//
			// btnActivateSWJumper
			//
			resources.ApplyResources(this.btnActivateSWJumper, "btnActivateSWJumper");
			this.btnActivateSWJumper.Name = "btnActivateSWJumper";
			this.toolTip.SetToolTip(this.btnActivateSWJumper, resources.GetString("btnActivateSWJumper.ToolTip"));
			this.btnActivateSWJumper.UseVisualStyleBackColor = true;
			this.btnActivateSWJumper.Click += new System.EventHandler(this.btnActivateSWJumper_Click);
			//
			// btnReadCurrentChannel
			//
			resources.ApplyResources(this.btnReadCurrentChannel, "btnReadCurrentChannel");
			this.btnReadCurrentChannel.Name = "btnReadCurrentChannel";
			this.toolTip.SetToolTip(this.btnReadCurrentChannel, resources.GetString("btnReadCurrentChannel.ToolTip"));
			this.btnReadCurrentChannel.UseVisualStyleBackColor = true;
			this.btnReadCurrentChannel.Click += new System.EventHandler(this.btnReadCurrentChannel_Click);
			//
			// btnSetCurrentChannel
			//
			resources.ApplyResources(this.btnSetCurrentChannel, "btnSetCurrentChannel");
			this.btnSetCurrentChannel.Name = "btnSetCurrentChannel";
			this.toolTip.SetToolTip(this.btnSetCurrentChannel, resources.GetString("btnSetCurrentChannel.ToolTip"));
			this.btnSetCurrentChannel.UseVisualStyleBackColor = true;
			this.btnSetCurrentChannel.Click += new System.EventHandler(this.btnSetCurrentChannel_Click);
			//
			// cboCurrentChannel
			//
			resources.ApplyResources(this.cboCurrentChannel, "cboCurrentChannel");
			this.cboCurrentChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCurrentChannel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboCurrentChannel.FormattingEnabled = true;
			this.cboCurrentChannel.Items.AddRange(new object[] {
						resources.GetString("cboCurrentChannel.Items"),
						resources.GetString("cboCurrentChannel.Items1"),
						resources.GetString("cboCurrentChannel.Items2")});
			this.cboCurrentChannel.Name = "cboCurrentChannel";
			this.toolTip.SetToolTip(this.cboCurrentChannel, resources.GetString("cboCurrentChannel.ToolTip"));
			//
			// lblCurrentChannel
			//
			resources.ApplyResources(this.lblCurrentChannel, "lblCurrentChannel");
			this.lblCurrentChannel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCurrentChannel.Name = "lblCurrentChannel";
			//
			// btnAdjustmentsReadClock
			//
			resources.ApplyResources(this.btnAdjustmentsReadClock, "btnAdjustmentsReadClock");
			this.btnAdjustmentsReadClock.Name = "btnAdjustmentsReadClock";
			this.toolTip.SetToolTip(this.btnAdjustmentsReadClock, resources.GetString("btnAdjustmentsReadClock.ToolTip"));
			this.btnAdjustmentsReadClock.UseVisualStyleBackColor = true;
			this.btnAdjustmentsReadClock.Click += new System.EventHandler(this.btnAdjustmentsReadClock_Click);
			//
			// cboCorp
			//
			resources.ApplyResources(this.cboCorp, "cboCorp");
			this.cboCorp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCorp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboCorp.FormattingEnabled = true;
			this.cboCorp.Items.AddRange(new object[] {
						resources.GetString("cboCorp.Items"),
						resources.GetString("cboCorp.Items1"),
						resources.GetString("cboCorp.Items2"),
						resources.GetString("cboCorp.Items3"),
						resources.GetString("cboCorp.Items4"),
						resources.GetString("cboCorp.Items5"),
						resources.GetString("cboCorp.Items6"),
						resources.GetString("cboCorp.Items7"),
						resources.GetString("cboCorp.Items8")});
			this.cboCorp.Name = "cboCorp";
			this.toolTip.SetToolTip(this.cboCorp, resources.GetString("cboCorp.ToolTip"));
			//
			// btnCorp
			//
			resources.ApplyResources(this.btnCorp, "btnCorp");
			this.btnCorp.Name = "btnCorp";
			this.toolTip.SetToolTip(this.btnCorp, resources.GetString("btnCorp.ToolTip"));
			this.btnCorp.UseVisualStyleBackColor = true;
			this.btnCorp.Click += new System.EventHandler(this.btnCorp_Click);
			//
			// lblCorp
			//
			resources.ApplyResources(this.lblCorp, "lblCorp");
			this.lblCorp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCorp.Name = "lblCorp";
			//
			// btnAdjustmentsRead
			//
			resources.ApplyResources(this.btnAdjustmentsRead, "btnAdjustmentsRead");
			this.btnAdjustmentsRead.Name = "btnAdjustmentsRead";
			this.toolTip.SetToolTip(this.btnAdjustmentsRead, resources.GetString("btnAdjustmentsRead.ToolTip"));
			this.btnAdjustmentsRead.UseVisualStyleBackColor = true;
			this.btnAdjustmentsRead.Click += new System.EventHandler(this.btnAdjustmentsRead_Click);
			//
			// btnAdjustmentsWriteClock
			//
			resources.ApplyResources(this.btnAdjustmentsWriteClock, "btnAdjustmentsWriteClock");
			this.btnAdjustmentsWriteClock.Name = "btnAdjustmentsWriteClock";
			this.toolTip.SetToolTip(this.btnAdjustmentsWriteClock, resources.GetString("btnAdjustmentsWriteClock.ToolTip"));
			this.btnAdjustmentsWriteClock.UseVisualStyleBackColor = true;
			this.btnAdjustmentsWriteClock.Click += new System.EventHandler(this.btnAdjustmentsWriteClock_Click);
			//
			// btnAdjustmentsWrite
			//
			resources.ApplyResources(this.btnAdjustmentsWrite, "btnAdjustmentsWrite");
			this.btnAdjustmentsWrite.Name = "btnAdjustmentsWrite";
			this.toolTip.SetToolTip(this.btnAdjustmentsWrite, resources.GetString("btnAdjustmentsWrite.ToolTip"));
			this.btnAdjustmentsWrite.UseVisualStyleBackColor = true;
			this.btnAdjustmentsWrite.Click += new System.EventHandler(this.btnAdjustmentsWrite_Click);
			//
			// gridAdjustments
			//
			this.gridAdjustments.AllowUserToAddRows = false;
			this.gridAdjustments.AllowUserToDeleteRows = false;
			this.gridAdjustments.AllowUserToResizeColumns = false;
			this.gridAdjustments.AllowUserToResizeRows = false;
			resources.ApplyResources(this.gridAdjustments, "gridAdjustments");
			this.gridAdjustments.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridAdjustments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
			this.gridAdjustments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridAdjustments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
						this.gridAdjustmentsName,
						this.gridAdjustmentsValue0,
						this.gridAdjustmentsValue1});
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridAdjustments.DefaultCellStyle = dataGridViewCellStyle18;
		}
	}
}
