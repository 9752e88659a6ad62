namespace MeterTool {
    using System.Windows.Forms;
    using DataGridViewAutoSizeColumnMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode;
    using DataGridViewCellStyle = global::System.Windows.Forms.DataGridViewCellStyle;
    using DataGridViewTriState = global::System.Windows.Forms.DataGridViewTriState;


    public partial class FrmMain {
        private void InitializeComponentPart8() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            DataGridViewCellStyle dataGridViewCellStyle68 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle69 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle70 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle71 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle72 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle73 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle74 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle75 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle76 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle77 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle78 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle79 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle80 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle81 = new DataGridViewCellStyle();

            cboMeterType.Items.AddRange(new object[] {
                                                         resources.GetString("cboMeterType.Items"),
                                                         resources.GetString("cboMeterType.Items1"),
                                                         resources.GetString("cboMeterType.Items2"),
                                                         resources.GetString("cboMeterType.Items3"),
                                                         resources.GetString("cboMeterType.Items4"),
                                                         resources.GetString("cboMeterType.Items5"),
                                                         resources.GetString("cboMeterType.Items6"),
                                                         resources.GetString("cboMeterType.Items7"),
                                                         resources.GetString("cboMeterType.Items8"),
                                                         resources.GetString("cboMeterType.Items9"),
                                                         resources.GetString("cboMeterType.Items10"),
                                                         resources.GetString("cboMeterType.Items11"),
                                                         resources.GetString("cboMeterType.Items12")
                                                     });
            resources.ApplyResources(cboMeterType, "cboMeterType");
            cboMeterType.Name = "cboMeterType";
            // 
            // tabFirmwareUpdate
            // 
            tabFirmwareUpdate.Controls.Add(grpCurrentFirmware);
            tabFirmwareUpdate.Controls.Add(grpFirmwareUpdate);
            resources.ApplyResources(tabFirmwareUpdate, "tabFirmwareUpdate");
            tabFirmwareUpdate.Name = "tabFirmwareUpdate";
            tabFirmwareUpdate.UseVisualStyleBackColor = true;
            // 
            // grpCurrentFirmware
            // 
            grpCurrentFirmware.Controls.Add(btnFWUpdateSaveAsManufacture);
            grpCurrentFirmware.Controls.Add(lblBootloaderVersionValue);
            grpCurrentFirmware.Controls.Add(lblBootloaderVersion);
            grpCurrentFirmware.Controls.Add(btnFWUpdateSave);
            grpCurrentFirmware.Controls.Add(lblFWSwitchStatusValue);
            grpCurrentFirmware.Controls.Add(btnSwitchFW);
            grpCurrentFirmware.Controls.Add(lblFWSwitchStatus);
            grpCurrentFirmware.Controls.Add(cboFirmwareType);
            grpCurrentFirmware.Controls.Add(btnGetFWParameters);
            grpCurrentFirmware.Controls.Add(gridFWParameters);
            resources.ApplyResources(grpCurrentFirmware, "grpCurrentFirmware");
            grpCurrentFirmware.Name = "grpCurrentFirmware";
            grpCurrentFirmware.TabStop = false;
            // 
            // btnFWUpdateSaveAsManufacture
            // 
            resources.ApplyResources(btnFWUpdateSaveAsManufacture, "btnFWUpdateSaveAsManufacture");
            btnFWUpdateSaveAsManufacture.Name = "btnFWUpdateSaveAsManufacture";
            toolTip.SetToolTip(btnFWUpdateSaveAsManufacture, resources.GetString("btnFWUpdateSaveAsManufacture.ToolTip"));
            btnFWUpdateSaveAsManufacture.UseVisualStyleBackColor = true;
            // 
            // lblBootloaderVersionValue
            // 
            resources.ApplyResources(lblBootloaderVersionValue, "lblBootloaderVersionValue");
            lblBootloaderVersionValue.Name = "lblBootloaderVersionValue";
            // 
            // lblBootloaderVersion
            // 
            resources.ApplyResources(lblBootloaderVersion, "lblBootloaderVersion");
            lblBootloaderVersion.Name = "lblBootloaderVersion";
            // 
            // btnFWUpdateSave
            // 
            resources.ApplyResources(btnFWUpdateSave, "btnFWUpdateSave");
            btnFWUpdateSave.Name = "btnFWUpdateSave";
            toolTip.SetToolTip(btnFWUpdateSave, resources.GetString("btnFWUpdateSave.ToolTip"));
            btnFWUpdateSave.UseVisualStyleBackColor = true;
            // 
            // lblFWSwitchStatusValue
            // 
            resources.ApplyResources(lblFWSwitchStatusValue, "lblFWSwitchStatusValue");
            lblFWSwitchStatusValue.Name = "lblFWSwitchStatusValue";
            // 
            // btnSwitchFW
            // 
            resources.ApplyResources(btnSwitchFW, "btnSwitchFW");
            btnSwitchFW.Name = "btnSwitchFW";
            toolTip.SetToolTip(btnSwitchFW, resources.GetString("btnSwitchFW.ToolTip"));
            btnSwitchFW.UseVisualStyleBackColor = true;
            // 
            // lblFWSwitchStatus
            // 
            resources.ApplyResources(lblFWSwitchStatus, "lblFWSwitchStatus");
            lblFWSwitchStatus.Name = "lblFWSwitchStatus";
            // 
            // cboFirmwareType
            // 
            cboFirmwareType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboFirmwareType.FormattingEnabled = true;
            resources.ApplyResources(cboFirmwareType, "cboFirmwareType");
            cboFirmwareType.Name = "cboFirmwareType";
            // 
            // btnGetFWParameters
            // 
            resources.ApplyResources(btnGetFWParameters, "btnGetFWParameters");
            btnGetFWParameters.Name = "btnGetFWParameters";
            toolTip.SetToolTip(btnGetFWParameters, resources.GetString("btnGetFWParameters.ToolTip"));
            btnGetFWParameters.UseVisualStyleBackColor = true;
            // 
            // gridFWParameters
            // 
            gridFWParameters.AllowUserToAddRows = false;
            gridFWParameters.AllowUserToDeleteRows = false;
            gridFWParameters.AllowUserToResizeColumns = false;
            gridFWParameters.AllowUserToResizeRows = false;
            gridFWParameters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle68.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle68.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            gridFWParameters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle68;
            resources.ApplyResources(gridFWParameters, "gridFWParameters");
            gridFWParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridFWParameters.Columns.AddRange(FWCurrentParameter, FWCurrentValue);
            dataGridViewCellStyle69.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle69.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle69.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle69.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle69.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle69.WrapMode = DataGridViewTriState.False;
            gridFWParameters.DefaultCellStyle = dataGridViewCellStyle69;
            gridFWParameters.Name = "gridFWParameters";
            gridFWParameters.ReadOnly = true;
            dataGridViewCellStyle70.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle70.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle70.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle70.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle70.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridFWParameters.RowHeadersDefaultCellStyle = dataGridViewCellStyle70;
            gridFWParameters.RowHeadersVisible = false;
            gridFWParameters.RowTemplate.Height = 18;
            gridFWParameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            gridFWParameters.StandardTab = true;
            toolTip.SetToolTip(gridFWParameters, resources.GetString("gridFWParameters.ToolTip"));
            // 
            // FWCurrentParameter
            // 
            FWCurrentParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            FWCurrentParameter.DataPropertyName = "FWCurrentParameter";
            dataGridViewCellStyle71.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            FWCurrentParameter.DefaultCellStyle = dataGridViewCellStyle71;
            FWCurrentParameter.FillWeight = 150F;
            resources.ApplyResources(FWCurrentParameter, "FWCurrentParameter");
            FWCurrentParameter.Name = "FWCurrentParameter";
            FWCurrentParameter.ReadOnly = true;
            FWCurrentParameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FWCurrentValue
            // 
            FWCurrentValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            FWCurrentValue.DataPropertyName = "FWCurrentValue";
            dataGridViewCellStyle72.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            FWCurrentValue.DefaultCellStyle = dataGridViewCellStyle72;
            resources.ApplyResources(FWCurrentValue, "FWCurrentValue");
            FWCurrentValue.Name = "FWCurrentValue";
            FWCurrentValue.ReadOnly = true;
            FWCurrentValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpFirmwareUpdate
            // 
            grpFirmwareUpdate.Controls.Add(btnFWUpdateSaveAsManufactureGroup);
            grpFirmwareUpdate.Controls.Add(btnSwitchFWGroup);
            grpFirmwareUpdate.Controls.Add(lblProgressBarPercent);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateVersionValue);
            grpFirmwareUpdate.Controls.Add(label12);
            grpFirmwareUpdate.Controls.Add(label8);
            grpFirmwareUpdate.Controls.Add(label9);
            grpFirmwareUpdate.Controls.Add(lblFWReadUpdateVersionValue);
            grpFirmwareUpdate.Controls.Add(lblFWReadUpdateDataLengthValue);
            grpFirmwareUpdate.Controls.Add(lblFWReadUpdateProjectVersionValue);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateProjectVersionValue);
            grpFirmwareUpdate.Controls.Add(lblReadBlocksLoadedValue);
            grpFirmwareUpdate.Controls.Add(lblReadDatablockCountValue);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateProjectVersion);
            grpFirmwareUpdate.Controls.Add(lblFWReadUpdateTypeValue);
            grpFirmwareUpdate.Controls.Add(lblFWReadUpdateCRC32Value);
            grpFirmwareUpdate.Controls.Add(lblFWReadUpdateSizeValue);
            grpFirmwareUpdate.Controls.Add(lblBlocksLoadedValue);
            grpFirmwareUpdate.Controls.Add(lblBlocksLoaded);
            grpFirmwareUpdate.Controls.Add(lblDatablockCountValue);
            grpFirmwareUpdate.Controls.Add(lblDatablockCount);
            grpFirmwareUpdate.Controls.Add(lblPasswordFWUpdate);
            grpFirmwareUpdate.Controls.Add(txtPasswordFWUpdate);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateDataLength);
            grpFirmwareUpdate.Controls.Add(cboFWUpdateDataLengthValue);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateCreateDateValue);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateCreateDate);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateTypeValue);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateType);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateCRC32Value);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateSizeValue);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateVersion);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateCRC32);
            grpFirmwareUpdate.Controls.Add(btnFWUpdate);
            grpFirmwareUpdate.Controls.Add(chkSelectAllDevices);
            grpFirmwareUpdate.Controls.Add(btnOpenListGroupUpdate);
            grpFirmwareUpdate.Controls.Add(btnFWUpdateGroup);
            grpFirmwareUpdate.Controls.Add(lblGroupUpdate);
            grpFirmwareUpdate.Controls.Add(gridGroupFWUpdate);
            grpFirmwareUpdate.Controls.Add(progressBarFwUpdate);
            grpFirmwareUpdate.Controls.Add(lblFWUpdateSize);
            grpFirmwareUpdate.Controls.Add(btnOpenBinaryFile);
            grpFirmwareUpdate.Controls.Add(lblBinaryFile);
            grpFirmwareUpdate.Controls.Add(txtBinaryFile);
            resources.ApplyResources(grpFirmwareUpdate, "grpFirmwareUpdate");
            grpFirmwareUpdate.Name = "grpFirmwareUpdate";
            grpFirmwareUpdate.TabStop = false;
            // 
            // btnFWUpdateSaveAsManufactureGroup
            // 
            resources.ApplyResources(btnFWUpdateSaveAsManufactureGroup, "btnFWUpdateSaveAsManufactureGroup");
            btnFWUpdateSaveAsManufactureGroup.Name = "btnFWUpdateSaveAsManufactureGroup";
            toolTip.SetToolTip(btnFWUpdateSaveAsManufactureGroup, resources.GetString("btnFWUpdateSaveAsManufactureGroup.ToolTip"));
            btnFWUpdateSaveAsManufactureGroup.UseVisualStyleBackColor = true;
            // 
            // btnSwitchFWGroup
            // 
            resources.ApplyResources(btnSwitchFWGroup, "btnSwitchFWGroup");
            btnSwitchFWGroup.Name = "btnSwitchFWGroup";
            toolTip.SetToolTip(btnSwitchFWGroup, resources.GetString("btnSwitchFWGroup.ToolTip"));
            btnSwitchFWGroup.UseVisualStyleBackColor = true;
            // 
            // lblProgressBarPercent
            // 
            resources.ApplyResources(lblProgressBarPercent, "lblProgressBarPercent");
            lblProgressBarPercent.BackColor = System.Drawing.SystemColors.Control;
            lblProgressBarPercent.ForeColor = System.Drawing.SystemColors.ControlText;
            lblProgressBarPercent.Name = "lblProgressBarPercent";
            // 
            // lblFWUpdateVersionValue
            // 
            resources.ApplyResources(lblFWUpdateVersionValue, "lblFWUpdateVersionValue");
            lblFWUpdateVersionValue.Name = "lblFWUpdateVersionValue";
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // lblFWReadUpdateVersionValue
            // 
            resources.ApplyResources(lblFWReadUpdateVersionValue, "lblFWReadUpdateVersionValue");
            lblFWReadUpdateVersionValue.Name = "lblFWReadUpdateVersionValue";
            // 
            // lblFWReadUpdateDataLengthValue
            // 
            resources.ApplyResources(lblFWReadUpdateDataLengthValue, "lblFWReadUpdateDataLengthValue");
            lblFWReadUpdateDataLengthValue.Name = "lblFWReadUpdateDataLengthValue";
            // 
            // lblFWReadUpdateProjectVersionValue
            // 
            resources.ApplyResources(lblFWReadUpdateProjectVersionValue, "lblFWReadUpdateProjectVersionValue");
            lblFWReadUpdateProjectVersionValue.Name = "lblFWReadUpdateProjectVersionValue";
            // 
            // lblFWUpdateProjectVersionValue
            // 
            resources.ApplyResources(lblFWUpdateProjectVersionValue, "lblFWUpdateProjectVersionValue");
            lblFWUpdateProjectVersionValue.Name = "lblFWUpdateProjectVersionValue";
            // 
            // lblReadBlocksLoadedValue
            // 
            resources.ApplyResources(lblReadBlocksLoadedValue, "lblReadBlocksLoadedValue");
            lblReadBlocksLoadedValue.Name = "lblReadBlocksLoadedValue";
            // 
            // lblReadDatablockCountValue
            // 
            resources.ApplyResources(lblReadDatablockCountValue, "lblReadDatablockCountValue");
            lblReadDatablockCountValue.Name = "lblReadDatablockCountValue";
            // 
            // lblFWUpdateProjectVersion
            // 
            resources.ApplyResources(lblFWUpdateProjectVersion, "lblFWUpdateProjectVersion");
            lblFWUpdateProjectVersion.Name = "lblFWUpdateProjectVersion";
            // 
            // lblFWReadUpdateTypeValue
            // 
            resources.ApplyResources(lblFWReadUpdateTypeValue, "lblFWReadUpdateTypeValue");
            lblFWReadUpdateTypeValue.Name = "lblFWReadUpdateTypeValue";
            // 
            // lblFWReadUpdateCRC32Value
            // 
            resources.ApplyResources(lblFWReadUpdateCRC32Value, "lblFWReadUpdateCRC32Value");
            lblFWReadUpdateCRC32Value.Name = "lblFWReadUpdateCRC32Value";
            // 
            // lblFWReadUpdateSizeValue
            // 
            resources.ApplyResources(lblFWReadUpdateSizeValue, "lblFWReadUpdateSizeValue");
            lblFWReadUpdateSizeValue.Name = "lblFWReadUpdateSizeValue";
            // 
            // lblBlocksLoadedValue
            // 
            resources.ApplyResources(lblBlocksLoadedValue, "lblBlocksLoadedValue");
            lblBlocksLoadedValue.Name = "lblBlocksLoadedValue";
            // 
            // lblBlocksLoaded
            // 
            resources.ApplyResources(lblBlocksLoaded, "lblBlocksLoaded");
            lblBlocksLoaded.Name = "lblBlocksLoaded";
            // 
            // lblDatablockCountValue
            // 
            resources.ApplyResources(lblDatablockCountValue, "lblDatablockCountValue");
            lblDatablockCountValue.Name = "lblDatablockCountValue";
            // 
            // lblDatablockCount
            // 
            resources.ApplyResources(lblDatablockCount, "lblDatablockCount");
            lblDatablockCount.Name = "lblDatablockCount";
            // 
            // lblPasswordFWUpdate
            // 
            resources.ApplyResources(lblPasswordFWUpdate, "lblPasswordFWUpdate");
            lblPasswordFWUpdate.Name = "lblPasswordFWUpdate";
            // 
            // txtPasswordFWUpdate
            // 
            resources.ApplyResources(txtPasswordFWUpdate, "txtPasswordFWUpdate");
            txtPasswordFWUpdate.Name = "txtPasswordFWUpdate";
            // 
            // lblFWUpdateDataLength
            // 
            resources.ApplyResources(lblFWUpdateDataLength, "lblFWUpdateDataLength");
            lblFWUpdateDataLength.Name = "lblFWUpdateDataLength";
            // 
            // cboFWUpdateDataLengthValue
            // 
            cboFWUpdateDataLengthValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboFWUpdateDataLengthValue.FormattingEnabled = true;
            cboFWUpdateDataLengthValue.Items.AddRange(new object[] {
                                                                       resources.GetString("cboFWUpdateDataLengthValue.Items"),
                                                                       resources.GetString("cboFWUpdateDataLengthValue.Items1"),
                                                                       resources.GetString("cboFWUpdateDataLengthValue.Items2"),
                                                                       resources.GetString("cboFWUpdateDataLengthValue.Items3"),
                                                                       resources.GetString("cboFWUpdateDataLengthValue.Items4")
                                                                   });
            resources.ApplyResources(cboFWUpdateDataLengthValue, "cboFWUpdateDataLengthValue");
            cboFWUpdateDataLengthValue.Name = "cboFWUpdateDataLengthValue";
            // 
            // lblFWUpdateCreateDateValue
            // 
            resources.ApplyResources(lblFWUpdateCreateDateValue, "lblFWUpdateCreateDateValue");
            lblFWUpdateCreateDateValue.Name = "lblFWUpdateCreateDateValue";
            // 
            // lblFWUpdateCreateDate
            // 
            resources.ApplyResources(lblFWUpdateCreateDate, "lblFWUpdateCreateDate");
            lblFWUpdateCreateDate.Name = "lblFWUpdateCreateDate";
            // 
            // lblFWUpdateTypeValue
            // 
            resources.ApplyResources(lblFWUpdateTypeValue, "lblFWUpdateTypeValue");
            lblFWUpdateTypeValue.Name = "lblFWUpdateTypeValue";
            // 
            // lblFWUpdateType
            // 
            resources.ApplyResources(lblFWUpdateType, "lblFWUpdateType");
            lblFWUpdateType.Name = "lblFWUpdateType";
            // 
            // lblFWUpdateCRC32Value
            // 
            resources.ApplyResources(lblFWUpdateCRC32Value, "lblFWUpdateCRC32Value");
            lblFWUpdateCRC32Value.Name = "lblFWUpdateCRC32Value";
            // 
            // lblFWUpdateSizeValue
            // 
            resources.ApplyResources(lblFWUpdateSizeValue, "lblFWUpdateSizeValue");
            lblFWUpdateSizeValue.Name = "lblFWUpdateSizeValue";
            // 
            // lblFWUpdateVersion
            // 
            resources.ApplyResources(lblFWUpdateVersion, "lblFWUpdateVersion");
            lblFWUpdateVersion.Name = "lblFWUpdateVersion";
            // 
            // lblFWUpdateCRC32
            // 
            resources.ApplyResources(lblFWUpdateCRC32, "lblFWUpdateCRC32");
            lblFWUpdateCRC32.Name = "lblFWUpdateCRC32";
            // 
            // btnFWUpdate
            // 
            resources.ApplyResources(btnFWUpdate, "btnFWUpdate");
            btnFWUpdate.Name = "btnFWUpdate";
            btnFWUpdate.Tag = "0";
            toolTip.SetToolTip(btnFWUpdate, resources.GetString("btnFWUpdate.ToolTip"));
            btnFWUpdate.UseVisualStyleBackColor = true;
            // 
            // chkSelectAllDevices
            // 
            resources.ApplyResources(chkSelectAllDevices, "chkSelectAllDevices");
            chkSelectAllDevices.Name = "chkSelectAllDevices";
            chkSelectAllDevices.UseVisualStyleBackColor = true;
            // 
            // btnOpenListGroupUpdate
            // 
            resources.ApplyResources(btnOpenListGroupUpdate, "btnOpenListGroupUpdate");
            btnOpenListGroupUpdate.Name = "btnOpenListGroupUpdate";
            toolTip.SetToolTip(btnOpenListGroupUpdate, resources.GetString("btnOpenListGroupUpdate.ToolTip"));
            btnOpenListGroupUpdate.UseVisualStyleBackColor = true;
            // 
            // btnFWUpdateGroup
            // 
            resources.ApplyResources(btnFWUpdateGroup, "btnFWUpdateGroup");
            btnFWUpdateGroup.Name = "btnFWUpdateGroup";
            btnFWUpdateGroup.Tag = "0";
            toolTip.SetToolTip(btnFWUpdateGroup, resources.GetString("btnFWUpdateGroup.ToolTip"));
            btnFWUpdateGroup.UseVisualStyleBackColor = true;
            // 
            // lblGroupUpdate
            // 
            resources.ApplyResources(lblGroupUpdate, "lblGroupUpdate");
            lblGroupUpdate.Name = "lblGroupUpdate";
            // 
            // gridGroupFWUpdate
            // 
            gridGroupFWUpdate.AllowUserToAddRows = false;
            gridGroupFWUpdate.AllowUserToDeleteRows = false;
            gridGroupFWUpdate.AllowUserToResizeColumns = false;
            gridGroupFWUpdate.AllowUserToResizeRows = false;
            resources.ApplyResources(gridGroupFWUpdate, "gridGroupFWUpdate");
            gridGroupFWUpdate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle73.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle73.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle73.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle73.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle73.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle73.WrapMode = DataGridViewTriState.True;
            gridGroupFWUpdate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle73;
            gridGroupFWUpdate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridGroupFWUpdate.Columns.AddRange(colNumber, colIPAddress, colPort, colSerial, colState, colRun);
            dataGridViewCellStyle74.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle74.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle74.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle74.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle74.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle74.WrapMode = DataGridViewTriState.False;
            gridGroupFWUpdate.DefaultCellStyle = dataGridViewCellStyle74;
            gridGroupFWUpdate.EnableHeadersVisualStyles = false;
            gridGroupFWUpdate.MultiSelect = false;
            gridGroupFWUpdate.Name = "gridGroupFWUpdate";
            dataGridViewCellStyle75.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle75.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle75.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle75.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle75.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle75.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle75.WrapMode = DataGridViewTriState.True;
            gridGroupFWUpdate.RowHeadersDefaultCellStyle = dataGridViewCellStyle75;
            gridGroupFWUpdate.RowHeadersVisible = false;
            gridGroupFWUpdate.RowTemplate.Height = 18;
            gridGroupFWUpdate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            gridGroupFWUpdate.ShowEditingIcon = false;
            gridGroupFWUpdate.StandardTab = true;
            // 
            // colNumber
            // 
            colNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colNumber.DataPropertyName = "colNumber";
            dataGridViewCellStyle76.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle76.WrapMode = DataGridViewTriState.False;
            colNumber.DefaultCellStyle = dataGridViewCellStyle76;
            colNumber.FillWeight = 30F;
            resources.ApplyResources(colNumber, "colNumber");
            colNumber.Name = "colNumber";
            colNumber.ReadOnly = true;
            colNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colIPAddress
            // 
            colIPAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colIPAddress.DataPropertyName = "colIPAddress";
            dataGridViewCellStyle77.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle77.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle77.WrapMode = DataGridViewTriState.False;
            colIPAddress.DefaultCellStyle = dataGridViewCellStyle77;
            colIPAddress.FillWeight = 80F;
            resources.ApplyResources(colIPAddress, "colIPAddress");
            colIPAddress.Name = "colIPAddress";
            colIPAddress.ReadOnly = true;
            colIPAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colIPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPort
            // 
            colPort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colPort.DataPropertyName = "colPort";
            dataGridViewCellStyle78.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle78.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle78.WrapMode = DataGridViewTriState.False;
            colPort.DefaultCellStyle = dataGridViewCellStyle78;
            colPort.FillWeight = 50F;
            resources.ApplyResources(colPort, "colPort");
            colPort.Name = "colPort";
            colPort.ReadOnly = true;
            colPort.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSerial
            // 
            colSerial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colSerial.DataPropertyName = "colSerial";
            dataGridViewCellStyle79.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle79.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle79.WrapMode = DataGridViewTriState.False;
            colSerial.DefaultCellStyle = dataGridViewCellStyle79;
            colSerial.FillWeight = 80F;
            resources.ApplyResources(colSerial, "colSerial");
            colSerial.Name = "colSerial";
            colSerial.ReadOnly = true;
            colSerial.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colSerial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colState
            // 
            colState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colState.DataPropertyName = "colState";
            dataGridViewCellStyle80.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle80.WrapMode = DataGridViewTriState.False;
            colState.DefaultCellStyle = dataGridViewCellStyle80;
            colState.FillWeight = 60F;
            resources.ApplyResources(colState, "colState");
            colState.Name = "colState";
            colState.ReadOnly = true;
            colState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRun
            // 
            colRun.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colRun.DataPropertyName = "colRun";
            dataGridViewCellStyle81.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle81.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle81.NullValue = false;
            colRun.DefaultCellStyle = dataGridViewCellStyle81;
            colRun.FillWeight = 30F;
            resources.ApplyResources(colRun, "colRun");
            colRun.Name = "colRun";
            colRun.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // progressBarFwUpdate
            // 
            progressBarFwUpdate.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(progressBarFwUpdate, "progressBarFwUpdate");
            progressBarFwUpdate.Name = "progressBarFwUpdate";
            progressBarFwUpdate.Step = 1;
            progressBarFwUpdate.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblFWUpdateSize
            // 
            resources.ApplyResources(lblFWUpdateSize, "lblFWUpdateSize");
            lblFWUpdateSize.Name = "lblFWUpdateSize";
            // 
            // btnOpenBinaryFile
            // 
            resources.ApplyResources(btnOpenBinaryFile, "btnOpenBinaryFile");
            btnOpenBinaryFile.Name = "btnOpenBinaryFile";
            toolTip.SetToolTip(btnOpenBinaryFile, resources.GetString("btnOpenBinaryFile.ToolTip"));
            btnOpenBinaryFile.UseVisualStyleBackColor = true;
            // 
            // lblBinaryFile
            // 
            resources.ApplyResources(lblBinaryFile, "lblBinaryFile");
            lblBinaryFile.Name = "lblBinaryFile";
            // 
            // txtBinaryFile
            // 
            resources.ApplyResources(txtBinaryFile, "txtBinaryFile");
            txtBinaryFile.Name = "txtBinaryFile";
            txtBinaryFile.ReadOnly = true;
            toolTip.SetToolTip(txtBinaryFile, resources.GetString("txtBinaryFile.ToolTip"));
            // 
            // tabLimitsParameters
            // 
            tabLimitsParameters.Controls.Add(grbLimitsParameters);
            resources.ApplyResources(tabLimitsParameters, "tabLimitsParameters");
            tabLimitsParameters.Name = "tabLimitsParameters";
            tabLimitsParameters.UseVisualStyleBackColor = true;
            // 
            // grbLimitsParameters
            // 
            grbLimitsParameters.Controls.Add(label20);
            grbLimitsParameters.Controls.Add(udnHighTemperatureThreshold);
            grbLimitsParameters.Controls.Add(udnLowTemperatureThreshold);
            grbLimitsParameters.Controls.Add(btnWriteTemperatureRange);
            grbLimitsParameters.Controls.Add(btnReadTemperatureRange);
            grbLimitsParameters.Controls.Add(lblTempRange);
            grbLimitsParameters.Controls.Add(lblIDMThreshold);
            grbLimitsParameters.Controls.Add(txtIDMThreshold);
            grbLimitsParameters.Controls.Add(btnWriteIDMThreshold);
            grbLimitsParameters.Controls.Add(btnReadIDMThreshold);
            grbLimitsParameters.Controls.Add(txtActivePowerLimit);
            grbLimitsParameters.Controls.Add(lblActivePowerLimit);
            grbLimitsParameters.Controls.Add(btnLimitsTgWrite);
            grbLimitsParameters.Controls.Add(btnLimitsTgRead);
            grbLimitsParameters.Controls.Add(txtTgLimits);
            grbLimitsParameters.Controls.Add(lblTgLimits);
            resources.ApplyResources(grbLimitsParameters, "grbLimitsParameters");
            grbLimitsParameters.Name = "grbLimitsParameters";
            grbLimitsParameters.TabStop = false;
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // 
            // udnHighTemperatureThreshold
            // 
            resources.ApplyResources(udnHighTemperatureThreshold, "udnHighTemperatureThreshold");
            udnHighTemperatureThreshold.Minimum = new decimal(new int[] {
                                                                            40,
                                                                            0,
                                                                            0,
                                                                            -2147483648
                                                                        });
            udnHighTemperatureThreshold.Name = "udnHighTemperatureThreshold";
            udnHighTemperatureThreshold.Value = new decimal(new int[] {
                                                                          100,
                                                                          0,
                                                                          0,
                                                                          0
                                                                      });
            udnHighTemperatureThreshold.ValueChanged += this.udnHighTemperatureThreshold_ValueChanged;
            // 
            // udnLowTemperatureThreshold
            // 
            resources.ApplyResources(udnLowTemperatureThreshold, "udnLowTemperatureThreshold");
            udnLowTemperatureThreshold.Maximum = new decimal(new int[] {
                                                                           90,
                                                                           0,
                                                                           0,
                                                                           0
                                                                       });
            udnLowTemperatureThreshold.Minimum = new decimal(new int[] {
                                                                           50,
                                                                           0,
                                                                           0,
                                                                           -2147483648
                                                                       });
            udnLowTemperatureThreshold.Name = "udnLowTemperatureThreshold";
            udnLowTemperatureThreshold.Value = new decimal(new int[] {
                                                                         50,
                                                                         0,
                                                                         0,
                                                                         -2147483648
                                                                     });
            udnLowTemperatureThreshold.ValueChanged += this.udnLowTemperatureThreshold_ValueChanged;
            // 
            // btnWriteTemperatureRange
            // 
            resources.ApplyResources(btnWriteTemperatureRange, "btnWriteTemperatureRange");
            btnWriteTemperatureRange.Name = "btnWriteTemperatureRange";
            toolTip.SetToolTip(btnWriteTemperatureRange, resources.GetString("btnWriteTemperatureRange.ToolTip"));
            btnWriteTemperatureRange.UseVisualStyleBackColor = true;
            btnWriteTemperatureRange.Click += this.btnWriteTemperatureRange_Click;
            // 
            // btnReadTemperatureRange
            // 
            resources.ApplyResources(btnReadTemperatureRange, "btnReadTemperatureRange");
            btnReadTemperatureRange.Name = "btnReadTemperatureRange";
            toolTip.SetToolTip(btnReadTemperatureRange, resources.GetString("btnReadTemperatureRange.ToolTip"));
            btnReadTemperatureRange.UseVisualStyleBackColor = true;
            btnReadTemperatureRange.Click += this.btnReadTemperatureRange_Click;
            // 
            // lblTempRange
            // 
            resources.ApplyResources(lblTempRange, "lblTempRange");
            lblTempRange.Name = "lblTempRange";
            // 
            // lblIDMThreshold
            // 
            resources.ApplyResources(lblIDMThreshold, "lblIDMThreshold");
            lblIDMThreshold.Name = "lblIDMThreshold";
            // 
            // txtIDMThreshold
            // 
            txtIDMThreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtIDMThreshold, "txtIDMThreshold");
            txtIDMThreshold.Name = "txtIDMThreshold";
            txtIDMThreshold.Tag = "";
            toolTip.SetToolTip(txtIDMThreshold, resources.GetString("txtIDMThreshold.ToolTip"));
            txtIDMThreshold.KeyPress += this.txtIDMThreshold_KeyPress;
            txtIDMThreshold.Validating += this.txtIDMThreshold_Validating;
            // 
            // btnWriteIDMThreshold
            // 
            resources.ApplyResources(btnWriteIDMThreshold, "btnWriteIDMThreshold");
            btnWriteIDMThreshold.Name = "btnWriteIDMThreshold";
            toolTip.SetToolTip(btnWriteIDMThreshold, resources.GetString("btnWriteIDMThreshold.ToolTip"));
            btnWriteIDMThreshold.UseVisualStyleBackColor = true;
            btnWriteIDMThreshold.Click += this.btnWriteIDMThreshold_Click;
            // 
            // btnReadIDMThreshold
            // 
            resources.ApplyResources(btnReadIDMThreshold, "btnReadIDMThreshold");
            btnReadIDMThreshold.Name = "btnReadIDMThreshold";
            toolTip.SetToolTip(btnReadIDMThreshold, resources.GetString("btnReadIDMThreshold.ToolTip"));
            btnReadIDMThreshold.UseVisualStyleBackColor = true;
            btnReadIDMThreshold.Click += this.btnReadIDMThreshold_Click;
            // 
            // txtActivePowerLimit
            // 
            resources.ApplyResources(txtActivePowerLimit, "txtActivePowerLimit");
            txtActivePowerLimit.Name = "txtActivePowerLimit";
            txtActivePowerLimit.KeyPress += this.txtSerialNumber_KeyPress;
            // 
            // lblActivePowerLimit
            // 
            resources.ApplyResources(lblActivePowerLimit, "lblActivePowerLimit");
            lblActivePowerLimit.Name = "lblActivePowerLimit";
            // 
            // btnLimitsTgWrite
            // 
            resources.ApplyResources(btnLimitsTgWrite, "btnLimitsTgWrite");
            btnLimitsTgWrite.Name = "btnLimitsTgWrite";
            btnLimitsTgWrite.Tag = "Записать порог тансенс сети";
            btnLimitsTgWrite.UseVisualStyleBackColor = true;
            btnLimitsTgWrite.Click += this.btnLimitsTgWrite_Click;
            // 
            // btnLimitsTgRead
            // 
            resources.ApplyResources(btnLimitsTgRead, "btnLimitsTgRead");
            btnLimitsTgRead.Name = "btnLimitsTgRead";
            btnLimitsTgRead.Tag = "Прочитать порог тансенс сети";
            btnLimitsTgRead.UseVisualStyleBackColor = true;
            btnLimitsTgRead.Click += this.btnLimitsTgRead_Click;
            // 
            // txtTgLimits
            // 
            resources.ApplyResources(txtTgLimits, "txtTgLimits");
            txtTgLimits.Name = "txtTgLimits";
            txtTgLimits.KeyPress += this.txtSerialNumber_KeyPress;
            // 
            // lblTgLimits
            // 
            resources.ApplyResources(lblTgLimits, "lblTgLimits");
            lblTgLimits.Name = "lblTgLimits";
            // 
            // tabDiscreteIO
            // 
            tabDiscreteIO.Controls.Add(grpBoxControlDiscreteIO);
            resources.ApplyResources(tabDiscreteIO, "tabDiscreteIO");
            tabDiscreteIO.Name = "tabDiscreteIO";
            tabDiscreteIO.UseVisualStyleBackColor = true;
            // 
            // grpBoxControlDiscreteIO
            // 
            grpBoxControlDiscreteIO.Controls.Add(btnWriteControlDiscreteIO);
            grpBoxControlDiscreteIO.Controls.Add(btnReadControlDiscreteIO);
            grpBoxControlDiscreteIO.Controls.Add(chkOutput2);
            grpBoxControlDiscreteIO.Controls.Add(chkOutput1);
            grpBoxControlDiscreteIO.Controls.Add(chkInput2);
            grpBoxControlDiscreteIO.Controls.Add(chkInput1);
            resources.ApplyResources(grpBoxControlDiscreteIO, "grpBoxControlDiscreteIO");
            grpBoxControlDiscreteIO.Name = "grpBoxControlDiscreteIO";
            grpBoxControlDiscreteIO.TabStop = false;
            // 
            // btnWriteControlDiscreteIO
            // 
            btnWriteControlDiscreteIO.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(btnWriteControlDiscreteIO, "btnWriteControlDiscreteIO");
            btnWriteControlDiscreteIO.Name = "btnWriteControlDiscreteIO";
            toolTip.SetToolTip(btnWriteControlDiscreteIO, resources.GetString("btnWriteControlDiscreteIO.ToolTip"));
            btnWriteControlDiscreteIO.UseVisualStyleBackColor = true;
            btnWriteControlDiscreteIO.Click += this.btnWriteControlDiscreteIO_Click;
            // 
            // btnReadControlDiscreteIO
            // 
            btnReadControlDiscreteIO.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(btnReadControlDiscreteIO, "btnReadControlDiscreteIO");
            btnReadControlDiscreteIO.Name = "btnReadControlDiscreteIO";
            toolTip.SetToolTip(btnReadControlDiscreteIO, resources.GetString("btnReadControlDiscreteIO.ToolTip"));
            btnReadControlDiscreteIO.UseVisualStyleBackColor = true;
            btnReadControlDiscreteIO.Click += this.btnReadControlDiscreteIO_Click;
            // 
            // chkOutput2
            // 
            resources.ApplyResources(chkOutput2, "chkOutput2");
            chkOutput2.Name = "chkOutput2";
            toolTip.SetToolTip(chkOutput2, resources.GetString("chkOutput2.ToolTip"));
            chkOutput2.UseVisualStyleBackColor = true;
            // 
            // chkOutput1
            // 
            resources.ApplyResources(chkOutput1, "chkOutput1");
            chkOutput1.Name = "chkOutput1";
            toolTip.SetToolTip(chkOutput1, resources.GetString("chkOutput1.ToolTip"));
            chkOutput1.UseVisualStyleBackColor = true;
            // 
            // chkInput2
            // 
            resources.ApplyResources(chkInput2, "chkInput2");
            chkInput2.Name = "chkInput2";
            toolTip.SetToolTip(chkInput2, resources.GetString("chkInput2.ToolTip"));
            chkInput2.UseVisualStyleBackColor = true;
            // 
            // chkInput1
            // 
            resources.ApplyResources(chkInput1, "chkInput1");
            chkInput1.Name = "chkInput1";
            toolTip.SetToolTip(chkInput1, resources.GetString("chkInput1.ToolTip"));
            chkInput1.UseVisualStyleBackColor = true;
            // 
            // grpSession
            // 
            resources.ApplyResources(grpSession, "grpSession");
            grpSession.Controls.Add(txtUdnAddressDLMS);
            grpSession.Controls.Add(cmdGetAddressesDLMS);
            grpSession.Controls.Add(txtFWVersion);
            grpSession.Controls.Add(lblFWVersion);
            grpSession.Controls.Add(txtMeterModel_KSM);
            grpSession.Controls.Add(cmdGetAddresses);
            grpSession.Controls.Add(lblCOMStatus);
            grpSession.Controls.Add(lblCOMState);
            grpSession.Controls.Add(lblTCPStatus);
            grpSession.Controls.Add(lblTCPState);
            grpSession.Controls.Add(lblGSMStatus);
            grpSession.Controls.Add(lblGSMState);
            grpSession.Controls.Add(txtSessionPasswordDigital);
            grpSession.Controls.Add(txtMeterModel);
            grpSession.Controls.Add(btnSessionClose);
            grpSession.Controls.Add(btnSessionOpen);
            grpSession.Controls.Add(lblSessionPassword);
            grpSession.Controls.Add(lblSessionAccess);
            grpSession.Controls.Add(lblMeterModel);
            grpSession.Controls.Add(lblAddressLength);
            grpSession.Controls.Add(lblSessionAddr);
            grpSession.Controls.Add(txtUdnSerialNumber);
            grpSession.Controls.Add(cboAddressLength);
            grpSession.Controls.Add(cboSessionAccess);
            grpSession.Controls.Add(udnSessionAddr);
            grpSession.ForeColor = System.Drawing.Color.Red;
            grpSession.Name = "grpSession";
            grpSession.TabStop = false;
            // 
            // txtUdnAddressDLMS
            // 
            txtUdnAddressDLMS.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtUdnAddressDLMS, "txtUdnAddressDLMS");
            txtUdnAddressDLMS.Name = "txtUdnAddressDLMS";
            txtUdnAddressDLMS.Tag = "";
            toolTip.SetToolTip(txtUdnAddressDLMS, resources.GetString("txtUdnAddressDLMS.ToolTip"));
            // 
            // cmdGetAddressesDLMS
            // 
            cmdGetAddressesDLMS.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(cmdGetAddressesDLMS, "cmdGetAddressesDLMS");
            cmdGetAddressesDLMS.Name = "cmdGetAddressesDLMS";
            toolTip.SetToolTip(cmdGetAddressesDLMS, resources.GetString("cmdGetAddressesDLMS.ToolTip"));
            cmdGetAddressesDLMS.UseVisualStyleBackColor = true;
            cmdGetAddressesDLMS.Click += this.cmdGetAddressesDLMS_Click;
            // 
            // txtFWVersion
            // 
            txtFWVersion.BackColor = System.Drawing.SystemColors.MenuBar;
            txtFWVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(txtFWVersion, "txtFWVersion");
            txtFWVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            txtFWVersion.Name = "txtFWVersion";
            txtFWVersion.ReadOnly = true;
            txtFWVersion.Tag = 2;
            toolTip.SetToolTip(txtFWVersion, resources.GetString("txtFWVersion.ToolTip"));
            // 
            // lblFWVersion
            // 
            resources.ApplyResources(lblFWVersion, "lblFWVersion");
            lblFWVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            lblFWVersion.Name = "lblFWVersion";
            // 
            // txtMeterModel_KSM
            // 
            txtMeterModel_KSM.BackColor = System.Drawing.SystemColors.Control;
            txtMeterModel_KSM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(txtMeterModel_KSM, "txtMeterModel_KSM");
            txtMeterModel_KSM.ForeColor = System.Drawing.SystemColors.ControlText;
            txtMeterModel_KSM.Name = "txtMeterModel_KSM";
            txtMeterModel_KSM.ReadOnly = true;
            txtMeterModel_KSM.Tag = 2;
            toolTip.SetToolTip(txtMeterModel_KSM, resources.GetString("txtMeterModel_KSM.ToolTip"));
            // 
            // cmdGetAddresses
            // 
            cmdGetAddresses.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(cmdGetAddresses, "cmdGetAddresses");
            cmdGetAddresses.Name = "cmdGetAddresses";
            toolTip.SetToolTip(cmdGetAddresses, resources.GetString("cmdGetAddresses.ToolTip"));
            cmdGetAddresses.UseVisualStyleBackColor = true;
            cmdGetAddresses.Click += this.cmdGetAddresses_Click;
            // 
            // lblCOMStatus
            // 
            resources.ApplyResources(lblCOMStatus, "lblCOMStatus");
            lblCOMStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            lblCOMStatus.Name = "lblCOMStatus";
            // 
            // lblCOMState
            // 
            resources.ApplyResources(lblCOMState, "lblCOMState");
            lblCOMState.ForeColor = System.Drawing.SystemColors.ControlText;
            lblCOMState.Name = "lblCOMState";
            // 
            // lblTCPStatus
            // 
            resources.ApplyResources(lblTCPStatus, "lblTCPStatus");
            lblTCPStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            lblTCPStatus.Name = "lblTCPStatus";
            // 
            // lblTCPState
            // 
            resources.ApplyResources(lblTCPState, "lblTCPState");
            lblTCPState.ForeColor = System.Drawing.SystemColors.ControlText;
            lblTCPState.Name = "lblTCPState";
            // 
            // lblGSMStatus
            // 
            resources.ApplyResources(lblGSMStatus, "lblGSMStatus");
            lblGSMStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            lblGSMStatus.Name = "lblGSMStatus";
            // 
            // lblGSMState
            // 
            resources.ApplyResources(lblGSMState, "lblGSMState");
            lblGSMState.ForeColor = System.Drawing.SystemColors.ControlText;
            lblGSMState.Name = "lblGSMState";
            // 
            // txtSessionPasswordDigital
            // 
            resources.ApplyResources(txtSessionPasswordDigital, "txtSessionPasswordDigital");
            txtSessionPasswordDigital.Name = "txtSessionPasswordDigital";
            toolTip.SetToolTip(txtSessionPasswordDigital, resources.GetString("txtSessionPasswordDigital.ToolTip"));
            txtSessionPasswordDigital.TextChanged += this.txtSessionPasswordDigital_TextChanged;
            // 
            // txtMeterModel
            // 
            txtMeterModel.BackColor = System.Drawing.SystemColors.Control;
            txtMeterModel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(txtMeterModel, "txtMeterModel");
            txtMeterModel.ForeColor = System.Drawing.SystemColors.ControlText;
            txtMeterModel.Name = "txtMeterModel";
            txtMeterModel.ReadOnly = true;
            txtMeterModel.Tag = 2;
            toolTip.SetToolTip(txtMeterModel, resources.GetString("txtMeterModel.ToolTip"));
            txtMeterModel.TextChanged += this.txtMeterModel_TextChanged;
            // 
            // btnSessionClose
            // 
            btnSessionClose.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(btnSessionClose, "btnSessionClose");
            btnSessionClose.Name = "btnSessionClose";
            toolTip.SetToolTip(btnSessionClose, resources.GetString("btnSessionClose.ToolTip"));
            btnSessionClose.UseVisualStyleBackColor = true;
            btnSessionClose.Click += this.btnSessionClose_Click;
            // 
            // btnSessionOpen
            // 
            btnSessionOpen.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(btnSessionOpen, "btnSessionOpen");
            btnSessionOpen.Name = "btnSessionOpen";
            toolTip.SetToolTip(btnSessionOpen, resources.GetString("btnSessionOpen.ToolTip"));
            btnSessionOpen.UseVisualStyleBackColor = true;
            btnSessionOpen.Click += this.btnSessionOpen_Click;
            // 
            // lblSessionPassword
            // 
            resources.ApplyResources(lblSessionPassword, "lblSessionPassword");
            lblSessionPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSessionPassword.Name = "lblSessionPassword";
            // 
            // lblSessionAccess
            // 
            resources.ApplyResources(lblSessionAccess, "lblSessionAccess");
            lblSessionAccess.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSessionAccess.Name = "lblSessionAccess";
            // 
            // lblMeterModel
            // 
            resources.ApplyResources(lblMeterModel, "lblMeterModel");
            lblMeterModel.ForeColor = System.Drawing.SystemColors.ControlText;
            lblMeterModel.Name = "lblMeterModel";
            // 
            // lblAddressLength
            // 
            resources.ApplyResources(lblAddressLength, "lblAddressLength");
            lblAddressLength.ForeColor = System.Drawing.SystemColors.ControlText;
            lblAddressLength.Name = "lblAddressLength";
            // 
            // lblSessionAddr
            // 
            resources.ApplyResources(lblSessionAddr, "lblSessionAddr");
            lblSessionAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSessionAddr.Name = "lblSessionAddr";
            // 
            // txtUdnSerialNumber
            // 
            txtUdnSerialNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(txtUdnSerialNumber, "txtUdnSerialNumber");
            txtUdnSerialNumber.Name = "txtUdnSerialNumber";
            txtUdnSerialNumber.Tag = "";
            toolTip.SetToolTip(txtUdnSerialNumber, resources.GetString("txtUdnSerialNumber.ToolTip"));
            txtUdnSerialNumber.TextChanged += this.txtUdnSerialNumber_TextChanged;
            // 
            // cboAddressLength
            // 
            cboAddressLength.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cboAddressLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboAddressLength.ForeColor = System.Drawing.SystemColors.ControlText;
            cboAddressLength.FormattingEnabled = true;
            resources.ApplyResources(cboAddressLength, "cboAddressLength");
            cboAddressLength.Items.AddRange(new object[] {
                                                             resources.GetString("cboAddressLength.Items"),
                                                             resources.GetString("cboAddressLength.Items1")
                                                         });
            cboAddressLength.Name = "cboAddressLength";
            toolTip.SetToolTip(cboAddressLength, resources.GetString("cboAddressLength.ToolTip"));
            cboAddressLength.DrawItem += this.cbo_DrawItem;
            cboAddressLength.SelectedIndexChanged += this.cboAddressLength_SelectedIndexChanged;
            // 
            // cboSessionAccess
            // 
            cboSessionAccess.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cboSessionAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSessionAccess.ForeColor = System.Drawing.SystemColors.ControlText;
            cboSessionAccess.FormattingEnabled = true;
            resources.ApplyResources(cboSessionAccess, "cboSessionAccess");
            cboSessionAccess.Name = "cboSessionAccess";
            toolTip.SetToolTip(cboSessionAccess, resources.GetString("cboSessionAccess.ToolTip"));
            cboSessionAccess.DrawItem += this.cbo_DrawItem;
            // 
            // udnSessionAddr
            // 
            udnSessionAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(udnSessionAddr, "udnSessionAddr");
            udnSessionAddr.Maximum = new decimal(new int[] {
                                                               255,
                                                               0,
                                                               0,
                                                               0
                                                           });
            udnSessionAddr.Name = "udnSessionAddr";
            toolTip.SetToolTip(udnSessionAddr, resources.GetString("udnSessionAddr.ToolTip"));
            udnSessionAddr.Value = new decimal(new int[] {
                                                             255,
                                                             0,
                                                             0,
                                                             0
                                                         });
            udnSessionAddr.ValueChanged += this.udnSessionAddr_ValueChanged;
            // 
            // timerSend
            // 
            timerSend.Interval = 2000;
            timerSend.Tick += this.timerSend_Tick;
            // 
            // mnuStrip
            // 
            mnuStrip.BackColor = System.Drawing.Color.Transparent;
            mnuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                 this.mnuSettings,
                                                                                 this.mnuService,
                                                                                 this.cboSerialSettings,
                                                                                 this.mnuFactory,
                                                                                 this.mnuSession,
                                                                                 this.cboSerialPort,
                                                                                 this.mnuAbout
                                                                             });
            resources.ApplyResources(mnuStrip, "mnuStrip");
            mnuStrip.Name = "mnuStrip";
            // 
            // mnuSettings
            // 
            this.mnuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                                 this.mnuLoop,
                                                                                                 this.mnuRepeatValue,
                                                                                                 this.mnuSettingsSeparator1,
                                                                                                 this.mnuInitiativeOut,
                                                                                                 this.mnuSettingsOpenPort,
                                                                                                 this.mnuSettingsCloseAutomatically,
                                                                                                 this.mnuSettingsSeparator2,
                                                                                                 this.mnuCancel
                                                                                             });
            this.mnuSettings.Name = "mnuSettings";
            resources.ApplyResources(this.mnuSettings, "mnuSettings");
            // 
            // mnuLoop
            // 
            this.mnuLoop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                             this.mnuLoop500,
                                                                                             this.mnuLoop1000,
                                                                                             this.mnuLoop2000,
                                                                                             this.mnuLoop3000,
                                                                                             this.mnuLoop5000,
                                                                                             this.mnuLoop7000,
                                                                                             this.mnuLoop10000
                                                                                         });
            this.mnuLoop.Name = "mnuLoop";
            resources.ApplyResources(this.mnuLoop, "mnuLoop");
            // 
            // mnuLoop500
            // 
            this.mnuLoop500.Name = "mnuLoop500";
            resources.ApplyResources(this.mnuLoop500, "mnuLoop500");
            this.mnuLoop500.Tag = "-500";
            this.mnuLoop500.CheckedChanged += this.mnuLoop_CheckedChanged;
            this.mnuLoop500.Click += this.mnuLoop_Click;
            // 
            // mnuLoop1000
            // 
            this.mnuLoop1000.Name = "mnuLoop1000";
            resources.ApplyResources(this.mnuLoop1000, "mnuLoop1000");
            this.mnuLoop1000.Tag = "-1000";
            this.mnuLoop1000.CheckedChanged += this.mnuLoop_CheckedChanged;
            this.mnuLoop1000.Click += this.mnuLoop_Click;
            // 
            // mnuLoop2000
            // 
            this.mnuLoop2000.Checked = true;
            this.mnuLoop2000.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuLoop2000.Name = "mnuLoop2000";
            resources.ApplyResources(this.mnuLoop2000, "mnuLoop2000");
            this.mnuLoop2000.Tag = "-2000";
            this.mnuLoop2000.CheckedChanged += this.mnuLoop_CheckedChanged;
            this.mnuLoop2000.Click += this.mnuLoop_Click;
            // 
            // mnuLoop3000
            // 
            this.mnuLoop3000.Name = "mnuLoop3000";
            resources.ApplyResources(this.mnuLoop3000, "mnuLoop3000");
            this.mnuLoop3000.Tag = "-3000";
            this.mnuLoop3000.CheckedChanged += this.mnuLoop_CheckedChanged;
            this.mnuLoop3000.Click += this.mnuLoop_Click;
            // 
            // mnuLoop5000
            // 
            this.mnuLoop5000.Name = "mnuLoop5000";
            resources.ApplyResources(this.mnuLoop5000, "mnuLoop5000");
            this.mnuLoop5000.Tag = "-5000";
            this.mnuLoop5000.CheckedChanged += this.mnuLoop_CheckedChanged;
            this.mnuLoop5000.Click += this.mnuLoop_Click;
            // 
            // mnuLoop7000
            // 
            this.mnuLoop7000.Name = "mnuLoop7000";
            resources.ApplyResources(this.mnuLoop7000, "mnuLoop7000");
            this.mnuLoop7000.Tag = "-7000";
            this.mnuLoop7000.CheckedChanged += this.mnuLoop_CheckedChanged;
            this.mnuLoop7000.Click += this.mnuLoop_Click;
            // 
            // mnuLoop10000
            // 
            this.mnuLoop10000.Name = "mnuLoop10000";
            resources.ApplyResources(this.mnuLoop10000, "mnuLoop10000");
            this.mnuLoop10000.Tag = "-10000";
            this.mnuLoop10000.CheckedChanged += this.mnuLoop_CheckedChanged;
            this.mnuLoop10000.Click += this.mnuLoop_Click;
            // 
            // mnuRepeatValue
            // 
            this.mnuRepeatValue.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                                    this.mnuRepeat_1,
                                                                                                    this.mnuRepeat_2,
                                                                                                    this.mnuRepeat_3,
                                                                                                    this.mnuRepeat_4,
                                                                                                    this.mnuRepeat_5
                                                                                                });
            this.mnuRepeatValue.Name = "mnuRepeatValue";
            resources.ApplyResources(this.mnuRepeatValue, "mnuRepeatValue");
            // 
            // mnuRepeat_1
            // 
            this.mnuRepeat_1.CheckOnClick = true;
            this.mnuRepeat_1.Name = "mnuRepeat_1";
            resources.ApplyResources(this.mnuRepeat_1, "mnuRepeat_1");
            this.mnuRepeat_1.Tag = "1";
            this.mnuRepeat_1.CheckedChanged += this.mnuRepeatValue_CheckedChanged;
            this.mnuRepeat_1.Click += this.mnuRepeatValue_Click;
            // 
            // mnuRepeat_2
            // 
            this.mnuRepeat_2.CheckOnClick = true;
            this.mnuRepeat_2.Name = "mnuRepeat_2";
            resources.ApplyResources(this.mnuRepeat_2, "mnuRepeat_2");
            this.mnuRepeat_2.Tag = "2";
            this.mnuRepeat_2.CheckedChanged += this.mnuRepeatValue_CheckedChanged;
            this.mnuRepeat_2.Click += this.mnuRepeatValue_Click;
            // 
            // mnuRepeat_3
            // 
            this.mnuRepeat_3.Checked = true;
            this.mnuRepeat_3.CheckOnClick = true;
            this.mnuRepeat_3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuRepeat_3.Name = "mnuRepeat_3";
            resources.ApplyResources(this.mnuRepeat_3, "mnuRepeat_3");
            this.mnuRepeat_3.Tag = "3";
            this.mnuRepeat_3.CheckedChanged += this.mnuRepeatValue_CheckedChanged;
            this.mnuRepeat_3.Click += this.mnuRepeatValue_Click;
            // 
            // mnuRepeat_4
            // 
            this.mnuRepeat_4.CheckOnClick = true;
            this.mnuRepeat_4.Name = "mnuRepeat_4";
            resources.ApplyResources(this.mnuRepeat_4, "mnuRepeat_4");
            this.mnuRepeat_4.Tag = "4";
            this.mnuRepeat_4.CheckedChanged += this.mnuRepeatValue_CheckedChanged;
            this.mnuRepeat_4.Click += this.mnuRepeatValue_Click;
            // 
            // mnuRepeat_5
            // 
            this.mnuRepeat_5.CheckOnClick = true;
            this.mnuRepeat_5.Name = "mnuRepeat_5";
            resources.ApplyResources(this.mnuRepeat_5, "mnuRepeat_5");
            this.mnuRepeat_5.Tag = "5";
            this.mnuRepeat_5.CheckedChanged += this.mnuRepeatValue_CheckedChanged;
            this.mnuRepeat_5.Click += this.mnuRepeatValue_Click;
            // 
            // mnuSettingsSeparator1
            // 
            this.mnuSettingsSeparator1.Name = "mnuSettingsSeparator1";
            resources.ApplyResources(this.mnuSettingsSeparator1, "mnuSettingsSeparator1");
            // 
            // mnuInitiativeOut
            // 
            this.mnuInitiativeOut.Checked = true;
            this.mnuInitiativeOut.CheckOnClick = true;
            this.mnuInitiativeOut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuInitiativeOut.Name = "mnuInitiativeOut";
            resources.ApplyResources(this.mnuInitiativeOut, "mnuInitiativeOut");
            // 
            // mnuSettingsOpenPort
            // 
            this.mnuSettingsOpenPort.Checked = true;
            this.mnuSettingsOpenPort.CheckOnClick = true;
            this.mnuSettingsOpenPort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuSettingsOpenPort.Name = "mnuSettingsOpenPort";
            resources.ApplyResources(this.mnuSettingsOpenPort, "mnuSettingsOpenPort");
            this.mnuSettingsOpenPort.Click += this.mnuSettingsOpenPort_Click;
            // 
            // mnuSettingsCloseAutomatically
            // 
            this.mnuSettingsCloseAutomatically.Checked = true;
            this.mnuSettingsCloseAutomatically.CheckOnClick = true;
            this.mnuSettingsCloseAutomatically.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuSettingsCloseAutomatically.Name = "mnuSettingsCloseAutomatically";
            resources.ApplyResources(this.mnuSettingsCloseAutomatically, "mnuSettingsCloseAutomatically");
            this.mnuSettingsCloseAutomatically.Click += this.mnuSettingsCloseAutomatically_Click;
            // 
            // mnuSettingsSeparator2
            // 
            this.mnuSettingsSeparator2.Name = "mnuSettingsSeparator2";
            resources.ApplyResources(this.mnuSettingsSeparator2, "mnuSettingsSeparator2");
            // 
            // mnuCancel
            // 
            resources.ApplyResources(this.mnuCancel, "mnuCancel");
            this.mnuCancel.Name = "mnuCancel";
            this.mnuCancel.Click += this.mnuCancel_Click;
        }
    }
}
