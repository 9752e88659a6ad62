/*
 * Sets up the controls on the log, readings and energy tabs, including grid columns, styles and
 * event handlers.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace MeterTool
{
	partial class FrmMain : System.Windows.Forms.Form
	{
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterTool.FrmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle60 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle61 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle62 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle63 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle64 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle76 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle77 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle66 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle67 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle68 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle69 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle70 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle71 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle72 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle73 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle74 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle75 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuCalendarWrite.SuspendLayout();
            this.mnuCalendarExtra.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabConfiguration
            // 
            this.tabConfiguration.Controls.Add(this.tabLog);
            this.tabConfiguration.Controls.Add(this.tabReadings);
            this.tabConfiguration.Controls.Add(this.tabEnta);
            this.tabConfiguration.Controls.Add(this.tabCalendar);
            this.tabConfiguration.Controls.Add(this.tabProfile);
            this.tabConfiguration.Controls.Add(this.tabPrifileMax);
            this.tabConfiguration.Controls.Add(this.tabEvents);
            this.tabConfiguration.Controls.Add(this.tabLimits);
            this.tabConfiguration.Controls.Add(this.tabParameters);
            this.tabConfiguration.Controls.Add(this.tabAdjustments);
            this.tabConfiguration.Controls.Add(this.tabVPP);
            this.tabConfiguration.Controls.Add(this.tabFactory);
            this.tabConfiguration.Controls.Add(this.tabGSM);
            this.tabConfiguration.Controls.Add(this.tabConfig);
            this.tabConfiguration.Controls.Add(this.tabPKE);
            this.tabConfiguration.Controls.Add(this.tabPKE1);
            this.tabConfiguration.Controls.Add(this.tabStreetLights);
            this.tabConfiguration.Controls.Add(this.tabDiagrams);
            this.tabConfiguration.Controls.Add(this.tabMeterModel);
            this.tabConfiguration.Controls.Add(this.tabFirmwareUpdate);
            this.tabConfiguration.Controls.Add(this.tabLimitsParameters);
            this.tabConfiguration.Controls.Add(this.tabDiscreteIO);
            resources.ApplyResources(this.tabConfiguration, "tabConfiguration");
            this.tabConfiguration.Multiline = true;
            this.tabConfiguration.Name = "tabConfiguration";
            this.tabConfiguration.SelectedIndex = 0;
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.chkModbusSend);
            this.tabLog.Controls.Add(this.rtfLog);
            this.tabLog.Controls.Add(this.txtCommand);
            this.tabLog.Controls.Add(this.chkRepeat);
            this.tabLog.Controls.Add(this.txtCrc);
            this.tabLog.Controls.Add(this.udnAddr);
            this.tabLog.Controls.Add(this.btnSend);
            resources.ApplyResources(this.tabLog, "tabLog");
            this.tabLog.Name = "tabLog";
            this.tabLog.UseVisualStyleBackColor = true;
            // 
            // chkModbusSend
            // 
            resources.ApplyResources(this.chkModbusSend, "chkModbusSend");
            this.chkModbusSend.Name = "chkModbusSend";
            this.chkModbusSend.UseVisualStyleBackColor = true;
            // 
            // rtfLog
            // 
            resources.ApplyResources(this.rtfLog, "rtfLog");
            this.rtfLog.BackColor = System.Drawing.SystemColors.Window;
            this.rtfLog.Name = "rtfLog";
            this.rtfLog.ReadOnly = true;
            // 
            // txtCommand
            // 
            resources.ApplyResources(this.txtCommand, "txtCommand");
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.TextChanged += new System.EventHandler(this.txtCommand_Changed);
            this.txtCommand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCommand_KeyPress);
            // 
            // chkRepeat
            // 
            resources.ApplyResources(this.chkRepeat, "chkRepeat");
            this.chkRepeat.AutoEllipsis = true;
            this.chkRepeat.Name = "chkRepeat";
            this.chkRepeat.UseVisualStyleBackColor = true;
            this.chkRepeat.CheckedChanged += new System.EventHandler(this.chkRepeat_CheckedChanged);
            // 
            // txtCrc
            // 
            resources.ApplyResources(this.txtCrc, "txtCrc");
            this.txtCrc.Name = "txtCrc";
            // 
            // udnAddr
            // 
            this.udnAddr.Hexadecimal = true;
            resources.ApplyResources(this.udnAddr, "udnAddr");
            this.udnAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udnAddr.Name = "udnAddr";
            this.udnAddr.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udnAddr.ValueChanged += new System.EventHandler(this.txtCommand_Changed);
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // tabReadings
            // 
            this.tabReadings.Controls.Add(this.gridMeasure1Phase);
            this.tabReadings.Controls.Add(this.gridMeterInfo);
            this.tabReadings.Controls.Add(this.gridMeasure3Phase);
            this.tabReadings.Controls.Add(this.lblFirmwareData);
            this.tabReadings.Controls.Add(this.lblBuildSize);
            this.tabReadings.Controls.Add(this.lblBuildDateTime);
            this.tabReadings.Controls.Add(this.lblBuildCRC);
            this.tabReadings.Controls.Add(this.chkReadingsRepeat);
            this.tabReadings.Controls.Add(this.btnReadingsRefresh);
            resources.ApplyResources(this.tabReadings, "tabReadings");
            this.tabReadings.Name = "tabReadings";
            this.tabReadings.UseVisualStyleBackColor = true;
            // 
            // gridMeasure1Phase
            // 
            this.gridMeasure1Phase.AllowUserToAddRows = false;
            this.gridMeasure1Phase.AllowUserToDeleteRows = false;
            this.gridMeasure1Phase.AllowUserToResizeColumns = false;
            this.gridMeasure1Phase.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridMeasure1Phase, "gridMeasure1Phase");
            this.gridMeasure1Phase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMeasure1Phase.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridMeasure1Phase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridMeasure1Phase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Measure1PhaseParameter,
            this.Measure1PhaseValue});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridMeasure1Phase.DefaultCellStyle = dataGridViewCellStyle5;
            this.gridMeasure1Phase.EnableHeadersVisualStyles = false;
            this.gridMeasure1Phase.Name = "gridMeasure1Phase";
            this.gridMeasure1Phase.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMeasure1Phase.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridMeasure1Phase.RowHeadersVisible = false;
            this.gridMeasure1Phase.RowTemplate.Height = 18;
            this.gridMeasure1Phase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridMeasure1Phase.ShowEditingIcon = false;
            this.gridMeasure1Phase.StandardTab = true;
            // 
            // Measure1PhaseParameter
            // 
            this.Measure1PhaseParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Measure1PhaseParameter.DataPropertyName = "Measure1PhaseParameter";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Measure1PhaseParameter.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.Measure1PhaseParameter, "Measure1PhaseParameter");
            this.Measure1PhaseParameter.Name = "Measure1PhaseParameter";
            this.Measure1PhaseParameter.ReadOnly = true;
            this.Measure1PhaseParameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Measure1PhaseValue
            // 
            this.Measure1PhaseValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Measure1PhaseValue.DataPropertyName = "Measure1PhaseValue";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Measure1PhaseValue.DefaultCellStyle = dataGridViewCellStyle8;
            this.Measure1PhaseValue.FillWeight = 40F;
            resources.ApplyResources(this.Measure1PhaseValue, "Measure1PhaseValue");
            this.Measure1PhaseValue.Name = "Measure1PhaseValue";
            this.Measure1PhaseValue.ReadOnly = true;
            this.Measure1PhaseValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridMeterInfo
            // 
            this.gridMeterInfo.AllowUserToAddRows = false;
            this.gridMeterInfo.AllowUserToDeleteRows = false;
            this.gridMeterInfo.AllowUserToResizeColumns = false;
            this.gridMeterInfo.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridMeterInfo, "gridMeterInfo");
            this.gridMeterInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMeterInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.gridMeterInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridMeterInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MeterInfoParameter,
            this.MeterInfoValue});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMeterInfo.DefaultCellStyle = dataGridViewCellStyle15;
            this.gridMeterInfo.EnableHeadersVisualStyles = false;
            this.gridMeterInfo.Name = "gridMeterInfo";
            this.gridMeterInfo.ReadOnly = true;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMeterInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.gridMeterInfo.RowHeadersVisible = false;
            this.gridMeterInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.gridMeterInfo.RowTemplate.Height = 18;
            this.gridMeterInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridMeterInfo.ShowEditingIcon = false;
            this.gridMeterInfo.StandardTab = true;
            // 
            // MeterInfoParameter
            // 
            this.MeterInfoParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MeterInfoParameter.DataPropertyName = "MeterInfoParameter";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MeterInfoParameter.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.MeterInfoParameter, "MeterInfoParameter");
            this.MeterInfoParameter.Name = "MeterInfoParameter";
            this.MeterInfoParameter.ReadOnly = true;
            this.MeterInfoParameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MeterInfoValue
            // 
            this.MeterInfoValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MeterInfoValue.DataPropertyName = "MeterInfoValue";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MeterInfoValue.DefaultCellStyle = dataGridViewCellStyle2;
            this.MeterInfoValue.FillWeight = 40F;
            resources.ApplyResources(this.MeterInfoValue, "MeterInfoValue");
            this.MeterInfoValue.Name = "MeterInfoValue";
            this.MeterInfoValue.ReadOnly = true;
            this.MeterInfoValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridMeasure3Phase
            // 
            this.gridMeasure3Phase.AllowUserToAddRows = false;
            this.gridMeasure3Phase.AllowUserToDeleteRows = false;
            this.gridMeasure3Phase.AllowUserToResizeColumns = false;
            this.gridMeasure3Phase.AllowUserToResizeRows = false;
            this.gridMeasure3Phase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMeasure3Phase.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.gridMeasure3Phase, "gridMeasure3Phase");
            this.gridMeasure3Phase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridMeasure3Phase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Measure3PhaseParameter,
            this.Measure3PhaseChannel1,
            this.Measure3PhaseChannel2,
            this.Measure3PhaseChannel3,
            this.Measure3PhaseChannelTotal});
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridMeasure3Phase.DefaultCellStyle = dataGridViewCellStyle17;
            this.gridMeasure3Phase.Name = "gridMeasure3Phase";
            this.gridMeasure3Phase.ReadOnly = true;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMeasure3Phase.RowHeadersDefaultCellStyle = dataGridViewCellStyle34;
            this.gridMeasure3Phase.RowHeadersVisible = false;
            this.gridMeasure3Phase.RowTemplate.Height = 18;
            // 
            // Measure3PhaseParameter
            // 
            this.Measure3PhaseParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Measure3PhaseParameter.DataPropertyName = "Measure3PhaseParameter";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Measure3PhaseParameter.DefaultCellStyle = dataGridViewCellStyle35;
            this.Measure3PhaseParameter.FillWeight = 230F;
            resources.ApplyResources(this.Measure3PhaseParameter, "Measure3PhaseParameter");
            this.Measure3PhaseParameter.Name = "Measure3PhaseParameter";
            this.Measure3PhaseParameter.ReadOnly = true;
            this.Measure3PhaseParameter.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Measure3PhaseParameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Measure3PhaseChannel1
            // 
            this.Measure3PhaseChannel1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Measure3PhaseChannel1.DataPropertyName = "Measure3PhaseChannel1";
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Measure3PhaseChannel1.DefaultCellStyle = dataGridViewCellStyle39;
            resources.ApplyResources(this.Measure3PhaseChannel1, "Measure3PhaseChannel1");
            this.Measure3PhaseChannel1.Name = "Measure3PhaseChannel1";
            this.Measure3PhaseChannel1.ReadOnly = true;
            this.Measure3PhaseChannel1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Measure3PhaseChannel1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Measure3PhaseChannel2
            // 
            this.Measure3PhaseChannel2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Measure3PhaseChannel2.DataPropertyName = "Measure3PhaseChannel2";
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Measure3PhaseChannel2.DefaultCellStyle = dataGridViewCellStyle43;
            resources.ApplyResources(this.Measure3PhaseChannel2, "Measure3PhaseChannel2");
            this.Measure3PhaseChannel2.Name = "Measure3PhaseChannel2";
            this.Measure3PhaseChannel2.ReadOnly = true;
            this.Measure3PhaseChannel2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Measure3PhaseChannel2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Measure3PhaseChannel3
            // 
            this.Measure3PhaseChannel3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Measure3PhaseChannel3.DataPropertyName = "Measure3PhaseChannel3";
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Measure3PhaseChannel3.DefaultCellStyle = dataGridViewCellStyle47;
            resources.ApplyResources(this.Measure3PhaseChannel3, "Measure3PhaseChannel3");
            this.Measure3PhaseChannel3.Name = "Measure3PhaseChannel3";
            this.Measure3PhaseChannel3.ReadOnly = true;
            this.Measure3PhaseChannel3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Measure3PhaseChannel3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Measure3PhaseChannelTotal
            // 
            this.Measure3PhaseChannelTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Measure3PhaseChannelTotal.DataPropertyName = "Measure3PhaseChannelTotal";
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Measure3PhaseChannelTotal.DefaultCellStyle = dataGridViewCellStyle48;
            resources.ApplyResources(this.Measure3PhaseChannelTotal, "Measure3PhaseChannelTotal");
            this.Measure3PhaseChannelTotal.Name = "Measure3PhaseChannelTotal";
            this.Measure3PhaseChannelTotal.ReadOnly = true;
            this.Measure3PhaseChannelTotal.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Measure3PhaseChannelTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblFirmwareData
            // 
            resources.ApplyResources(this.lblFirmwareData, "lblFirmwareData");
            this.lblFirmwareData.Name = "lblFirmwareData";
            // 
            // lblBuildSize
            // 
            resources.ApplyResources(this.lblBuildSize, "lblBuildSize");
            this.lblBuildSize.Name = "lblBuildSize";
            // 
            // lblBuildDateTime
            // 
            resources.ApplyResources(this.lblBuildDateTime, "lblBuildDateTime");
            this.lblBuildDateTime.Name = "lblBuildDateTime";
            // 
            // lblBuildCRC
            // 
            resources.ApplyResources(this.lblBuildCRC, "lblBuildCRC");
            this.lblBuildCRC.Name = "lblBuildCRC";
            // 
            // chkReadingsRepeat
            // 
            resources.ApplyResources(this.chkReadingsRepeat, "chkReadingsRepeat");
            this.chkReadingsRepeat.Name = "chkReadingsRepeat";
            this.toolTip.SetToolTip(this.chkReadingsRepeat, resources.GetString("chkReadingsRepeat.ToolTip"));
            this.chkReadingsRepeat.UseVisualStyleBackColor = true;
            this.chkReadingsRepeat.CheckedChanged += new System.EventHandler(this.chkReadingsRepeat_CheckedChanged);
            // 
            // btnReadingsRefresh
            // 
            resources.ApplyResources(this.btnReadingsRefresh, "btnReadingsRefresh");
            this.btnReadingsRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReadingsRefresh.Name = "btnReadingsRefresh";
            this.toolTip.SetToolTip(this.btnReadingsRefresh, resources.GetString("btnReadingsRefresh.ToolTip"));
            this.btnReadingsRefresh.UseVisualStyleBackColor = true;
            this.btnReadingsRefresh.Click += new System.EventHandler(this.btnReadingsRefresh_Click);
            // 
            // tabEnta
            // 
            this.tabEnta.Controls.Add(this.numBillingDate);
            this.tabEnta.Controls.Add(this.btnBillingDateWrite);
            this.tabEnta.Controls.Add(this.btnBillingDateRead);
            this.tabEnta.Controls.Add(this.label1);
            this.tabEnta.Controls.Add(this.gridEnergyTotal_3Phase);
            this.tabEnta.Controls.Add(this.gridEnergyTotal_1Phase);
            this.tabEnta.Controls.Add(this.btnEntaExport);
            this.tabEnta.Controls.Add(this.lblListEnergyIntervals);
            this.tabEnta.Controls.Add(this.lblViewType);
            this.tabEnta.Controls.Add(this.cboViewType);
            this.tabEnta.Controls.Add(this.lblMonthDayDim);
            this.tabEnta.Controls.Add(this.lblMonthBeginDay);
            this.tabEnta.Controls.Add(this.udnMonthBeginDay);
            this.tabEnta.Controls.Add(this.gridEnta307);
            this.tabEnta.Controls.Add(this.lblIntervalsType);
            this.tabEnta.Controls.Add(this.cboEnta);
            this.tabEnta.Controls.Add(this.btnInitEnta);
            this.tabEnta.Controls.Add(this.btnReadEnta);
            this.tabEnta.Controls.Add(this.gridEnta);
            resources.ApplyResources(this.tabEnta, "tabEnta");
            this.tabEnta.Name = "tabEnta";
            this.tabEnta.UseVisualStyleBackColor = true;
            // 
            // numBillingDate
            // 
            this.numBillingDate.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.numBillingDate, "numBillingDate");
            this.numBillingDate.Maximum = new decimal(new int[] {
            28,
            0,
            0,
            0});
            this.numBillingDate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBillingDate.Name = "numBillingDate";
            this.numBillingDate.ReadOnly = true;
            this.numBillingDate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnBillingDateWrite
            // 
            resources.ApplyResources(this.btnBillingDateWrite, "btnBillingDateWrite");
            this.btnBillingDateWrite.Name = "btnBillingDateWrite";
            this.toolTip.SetToolTip(this.btnBillingDateWrite, resources.GetString("btnBillingDateWrite.ToolTip"));
            this.btnBillingDateWrite.UseVisualStyleBackColor = true;
            this.btnBillingDateWrite.Click += new System.EventHandler(this.btnBillingDateWrite_Click);
            // 
            // btnBillingDateRead
            // 
            resources.ApplyResources(this.btnBillingDateRead, "btnBillingDateRead");
            this.btnBillingDateRead.Name = "btnBillingDateRead";
            this.toolTip.SetToolTip(this.btnBillingDateRead, resources.GetString("btnBillingDateRead.ToolTip"));
            this.btnBillingDateRead.UseVisualStyleBackColor = true;
            this.btnBillingDateRead.Click += new System.EventHandler(this.btnBillingDateRead_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gridEnergyTotal_3Phase
            // 
            this.gridEnergyTotal_3Phase.AllowUserToAddRows = false;
            this.gridEnergyTotal_3Phase.AllowUserToDeleteRows = false;
            this.gridEnergyTotal_3Phase.AllowUserToResizeColumns = false;
            this.gridEnergyTotal_3Phase.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridEnergyTotal_3Phase, "gridEnergyTotal_3Phase");
            this.gridEnergyTotal_3Phase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle55.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle55.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle55.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle55.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle55.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEnergyTotal_3Phase.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle55;
            this.gridEnergyTotal_3Phase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridEnergyTotal_3Phase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EnergyTotal3PhParameter,
            this.EnergyTotal3PhActiveImport,
            this.EnergyTotal3PhActiveExport,
            this.EnergyTotal3PhReactiveImport,
            this.EnergyTotal3PhReactiveExport});
            dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle56.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle56.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle56.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle56.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle56.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEnergyTotal_3Phase.DefaultCellStyle = dataGridViewCellStyle56;
            this.gridEnergyTotal_3Phase.EnableHeadersVisualStyles = false;
            this.gridEnergyTotal_3Phase.Name = "gridEnergyTotal_3Phase";
            this.gridEnergyTotal_3Phase.ReadOnly = true;
            dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle57.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle57.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle57.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle57.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle57.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEnergyTotal_3Phase.RowHeadersDefaultCellStyle = dataGridViewCellStyle57;
            this.gridEnergyTotal_3Phase.RowHeadersVisible = false;
            this.gridEnergyTotal_3Phase.RowTemplate.Height = 18;
            this.gridEnergyTotal_3Phase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridEnergyTotal_3Phase.ShowEditingIcon = false;
            this.gridEnergyTotal_3Phase.StandardTab = true;
            // 
            // EnergyTotal3PhParameter
            // 
            this.EnergyTotal3PhParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EnergyTotal3PhParameter.DataPropertyName = "EnergyTotal3PhParameter";
            dataGridViewCellStyle58.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EnergyTotal3PhParameter.DefaultCellStyle = dataGridViewCellStyle58;
            this.EnergyTotal3PhParameter.FillWeight = 200F;
            resources.ApplyResources(this.EnergyTotal3PhParameter, "EnergyTotal3PhParameter");
            this.EnergyTotal3PhParameter.Name = "EnergyTotal3PhParameter";
            this.EnergyTotal3PhParameter.ReadOnly = true;
            this.EnergyTotal3PhParameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EnergyTotal3PhActiveImport
            // 
            this.EnergyTotal3PhActiveImport.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EnergyTotal3PhActiveImport.DataPropertyName = "EnergyTotal3PhActiveImport";
            dataGridViewCellStyle59.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EnergyTotal3PhActiveImport.DefaultCellStyle = dataGridViewCellStyle59;
            resources.ApplyResources(this.EnergyTotal3PhActiveImport, "EnergyTotal3PhActiveImport");
            this.EnergyTotal3PhActiveImport.Name = "EnergyTotal3PhActiveImport";
            this.EnergyTotal3PhActiveImport.ReadOnly = true;
            this.EnergyTotal3PhActiveImport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EnergyTotal3PhActiveExport
            // 
            this.EnergyTotal3PhActiveExport.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EnergyTotal3PhActiveExport.DataPropertyName = "EnergyTotal3PhActiveExport";
            dataGridViewCellStyle60.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EnergyTotal3PhActiveExport.DefaultCellStyle = dataGridViewCellStyle60;
            resources.ApplyResources(this.EnergyTotal3PhActiveExport, "EnergyTotal3PhActiveExport");
            this.EnergyTotal3PhActiveExport.Name = "EnergyTotal3PhActiveExport";
            this.EnergyTotal3PhActiveExport.ReadOnly = true;
            this.EnergyTotal3PhActiveExport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EnergyTotal3PhReactiveImport
            // 
            this.EnergyTotal3PhReactiveImport.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EnergyTotal3PhReactiveImport.DataPropertyName = "EnergyTotal3PhReactiveImport";
            dataGridViewCellStyle61.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EnergyTotal3PhReactiveImport.DefaultCellStyle = dataGridViewCellStyle61;
            resources.ApplyResources(this.EnergyTotal3PhReactiveImport, "EnergyTotal3PhReactiveImport");
            this.EnergyTotal3PhReactiveImport.Name = "EnergyTotal3PhReactiveImport";
            this.EnergyTotal3PhReactiveImport.ReadOnly = true;
            this.EnergyTotal3PhReactiveImport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EnergyTotal3PhReactiveExport
            // 
            this.EnergyTotal3PhReactiveExport.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EnergyTotal3PhReactiveExport.DataPropertyName = "EnergyTotal3PhReactiveExport";
            dataGridViewCellStyle62.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EnergyTotal3PhReactiveExport.DefaultCellStyle = dataGridViewCellStyle62;
            resources.ApplyResources(this.EnergyTotal3PhReactiveExport, "EnergyTotal3PhReactiveExport");
            this.EnergyTotal3PhReactiveExport.Name = "EnergyTotal3PhReactiveExport";
            this.EnergyTotal3PhReactiveExport.ReadOnly = true;
            this.EnergyTotal3PhReactiveExport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridEnergyTotal_1Phase
            // 
            this.gridEnergyTotal_1Phase.AllowUserToAddRows = false;
            this.gridEnergyTotal_1Phase.AllowUserToDeleteRows = false;
            this.gridEnergyTotal_1Phase.AllowUserToResizeColumns = false;
            this.gridEnergyTotal_1Phase.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridEnergyTotal_1Phase, "gridEnergyTotal_1Phase");
            this.gridEnergyTotal_1Phase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle63.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle63.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle63.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle63.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle63.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle63.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEnergyTotal_1Phase.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle63;
            this.gridEnergyTotal_1Phase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridEnergyTotal_1Phase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EnergyTotal1PhaseParameter,
            this.EnergyTotal1PhaseValue});
            dataGridViewCellStyle64.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle64.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle64.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle64.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle64.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle64.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEnergyTotal_1Phase.DefaultCellStyle = dataGridViewCellStyle64;
            this.gridEnergyTotal_1Phase.EnableHeadersVisualStyles = false;
            this.gridEnergyTotal_1Phase.Name = "gridEnergyTotal_1Phase";
            this.gridEnergyTotal_1Phase.ReadOnly = true;
            dataGridViewCellStyle76.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle76.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle76.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle76.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle76.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle76.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEnergyTotal_1Phase.RowHeadersDefaultCellStyle = dataGridViewCellStyle76;
            this.gridEnergyTotal_1Phase.RowHeadersVisible = false;
            this.gridEnergyTotal_1Phase.RowTemplate.Height = 18;
            this.gridEnergyTotal_1Phase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridEnergyTotal_1Phase.ShowEditingIcon = false;
            this.gridEnergyTotal_1Phase.StandardTab = true;
            // 
            // EnergyTotal1PhaseParameter
            // 
            this.EnergyTotal1PhaseParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EnergyTotal1PhaseParameter.DataPropertyName = "EnergyTotal1PhaseParameter";
            dataGridViewCellStyle77.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle77.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EnergyTotal1PhaseParameter.DefaultCellStyle = dataGridViewCellStyle77;
            resources.ApplyResources(this.EnergyTotal1PhaseParameter, "EnergyTotal1PhaseParameter");
            this.EnergyTotal1PhaseParameter.Name = "EnergyTotal1PhaseParameter";
            this.EnergyTotal1PhaseParameter.ReadOnly = true;
            this.EnergyTotal1PhaseParameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EnergyTotal1PhaseValue
            // 
            this.EnergyTotal1PhaseValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EnergyTotal1PhaseValue.DataPropertyName = "EnergyTotal1PhaseValue";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EnergyTotal1PhaseValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.EnergyTotal1PhaseValue.FillWeight = 30F;
            resources.ApplyResources(this.EnergyTotal1PhaseValue, "EnergyTotal1PhaseValue");
            this.EnergyTotal1PhaseValue.Name = "EnergyTotal1PhaseValue";
            this.EnergyTotal1PhaseValue.ReadOnly = true;
            this.EnergyTotal1PhaseValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnEntaExport
            // 
            resources.ApplyResources(this.btnEntaExport, "btnEntaExport");
            this.btnEntaExport.Name = "btnEntaExport";
            this.toolTip.SetToolTip(this.btnEntaExport, resources.GetString("btnEntaExport.ToolTip"));
            this.btnEntaExport.UseVisualStyleBackColor = true;
            this.btnEntaExport.Click += new System.EventHandler(this.btnEntaExport_Click);
            // 
            // lblListEnergyIntervals
            // 
            resources.ApplyResources(this.lblListEnergyIntervals, "lblListEnergyIntervals");
            this.lblListEnergyIntervals.Name = "lblListEnergyIntervals";
            // 
            // lblViewType
            // 
            resources.ApplyResources(this.lblViewType, "lblViewType");
            this.lblViewType.Name = "lblViewType";
            // 
            // cboViewType
            // 
            resources.ApplyResources(this.cboViewType, "cboViewType");
            this.cboViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboViewType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboViewType.FormattingEnabled = true;
            this.cboViewType.Items.AddRange(new object[] {
            resources.GetString("cboViewType.Items"),
            resources.GetString("cboViewType.Items1")});
            this.cboViewType.Name = "cboViewType";
            this.toolTip.SetToolTip(this.cboViewType, resources.GetString("cboViewType.ToolTip"));
            // 
            // lblMonthDayDim
            // 
            resources.ApplyResources(this.lblMonthDayDim, "lblMonthDayDim");
            this.lblMonthDayDim.Name = "lblMonthDayDim";
            // 
            // lblMonthBeginDay
            // 
            resources.ApplyResources(this.lblMonthBeginDay, "lblMonthBeginDay");
            this.lblMonthBeginDay.Name = "lblMonthBeginDay";
            // 
            // udnMonthBeginDay
            // 
            this.udnMonthBeginDay.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.udnMonthBeginDay, "udnMonthBeginDay");
            this.udnMonthBeginDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.udnMonthBeginDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udnMonthBeginDay.Name = "udnMonthBeginDay";
            this.udnMonthBeginDay.ReadOnly = true;
            this.udnMonthBeginDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gridEnta307
            // 
            this.gridEnta307.AllowUserToAddRows = false;
            this.gridEnta307.AllowUserToDeleteRows = false;
            this.gridEnta307.AllowUserToResizeColumns = false;
            this.gridEnta307.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridEnta307, "gridEnta307");
            this.gridEnta307.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle65.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle65.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle65.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle65.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle65.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle65.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEnta307.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle65;
            this.gridEnta307.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridEnta307.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EntaN,
            this.EntaD,
            this.EntaAImport,
            this.EntaAExport,
            this.EntaRImport,
            this.EntaRExport});
            dataGridViewCellStyle66.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle66.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle66.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle66.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle66.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle66.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEnta307.DefaultCellStyle = dataGridViewCellStyle66;
            this.gridEnta307.EnableHeadersVisualStyles = false;
            this.gridEnta307.Name = "gridEnta307";
            this.gridEnta307.ReadOnly = true;
            dataGridViewCellStyle67.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle67.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle67.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle67.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle67.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle67.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEnta307.RowHeadersDefaultCellStyle = dataGridViewCellStyle67;
            this.gridEnta307.RowHeadersVisible = false;
            this.gridEnta307.RowTemplate.Height = 18;
            this.gridEnta307.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridEnta307.StandardTab = true;
            this.toolTip.SetToolTip(this.gridEnta307, resources.GetString("gridEnta307.ToolTip"));
            // 
            // EntaN
            // 
            this.EntaN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EntaN.DataPropertyName = "EntaNumber";
            dataGridViewCellStyle68.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EntaN.DefaultCellStyle = dataGridViewCellStyle68;
            this.EntaN.FillWeight = 60F;
            resources.ApplyResources(this.EntaN, "EntaN");
            this.EntaN.Name = "EntaN";
            this.EntaN.ReadOnly = true;
            this.EntaN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EntaD
            // 
            this.EntaD.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EntaD.DataPropertyName = "EntaDateTime";
            dataGridViewCellStyle69.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle69.Format = "g";
            dataGridViewCellStyle69.NullValue = null;
            this.EntaD.DefaultCellStyle = dataGridViewCellStyle69;
            this.EntaD.FillWeight = 200F;
            resources.ApplyResources(this.EntaD, "EntaD");
            this.EntaD.Name = "EntaD";
            this.EntaD.ReadOnly = true;
            this.EntaD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EntaAImport
            // 
            this.EntaAImport.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EntaAImport.DataPropertyName = "EntaAImport";
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle52.Format = "#0.000";
            dataGridViewCellStyle52.NullValue = "-";
            this.EntaAImport.DefaultCellStyle = dataGridViewCellStyle52;
            resources.ApplyResources(this.EntaAImport, "EntaAImport");
            this.EntaAImport.Name = "EntaAImport";
            this.EntaAImport.ReadOnly = true;
            this.EntaAImport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EntaAExport
            // 
            this.EntaAExport.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EntaAExport.DataPropertyName = "EntaAExport";
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle53.Format = "#0.000";
            dataGridViewCellStyle53.NullValue = "-";
            this.EntaAExport.DefaultCellStyle = dataGridViewCellStyle53;
            resources.ApplyResources(this.EntaAExport, "EntaAExport");
            this.EntaAExport.Name = "EntaAExport";
            this.EntaAExport.ReadOnly = true;
            this.EntaAExport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EntaRImport
            // 
            this.EntaRImport.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EntaRImport.DataPropertyName = "EntaRImport";
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle54.Format = "#0.000";
            dataGridViewCellStyle54.NullValue = "-";
            this.EntaRImport.DefaultCellStyle = dataGridViewCellStyle54;
            resources.ApplyResources(this.EntaRImport, "EntaRImport");
            this.EntaRImport.Name = "EntaRImport";
            this.EntaRImport.ReadOnly = true;
            this.EntaRImport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EntaRExport
            // 
            this.EntaRExport.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EntaRExport.DataPropertyName = "EntaRExport";
            dataGridViewCellStyle70.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle70.Format = "#0.000";
            dataGridViewCellStyle70.NullValue = "-";
            this.EntaRExport.DefaultCellStyle = dataGridViewCellStyle70;
            resources.ApplyResources(this.EntaRExport, "EntaRExport");
            this.EntaRExport.Name = "EntaRExport";
            this.EntaRExport.ReadOnly = true;
            this.EntaRExport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblIntervalsType
            // 
            resources.ApplyResources(this.lblIntervalsType, "lblIntervalsType");
            this.lblIntervalsType.Name = "lblIntervalsType";
            // 
            // cboEnta
            // 
            resources.ApplyResources(this.cboEnta, "cboEnta");
            this.cboEnta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnta.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboEnta.FormattingEnabled = true;
            this.cboEnta.Items.AddRange(new object[] {
            resources.GetString("cboEnta.Items"),
            resources.GetString("cboEnta.Items1"),
            resources.GetString("cboEnta.Items2"),
            resources.GetString("cboEnta.Items3"),
            resources.GetString("cboEnta.Items4")});
            this.cboEnta.Name = "cboEnta";
            this.cboEnta.SelectedIndexChanged += new System.EventHandler(this.EntaEnabledChange);
            this.toolTip.SetToolTip(this.cboEnta, resources.GetString("cboEnta.ToolTip"));
            // 
            // btnInitEnta
            // 
            resources.ApplyResources(this.btnInitEnta, "btnInitEnta");
            this.btnInitEnta.Name = "btnInitEnta";
            this.toolTip.SetToolTip(this.btnInitEnta, resources.GetString("btnInitEnta.ToolTip"));
            this.btnInitEnta.UseVisualStyleBackColor = true;
            this.btnInitEnta.Click += new System.EventHandler(this.btnInitEnta_Click);
            // 
            // btnReadEnta
            // 
            resources.ApplyResources(this.btnReadEnta, "btnReadEnta");
            this.btnReadEnta.Name = "btnReadEnta";
            this.toolTip.SetToolTip(this.btnReadEnta, resources.GetString("btnReadEnta.ToolTip"));
            this.btnReadEnta.UseVisualStyleBackColor = true;
            this.btnReadEnta.Click += new System.EventHandler(this.btnReadEnta_Click);
            // 
            // gridEnta
            // 
            this.gridEnta.AllowUserToAddRows = false;
            this.gridEnta.AllowUserToDeleteRows = false;
            this.gridEnta.AllowUserToResizeColumns = false;
            this.gridEnta.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridEnta, "gridEnta");
            this.gridEnta.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle71.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle71.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle71.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle71.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle71.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle71.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEnta.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle71;
            this.gridEnta.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridEnta.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Enta,
            this.EntaDateTime_С,
            this.EntaValueP,
            this.EntaValueR});
            dataGridViewCellStyle72.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle72.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle72.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle72.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle72.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle72.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEnta.DefaultCellStyle = dataGridViewCellStyle72;
            this.gridEnta.EnableHeadersVisualStyles = false;
            this.gridEnta.Name = "gridEnta";
            this.gridEnta.ReadOnly = true;
            dataGridViewCellStyle73.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle73.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle73.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle73.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle73.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle73.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEnta.RowHeadersDefaultCellStyle = dataGridViewCellStyle73;
            this.gridEnta.RowHeadersVisible = false;
            this.gridEnta.RowTemplate.Height = 18;
            this.gridEnta.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridEnta.StandardTab = true;
            this.toolTip.SetToolTip(this.gridEnta, resources.GetString("gridEnta.ToolTip"));
            // 
            // Enta
            // 
            this.Enta.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Enta.DataPropertyName = "EntaNumber";
            dataGridViewCellStyle74.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Enta.DefaultCellStyle = dataGridViewCellStyle74;
            this.Enta.FillWeight = 60F;
            resources.ApplyResources(this.Enta, "Enta");
            this.Enta.Name = "Enta";
            this.Enta.ReadOnly = true;
            this.Enta.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EntaDateTime_С
            // 
            this.EntaDateTime_С.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EntaDateTime_С.DataPropertyName = "EntaDateTime";
            dataGridViewCellStyle75.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle75.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle75.Format = "g";
            dataGridViewCellStyle75.NullValue = null;
            this.EntaDateTime_С.DefaultCellStyle = dataGridViewCellStyle75;
            this.EntaDateTime_С.FillWeight = 120F;
            resources.ApplyResources(this.EntaDateTime_С, "EntaDateTime_С");
            this.EntaDateTime_С.Name = "EntaDateTime_С";
            this.EntaDateTime_С.ReadOnly = true;
            this.EntaDateTime_С.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EntaValueP
            // 
            this.EntaValueP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EntaValueP.DataPropertyName = "EntaValueP";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle18.Format = "#0.000";
            dataGridViewCellStyle18.NullValue = "-";
            this.EntaValueP.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.EntaValueP, "EntaValueP");
            this.EntaValueP.Name = "EntaValueP";
            this.EntaValueP.ReadOnly = true;
            this.EntaValueP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EntaValueR
            // 
            this.EntaValueR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        }
	}
}
