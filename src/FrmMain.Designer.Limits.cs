namespace MeterTool
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        private void InitializeComponentPart4()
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridProfileMax307.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridProfileMax307.EnableHeadersVisualStyles = false;
            this.gridProfileMax307.Name = "gridProfileMax307";
            this.gridProfileMax307.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridProfileMax307.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridProfileMax307.RowHeadersVisible = false;
            this.gridProfileMax307.RowTemplate.Height = 18;
            this.gridProfileMax307.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridProfileMax307.StandardTab = true;
            this.toolTip.SetToolTip(this.gridProfileMax307, resources.GetString("gridProfileMax307.ToolTip"));
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ProfileMaxNumRec";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn1.FillWeight = 40F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.DataPropertyName = "ProfileMaxTime";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "g";
            dataGridViewCellStyle4.NullValue = null;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn6.FillWeight = 80F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ProfileMaxActiveImportEnergy
            // 
            this.ProfileMaxActiveImportEnergy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProfileMaxActiveImportEnergy.DataPropertyName = "ProfileMaxActiveImportEnergy";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Format = "#0.000";
            dataGridViewCellStyle5.NullValue = "-";
            this.ProfileMaxActiveImportEnergy.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.ProfileMaxActiveImportEnergy, "ProfileMaxActiveImportEnergy");
            this.ProfileMaxActiveImportEnergy.Name = "ProfileMaxActiveImportEnergy";
            this.ProfileMaxActiveImportEnergy.ReadOnly = true;
            this.ProfileMaxActiveImportEnergy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ProfileMaxActiveExportEnergy
            // 
            this.ProfileMaxActiveExportEnergy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProfileMaxActiveExportEnergy.DataPropertyName = "ProfileMaxActiveExportEnergy";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Format = "#0.000";
            dataGridViewCellStyle6.NullValue = "-";
            this.ProfileMaxActiveExportEnergy.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.ProfileMaxActiveExportEnergy, "ProfileMaxActiveExportEnergy");
            this.ProfileMaxActiveExportEnergy.Name = "ProfileMaxActiveExportEnergy";
            this.ProfileMaxActiveExportEnergy.ReadOnly = true;
            this.ProfileMaxActiveExportEnergy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ProfileMaxReactiveImportEnergy
            // 
            this.ProfileMaxReactiveImportEnergy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProfileMaxReactiveImportEnergy.DataPropertyName = "ProfileMaxReactiveImportEnergy";
            resources.ApplyResources(this.ProfileMaxReactiveImportEnergy, "ProfileMaxReactiveImportEnergy");
            this.ProfileMaxReactiveImportEnergy.Name = "ProfileMaxReactiveImportEnergy";
            this.ProfileMaxReactiveImportEnergy.ReadOnly = true;
            // 
            // ProfileMaxReactiveExportEnergy
            // 
            this.ProfileMaxReactiveExportEnergy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProfileMaxReactiveExportEnergy.DataPropertyName = "ProfileMaxReactiveExportEnergy";
            resources.ApplyResources(this.ProfileMaxReactiveExportEnergy, "ProfileMaxReactiveExportEnergy");
            this.ProfileMaxReactiveExportEnergy.Name = "ProfileMaxReactiveExportEnergy";
            this.ProfileMaxReactiveExportEnergy.ReadOnly = true;
            // 
            // tabEvents
            // 
            this.tabEvents.Controls.Add(this.chkEvtListErrors1);
            this.tabEvents.Controls.Add(this.chkEvtListCurrent);
            this.tabEvents.Controls.Add(this.chkEvtListJournalRelay);
            this.tabEvents.Controls.Add(this.chkEvtListCommunications);
            this.tabEvents.Controls.Add(this.chkEvtListSelfDiagnostics);
            this.tabEvents.Controls.Add(this.chkEvtListCorrections);
            this.tabEvents.Controls.Add(this.label14);
            this.tabEvents.Controls.Add(this.label13);
            this.tabEvents.Controls.Add(this.txtResetConfigurationCounter);
            this.tabEvents.Controls.Add(this.txtReconfigurationCounter);
            this.tabEvents.Controls.Add(this.chkEvtListMessages2);
            this.tabEvents.Controls.Add(this.chkEvtListMessages1);
            this.tabEvents.Controls.Add(this.chkEvtListMessages);
            this.tabEvents.Controls.Add(this.chkEvtListWarnings3);
            this.tabEvents.Controls.Add(this.chkEvtListWarnings2);
            this.tabEvents.Controls.Add(this.chkEvtListWarnings1);
            this.tabEvents.Controls.Add(this.chkEvtListWarnings);
            this.tabEvents.Controls.Add(this.chkEvtListErrors);
            this.tabEvents.Controls.Add(this.chkEvtListSelectAll);
            this.tabEvents.Controls.Add(this.btnEventsExport);
            this.tabEvents.Controls.Add(this.btnReadTimeMagneticField);
            this.tabEvents.Controls.Add(this.txtMagneticFieldsExposure);
            this.tabEvents.Controls.Add(this.lblMagneticFieldExposure);
            this.tabEvents.Controls.Add(this.btnClearTimeMagneticField);
            this.tabEvents.Controls.Add(this.btnEventsInit);
            this.tabEvents.Controls.Add(this.btnEventsRead);
            this.tabEvents.Controls.Add(this.gridEvents);
            resources.ApplyResources(this.tabEvents, "tabEvents");
            this.tabEvents.Name = "tabEvents";
            this.tabEvents.UseVisualStyleBackColor = true;
            // 
            // chkEvtListErrors1
            // 
            resources.ApplyResources(this.chkEvtListErrors1, "chkEvtListErrors1");
            this.chkEvtListErrors1.Name = "chkEvtListErrors1";
            this.chkEvtListErrors1.UseVisualStyleBackColor = true;
            this.chkEvtListErrors1.CheckedChanged += new System.EventHandler(this.chkEvtListErrors1_CheckedChanged);
            // 
            // chkEvtListCurrent
            // 
            resources.ApplyResources(this.chkEvtListCurrent, "chkEvtListCurrent");
            this.chkEvtListCurrent.Name = "chkEvtListCurrent";
            this.chkEvtListCurrent.UseVisualStyleBackColor = true;
            this.chkEvtListCurrent.CheckedChanged += new System.EventHandler(this.chkEvtListCurrent_CheckedChanged);
            // 
            // chkEvtListJournalRelay
            // 
            resources.ApplyResources(this.chkEvtListJournalRelay, "chkEvtListJournalRelay");
            this.chkEvtListJournalRelay.Name = "chkEvtListJournalRelay";
            this.chkEvtListJournalRelay.UseVisualStyleBackColor = true;
            this.chkEvtListJournalRelay.CheckedChanged += new System.EventHandler(this.chkEvtListJournalRelay_CheckedChanged);
            // 
            // chkEvtListCommunications
            // 
            resources.ApplyResources(this.chkEvtListCommunications, "chkEvtListCommunications");
            this.chkEvtListCommunications.Name = "chkEvtListCommunications";
            this.chkEvtListCommunications.UseVisualStyleBackColor = true;
            this.chkEvtListCommunications.CheckedChanged += new System.EventHandler(this.chkEvtListCommunications_CheckedChanged);
            // 
            // chkEvtListSelfDiagnostics
            // 
            resources.ApplyResources(this.chkEvtListSelfDiagnostics, "chkEvtListSelfDiagnostics");
            this.chkEvtListSelfDiagnostics.Name = "chkEvtListSelfDiagnostics";
            this.chkEvtListSelfDiagnostics.UseVisualStyleBackColor = true;
            this.chkEvtListSelfDiagnostics.CheckedChanged += new System.EventHandler(this.chkEvtListSelfDiagnostics_CheckedChanged);
            // 
            // chkEvtListCorrections
            // 
            resources.ApplyResources(this.chkEvtListCorrections, "chkEvtListCorrections");
            this.chkEvtListCorrections.Name = "chkEvtListCorrections";
            this.chkEvtListCorrections.UseVisualStyleBackColor = true;
            this.chkEvtListCorrections.CheckedChanged += new System.EventHandler(this.chkEvtListCorrections_CheckedChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txtResetConfigurationCounter
            // 
            this.txtResetConfigurationCounter.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtResetConfigurationCounter, "txtResetConfigurationCounter");
            this.txtResetConfigurationCounter.Name = "txtResetConfigurationCounter";
            this.txtResetConfigurationCounter.ReadOnly = true;
            this.toolTip.SetToolTip(this.txtResetConfigurationCounter, resources.GetString("txtResetConfigurationCounter.ToolTip"));
            // 
            // txtReconfigurationCounter
            // 
            this.txtReconfigurationCounter.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtReconfigurationCounter, "txtReconfigurationCounter");
            this.txtReconfigurationCounter.Name = "txtReconfigurationCounter";
            this.txtReconfigurationCounter.ReadOnly = true;
            this.toolTip.SetToolTip(this.txtReconfigurationCounter, resources.GetString("txtReconfigurationCounter.ToolTip"));
            // 
            // chkEvtListMessages2
            // 
            resources.ApplyResources(this.chkEvtListMessages2, "chkEvtListMessages2");
            this.chkEvtListMessages2.Name = "chkEvtListMessages2";
            this.chkEvtListMessages2.UseVisualStyleBackColor = true;
            this.chkEvtListMessages2.CheckedChanged += new System.EventHandler(this.chkEvtListMessages2_CheckedChanged);
            // 
            // chkEvtListMessages1
            // 
            resources.ApplyResources(this.chkEvtListMessages1, "chkEvtListMessages1");
            this.chkEvtListMessages1.Name = "chkEvtListMessages1";
            this.chkEvtListMessages1.UseVisualStyleBackColor = true;
            this.chkEvtListMessages1.CheckedChanged += new System.EventHandler(this.chkEvtListMessages1_CheckedChanged);
            // 
            // chkEvtListMessages
            // 
            resources.ApplyResources(this.chkEvtListMessages, "chkEvtListMessages");
            this.chkEvtListMessages.Name = "chkEvtListMessages";
            this.chkEvtListMessages.UseVisualStyleBackColor = true;
            this.chkEvtListMessages.CheckedChanged += new System.EventHandler(this.chkEvtListMessages_CheckedChanged);
            // 
            // chkEvtListWarnings3
            // 
            resources.ApplyResources(this.chkEvtListWarnings3, "chkEvtListWarnings3");
            this.chkEvtListWarnings3.Name = "chkEvtListWarnings3";
            this.chkEvtListWarnings3.UseVisualStyleBackColor = true;
            this.chkEvtListWarnings3.CheckedChanged += new System.EventHandler(this.chkEvtListWarnings3_CheckedChanged);
            // 
            // chkEvtListWarnings2
            // 
            resources.ApplyResources(this.chkEvtListWarnings2, "chkEvtListWarnings2");
            this.chkEvtListWarnings2.Name = "chkEvtListWarnings2";
            this.chkEvtListWarnings2.UseVisualStyleBackColor = true;
            this.chkEvtListWarnings2.CheckedChanged += new System.EventHandler(this.chkEvtListWarnings2_CheckedChanged);
            // 
            // chkEvtListWarnings1
            // 
            resources.ApplyResources(this.chkEvtListWarnings1, "chkEvtListWarnings1");
            this.chkEvtListWarnings1.Name = "chkEvtListWarnings1";
            this.chkEvtListWarnings1.UseVisualStyleBackColor = true;
            this.chkEvtListWarnings1.CheckedChanged += new System.EventHandler(this.chkEvtListWarnings1_CheckedChanged);
            // 
            // chkEvtListWarnings
            // 
            resources.ApplyResources(this.chkEvtListWarnings, "chkEvtListWarnings");
            this.chkEvtListWarnings.Name = "chkEvtListWarnings";
            this.chkEvtListWarnings.UseVisualStyleBackColor = true;
            this.chkEvtListWarnings.CheckedChanged += new System.EventHandler(this.chkEvtListWarnings_CheckedChanged);
            // 
            // chkEvtListErrors
            // 
            resources.ApplyResources(this.chkEvtListErrors, "chkEvtListErrors");
            this.chkEvtListErrors.Name = "chkEvtListErrors";
            this.chkEvtListErrors.UseVisualStyleBackColor = true;
            this.chkEvtListErrors.CheckedChanged += new System.EventHandler(this.chkEvtListErrors_CheckedChanged);
            // 
            // chkEvtListSelectAll
            // 
            resources.ApplyResources(this.chkEvtListSelectAll, "chkEvtListSelectAll");
            this.chkEvtListSelectAll.Name = "chkEvtListSelectAll";
            this.chkEvtListSelectAll.UseVisualStyleBackColor = true;
            this.chkEvtListSelectAll.CheckedChanged += new System.EventHandler(this.chkEvtListSelectAll_CheckedChanged);
            // 
            // btnEventsExport
            // 
            resources.ApplyResources(this.btnEventsExport, "btnEventsExport");
            this.btnEventsExport.Name = "btnEventsExport";
            this.toolTip.SetToolTip(this.btnEventsExport, resources.GetString("btnEventsExport.ToolTip"));
            this.btnEventsExport.UseVisualStyleBackColor = true;
            this.btnEventsExport.Click += new System.EventHandler(this.btnEventsExport_Click);
            // 
            // btnReadTimeMagneticField
            // 
            resources.ApplyResources(this.btnReadTimeMagneticField, "btnReadTimeMagneticField");
            this.btnReadTimeMagneticField.Name = "btnReadTimeMagneticField";
            this.btnReadTimeMagneticField.Tag = "2";
            this.btnReadTimeMagneticField.UseVisualStyleBackColor = true;
            this.btnReadTimeMagneticField.Click += new System.EventHandler(this.btnReadTimeMagneticField_Click);
            // 
            // txtMagneticFieldsExposure
            // 
            this.txtMagneticFieldsExposure.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtMagneticFieldsExposure, "txtMagneticFieldsExposure");
            this.txtMagneticFieldsExposure.Name = "txtMagneticFieldsExposure";
            this.txtMagneticFieldsExposure.ReadOnly = true;
            this.toolTip.SetToolTip(this.txtMagneticFieldsExposure, resources.GetString("txtMagneticFieldsExposure.ToolTip"));
            // 
            // lblMagneticFieldExposure
            // 
            resources.ApplyResources(this.lblMagneticFieldExposure, "lblMagneticFieldExposure");
            this.lblMagneticFieldExposure.Name = "lblMagneticFieldExposure";
            // 
            // btnClearTimeMagneticField
            // 
            resources.ApplyResources(this.btnClearTimeMagneticField, "btnClearTimeMagneticField");
            this.btnClearTimeMagneticField.Name = "btnClearTimeMagneticField";
            this.btnClearTimeMagneticField.Tag = "2";
            this.btnClearTimeMagneticField.UseVisualStyleBackColor = true;
            this.btnClearTimeMagneticField.Click += new System.EventHandler(this.btnClearTimeMagneticField_Click);
            // 
            // btnEventsInit
            // 
            resources.ApplyResources(this.btnEventsInit, "btnEventsInit");
            this.btnEventsInit.Name = "btnEventsInit";
            this.btnEventsInit.Tag = "0";
            this.btnEventsInit.UseVisualStyleBackColor = true;
            this.btnEventsInit.Click += new System.EventHandler(this.btnEventsClear_Click);
            // 
            // btnEventsRead
            // 
            resources.ApplyResources(this.btnEventsRead, "btnEventsRead");
            this.btnEventsRead.Name = "btnEventsRead";
            this.btnEventsRead.UseVisualStyleBackColor = true;
            this.btnEventsRead.Click += new System.EventHandler(this.btnEventsRead_Click);
            // 
            // gridEvents
            // 
            this.gridEvents.AllowUserToAddRows = false;
            this.gridEvents.AllowUserToDeleteRows = false;
            this.gridEvents.AllowUserToResizeColumns = false;
            this.gridEvents.AllowUserToResizeRows = false;
            this.gridEvents.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEvents.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.gridEvents, "gridEvents");
            this.gridEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEventsTime,
            this.colEventsIndex,
            this.colEventsValue,
            this.colEventsHint});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEvents.DefaultCellStyle = dataGridViewCellStyle8;
            this.gridEvents.EnableHeadersVisualStyles = false;
            this.gridEvents.Name = "gridEvents";
            this.gridEvents.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEvents.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.gridEvents.RowHeadersVisible = false;
            this.gridEvents.RowTemplate.Height = 18;
            this.gridEvents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridEvents.StandardTab = true;
            this.toolTip.SetToolTip(this.gridEvents, resources.GetString("gridEvents.ToolTip"));
            this.gridEvents.Leave += new System.EventHandler(this.grid_Leave);
            // 
            // colEventsTime
            // 
            this.colEventsTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEventsTime.DataPropertyName = "Time";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle10.NullValue = null;
            this.colEventsTime.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.colEventsTime, "colEventsTime");
            this.colEventsTime.Name = "colEventsTime";
            this.colEventsTime.ReadOnly = true;
            this.colEventsTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEventsIndex
            // 
            this.colEventsIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEventsIndex.DataPropertyName = "Index";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.colEventsIndex.DefaultCellStyle = dataGridViewCellStyle11;
            this.colEventsIndex.FillWeight = 40F;
            resources.ApplyResources(this.colEventsIndex, "colEventsIndex");
            this.colEventsIndex.Name = "colEventsIndex";
            this.colEventsIndex.ReadOnly = true;
            this.colEventsIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEventsValue
            // 
            this.colEventsValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEventsValue.DataPropertyName = "Value";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle12.NullValue = "-";
            this.colEventsValue.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.colEventsValue, "colEventsValue");
            this.colEventsValue.Name = "colEventsValue";
            this.colEventsValue.ReadOnly = true;
            this.colEventsValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEventsHint
            // 
            this.colEventsHint.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEventsHint.DataPropertyName = "Hint";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colEventsHint.DefaultCellStyle = dataGridViewCellStyle13;
            this.colEventsHint.FillWeight = 250F;
            resources.ApplyResources(this.colEventsHint, "colEventsHint");
            this.colEventsHint.Name = "colEventsHint";
            this.colEventsHint.ReadOnly = true;
            this.colEventsHint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabLimits
            // 
            this.tabLimits.Controls.Add(this.grpContolModeRelay);
            this.tabLimits.Controls.Add(this.btnLimitsWrite);
            this.tabLimits.Controls.Add(this.groupBox1);
            this.tabLimits.Controls.Add(this.grpPulseOutput);
            this.tabLimits.Controls.Add(this.btnLimitsStandard);
            this.tabLimits.Controls.Add(this.btnLimitsRead);
            this.tabLimits.Controls.Add(this.grpRele);
            this.tabLimits.Controls.Add(this.grpLimit);
            resources.ApplyResources(this.tabLimits, "tabLimits");
            this.tabLimits.Name = "tabLimits";
            this.tabLimits.UseVisualStyleBackColor = true;
            // 
            // grpContolModeRelay
            // 
            this.grpContolModeRelay.Controls.Add(this.cboControlModeRelay);
            this.grpContolModeRelay.Controls.Add(this.btnWriteControlModeRelay);
            this.grpContolModeRelay.Controls.Add(this.btnReadControlModeRelay);
            resources.ApplyResources(this.grpContolModeRelay, "grpContolModeRelay");
            this.grpContolModeRelay.Name = "grpContolModeRelay";
            this.grpContolModeRelay.TabStop = false;
            // 
            // cboControlModeRelay
            // 
            this.cboControlModeRelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboControlModeRelay.FormattingEnabled = true;
            this.cboControlModeRelay.Items.AddRange(new object[] {
            resources.GetString("cboControlModeRelay.Items"),
            resources.GetString("cboControlModeRelay.Items1"),
            resources.GetString("cboControlModeRelay.Items2"),
            resources.GetString("cboControlModeRelay.Items3"),
            resources.GetString("cboControlModeRelay.Items4"),
            resources.GetString("cboControlModeRelay.Items5"),
            resources.GetString("cboControlModeRelay.Items6")});
            resources.ApplyResources(this.cboControlModeRelay, "cboControlModeRelay");
            this.cboControlModeRelay.Name = "cboControlModeRelay";
            this.cboControlModeRelay.SelectedIndexChanged += new System.EventHandler(this.cboControlModeRelay_SelectedIndexChanged);
            // 
            // btnWriteControlModeRelay
            // 
            this.btnWriteControlModeRelay.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnWriteControlModeRelay, "btnWriteControlModeRelay");
            this.btnWriteControlModeRelay.Name = "btnWriteControlModeRelay";
            this.toolTip.SetToolTip(this.btnWriteControlModeRelay, resources.GetString("btnWriteControlModeRelay.ToolTip"));
            this.btnWriteControlModeRelay.UseVisualStyleBackColor = true;
            this.btnWriteControlModeRelay.Click += new System.EventHandler(this.btnWriteControlModeRelay_Click);
            // 
            // btnReadControlModeRelay
            // 
            this.btnReadControlModeRelay.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnReadControlModeRelay, "btnReadControlModeRelay");
            this.btnReadControlModeRelay.Name = "btnReadControlModeRelay";
            this.toolTip.SetToolTip(this.btnReadControlModeRelay, resources.GetString("btnReadControlModeRelay.ToolTip"));
            this.btnReadControlModeRelay.UseVisualStyleBackColor = true;
            this.btnReadControlModeRelay.Click += new System.EventHandler(this.btnReadControlModeRelay_Click);
            // 
            // btnLimitsWrite
            // 
            this.btnLimitsWrite.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnLimitsWrite, "btnLimitsWrite");
            this.btnLimitsWrite.Name = "btnLimitsWrite";
            this.toolTip.SetToolTip(this.btnLimitsWrite, resources.GetString("btnLimitsWrite.ToolTip"));
            this.btnLimitsWrite.UseVisualStyleBackColor = true;
            this.btnLimitsWrite.Click += new System.EventHandler(this.btnLimitsWrite_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pctboxPulseOutputStateR);
            this.groupBox1.Controls.Add(this.pctboxPulseOutputStateA);
            this.groupBox1.Controls.Add(this.btnPulseOutputLoadTurnOff);
            this.groupBox1.Controls.Add(this.btnPulseOutputLoadTurnOn);
            this.groupBox1.Controls.Add(this.btnPulseOutputWrite);
            this.groupBox1.Controls.Add(this.lblLimitsPolarityR);
            this.groupBox1.Controls.Add(this.cboLimitsPolarityR);
            this.groupBox1.Controls.Add(this.lblLimitsPolarityA);
            this.groupBox1.Controls.Add(this.cboLimitsPolarityA);
            this.groupBox1.Controls.Add(this.lblLimitsMode);
            this.groupBox1.Controls.Add(this.cboLimitsMode);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pctboxPulseOutputStateR
            // 
            resources.ApplyResources(this.pctboxPulseOutputStateR, "pctboxPulseOutputStateR");
            this.pctboxPulseOutputStateR.Name = "pctboxPulseOutputStateR";
            this.pctboxPulseOutputStateR.TabStop = false;
            this.toolTip.SetToolTip(this.pctboxPulseOutputStateR, resources.GetString("pctboxPulseOutputStateR.ToolTip"));
            // 
            // pctboxPulseOutputStateA
            // 
            resources.ApplyResources(this.pctboxPulseOutputStateA, "pctboxPulseOutputStateA");
            this.pctboxPulseOutputStateA.Name = "pctboxPulseOutputStateA";
            this.pctboxPulseOutputStateA.TabStop = false;
            this.toolTip.SetToolTip(this.pctboxPulseOutputStateA, resources.GetString("pctboxPulseOutputStateA.ToolTip"));
            // 
            // btnPulseOutputLoadTurnOff
            // 
            resources.ApplyResources(this.btnPulseOutputLoadTurnOff, "btnPulseOutputLoadTurnOff");
            this.btnPulseOutputLoadTurnOff.Name = "btnPulseOutputLoadTurnOff";
            this.toolTip.SetToolTip(this.btnPulseOutputLoadTurnOff, resources.GetString("btnPulseOutputLoadTurnOff.ToolTip"));
            this.btnPulseOutputLoadTurnOff.UseVisualStyleBackColor = true;
            this.btnPulseOutputLoadTurnOff.Click += new System.EventHandler(this.btnPulseOutputLoadTurnOff_Click);
            // 
            // btnPulseOutputLoadTurnOn
            // 
            resources.ApplyResources(this.btnPulseOutputLoadTurnOn, "btnPulseOutputLoadTurnOn");
            this.btnPulseOutputLoadTurnOn.Name = "btnPulseOutputLoadTurnOn";
            this.toolTip.SetToolTip(this.btnPulseOutputLoadTurnOn, resources.GetString("btnPulseOutputLoadTurnOn.ToolTip"));
            this.btnPulseOutputLoadTurnOn.UseVisualStyleBackColor = true;
            this.btnPulseOutputLoadTurnOn.Click += new System.EventHandler(this.btnPulseOutputLoadTurnOn_Click);
            // 
            // btnPulseOutputWrite
            // 
            resources.ApplyResources(this.btnPulseOutputWrite, "btnPulseOutputWrite");
            this.btnPulseOutputWrite.Name = "btnPulseOutputWrite";
            this.toolTip.SetToolTip(this.btnPulseOutputWrite, resources.GetString("btnPulseOutputWrite.ToolTip"));
            this.btnPulseOutputWrite.UseVisualStyleBackColor = true;
            this.btnPulseOutputWrite.Click += new System.EventHandler(this.btnPulseOutputWrite_Click);
            // 
            // lblLimitsPolarityR
            // 
            resources.ApplyResources(this.lblLimitsPolarityR, "lblLimitsPolarityR");
            this.lblLimitsPolarityR.Name = "lblLimitsPolarityR";
            // 
            // cboLimitsPolarityR
            // 
            this.cboLimitsPolarityR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLimitsPolarityR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboLimitsPolarityR.FormattingEnabled = true;
            resources.ApplyResources(this.cboLimitsPolarityR, "cboLimitsPolarityR");
            this.cboLimitsPolarityR.Items.AddRange(new object[] {
            resources.GetString("cboLimitsPolarityR.Items"),
            resources.GetString("cboLimitsPolarityR.Items1")});
            this.cboLimitsPolarityR.Name = "cboLimitsPolarityR";
            this.toolTip.SetToolTip(this.cboLimitsPolarityR, resources.GetString("cboLimitsPolarityR.ToolTip"));
            // 
            // lblLimitsPolarityA
            // 
            resources.ApplyResources(this.lblLimitsPolarityA, "lblLimitsPolarityA");
            this.lblLimitsPolarityA.Name = "lblLimitsPolarityA";
            // 
            // cboLimitsPolarityA
            // 
            this.cboLimitsPolarityA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLimitsPolarityA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboLimitsPolarityA.FormattingEnabled = true;
            resources.ApplyResources(this.cboLimitsPolarityA, "cboLimitsPolarityA");
            this.cboLimitsPolarityA.Items.AddRange(new object[] {
            resources.GetString("cboLimitsPolarityA.Items"),
            resources.GetString("cboLimitsPolarityA.Items1")});
            this.cboLimitsPolarityA.Name = "cboLimitsPolarityA";
            this.toolTip.SetToolTip(this.cboLimitsPolarityA, resources.GetString("cboLimitsPolarityA.ToolTip"));
            // 
            // lblLimitsMode
            // 
            resources.ApplyResources(this.lblLimitsMode, "lblLimitsMode");
            this.lblLimitsMode.Name = "lblLimitsMode";
            // 
            // cboLimitsMode
            // 
            this.cboLimitsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLimitsMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboLimitsMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboLimitsMode, "cboLimitsMode");
            this.cboLimitsMode.Items.AddRange(new object[] {
            resources.GetString("cboLimitsMode.Items"),
            resources.GetString("cboLimitsMode.Items1"),
            resources.GetString("cboLimitsMode.Items2"),
            resources.GetString("cboLimitsMode.Items3"),
            resources.GetString("cboLimitsMode.Items4"),
            resources.GetString("cboLimitsMode.Items5"),
            resources.GetString("cboLimitsMode.Items6"),
            resources.GetString("cboLimitsMode.Items7")});
            this.cboLimitsMode.Name = "cboLimitsMode";
            this.toolTip.SetToolTip(this.cboLimitsMode, resources.GetString("cboLimitsMode.ToolTip"));
            this.cboLimitsMode.SelectedIndexChanged += new System.EventHandler(this.cboLimitsMode_SelectedIndexChanged);
            // 
            // grpPulseOutput
            // 
            this.grpPulseOutput.Controls.Add(this.lblRelayStateLabel);
            this.grpPulseOutput.Controls.Add(this.cboLoadOffMode);
            this.grpPulseOutput.Controls.Add(this.lblFlexibleLoadControl);
            this.grpPulseOutput.Controls.Add(this.lblPowerOver);
            this.grpPulseOutput.Controls.Add(this.lblLoadOffMinutes);
            this.grpPulseOutput.Controls.Add(this.lblLoadOffHours);
            this.grpPulseOutput.Controls.Add(this.udnLoadOffMinutes);
            this.grpPulseOutput.Controls.Add(this.udnLoadOffHours);
            this.grpPulseOutput.Controls.Add(this.lblPowerOverSeconds);
            this.grpPulseOutput.Controls.Add(this.lblPowerOverMinutes);
            this.grpPulseOutput.Controls.Add(this.udnPowerOverSeconds);
            this.grpPulseOutput.Controls.Add(this.udnPowerOverMinutes);
            this.grpPulseOutput.Controls.Add(this.pctboxRelayState);
            this.grpPulseOutput.Controls.Add(this.btnBuitInRelayWrite);
            this.grpPulseOutput.Controls.Add(this.btnRelayTurnOff);
            this.grpPulseOutput.Controls.Add(this.btnRelayTurnOn);
            this.grpPulseOutput.Controls.Add(this.lblBuiltInRelay);
            this.grpPulseOutput.Controls.Add(this.cboBuiltInRelay);
            resources.ApplyResources(this.grpPulseOutput, "grpPulseOutput");
            this.grpPulseOutput.Name = "grpPulseOutput";
            this.grpPulseOutput.TabStop = false;
            // 
            // lblRelayStateLabel
            // 
            resources.ApplyResources(this.lblRelayStateLabel, "lblRelayStateLabel");
            this.lblRelayStateLabel.Name = "lblRelayStateLabel";
            // 
            // cboLoadOffMode
            // 
            this.cboLoadOffMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLoadOffMode.FormattingEnabled = true;
            this.cboLoadOffMode.Items.AddRange(new object[] {
            resources.GetString("cboLoadOffMode.Items"),
            resources.GetString("cboLoadOffMode.Items1")});
            resources.ApplyResources(this.cboLoadOffMode, "cboLoadOffMode");
            this.cboLoadOffMode.Name = "cboLoadOffMode";
            this.cboLoadOffMode.SelectedIndexChanged += new System.EventHandler(this.cboLoadOffMode_SelectedIndexChanged);
            // 
            // lblFlexibleLoadControl
            // 
            resources.ApplyResources(this.lblFlexibleLoadControl, "lblFlexibleLoadControl");
            this.lblFlexibleLoadControl.Name = "lblFlexibleLoadControl";
            // 
            // lblPowerOver
            // 
            resources.ApplyResources(this.lblPowerOver, "lblPowerOver");
            this.lblPowerOver.Name = "lblPowerOver";
            // 
            // lblLoadOffMinutes
            // 
            resources.ApplyResources(this.lblLoadOffMinutes, "lblLoadOffMinutes");
            this.lblLoadOffMinutes.Name = "lblLoadOffMinutes";
            // 
            // lblLoadOffHours
            // 
            resources.ApplyResources(this.lblLoadOffHours, "lblLoadOffHours");
            this.lblLoadOffHours.Name = "lblLoadOffHours";
            // 
            // udnLoadOffMinutes
            // 
            resources.ApplyResources(this.udnLoadOffMinutes, "udnLoadOffMinutes");
            this.udnLoadOffMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udnLoadOffMinutes.Name = "udnLoadOffMinutes";
            this.udnLoadOffMinutes.ValueChanged += new System.EventHandler(this.udnLoadOffMinutes_ValueChanged);
            // 
            // udnLoadOffHours
            // 
            resources.ApplyResources(this.udnLoadOffHours, "udnLoadOffHours");
            this.udnLoadOffHours.Maximum = new decimal(new int[] {
            47,
            0,
            0,
            0});
            this.udnLoadOffHours.Name = "udnLoadOffHours";
            this.udnLoadOffHours.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udnLoadOffHours.ValueChanged += new System.EventHandler(this.udnLoadOffHours_ValueChanged);
            // 
            // lblPowerOverSeconds
            // 
            resources.ApplyResources(this.lblPowerOverSeconds, "lblPowerOverSeconds");
            this.lblPowerOverSeconds.Name = "lblPowerOverSeconds";
            // 
            // lblPowerOverMinutes
            // 
            resources.ApplyResources(this.lblPowerOverMinutes, "lblPowerOverMinutes");
            this.lblPowerOverMinutes.Name = "lblPowerOverMinutes";
            // 
            // udnPowerOverSeconds
            // 
            resources.ApplyResources(this.udnPowerOverSeconds, "udnPowerOverSeconds");
            this.udnPowerOverSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udnPowerOverSeconds.Name = "udnPowerOverSeconds";
            this.udnPowerOverSeconds.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udnPowerOverSeconds.ValueChanged += new System.EventHandler(this.udnPowerOverSeconds_ValueChanged);
            // 
            // udnPowerOverMinutes
            // 
            resources.ApplyResources(this.udnPowerOverMinutes, "udnPowerOverMinutes");
            this.udnPowerOverMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udnPowerOverMinutes.Name = "udnPowerOverMinutes";
            this.udnPowerOverMinutes.ValueChanged += new System.EventHandler(this.udnPowerOverMinutes_ValueChanged);
            // 
            // pctboxRelayState
            // 
            resources.ApplyResources(this.pctboxRelayState, "pctboxRelayState");
            this.pctboxRelayState.Name = "pctboxRelayState";
            this.pctboxRelayState.TabStop = false;
            this.toolTip.SetToolTip(this.pctboxRelayState, resources.GetString("pctboxRelayState.ToolTip"));
            // 
            // btnBuitInRelayWrite
            // 
            resources.ApplyResources(this.btnBuitInRelayWrite, "btnBuitInRelayWrite");
            this.btnBuitInRelayWrite.Name = "btnBuitInRelayWrite";
            this.toolTip.SetToolTip(this.btnBuitInRelayWrite, resources.GetString("btnBuitInRelayWrite.ToolTip"));
            this.btnBuitInRelayWrite.UseVisualStyleBackColor = true;
            this.btnBuitInRelayWrite.Click += new System.EventHandler(this.btnBuitInRelayWrite_Click);
            // 
            // btnRelayTurnOff
            // 
            resources.ApplyResources(this.btnRelayTurnOff, "btnRelayTurnOff");
            this.btnRelayTurnOff.Name = "btnRelayTurnOff";
            this.toolTip.SetToolTip(this.btnRelayTurnOff, resources.GetString("btnRelayTurnOff.ToolTip"));
            this.btnRelayTurnOff.UseVisualStyleBackColor = true;
            this.btnRelayTurnOff.Click += new System.EventHandler(this.btnRelayTurnOff_Click);
            // 
            // btnRelayTurnOn
            // 
            resources.ApplyResources(this.btnRelayTurnOn, "btnRelayTurnOn");
            this.btnRelayTurnOn.Name = "btnRelayTurnOn";
            this.toolTip.SetToolTip(this.btnRelayTurnOn, resources.GetString("btnRelayTurnOn.ToolTip"));
            this.btnRelayTurnOn.UseVisualStyleBackColor = true;
            this.btnRelayTurnOn.Click += new System.EventHandler(this.btnRelayTurnOn_Click);
            // 
            // lblBuiltInRelay
            // 
            resources.ApplyResources(this.lblBuiltInRelay, "lblBuiltInRelay");
            this.lblBuiltInRelay.Name = "lblBuiltInRelay";
            // 
            // cboBuiltInRelay
            // 
            this.cboBuiltInRelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboBuiltInRelay, "cboBuiltInRelay");
            this.cboBuiltInRelay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboBuiltInRelay.Items.AddRange(new object[] {
            resources.GetString("cboBuiltInRelay.Items"),
            resources.GetString("cboBuiltInRelay.Items1"),
            resources.GetString("cboBuiltInRelay.Items2"),
            resources.GetString("cboBuiltInRelay.Items3"),
            resources.GetString("cboBuiltInRelay.Items4"),
            resources.GetString("cboBuiltInRelay.Items5")});
            this.cboBuiltInRelay.Name = "cboBuiltInRelay";
            this.toolTip.SetToolTip(this.cboBuiltInRelay, resources.GetString("cboBuiltInRelay.ToolTip"));
            this.cboBuiltInRelay.SelectedIndexChanged += new System.EventHandler(this.cboBuiltInRelay_SelectedIndexChanged);
            // 
            // btnLimitsStandard
            // 
            resources.ApplyResources(this.btnLimitsStandard, "btnLimitsStandard");
            this.btnLimitsStandard.Name = "btnLimitsStandard";
            this.toolTip.SetToolTip(this.btnLimitsStandard, resources.GetString("btnLimitsStandard.ToolTip"));
            this.btnLimitsStandard.UseVisualStyleBackColor = true;
            this.btnLimitsStandard.Click += new System.EventHandler(this.btnLimitsStandard_Click);
            // 
            // btnLimitsRead
            // 
            this.btnLimitsRead.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnLimitsRead, "btnLimitsRead");
            this.btnLimitsRead.Name = "btnLimitsRead";
            this.toolTip.SetToolTip(this.btnLimitsRead, resources.GetString("btnLimitsRead.ToolTip"));
            this.btnLimitsRead.UseVisualStyleBackColor = true;
            this.btnLimitsRead.Click += new System.EventHandler(this.btnLimitsRead_Click);
            // 
            // grpRele
            // 
            this.grpRele.Controls.Add(this.btnReleStandartLimits);
            this.grpRele.Controls.Add(this.btnReleSaveLimits);
            this.grpRele.Controls.Add(this.btnReleReadLimits);
            this.grpRele.Controls.Add(this.gridReleConfig);
            resources.ApplyResources(this.grpRele, "grpRele");
            this.grpRele.Name = "grpRele";
            this.grpRele.TabStop = false;
            // 
            // btnReleStandartLimits
            // 
            resources.ApplyResources(this.btnReleStandartLimits, "btnReleStandartLimits");
            this.btnReleStandartLimits.Name = "btnReleStandartLimits";
            this.toolTip.SetToolTip(this.btnReleStandartLimits, resources.GetString("btnReleStandartLimits.ToolTip"));
            this.btnReleStandartLimits.UseVisualStyleBackColor = true;
            this.btnReleStandartLimits.Click += new System.EventHandler(this.btnReleStandartLimits_Click);
            // 
            // btnReleSaveLimits
            // 
            resources.ApplyResources(this.btnReleSaveLimits, "btnReleSaveLimits");
            this.btnReleSaveLimits.Name = "btnReleSaveLimits";
            this.toolTip.SetToolTip(this.btnReleSaveLimits, resources.GetString("btnReleSaveLimits.ToolTip"));
            this.btnReleSaveLimits.UseVisualStyleBackColor = true;
            this.btnReleSaveLimits.Click += new System.EventHandler(this.btnReleSaveLimits_Click);
            // 
            // btnReleReadLimits
            // 
            this.btnReleReadLimits.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnReleReadLimits, "btnReleReadLimits");
            this.btnReleReadLimits.Name = "btnReleReadLimits";
            this.toolTip.SetToolTip(this.btnReleReadLimits, resources.GetString("btnReleReadLimits.ToolTip"));
            this.btnReleReadLimits.UseVisualStyleBackColor = true;
            this.btnReleReadLimits.Click += new System.EventHandler(this.btnReleReadLimits_Click);
            // 
            // gridReleConfig
            // 
            this.gridReleConfig.AllowUserToAddRows = false;
            this.gridReleConfig.AllowUserToDeleteRows = false;
            this.gridReleConfig.AllowUserToResizeColumns = false;
            this.gridReleConfig.AllowUserToResizeRows = false;
            this.gridReleConfig.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridReleConfig.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.gridReleConfig, "gridReleConfig");
            this.gridReleConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridReleConfig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn5,
            this.activity,
            this.Case});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridReleConfig.DefaultCellStyle = dataGridViewCellStyle15;
            this.gridReleConfig.EnableHeadersVisualStyles = false;
            this.gridReleConfig.Name = "gridReleConfig";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridReleConfig.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.gridReleConfig.RowHeadersVisible = false;
            this.gridReleConfig.RowTemplate.Height = 18;
            this.gridReleConfig.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridReleConfig.StandardTab = true;
            this.toolTip.SetToolTip(this.gridReleConfig, resources.GetString("gridReleConfig.ToolTip"));
            this.gridReleConfig.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.gridReleConfig_CellParsing);
            this.gridReleConfig.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridReleConfig_EditingControlShowing);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Name";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridViewTextBoxColumn2.FillWeight = 140F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Value";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewTextBoxColumn5.FillWeight = 35F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.MaxInputLength = 7;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // activity
            // 
            this.activity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.activity.DataPropertyName = "activity";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle19.NullValue = false;
            this.activity.DefaultCellStyle = dataGridViewCellStyle19;
            this.activity.FillWeight = 30F;
            resources.ApplyResources(this.activity, "activity");
            this.activity.Name = "activity";
            // 
            // Case
            // 
            this.Case.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Case.DataPropertyName = "Case";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle20.NullValue = false;
            this.Case.DefaultCellStyle = dataGridViewCellStyle20;
            this.Case.FillWeight = 30F;
            resources.ApplyResources(this.Case, "Case");
            this.Case.Name = "Case";
            this.Case.ReadOnly = true;
            this.Case.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Case.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // grpLimit
            // 
            this.grpLimit.Controls.Add(this.gridLimits);
            this.grpLimit.Controls.Add(this.lblLimitsPeriod);
            this.grpLimit.Controls.Add(this.txtLimitsPeriod);
            this.grpLimit.Controls.Add(this.lblLimitsTreshold);
            this.grpLimit.Controls.Add(this.txtLimitsTreshold);
            this.grpLimit.Controls.Add(this.gridLimits_Standard);
            resources.ApplyResources(this.grpLimit, "grpLimit");
            this.grpLimit.Name = "grpLimit";
            this.grpLimit.TabStop = false;
            // 
            // gridLimits
            // 
            this.gridLimits.AllowUserToAddRows = false;
            this.gridLimits.AllowUserToDeleteRows = false;
            this.gridLimits.AllowUserToResizeColumns = false;
            this.gridLimits.AllowUserToResizeRows = false;
            this.gridLimits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLimits.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.gridLimits, "gridLimits");
            this.gridLimits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridLimits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLimitsIndex,
            this.colLimitsName,
            this.colLimitsValue,
            this.Длительность,
            this.Состояние});
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridLimits.DefaultCellStyle = dataGridViewCellStyle22;
            this.gridLimits.EnableHeadersVisualStyles = false;
            this.gridLimits.Name = "gridLimits";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLimits.RowHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.gridLimits.RowHeadersVisible = false;
            this.gridLimits.RowTemplate.Height = 18;
            this.gridLimits.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridLimits.StandardTab = true;
            this.toolTip.SetToolTip(this.gridLimits, resources.GetString("gridLimits.ToolTip"));
            this.gridLimits.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.gridLimits_CellParsing);
            this.gridLimits.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridLimits_EditingControlShowing);
            // 
            // colLimitsIndex
            // 
            this.colLimitsIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLimitsIndex.DataPropertyName = "Index";
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.colLimitsIndex.DefaultCellStyle = dataGridViewCellStyle24;
            this.colLimitsIndex.FillWeight = 10F;
            resources.ApplyResources(this.colLimitsIndex, "colLimitsIndex");
            this.colLimitsIndex.Name = "colLimitsIndex";
            this.colLimitsIndex.ReadOnly = true;
            this.colLimitsIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLimitsName
            // 
            this.colLimitsName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLimitsName.DataPropertyName = "Name";
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.colLimitsName.DefaultCellStyle = dataGridViewCellStyle25;
            this.colLimitsName.FillWeight = 120F;
            resources.ApplyResources(this.colLimitsName, "colLimitsName");
            this.colLimitsName.Name = "colLimitsName";
            this.colLimitsName.ReadOnly = true;
            this.colLimitsName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colLimitsName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLimitsValue
            // 
            this.colLimitsValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLimitsValue.DataPropertyName = "Value";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.colLimitsValue.DefaultCellStyle = dataGridViewCellStyle26;
            this.colLimitsValue.FillWeight = 25F;
            resources.ApplyResources(this.colLimitsValue, "colLimitsValue");
            this.colLimitsValue.MaxInputLength = 6;
            this.colLimitsValue.Name = "colLimitsValue";
            this.colLimitsValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colLimitsValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Длительность
            // 
            this.Длительность.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Длительность.DataPropertyName = "Time";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Длительность.DefaultCellStyle = dataGridViewCellStyle27;
            this.Длительность.FillWeight = 40F;
            resources.ApplyResources(this.Длительность, "Длительность");
            this.Длительность.MaxInputLength = 6;
            this.Длительность.Name = "Длительность";
            this.Длительность.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Длительность.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Состояние
            // 
            this.Состояние.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Состояние.DataPropertyName = "State";
            this.Состояние.FillWeight = 20F;
            resources.ApplyResources(this.Состояние, "Состояние");
            this.Состояние.Name = "Состояние";
            this.Состояние.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // lblLimitsPeriod
            // 
            resources.ApplyResources(this.lblLimitsPeriod, "lblLimitsPeriod");
            this.lblLimitsPeriod.Name = "lblLimitsPeriod";
            // 
            // txtLimitsPeriod
            // 
            this.txtLimitsPeriod.AcceptsReturn = true;
            resources.ApplyResources(this.txtLimitsPeriod, "txtLimitsPeriod");
            this.txtLimitsPeriod.Name = "txtLimitsPeriod";
            this.toolTip.SetToolTip(this.txtLimitsPeriod, resources.GetString("txtLimitsPeriod.ToolTip"));
            // 
            // lblLimitsTreshold
            // 
            resources.ApplyResources(this.lblLimitsTreshold, "lblLimitsTreshold");
            this.lblLimitsTreshold.Name = "lblLimitsTreshold";
            // 
            // txtLimitsTreshold
            // 
            this.txtLimitsTreshold.AcceptsReturn = true;
            resources.ApplyResources(this.txtLimitsTreshold, "txtLimitsTreshold");
            this.txtLimitsTreshold.Name = "txtLimitsTreshold";
            this.toolTip.SetToolTip(this.txtLimitsTreshold, resources.GetString("txtLimitsTreshold.ToolTip"));
            this.txtLimitsTreshold.TextChanged += new System.EventHandler(this.txtLimitsTreshold_TextChanged);
            this.txtLimitsTreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.digitOnly_KeyPress);
            // 
            // gridLimits_Standard
            // 
            this.gridLimits_Standard.AllowUserToAddRows = false;
            this.gridLimits_Standard.AllowUserToDeleteRows = false;
            this.gridLimits_Standard.AllowUserToResizeColumns = false;
            this.gridLimits_Standard.AllowUserToResizeRows = false;
            this.gridLimits_Standard.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }
    }
}
