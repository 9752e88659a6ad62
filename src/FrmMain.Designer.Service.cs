using System;
using System.Drawing;
using System.Windows.Forms;
using MeterTool;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace MeterTool
{
    /// <summary>
    /// Clase FrmMain
    /// </summary>
    public partial class FrmMain : System.Windows.Forms.Form
    {
        // Métodos de la parte 6.

        private void InitializeComponentPart6()
        {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            //
            // gridAdjustments
            //
            gridAdjustments.EnableHeadersVisualStyles = false;
            gridAdjustments.Name = "gridAdjustments";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(204));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            gridAdjustments.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            gridAdjustments.RowHeadersVisible = false;
            gridAdjustments.RowTemplate.Height = 18;
            gridAdjustments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            gridAdjustments.StandardTab = true;
            gridAdjustments.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(gridAdjustments_CellFormatting);
            gridAdjustments.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(gridAdjustments_CellParsing);
            gridAdjustments.Leave += new System.EventHandler(grid_Leave);
            //
            // gridAdjustmentsName
            //
            gridAdjustmentsName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            gridAdjustmentsName.DataPropertyName = "gridAdjustmentsName";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(204));
            gridAdjustmentsName.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(gridAdjustmentsName, "gridAdjustmentsName");
            gridAdjustmentsName.Name = "gridAdjustmentsName";
            gridAdjustmentsName.ReadOnly = true;
            gridAdjustmentsName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            gridAdjustmentsValue0.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            gridAdjustmentsValue0.DataPropertyName = "gridAdjustmentsValue0";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(204));
            gridAdjustmentsValue0.DefaultCellStyle = dataGridViewCellStyle3;
            gridAdjustmentsValue0.FillWeight = 30F;
            resources.ApplyResources(gridAdjustmentsValue0, "gridAdjustmentsValue0");
            gridAdjustmentsValue0.Name = "gridAdjustmentsValue0";
            gridAdjustmentsValue0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            gridAdjustmentsValue1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            gridAdjustmentsValue1.DataPropertyName = "gridAdjustmentsValue1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(204));
            gridAdjustmentsValue1.DefaultCellStyle = dataGridViewCellStyle4;
            gridAdjustmentsValue1.FillWeight = 30F;
            resources.ApplyResources(gridAdjustmentsValue1, "gridAdjustmentsValue1");
            gridAdjustmentsValue1.Name = "gridAdjustmentsValue1";
            gridAdjustmentsValue1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // tabVPP
            //
            tabVPP.Controls.Add(btnWriteVpp);
            tabVPP.Controls.Add(btnReadVpp);
            tabVPP.Controls.Add(lblVppTableName);
            tabVPP.Controls.Add(gridVpp);
            resources.ApplyResources(tabVPP, "tabVPP");
            tabVPP.Name = "tabVPP";
            tabVPP.UseVisualStyleBackColor = true;
            //
            // btnWriteVpp
            //
            btnWriteVpp.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(btnWriteVpp, "btnWriteVpp");
            btnWriteVpp.Name = "btnWriteVpp";
            toolTip.SetToolTip(btnWriteVpp, resources.GetString("btnWriteVpp.ToolTip"));
            btnWriteVpp.UseVisualStyleBackColor = true;
            btnWriteVpp.Click += new System.EventHandler(btnWriteVpp_Click);
            //
            // btnReadVpp
            //
            btnReadVpp.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(btnReadVpp, "btnReadVpp");
            btnReadVpp.Name = "btnReadVpp";
            toolTip.SetToolTip(btnReadVpp, resources.GetString("btnReadVpp.ToolTip"));
            btnReadVpp.UseVisualStyleBackColor = true;
            btnReadVpp.Click += new System.EventHandler(btnReadVpp_Click);
            //
            // lblVppTableName
            //
            resources.ApplyResources(lblVppTableName, "lblVppTableName");
            lblVppTableName.Name = "lblVppTableName";
            //
            // gridVpp
            //
            gridVpp.AllowUserToAddRows = false;
            gridVpp.AllowUserToDeleteRows = false;
            gridVpp.AllowUserToResizeColumns = false;
            gridVpp.AllowUserToResizeRows = false;
            gridVpp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(204));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            gridVpp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(gridVpp, "gridVpp");
            gridVpp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridVpp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            gridtxtPhase,
            gridtxtVrms,
            gridtxtVpp,
            gridtxtVGain,
            gridtxtVOffset});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(204));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            gridVpp.DefaultCellStyle = dataGridViewCellStyle6;
            gridVpp.Name = "gridVpp";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(204));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            gridVpp.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            gridVpp.RowHeadersVisible = false;
            gridVpp.RowTemplate.Height = 18;
            gridVpp.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(gridVpp_CellEndEdit);
            gridVpp.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(gridVpp_RowsAdded);
            //
            // gridtxtPhase
            //
            gridtxtPhase.DataPropertyName = "gridtxtPhase";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridtxtPhase.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(gridtxtPhase, "gridtxtPhase");
            gridtxtPhase.Name = "gridtxtPhase";
            //
            // gridtxtVrms
            //
            gridtxtVrms.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            gridtxtVrms.DataPropertyName = "gridtxtVrms";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            gridtxtVrms.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(gridtxtVrms, "gridtxtVrms");
            gridtxtVrms.Name = "gridtxtVrms";
            gridtxtVrms.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            gridtxtVrms.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // gridtxtVpp
            //
            gridtxtVpp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            gridtxtVpp.DataPropertyName = "gridtxtVpp";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            gridtxtVpp.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(gridtxtVpp, "gridtxtVpp");
            gridtxtVpp.Name = "gridtxtVpp";
            gridtxtVpp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            gridtxtVpp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // gridtxtVGain
            //
            gridtxtVGain.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            gridtxtVGain.DataPropertyName = "gridtxtVGain";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            gridtxtVGain.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(gridtxtVGain, "gridtxtVGain");
            gridtxtVGain.Name = "gridtxtVGain";
            gridtxtVGain.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            gridtxtVGain.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // gridtxtVOffset
            //
            gridtxtVOffset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            gridtxtVOffset.DataPropertyName = "gridtxtVOffset";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            gridtxtVOffset.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(gridtxtVOffset, "gridtxtVOffset");
            gridtxtVOffset.Name = "gridtxtVOffset";
            gridtxtVOffset.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            gridtxtVOffset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // tabFactory
            //
            tabFactory.Controls.Add(pnlFactoryFeed);
            tabFactory.Controls.Add(grpFactoryManual);
            tabFactory.Controls.Add(lstFactorySelector);
            tabFactory.Controls.Add(grpFactoryAuto);
            tabFactory.Controls.Add(pnlFactoryLog);
            resources.ApplyResources(tabFactory, "tabFactory");
            tabFactory.Name = "tabFactory";
            tabFactory.UseVisualStyleBackColor = true;
            //
            // pnlFactoryFeed
            //
            resources.ApplyResources(pnlFactoryFeed, "pnlFactoryFeed");
            pnlFactoryFeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlFactoryFeed.Controls.Add(lblFactoryFeed);
            pnlFactoryFeed.Name = "pnlFactoryFeed";
            //
            // lblFactoryFeed
            //
            resources.ApplyResources(lblFactoryFeed, "lblFactoryFeed");
            lblFactoryFeed.BackColor = System.Drawing.Color.LightCyan;
            lblFactoryFeed.Name = "lblFactoryFeed";
            //
            // grpFactoryManual
            //
            grpFactoryManual.Controls.Add(btnFactoryCalibrateRtc);
            grpFactoryManual.Controls.Add(btnFactoryWriteAllSettings);
            grpFactoryManual.Controls.Add(btnFactoryCalibrateE);
            grpFactoryManual.Controls.Add(btnFactoryCalibrateD);
            grpFactoryManual.Controls.Add(btnFactoryCalibrateC);
            grpFactoryManual.Controls.Add(btnFactoryCalibrateB);
            grpFactoryManual.Controls.Add(btnFactoryCalibrateA);
            resources.ApplyResources(grpFactoryManual, "grpFactoryManual");
            grpFactoryManual.Name = "grpFactoryManual";
            grpFactoryManual.TabStop = false;
            //
            // btnFactoryCalibrateRtc
            //
            resources.ApplyResources(btnFactoryCalibrateRtc, "btnFactoryCalibrateRtc");
            btnFactoryCalibrateRtc.Name = "btnFactoryCalibrateRtc";
            btnFactoryCalibrateRtc.Tag = "ECHO \"Not implemented.\"";
            btnFactoryCalibrateRtc.UseVisualStyleBackColor = true;
            btnFactoryCalibrateRtc.Click += new System.EventHandler(btnFactory_Click);
            //
            // btnFactoryWriteAllSettings
            //
            resources.ApplyResources(btnFactoryWriteAllSettings, "btnFactoryWriteAllSettings");
            btnFactoryWriteAllSettings.Name = "btnFactoryWriteAllSettings";
            btnFactoryWriteAllSettings.Tag = "|WRITE 15 20 21 22 23 24 25 26 27 28 29 30 31|WRITE 11 36 37 40 61 63 64 65|LISTI" +
    "NIT 16 18 59 60|SETRTC|";
            btnFactoryWriteAllSettings.UseVisualStyleBackColor = true;
            btnFactoryWriteAllSettings.Click += new System.EventHandler(btnFactory_Click);
            //
            // btnFactoryCalibrateE
            //
            resources.ApplyResources(btnFactoryCalibrateE, "btnFactoryCalibrateE");
            btnFactoryCalibrateE.Name = "btnFactoryCalibrateE";
            btnFactoryCalibrateE.Tag = "FEED 230 0 0|CALIBRATE E";
            btnFactoryCalibrateE.UseVisualStyleBackColor = true;
            btnFactoryCalibrateE.Click += new System.EventHandler(btnFactory_Click);
            //
            // btnFactoryCalibrateD
            //
            resources.ApplyResources(btnFactoryCalibrateD, "btnFactoryCalibrateD");
            btnFactoryCalibrateD.Name = "btnFactoryCalibrateD";
            btnFactoryCalibrateD.Tag = "FEED 230 0.5 0|CALIBRATE D";
            btnFactoryCalibrateD.UseVisualStyleBackColor = true;
            btnFactoryCalibrateD.Click += new System.EventHandler(btnFactory_Click);
            //
            // btnFactoryCalibrateC
            //
            resources.ApplyResources(btnFactoryCalibrateC, "btnFactoryCalibrateC");
            btnFactoryCalibrateC.Name = "btnFactoryCalibrateC";
            btnFactoryCalibrateC.Tag = "FEED 230 20 60|CALIBRATE C";
            btnFactoryCalibrateC.UseVisualStyleBackColor = true;
            btnFactoryCalibrateC.Click += new System.EventHandler(btnFactory_Click);
            //
            // btnFactoryCalibrateB
            //
            resources.ApplyResources(btnFactoryCalibrateB, "btnFactoryCalibrateB");
            btnFactoryCalibrateB.Name = "btnFactoryCalibrateB";
            btnFactoryCalibrateB.Tag = "FEED 230 20 0|CALIBRATE B";
            btnFactoryCalibrateB.UseVisualStyleBackColor = true;
            btnFactoryCalibrateB.Click += new System.EventHandler(btnFactory_Click);
            //
            // btnFactoryCalibrateA
            //
            resources.ApplyResources(btnFactoryCalibrateA, "btnFactoryCalibrateA");
            btnFactoryCalibrateA.Name = "btnFactoryCalibrateA";
            btnFactoryCalibrateA.Tag = "FEED 230 0 0|SET 16384 16384 0 0 0|CALIBRATE A";
            btnFactoryCalibrateA.UseVisualStyleBackColor = true;
            btnFactoryCalibrateA.Click += new System.EventHandler(btnFactory_Click);
            //
            // lstFactorySelector
            //
            lstFactorySelector.FormattingEnabled = true;
            lstFactorySelector.Items.AddRange(new object[] {
            resources.GetString("lstFactorySelector.Items"),
            resources.GetString("lstFactorySelector.Items1"),
            resources.GetString("lstFactorySelector.Items2"),
            resources.GetString("lstFactorySelector.Items3"),
            resources.GetString("lstFactorySelector.Items4"),
            resources.GetString("lstFactorySelector.Items5"),
            resources.GetString("lstFactorySelector.Items6"),
            resources.GetString("lstFactorySelector.Items7"),
            resources.GetString("lstFactorySelector.Items8"),
            resources.GetString("lstFactorySelector.Items9"),
            resources.GetString("lstFactorySelector.Items10"),
            resources.GetString("lstFactorySelector.Items11"),
            resources.GetString("lstFactorySelector.Items12"),
            resources.GetString("lstFactorySelector.Items13"),
            resources.GetString("lstFactorySelector.Items14"),
            resources.GetString("lstFactorySelector.Items15"),
            resources.GetString("lstFactorySelector.Items16"),
            resources.GetString("lstFactorySelector.Items17"),
            resources.GetString("lstFactorySelector.Items18"),
            resources.GetString("lstFactorySelector.Items19"),
            resources.GetString("lstFactorySelector.Items20"),
            resources.GetString("lstFactorySelector.Items21"),
            resources.GetString("lstFactorySelector.Items22"),
            resources.GetString("lstFactorySelector.Items23"),
            resources.GetString("lstFactorySelector.Items24")});
            resources.ApplyResources(lstFactorySelector, "lstFactorySelector");
            lstFactorySelector.Name = "lstFactorySelector";
            lstFactorySelector.SelectedIndexChanged += new System.EventHandler(lstFactorySelector_SelectedIndexChanged);
            //
            // grpFactoryAuto
            //
            grpFactoryAuto.Controls.Add(txtFactoryScript);
            grpFactoryAuto.Controls.Add(btnFactoryOpenScript);
            grpFactoryAuto.Controls.Add(btnFactoryExecuteScript);
            grpFactoryAuto.Controls.Add(btnFactoryCancel);
            resources.ApplyResources(grpFactoryAuto, "grpFactoryAuto");
            grpFactoryAuto.Name = "grpFactoryAuto";
            grpFactoryAuto.TabStop = false;
            //
            // txtFactoryScript
            //
            resources.ApplyResources(txtFactoryScript, "txtFactoryScript");
            txtFactoryScript.Name = "txtFactoryScript";
            //
            // btnFactoryOpenScript
            //
            resources.ApplyResources(btnFactoryOpenScript, "btnFactoryOpenScript");
            btnFactoryOpenScript.Name = "btnFactoryOpenScript";
            btnFactoryOpenScript.UseVisualStyleBackColor = true;
            btnFactoryOpenScript.Click += new System.EventHandler(btnFactoryOpenScript_Click);
            //
            // btnFactoryExecuteScript
            //
            resources.ApplyResources(btnFactoryExecuteScript, "btnFactoryExecuteScript");
            btnFactoryExecuteScript.Name = "btnFactoryExecuteScript";
            btnFactoryExecuteScript.UseVisualStyleBackColor = true;
            btnFactoryExecuteScript.Click += new System.EventHandler(btnFactoryExecuteScript_Click);
            //
            // btnFactoryCancel
            //
            resources.ApplyResources(btnFactoryCancel, "btnFactoryCancel");
            btnFactoryCancel.Name = "btnFactoryCancel";
            btnFactoryCancel.UseVisualStyleBackColor = true;
            btnFactoryCancel.Click += new System.EventHandler(btnFactoryCancel_Click);
            //
            // pnlFactoryLog
            //
            pnlFactoryLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlFactoryLog.Controls.Add(rtfFactoryLog);
            resources.ApplyResources(pnlFactoryLog, "pnlFactoryLog");
            pnlFactoryLog.Name = "pnlFactoryLog";
            //
            // rtfFactoryLog
            //
            rtfFactoryLog.BackColor = System.Drawing.SystemColors.Control;
            rtfFactoryLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(rtfFactoryLog, "rtfFactoryLog");
            rtfFactoryLog.Name = "rtfFactoryLog";
            rtfFactoryLog.ReadOnly = true;
            //
            // tabGSM
            //
            tabGSM.Controls.Add(txtGSMModemInit);
            tabGSM.Controls.Add(txtGSMPhoneNumber);
            tabGSM.Controls.Add(cboServerPort);
            tabGSM.Controls.Add(cboServerIP);
            tabGSM.Controls.Add(lblTCP);
            tabGSM.Controls.Add(lblGSM);
            tabGSM.Controls.Add(btnTCPDisconnect);
            tabGSM.Controls.Add(btnTCPConnect);
            tabGSM.Controls.Add(lblServerPort);
            tabGSM.Controls.Add(lblServerIP);
            tabGSM.Controls.Add(lblServerTimeout);
            tabGSM.Controls.Add(txtServerTimeout);
            tabGSM.Controls.Add(chkEcho);
            tabGSM.Controls.Add(lblGSMAnswerTimeout);
            tabGSM.Controls.Add(txtGSMAnswerTimeout);
            tabGSM.Controls.Add(lblGSMModemInit);
            tabGSM.Controls.Add(lblGSMPhoneNumber);
            tabGSM.Controls.Add(btnGSMDisconnect);
            tabGSM.Controls.Add(btnGSMConnect);
            resources.ApplyResources(tabGSM, "tabGSM");
            tabGSM.Name = "tabGSM";
            tabGSM.UseVisualStyleBackColor = true;
            //
            // txtGSMModemInit
            //
            resources.ApplyResources(txtGSMModemInit, "txtGSMModemInit");
            txtGSMModemInit.Name = "txtGSMModemInit";
            toolTip.SetToolTip(txtGSMModemInit, resources.GetString("txtGSMModemInit.ToolTip"));
            //
            // txtGSMPhoneNumber
            //
            resources.ApplyResources(txtGSMPhoneNumber, "txtGSMPhoneNumber");
            txtGSMPhoneNumber.Name = "txtGSMPhoneNumber";
            toolTip.SetToolTip(txtGSMPhoneNumber, resources.GetString("txtGSMPhoneNumber.ToolTip"));
            //
            // cboServerPort
            //
            cboServerPort.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboServerPort.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboServerPort.ForeColor = System.Drawing.SystemColors.ControlText;
            cboServerPort.FormattingEnabled = true;
            resources.ApplyResources(cboServerPort, "cboServerPort");
            cboServerPort.Name = "cboServerPort";
            toolTip.SetToolTip(cboServerPort, resources.GetString("cboServerPort.ToolTip"));
            //
            // cboServerIP
            //
            cboServerIP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            cboServerIP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.HistoryList;
            cboServerIP.ForeColor = System.Drawing.SystemColors.ControlText;
            cboServerIP.FormattingEnabled = true;
            resources.ApplyResources(cboServerIP, "cboServerIP");
            cboServerIP.Name = "cboServerIP";
            toolTip.SetToolTip(cboServerIP, resources.GetString("cboServerIP.ToolTip"));
            //
            // lblTCP
            //
            resources.ApplyResources(lblTCP, "lblTCP");
            lblTCP.Name = "lblTCP";
            //
            // lblGSM
            //
            resources.ApplyResources(lblGSM, "lblGSM");
            lblGSM.Name = "lblGSM";
            //
            // btnTCPDisconnect
            //
            resources.ApplyResources(btnTCPDisconnect, "btnTCPDisconnect");
            btnTCPDisconnect.Name = "btnTCPDisconnect";
            btnTCPDisconnect.UseVisualStyleBackColor = true;
            btnTCPDisconnect.Click += new System.EventHandler(btnTCPDisconnect_Click);
            //
            // btnTCPConnect
            //
            resources.ApplyResources(btnTCPConnect, "btnTCPConnect");
            btnTCPConnect.Name = "btnTCPConnect";
            btnTCPConnect.UseVisualStyleBackColor = true;
            btnTCPConnect.Click += new System.EventHandler(btnTCPConnect_Click);
            //
            // lblServerPort
            //
            resources.ApplyResources(lblServerPort, "lblServerPort");
            lblServerPort.Name = "lblServerPort";
            //
            // lblServerIP
            //
            resources.ApplyResources(lblServerIP, "lblServerIP");
            lblServerIP.Name = "lblServerIP";
            //
            // lblServerTimeout
            //
            resources.ApplyResources(lblServerTimeout, "lblServerTimeout");
            lblServerTimeout.Name = "lblServerTimeout";
            //
            // txtServerTimeout
            //
            txtServerTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtServerTimeout, "txtServerTimeout");
            txtServerTimeout.Name = "txtServerTimeout";
            txtServerTimeout.Tag = "";
            txtServerTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(digitOnly_KeyPress);
            //
            // chkEcho
            //
            chkEcho.Checked = true;
            chkEcho.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(chkEcho, "chkEcho");
            chkEcho.Name = "chkEcho";
            toolTip.SetToolTip(chkEcho, resources.GetString("chkEcho.ToolTip"));
            chkEcho.UseVisualStyleBackColor = true;
            //
            // lblGSMAnswerTimeout
            //
            resources.ApplyResources(lblGSMAnswerTimeout, "lblGSMAnswerTimeout");
            lblGSMAnswerTimeout.Name = "lblGSMAnswerTimeout";
            //
            // txtGSMAnswerTimeout
            //
            txtGSMAnswerTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtGSMAnswerTimeout, "txtGSMAnswerTimeout");
            txtGSMAnswerTimeout.Name = "txtGSMAnswerTimeout";
            txtGSMAnswerTimeout.Tag = "";
            toolTip.SetToolTip(txtGSMAnswerTimeout, resources.GetString("txtGSMAnswerTimeout.ToolTip"));
            txtGSMAnswerTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(digitOnly_KeyPress);
            //
            // lblGSMModemInit
            //
            resources.ApplyResources(lblGSMModemInit, "lblGSMModemInit");
            lblGSMModemInit.Name = "lblGSMModemInit";
            //
            // lblGSMPhoneNumber
            //
            resources.ApplyResources(lblGSMPhoneNumber, "lblGSMPhoneNumber");
            lblGSMPhoneNumber.Name = "lblGSMPhoneNumber";
            //
            // btnGSMDisconnect
            //
            resources.ApplyResources(btnGSMDisconnect, "btnGSMDisconnect");
            btnGSMDisconnect.Name = "btnGSMDisconnect";
            btnGSMDisconnect.UseVisualStyleBackColor = true;
            btnGSMDisconnect.Click += new System.EventHandler(btnGSMDisconnect_Click);
            //
            // btnGSMConnect
            //
            resources.ApplyResources(btnGSMConnect, "btnGSMConnect");
            btnGSMConnect.Name = "btnGSMConnect";
            btnGSMConnect.UseVisualStyleBackColor = true;
            btnGSMConnect.Click += new System.EventHandler(btnGSMConnect_Click);
            //
            // tabConfig
            //
            tabConfig.Controls.Add(grpAddressTypes);
            tabConfig.Controls.Add(grpConfiguration);
            resources.ApplyResources(tabConfig, "tabConfig");
            tabConfig.Name = "tabConfig";
            tabConfig.UseVisualStyleBackColor = true;
            //
            // grpAddressTypes
            //
            grpAddressTypes.Controls.Add(lblCurrentAddressType);
            grpAddressTypes.Controls.Add(cboGetAddressType);
            grpAddressTypes.Controls.Add(lbl1ByteAddress);
            grpAddressTypes.Controls.Add(txt4ByteAddress);
            grpAddressTypes.Controls.Add(lbl4ByteAddress);
            grpAddressTypes.Controls.Add(btnGetMeterAddresses);
            grpAddressTypes.Controls.Add(num1ByteAddress);
            resources.ApplyResources(grpAddressTypes, "grpAddressTypes");
            grpAddressTypes.Name = "grpAddressTypes";
            grpAddressTypes.TabStop = false;
            //
            // lblCurrentAddressType
            //
            resources.ApplyResources(lblCurrentAddressType, "lblCurrentAddressType");
            lblCurrentAddressType.ForeColor = System.Drawing.SystemColors.ControlText;
            lblCurrentAddressType.Name = "lblCurrentAddressType";
            //
            // cboGetAddressType
            //
            cboGetAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboGetAddressType.ForeColor = System.Drawing.SystemColors.ControlText;
            cboGetAddressType.FormattingEnabled = true;
            resources.ApplyResources(cboGetAddressType, "cboGetAddressType");
            cboGetAddressType.Items.AddRange(new object[] {
            resources.GetString("cboGetAddressType.Items"),
            resources.GetString("cboGetAddressType.Items1")});
            cboGetAddressType.Name = "cboGetAddressType";
            //
            // lbl1ByteAddress
            //
            resources.ApplyResources(lbl1ByteAddress, "lbl1ByteAddress");
            lbl1ByteAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            lbl1ByteAddress.Name = "lbl1ByteAddress";
            //
            // txt4ByteAddress
            //
            txt4ByteAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txt4ByteAddress, "txt4ByteAddress");
            txt4ByteAddress.Name = "txt4ByteAddress";
            txt4ByteAddress.Tag = "";
            toolTip.SetToolTip(txt4ByteAddress, resources.GetString("txt4ByteAddress.ToolTip"));
            //
            // lbl4ByteAddress
            //
            resources.ApplyResources(lbl4ByteAddress, "lbl4ByteAddress");
            lbl4ByteAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            lbl4ByteAddress.Name = "lbl4ByteAddress";
            //
            // btnGetMeterAddresses
            //
            resources.ApplyResources(btnGetMeterAddresses, "btnGetMeterAddresses");
            btnGetMeterAddresses.Name = "btnGetMeterAddresses";
            btnGetMeterAddresses.UseVisualStyleBackColor = true;
            btnGetMeterAddresses.Click += new System.EventHandler(btnGetMeterAddresses_Click);
            //
            // num1ByteAddress
            //
            num1ByteAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(num1ByteAddress, "num1ByteAddress");
            num1ByteAddress.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            num1ByteAddress.Name = "num1ByteAddress";
            num1ByteAddress.ValueChanged += new System.EventHandler(udnSessionAddr_ValueChanged);
            //
            // grpConfiguration
            //
            grpConfiguration.Controls.Add(cboEnergyRConfig307);
            grpConfiguration.Controls.Add(lblEnergyRConfig307);
            grpConfiguration.Controls.Add(cboPulseConfigR307);
            grpConfiguration.Controls.Add(lblPulseConfigR307);
            grpConfiguration.Controls.Add(cboEnergyAConfig307);
            grpConfiguration.Controls.Add(lblEnergyAConfig307);
            grpConfiguration.Controls.Add(cboPulseConfigA307);
            grpConfiguration.Controls.Add(lblPulseConfigA307);
            grpConfiguration.Controls.Add(cmbLCDType);
            grpConfiguration.Controls.Add(lblLCDType);
            grpConfiguration.Controls.Add(cmbReedSwitch);
            grpConfiguration.Controls.Add(lblReedSwitch);
            grpConfiguration.Controls.Add(btnReadConfiguration);
            grpConfiguration.Controls.Add(btnWriteConfiguration);
            resources.ApplyResources(grpConfiguration, "grpConfiguration");
            grpConfiguration.Name = "grpConfiguration";
            grpConfiguration.TabStop = false;
            //
            // cboEnergyRConfig307
            //
            cboEnergyRConfig307.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboEnergyRConfig307.DropDownWidth = 122;
            cboEnergyRConfig307.ForeColor = System.Drawing.SystemColors.ControlText;
            cboEnergyRConfig307.FormattingEnabled = true;
            resources.ApplyResources(cboEnergyRConfig307, "cboEnergyRConfig307");
            cboEnergyRConfig307.Items.AddRange(new object[] {
            resources.GetString("cboEnergyRConfig307.Items"),
            resources.GetString("cboEnergyRConfig307.Items1"),
            resources.GetString("cboEnergyRConfig307.Items2"),
            resources.GetString("cboEnergyRConfig307.Items3")});
            cboEnergyRConfig307.Name = "cboEnergyRConfig307";
            //
            // lblEnergyRConfig307
            //
            resources.ApplyResources(lblEnergyRConfig307, "lblEnergyRConfig307");
            lblEnergyRConfig307.ForeColor = System.Drawing.SystemColors.ControlText;
            lblEnergyRConfig307.Name = "lblEnergyRConfig307";
            //
            // cboPulseConfigR307
            //
            cboPulseConfigR307.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboPulseConfigR307.DropDownWidth = 122;
            cboPulseConfigR307.ForeColor = System.Drawing.SystemColors.ControlText;
            cboPulseConfigR307.FormattingEnabled = true;
            resources.ApplyResources(cboPulseConfigR307, "cboPulseConfigR307");
            cboPulseConfigR307.Items.AddRange(new object[] {
            resources.GetString("cboPulseConfigR307.Items"),
            resources.GetString("cboPulseConfigR307.Items1"),
            resources.GetString("cboPulseConfigR307.Items2"),
            resources.GetString("cboPulseConfigR307.Items3")});
            cboPulseConfigR307.Name = "cboPulseConfigR307";
            //
            // lblPulseConfigR307
            //
            resources.ApplyResources(lblPulseConfigR307, "lblPulseConfigR307");
            lblPulseConfigR307.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPulseConfigR307.Name = "lblPulseConfigR307";
            //
            // cboEnergyAConfig307
            //
            cboEnergyAConfig307.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboEnergyAConfig307.DropDownWidth = 122;
            cboEnergyAConfig307.ForeColor = System.Drawing.SystemColors.ControlText;
            cboEnergyAConfig307.FormattingEnabled = true;
            resources.ApplyResources(cboEnergyAConfig307, "cboEnergyAConfig307");
            cboEnergyAConfig307.Items.AddRange(new object[] {
            resources.GetString("cboEnergyAConfig307.Items"),
            resources.GetString("cboEnergyAConfig307.Items1"),
            resources.GetString("cboEnergyAConfig307.Items2"),
            resources.GetString("cboEnergyAConfig307.Items3")});
            cboEnergyAConfig307.Name = "cboEnergyAConfig307";
            //
            // lblEnergyAConfig307
            //
            resources.ApplyResources(lblEnergyAConfig307, "lblEnergyAConfig307");
            lblEnergyAConfig307.ForeColor = System.Drawing.SystemColors.ControlText;
            lblEnergyAConfig307.Name = "lblEnergyAConfig307";
            //
            // cboPulseConfigA307
            //
            cboPulseConfigA307.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboPulseConfigA307.DropDownWidth = 122;
            cboPulseConfigA307.ForeColor = System.Drawing.SystemColors.ControlText;
            cboPulseConfigA307.FormattingEnabled = true;
            resources.ApplyResources(cboPulseConfigA307, "cboPulseConfigA307");
            cboPulseConfigA307.Items.AddRange(new object[] {
            resources.GetString("cboPulseConfigA307.Items"),
            resources.GetString("cboPulseConfigA307.Items1"),
            resources.GetString("cboPulseConfigA307.Items2"),
            resources.GetString("cboPulseConfigA307.Items3")});
            cboPulseConfigA307.Name = "cboPulseConfigA307";
            //
            // lblPulseConfigA307
            //
            resources.ApplyResources(lblPulseConfigA307, "lblPulseConfigA307");
            lblPulseConfigA307.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPulseConfigA307.Name = "lblPulseConfigA307";
            //
            // cmbLCDType
            //
            cmbLCDType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLCDType.DropDownWidth = 122;
            cmbLCDType.ForeColor = System.Drawing.SystemColors.ControlText;
            cmbLCDType.FormattingEnabled = true;
            resources.ApplyResources(cmbLCDType, "cmbLCDType");
            cmbLCDType.Items.AddRange(new object[] {
            resources.GetString("cmbLCDType.Items"),
            resources.GetString("cmbLCDType.Items1"),
            resources.GetString("cmbLCDType.Items2"),
            resources.GetString("cmbLCDType.Items3")});
            cmbLCDType.Name = "cmbLCDType";
            //
            // lblLCDType
            //
            resources.ApplyResources(lblLCDType, "lblLCDType");
            lblLCDType.ForeColor = System.Drawing.SystemColors.ControlText;
            lblLCDType.Name = "lblLCDType";
            //
            // cmbReedSwitch
            //
            cmbReedSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbReedSwitch.DropDownWidth = 122;
            cmbReedSwitch.ForeColor = System.Drawing.SystemColors.ControlText;
            cmbReedSwitch.FormattingEnabled = true;
            resources.ApplyResources(cmbReedSwitch, "cmbReedSwitch");
            cmbReedSwitch.Items.AddRange(new object[] {
            resources.GetString("cmbReedSwitch.Items"),
            resources.GetString("cmbReedSwitch.Items1"),
            resources.GetString("cmbReedSwitch.Items2")});
            cmbReedSwitch.Name = "cmbReedSwitch";
            //
            // lblReedSwitch
            //
            resources.ApplyResources(lblReedSwitch, "lblReedSwitch");
            lblReedSwitch.ForeColor = System.Drawing.SystemColors.ControlText;
            lblReedSwitch.Name = "lblReedSwitch";
            //
            // btnReadConfiguration
            //
            resources.ApplyResources(btnReadConfiguration, "btnReadConfiguration");
            btnReadConfiguration.Name = "btnReadConfiguration";
            btnReadConfiguration.UseVisualStyleBackColor = true;
            btnReadConfiguration.Click += new System.EventHandler(btnReadConfiguration_Click);
            //
            // btnWriteConfiguration
            //
            resources.ApplyResources(btnWriteConfiguration, "btnWriteConfiguration");
            btnWriteConfiguration.Name = "btnWriteConfiguration";
            btnWriteConfiguration.UseVisualStyleBackColor = true;
            btnWriteConfiguration.Click += new System.EventHandler(btnWriteConfiguration_Click);
            //
            // tabPKE
            //
            tabPKE.Controls.Add(grpPKE);
            resources.ApplyResources(tabPKE, "tabPKE");
            tabPKE.Name = "tabPKE";
            tabPKE.UseVisualStyleBackColor = true;
            //
            // grpPKE
            //
            grpPKE.Controls.Add(lblPKEInterval);
            grpPKE.Controls.Add(txtPKEInterval);
            grpPKE.Controls.Add(txtPKEFrequencyMax100);
            grpPKE.Controls.Add(lblPKEFrequencyMax100);
            grpPKE.Controls.Add(txtPKEFrequencyMin100);
            grpPKE.Controls.Add(lblPKEFrequencyMin100);
            grpPKE.Controls.Add(txtPKEVoltageMaxC);
            grpPKE.Controls.Add(lblPKEVoltageMaxC);
            grpPKE.Controls.Add(txtPKEVoltageMinC);
            grpPKE.Controls.Add(lblPKEVoltageMinC);
            grpPKE.Controls.Add(txtPKEVoltageMaxB);
            grpPKE.Controls.Add(lblPKEVoltageMaxB);
            grpPKE.Controls.Add(txtPKEVoltageMinB);
            grpPKE.Controls.Add(lblPKEVoltageMinB);
            grpPKE.Controls.Add(txtPKEFrequencyMax95);
            grpPKE.Controls.Add(lblPKEFrequencyMax95);
            grpPKE.Controls.Add(txtPKEFrequencyMin95);
            grpPKE.Controls.Add(lblPKEFrequencyMin95);
            grpPKE.Controls.Add(txtPKEVoltageMaxA);
            grpPKE.Controls.Add(lblPKEVoltageMaxA);
            grpPKE.Controls.Add(txtPKEVoltageMinA);
            grpPKE.Controls.Add(lblPKEVoltageMinA);
            grpPKE.Controls.Add(lblVoltageDeviation);
            grpPKE.Controls.Add(cboVoltageDeviation);
            grpPKE.Controls.Add(lblFrequencyDeviation);
            grpPKE.Controls.Add(cboFrequencyDeviation);
            grpPKE.Controls.Add(btnWritePKEParameters);
            grpPKE.Controls.Add(btnReadPKEParameters);
            grpPKE.Controls.Add(lblPKEFrequencyNominal);
            grpPKE.Controls.Add(cboPKEFrequencyNominal);
            grpPKE.Controls.Add(lblPKEVoltageNominal);
            grpPKE.Controls.Add(cboPKEVoltageNominal);
            resources.ApplyResources(grpPKE, "grpPKE");
            grpPKE.Name = "grpPKE";
            grpPKE.TabStop = false;
            //
            // lblPKEInterval
            //
            resources.ApplyResources(lblPKEInterval, "lblPKEInterval");
            lblPKEInterval.Name = "lblPKEInterval";
            //
            // txtPKEInterval
            //
            txtPKEInterval.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(txtPKEInterval, "txtPKEInterval");
            txtPKEInterval.Name = "txtPKEInterval";
            txtPKEInterval.ReadOnly = true;
            toolTip.SetToolTip(txtPKEInterval, resources.GetString("txtPKEInterval.ToolTip"));
            //
            // txtPKEFrequencyMax100
            //
            txtPKEFrequencyMax100.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtPKEFrequencyMax100, "txtPKEFrequencyMax100");
            txtPKEFrequencyMax100.Name = "txtPKEFrequencyMax100";
            txtPKEFrequencyMax100.Tag = "";
            toolTip.SetToolTip(txtPKEFrequencyMax100, resources.GetString("txtPKEFrequencyMax100.ToolTip"));
            //
            // lblPKEFrequencyMax100
            //
            resources.ApplyResources(lblPKEFrequencyMax100, "lblPKEFrequencyMax100");
            lblPKEFrequencyMax100.Name = "lblPKEFrequencyMax100";
            //
            // txtPKEFrequencyMin100
            //
            txtPKEFrequencyMin100.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtPKEFrequencyMin100, "txtPKEFrequencyMin100");
            txtPKEFrequencyMin100.Name = "txtPKEFrequencyMin100";
            txtPKEFrequencyMin100.Tag = "";
            toolTip.SetToolTip(txtPKEFrequencyMin100, resources.GetString("txtPKEFrequencyMin100.ToolTip"));
            //
            // lblPKEFrequencyMin100
            //
            resources.ApplyResources(lblPKEFrequencyMin100, "lblPKEFrequencyMin100");
            lblPKEFrequencyMin100.Name = "lblPKEFrequencyMin100";
            //
            // txtPKEVoltageMaxC
            //
            txtPKEVoltageMaxC.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtPKEVoltageMaxC, "txtPKEVoltageMaxC");
            txtPKEVoltageMaxC.Name = "txtPKEVoltageMaxC";
            txtPKEVoltageMaxC.Tag = "";
            toolTip.SetToolTip(txtPKEVoltageMaxC, resources.GetString("txtPKEVoltageMaxC.ToolTip"));
            //
            // lblPKEVoltageMaxC
            //
            resources.ApplyResources(lblPKEVoltageMaxC, "lblPKEVoltageMaxC");
            lblPKEVoltageMaxC.Name = "lblPKEVoltageMaxC";
            //
            // txtPKEVoltageMinC
            //
            txtPKEVoltageMinC.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtPKEVoltageMinC, "txtPKEVoltageMinC");
            txtPKEVoltageMinC.Name = "txtPKEVoltageMinC";
            txtPKEVoltageMinC.Tag = "";
            toolTip.SetToolTip(txtPKEVoltageMinC, resources.GetString("txtPKEVoltageMinC.ToolTip"));
            //
            // lblPKEVoltageMinC
            //
            resources.ApplyResources(lblPKEVoltageMinC, "lblPKEVoltageMinC");
            lblPKEVoltageMinC.Name = "lblPKEVoltageMinC";
            //
            // txtPKEVoltageMaxB
            //
            txtPKEVoltageMaxB.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtPKEVoltageMaxB, "txtPKEVoltageMaxB");
            txtPKEVoltageMaxB.Name = "txtPKEVoltageMaxB";
            txtPKEVoltageMaxB.Tag = "";
            toolTip.SetToolTip(txtPKEVoltageMaxB, resources.GetString("txtPKEVoltageMaxB.ToolTip"));
            //
            // lblPKEVoltageMaxB
            //
            resources.ApplyResources(lblPKEVoltageMaxB, "lblPKEVoltageMaxB");
            lblPKEVoltageMaxB.Name = "lblPKEVoltageMaxB";
            //
            // txtPKEVoltageMinB
            //
            txtPKEVoltageMinB.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtPKEVoltageMinB, "txtPKEVoltageMinB");
            txtPKEVoltageMinB.Name = "txtPKEVoltageMinB";
            txtPKEVoltageMinB.Tag = "";
            toolTip.SetToolTip(txtPKEVoltageMinB, resources.GetString("txtPKEVoltageMinB.ToolTip"));
            //
            // lblPKEVoltageMinB
            //
            resources.ApplyResources(lblPKEVoltageMinB, "lblPKEVoltageMinB");
            lblPKEVoltageMinB.Name = "lblPKEVoltageMinB";
            //
            // txtPKEFrequencyMax95
            //
            txtPKEFrequencyMax95.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtPKEFrequencyMax95, "txtPKEFrequencyMax95");
            txtPKEFrequencyMax95.Name = "txtPKEFrequencyMax95";
            txtPKEFrequencyMax95.Tag = "";
            toolTip.SetToolTip(txtPKEFrequencyMax95, resources.GetString("txtPKEFrequencyMax95.ToolTip"));
            //
            // lblPKEFrequencyMax95
            //
            resources.ApplyResources(lblPKEFrequencyMax95, "lblPKEFrequencyMax95");
            lblPKEFrequencyMax95.Name = "lblPKEFrequencyMax95";
            //
            // txtPKEFrequencyMin95
            //
            txtPKEFrequencyMin95.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtPKEFrequencyMin95, "txtPKEFrequencyMin95");
            txtPKEFrequencyMin95.Name = "txtPKEFrequencyMin95";
            txtPKEFrequencyMin95.Tag = "";
            toolTip.SetToolTip(txtPKEFrequencyMin95, resources.GetString("txtPKEFrequencyMin95.ToolTip"));
            //
            // lblPKEFrequencyMin95
            //
            resources.ApplyResources(lblPKEFrequencyMin95, "lblPKEFrequencyMin95");
            lblPKEFrequencyMin95.Name = "lblPKEFrequencyMin95";
            //
            // txtPKEVoltageMaxA
            //
            txtPKEVoltageMaxA.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtPKEVoltageMaxA, "txtPKEVoltageMaxA");
            txtPKEVoltageMaxA.Name = "txtPKEVoltageMaxA";
            txtPKEVoltageMaxA.Tag = "";
            toolTip.SetToolTip(txtPKEVoltageMaxA, resources.GetString("txtPKEVoltageMaxA.ToolTip"));
            //
            // lblPKEVoltageMaxA
            //
            resources.ApplyResources(lblPKEVoltageMaxA, "lblPKEVoltageMaxA");
            lblPKEVoltageMaxA.Name = "lblPKEVoltageMaxA";
            //
            // txtPKEVoltageMinA
            //
            txtPKEVoltageMinA.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtPKEVoltageMinA, "txtPKEVoltageMinA");
            txtPKEVoltageMinA.Name = "txtPKEVoltageMinA";
            txtPKEVoltageMinA.Tag = "";
            toolTip.SetToolTip(txtPKEVoltageMinA, resources.GetString("txtPKEVoltageMinA.ToolTip"));
            //
            // lblPKEVoltageMinA
            //
            resources.ApplyResources(lblPKEVoltageMinA, "lblPKEVoltageMinA");
            lblPKEVoltageMinA.Name = "lblPKEVoltageMinA";
            //
            // lblVoltageDeviation
            //
            resources.ApplyResources(lblVoltageDeviation, "lblVoltageDeviation");
            lblVoltageDeviation.ForeColor = System.Drawing.SystemColors.ControlText;
            lblVoltageDeviation.Name = "lblVoltageDeviation";
            //
            // cboVoltageDeviation
            //
            cboVoltageDeviation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboVoltageDeviation.ForeColor = System.Drawing.SystemColors.ControlText;
            cboVoltageDeviation.FormattingEnabled = true;
            resources.ApplyResources(cboVoltageDeviation, "cboVoltageDeviation");
            cboVoltageDeviation.Items.AddRange(new object[] {
            resources.GetString("cboVoltageDeviation.Items")});
            cboVoltageDeviation.Name = "cboVoltageDeviation";
            toolTip.SetToolTip(cboVoltageDeviation, resources.GetString("cboVoltageDeviation.ToolTip"));
            //
            // lblFrequencyDeviation
            //
            resources.ApplyResources(lblFrequencyDeviation, "lblFrequencyDeviation");
            lblFrequencyDeviation.ForeColor = System.Drawing.SystemColors.ControlText;
            lblFrequencyDeviation.Name = "lblFrequencyDeviation";
            //
            // cboFrequencyDeviation
            //
            cboFrequencyDeviation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboFrequencyDeviation.ForeColor = System.Drawing.SystemColors.ControlText;
            cboFrequencyDeviation.FormattingEnabled = true;
            resources.ApplyResources(cboFrequencyDeviation, "cboFrequencyDeviation");
            cboFrequencyDeviation.Items.AddRange(new object[] {
            resources.GetString("cboFrequencyDeviation.Items"),
            resources.GetString("cboFrequencyDeviation.Items1")});
            cboFrequencyDeviation.Name = "cboFrequencyDeviation";
            toolTip.SetToolTip(cboFrequencyDeviation, resources.GetString("cboFrequencyDeviation.ToolTip"));
            //
            // btnWritePKEParameters
            //
            resources.ApplyResources(btnWritePKEParameters, "btnWritePKEParameters");
            btnWritePKEParameters.Name = "btnWritePKEParameters";
            btnWritePKEParameters.UseVisualStyleBackColor = true;
            btnWritePKEParameters.Click += new System.EventHandler(btnWritePKEParameters_Click);
            //
            // btnReadPKEParameters
            //
            resources.ApplyResources(btnReadPKEParameters, "btnReadPKEParameters");
            btnReadPKEParameters.Name = "btnReadPKEParameters";
            btnReadPKEParameters.UseVisualStyleBackColor = true;
            btnReadPKEParameters.Click += new System.EventHandler(btnReadPKEParameters_Click);
            //
            // lblPKEFrequencyNominal
            //
            resources.ApplyResources(lblPKEFrequencyNominal, "lblPKEFrequencyNominal");
            lblPKEFrequencyNominal.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPKEFrequencyNominal.Name = "lblPKEFrequencyNominal";
            //
            // cboPKEFrequencyNominal
            //
            cboPKEFrequencyNominal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboPKEFrequencyNominal.ForeColor = System.Drawing.SystemColors.ControlText;
            cboPKEFrequencyNominal.FormattingEnabled = true;
            resources.ApplyResources(cboPKEFrequencyNominal, "cboPKEFrequencyNominal");
            cboPKEFrequencyNominal.Items.AddRange(new object[] {
            resources.GetString("cboPKEFrequencyNominal.Items"),
            resources.GetString("cboPKEFrequencyNominal.Items1")});
            cboPKEFrequencyNominal.Name = "cboPKEFrequencyNominal";
            toolTip.SetToolTip(cboPKEFrequencyNominal, resources.GetString("cboPKEFrequencyNominal.ToolTip"));
            //
            // lblPKEVoltageNominal
            //
            resources.ApplyResources(lblPKEVoltageNominal, "lblPKEVoltageNominal");
            lblPKEVoltageNominal.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPKEVoltageNominal.Name = "lblPKEVoltageNominal";
            //
            // cboPKEVoltageNominal
            //
            cboPKEVoltageNominal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboPKEVoltageNominal.ForeColor = System.Drawing.SystemColors.ControlText;
            cboPKEVoltageNominal.FormattingEnabled = true;
            resources.ApplyResources(cboPKEVoltageNominal, "cboPKEVoltageNominal");
            cboPKEVoltageNominal.Items.AddRange(new object[] {
            resources.GetString("cboPKEVoltageNominal.Items"),
            resources.GetString("cboPKEVoltageNominal.Items1")});
            cboPKEVoltageNominal.Name = "cboPKEVoltageNominal";
            toolTip.SetToolTip(cboPKEVoltageNominal, resources.GetString("cboPKEVoltageNominal.ToolTip"));
            //
            // tabPKE1
            //
            tabPKE1.Controls.Add(gridDeviation);
            tabPKE1.Controls.Add(gridAsimmetry);
            tabPKE1.Controls.Add(btnWriteEPQVoltageThresholds);
            tabPKE1.Controls.Add(lblEPQOvervoltageThresholdsDim);
            tabPKE1.Controls.Add(lblEPQOvervoltageThresholds);
            tabPKE1.Controls.Add(label11);
            tabPKE1.Controls.Add(txtEPQOverVoltageEnd);
            tabPKE1.Controls.Add(txtEPQOverVoltageBegin);
            tabPKE1.Controls.Add(lblEPQBreakThresholdsDim);
            tabPKE1.Controls.Add(lblEPQBreakThresholds);
            tabPKE1.Controls.Add(label10);
            tabPKE1.Controls.Add(txtEPQBreakVoltageEnd);
            tabPKE1.Controls.Add(txtEPQBreakVoltageBegin);
            tabPKE1.Controls.Add(lblEPQSagThresholdsDim);
            tabPKE1.Controls.Add(lblEPQSagThresholds);
            tabPKE1.Controls.Add(lblEPQSagVoltageHyphen);
            tabPKE1.Controls.Add(txtEPQSagVoltageEnd);
            tabPKE1.Controls.Add(txtEPQSagVoltageBegin);
            tabPKE1.Controls.Add(btnReadEPQVoltage);
            tabPKE1.Controls.Add(lblEPQTableName);
            tabPKE1.Controls.Add(gridEPQ);
            resources.ApplyResources(tabPKE1, "tabPKE1");
            tabPKE1.Name = "tabPKE1";
            tabPKE1.UseVisualStyleBackColor = true;
            //
            // gridDeviation
            //
            gridDeviation.AllowUserToAddRows = false;
            gridDeviation.AllowUserToDeleteRows = false;
            gridDeviation.AllowUserToResizeColumns = false;
            gridDeviation.AllowUserToResizeRows = false;
            gridDeviation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            gridDeviation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(gridDeviation, "gridDeviation");
            gridDeviation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridDeviation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            DeviationParameter,
            DeviationValue});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            gridDeviation.DefaultCellStyle = dataGridViewCellStyle14;
            gridDeviation.Name = "gridDeviation";
            gridDeviation.ReadOnly = true;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            gridDeviation.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            gridDeviation.RowHeadersVisible = false;
            gridDeviation.RowTemplate.Height = 18;
            DeviationParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            DeviationParameter.DataPropertyName = "DeviationParameter";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            DeviationParameter.DefaultCellStyle = dataGridViewCellStyle16;
            DeviationParameter.FillWeight = 200F;
            resources.ApplyResources(DeviationParameter, "DeviationParameter");
            DeviationParameter.Name = "DeviationParameter";
            DeviationParameter.ReadOnly = true;
            DeviationValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            DeviationValue.DataPropertyName = "DeviationValue";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            DeviationValue.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(DeviationValue, "DeviationValue");
            DeviationValue.Name = "DeviationValue";
            DeviationValue.ReadOnly = true;
            //
            // gridAsimmetry
            //
            gridAsimmetry.AllowUserToAddRows = false;
            gridAsimmetry.AllowUserToDeleteRows = false;
            gridAsimmetry.AllowUserToResizeColumns = false;
            gridAsimmetry.AllowUserToResizeRows = false;
            gridAsimmetry.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            gridAsimmetry.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(gridAsimmetry, "gridAsimmetry");
            gridAsimmetry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridAsimmetry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            AsymmetryParameter,
            AsymmetryValue});
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            gridAsimmetry.DefaultCellStyle = dataGridViewCellStyle19;
            gridAsimmetry.Name = "gridAsimmetry";
            gridAsimmetry.ReadOnly = true;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            gridAsimmetry.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            gridAsimmetry.RowHeadersVisible = false;
            gridAsimmetry.RowTemplate.Height = 18;
            AsymmetryParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            AsymmetryParameter.DataPropertyName = "AsymmetryParameter";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            AsymmetryParameter.DefaultCellStyle = dataGridViewCellStyle21;
            AsymmetryParameter.FillWeight = 200F;
            resources.ApplyResources(AsymmetryParameter, "AsymmetryParameter");
            AsymmetryParameter.Name = "AsymmetryParameter";
            AsymmetryParameter.ReadOnly = true;
            AsymmetryValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            AsymmetryValue.DataPropertyName = "AsymmetryValue";
        }
    }
}
