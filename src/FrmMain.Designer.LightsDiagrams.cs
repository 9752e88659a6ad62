using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MeterTool
{
    public partial class FrmMain : Form
    {
        private void InitializeComponentPart7()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();

            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));

            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            AsymmetryValue.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(AsymmetryValue, "AsymmetryValue");
            AsymmetryValue.Name = "AsymmetryValue";
            AsymmetryValue.ReadOnly = true;

            // --- 2. Voltage ---
            resources.ApplyResources(btnWriteEPQVoltageThresholds, "btnWriteEPQVoltageThresholds");
            btnWriteEPQVoltageThresholds.Name = "btnWriteEPQVoltageThresholds";
            btnWriteEPQVoltageThresholds.UseVisualStyleBackColor = true;

            resources.ApplyResources(lblEPQOvervoltageThresholdsDim, "lblEPQOvervoltageThresholdsDim");
            lblEPQOvervoltageThresholdsDim.Name = "lblEPQOvervoltageThresholdsDim";

            resources.ApplyResources(lblEPQOvervoltageThresholds, "lblEPQOvervoltageThresholds");
            lblEPQOvervoltageThresholds.Name = "lblEPQOvervoltageThresholds";

            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";

            resources.ApplyResources(txtEPQOverVoltageEnd, "txtEPQOverVoltageEnd");
            txtEPQOverVoltageEnd.Name = "txtEPQOverVoltageEnd";
            toolTip.SetToolTip(txtEPQOverVoltageEnd, resources.GetString("txtEPQOverVoltageEnd.ToolTip"));

            resources.ApplyResources(txtEPQOverVoltageBegin, "txtEPQOverVoltageBegin");
            txtEPQOverVoltageBegin.Name = "txtEPQOverVoltageBegin";
            toolTip.SetToolTip(txtEPQOverVoltageBegin, resources.GetString("txtEPQOverVoltageBegin.ToolTip"));

            resources.ApplyResources(lblEPQBreakThresholdsDim, "lblEPQBreakThresholdsDim");
            lblEPQBreakThresholdsDim.Name = "lblEPQBreakThresholdsDim";

            resources.ApplyResources(lblEPQBreakThresholds, "lblEPQBreakThresholds");
            lblEPQBreakThresholds.Name = "lblEPQBreakThresholds";

            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";

            resources.ApplyResources(txtEPQBreakVoltageEnd, "txtEPQBreakVoltageEnd");
            txtEPQBreakVoltageEnd.Name = "txtEPQBreakVoltageEnd";
            toolTip.SetToolTip(txtEPQBreakVoltageEnd, resources.GetString("txtEPQBreakVoltageEnd.ToolTip"));

            resources.ApplyResources(txtEPQBreakVoltageBegin, "txtEPQBreakVoltageBegin");
            txtEPQBreakVoltageBegin.Name = "txtEPQBreakVoltageBegin";
            toolTip.SetToolTip(txtEPQBreakVoltageBegin, resources.GetString("txtEPQBreakVoltageBegin.ToolTip"));

            resources.ApplyResources(lblEPQSagThresholdsDim, "lblEPQSagThresholdsDim");
            lblEPQSagThresholdsDim.Name = "lblEPQSagThresholdsDim";

            resources.ApplyResources(lblEPQSagThresholds, "lblEPQSagThresholds");
            lblEPQSagThresholds.Name = "lblEPQSagThresholds";

            resources.ApplyResources(lblEPQSagVoltageHyphen, "lblEPQSagVoltageHyphen");
            lblEPQSagVoltageHyphen.Name = "lblEPQSagVoltageHyphen";

            resources.ApplyResources(txtEPQSagVoltageEnd, "txtEPQSagVoltageEnd");
            txtEPQSagVoltageEnd.Name = "txtEPQSagVoltageEnd";
            toolTip.SetToolTip(txtEPQSagVoltageEnd, resources.GetString("txtEPQSagVoltageEnd.ToolTip"));

            resources.ApplyResources(txtEPQSagVoltageBegin, "txtEPQSagVoltageBegin");
            txtEPQSagVoltageBegin.Name = "txtEPQSagVoltageBegin";
            toolTip.SetToolTip(txtEPQSagVoltageBegin, resources.GetString("txtEPQSagVoltageBegin.ToolTip"));

            resources.ApplyResources(btnReadEPQVoltage, "btnReadEPQVoltage");
            btnReadEPQVoltage.Name = "btnReadEPQVoltage";
            btnReadEPQVoltage.UseVisualStyleBackColor = true;

            resources.ApplyResources(lblEPQTableName, "lblEPQTableName");
            lblEPQTableName.Name = "lblEPQTableName";

            gridEPQ.AllowUserToAddRows = false;
            gridEPQ.AllowUserToDeleteRows = false;
            gridEPQ.AllowUserToResizeColumns = false;
            gridEPQ.AllowUserToResizeRows = false;
            gridEPQ.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            gridEPQ.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(gridEPQ, "gridEPQ");
            gridEPQ.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridEPQ.Columns.AddRange(new DataGridViewColumn[] {
                EPQParameterName,
                Channel1,
                Channel2,
                Channel3});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            gridEPQ.DefaultCellStyle = dataGridViewCellStyle3;
            gridEPQ.Name = "gridEPQ";
            gridEPQ.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            gridEPQ.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            gridEPQ.RowHeadersVisible = false;
            gridEPQ.RowTemplate.Height = 18;

            EPQParameterName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            EPQParameterName.DataPropertyName = "EPQParameterName";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            EPQParameterName.DefaultCellStyle = dataGridViewCellStyle5;
            EPQParameterName.FillWeight = 230F;
            resources.ApplyResources(EPQParameterName, "EPQParameterName");
            EPQParameterName.Name = "EPQParameterName";
            EPQParameterName.ReadOnly = true;
            EPQParameterName.Resizable = DataGridViewTriState.False;
            EPQParameterName.SortMode = DataGridViewColumnSortMode.NotSortable;

            Channel1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Channel1.DataPropertyName = "Channel1";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle6.NullValue = "-";
            Channel1.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(Channel1, "Channel1");
            Channel1.Name = "Channel1";
            Channel1.ReadOnly = true;
            Channel1.Resizable = DataGridViewTriState.False;
            Channel1.SortMode = DataGridViewColumnSortMode.NotSortable;

            Channel2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Channel2.DataPropertyName = "Channel2";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle7.NullValue = "-";
            Channel2.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(Channel2, "Channel2");
            Channel2.Name = "Channel2";
            Channel2.ReadOnly = true;
            Channel2.Resizable = DataGridViewTriState.False;
            Channel2.SortMode = DataGridViewColumnSortMode.NotSortable;

            Channel3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Channel3.DataPropertyName = "Channel3";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle8.NullValue = "-";
            Channel3.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(Channel3, "Channel3");
            Channel3.Name = "Channel3";
            Channel3.ReadOnly = true;
            Channel3.Resizable = DataGridViewTriState.False;
            Channel3.SortMode = DataGridViewColumnSortMode.NotSortable;

            // --- 1. Street Lights ---
            tabStreetLights.Controls.Add(grpStreetLights);
            resources.ApplyResources(tabStreetLights, "tabStreetLights");
            tabStreetLights.Name = "tabStreetLights";
            tabStreetLights.UseVisualStyleBackColor = true;

            grpStreetLights.Controls.Add(btnStreetLightClearTable);
            grpStreetLights.Controls.Add(cboStreetLightsPulseOutput);
            grpStreetLights.Controls.Add(lblStreetLightsPulseOutput);
            grpStreetLights.Controls.Add(btnStandartStreetLightTable);
            grpStreetLights.Controls.Add(btnReadStreetLights);
            grpStreetLights.Controls.Add(cboMonthStreetLights);
            grpStreetLights.Controls.Add(lblMonthStreetLights);
            grpStreetLights.Controls.Add(btnWriteStreetLights);
            grpStreetLights.Controls.Add(gridTableStreetLights);

            resources.ApplyResources(grpStreetLights, "grpStreetLights");
            grpStreetLights.Name = "grpStreetLights";
            grpStreetLights.TabStop = false;

            resources.ApplyResources(btnStreetLightClearTable, "btnStreetLightClearTable");
            btnStreetLightClearTable.Name = "btnStreetLightClearTable";
            toolTip.SetToolTip(btnStreetLightClearTable, resources.GetString("btnStreetLightClearTable.ToolTip"));
            btnStreetLightClearTable.UseVisualStyleBackColor = true;
            btnStreetLightClearTable.Click += new System.EventHandler(btnStreetLightClearTable_Click);

            cboStreetLightsPulseOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboStreetLightsPulseOutput, "cboStreetLightsPulseOutput");
            cboStreetLightsPulseOutput.Items.AddRange(new object[] {
                resources.GetString("cboStreetLightsPulseOutput.Items"),
                resources.GetString("cboStreetLightsPulseOutput.Items1")});
            cboStreetLightsPulseOutput.Name = "cboStreetLightsPulseOutput";
            toolTip.SetToolTip(cboStreetLightsPulseOutput, resources.GetString("cboStreetLightsPulseOutput.ToolTip"));
            cboStreetLightsPulseOutput.SelectionChangeCommitted += new System.EventHandler(cboStreetLightsPulseOutput_SelectionChangeCommitted);

            resources.ApplyResources(lblStreetLightsPulseOutput, "lblStreetLightsPulseOutput");
            lblStreetLightsPulseOutput.Name = "lblStreetLightsPulseOutput";

            resources.ApplyResources(btnStandartStreetLightTable, "btnStandartStreetLightTable");
            btnStandartStreetLightTable.Name = "btnStandartStreetLightTable";
            toolTip.SetToolTip(btnStandartStreetLightTable, resources.GetString("btnStandartStreetLightTable.ToolTip"));
            btnStandartStreetLightTable.UseVisualStyleBackColor = true;
            btnStandartStreetLightTable.Click += new System.EventHandler(btnStandartStreetLightTable_Click);

            resources.ApplyResources(btnReadStreetLights, "btnReadStreetLights");
            btnReadStreetLights.Name = "btnReadStreetLights";
            toolTip.SetToolTip(btnReadStreetLights, resources.GetString("btnReadStreetLights.ToolTip"));
            btnReadStreetLights.UseVisualStyleBackColor = true;
            btnReadStreetLights.Click += new System.EventHandler(btnReadStreetLights_Click);

            cboMonthStreetLights.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboMonthStreetLights, "cboMonthStreetLights");
            cboMonthStreetLights.Items.AddRange(new object[] {
                resources.GetString("cboMonthStreetLights.Items"),
                resources.GetString("cboMonthStreetLights.Items1"),
                resources.GetString("cboMonthStreetLights.Items2"),
                resources.GetString("cboMonthStreetLights.Items3"),
                resources.GetString("cboMonthStreetLights.Items4"),
                resources.GetString("cboMonthStreetLights.Items5"),
                resources.GetString("cboMonthStreetLights.Items6"),
                resources.GetString("cboMonthStreetLights.Items7"),
                resources.GetString("cboMonthStreetLights.Items8"),
                resources.GetString("cboMonthStreetLights.Items9"),
                resources.GetString("cboMonthStreetLights.Items10"),
                resources.GetString("cboMonthStreetLights.Items11")});
            cboMonthStreetLights.Name = "cboMonthStreetLights";
            toolTip.SetToolTip(cboMonthStreetLights, resources.GetString("cboMonthStreetLights.ToolTip"));
            cboMonthStreetLights.SelectionChangeCommitted += new System.EventHandler(cboMonthStreetLights_SelectionChangeCommitted);

            resources.ApplyResources(lblMonthStreetLights, "lblMonthStreetLights");
            lblMonthStreetLights.Name = "lblMonthStreetLights";

            resources.ApplyResources(btnWriteStreetLights, "btnWriteStreetLights");
            btnWriteStreetLights.Name = "btnWriteStreetLights";
            toolTip.SetToolTip(btnWriteStreetLights, resources.GetString("btnWriteStreetLights.ToolTip"));
            btnWriteStreetLights.UseVisualStyleBackColor = true;
            btnWriteStreetLights.Click += new System.EventHandler(btnWriteStreetLights_Click);

            gridTableStreetLights.AllowUserToAddRows = false;
            gridTableStreetLights.AllowUserToDeleteRows = false;
            gridTableStreetLights.AllowUserToResizeColumns = false;
            gridTableStreetLights.AllowUserToResizeRows = false;
            gridTableStreetLights.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            gridTableStreetLights.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            gridTableStreetLights.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridTableStreetLights.Columns.AddRange(new DataGridViewColumn[] {
                colDayOfMonth,
                colLightsZone1,
                colLightsZone2,
                colLightsZone3,
                colLightsZone4,
                colLightsZone5,
                colLightsZone6,
                colLightsZone7,
                colLightsZone8});
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = SystemColors.Window;
            dataGridViewCellStyle10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle10.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
            gridTableStreetLights.DefaultCellStyle = dataGridViewCellStyle10;
            gridTableStreetLights.EnableHeadersVisualStyles = false;
            resources.ApplyResources(gridTableStreetLights, "gridTableStreetLights");
            gridTableStreetLights.Name = "gridTableStreetLights";
            gridTableStreetLights.ReadOnly = true;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = SystemColors.Control;
            dataGridViewCellStyle11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle11.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
            gridTableStreetLights.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            gridTableStreetLights.RowHeadersVisible = false;
            gridTableStreetLights.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridTableStreetLights.RowsDefaultCellStyle = dataGridViewCellStyle12;
            gridTableStreetLights.RowTemplate.Height = 18;
            gridTableStreetLights.SelectionMode = DataGridViewSelectionMode.CellSelect;
            gridTableStreetLights.StandardTab = true;
            toolTip.SetToolTip(gridTableStreetLights, resources.GetString("gridTableStreetLights.ToolTip"));
            gridTableStreetLights.CellFormatting += new DataGridViewCellFormattingEventHandler(gridTableStreetLights_CellFormatting);
            gridTableStreetLights.CellMouseEnter += new DataGridViewCellEventHandler(gridTableStreetLights_CellMouseEnter);

            colDayOfMonth.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colDayOfMonth.DataPropertyName = "colDayOfMonth";
            dataGridViewCellStyle13.Format = "N0";
            dataGridViewCellStyle13.NullValue = null;
            colDayOfMonth.DefaultCellStyle = dataGridViewCellStyle13;
            colDayOfMonth.FillWeight = 50F;
            resources.ApplyResources(colDayOfMonth, "colDayOfMonth");
            colDayOfMonth.Name = "colDayOfMonth";
            colDayOfMonth.ReadOnly = true;
            colDayOfMonth.Resizable = DataGridViewTriState.False;
            colDayOfMonth.SortMode = DataGridViewColumnSortMode.NotSortable;

            colLightsZone1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colLightsZone1.DataPropertyName = "colLightsZone1";
            dataGridViewCellStyle14.Format = "xx:xx";
            dataGridViewCellStyle14.NullValue = null;
            colLightsZone1.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(colLightsZone1, "colLightsZone1");
            colLightsZone1.Name = "colLightsZone1";
            colLightsZone1.ReadOnly = true;
            colLightsZone1.Resizable = DataGridViewTriState.False;
            colLightsZone1.SortMode = DataGridViewColumnSortMode.NotSortable;

            colLightsZone2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colLightsZone2.DataPropertyName = "colLightsZone2";
            dataGridViewCellStyle15.Format = "t";
            colLightsZone2.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(colLightsZone2, "colLightsZone2");
            colLightsZone2.Name = "colLightsZone2";
            colLightsZone2.ReadOnly = true;
            colLightsZone2.Resizable = DataGridViewTriState.False;
            colLightsZone2.SortMode = DataGridViewColumnSortMode.NotSortable;

            colLightsZone3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colLightsZone3.DataPropertyName = "colLightsZone3";
            resources.ApplyResources(colLightsZone3, "colLightsZone3");
            colLightsZone3.Name = "colLightsZone3";
            colLightsZone3.ReadOnly = true;
            colLightsZone3.Resizable = DataGridViewTriState.False;
            colLightsZone3.SortMode = DataGridViewColumnSortMode.NotSortable;

            colLightsZone4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colLightsZone4.DataPropertyName = "colLightsZone4";
            resources.ApplyResources(colLightsZone4, "colLightsZone4");
            colLightsZone4.Name = "colLightsZone4";
            colLightsZone4.ReadOnly = true;
            colLightsZone4.Resizable = DataGridViewTriState.False;
            colLightsZone4.SortMode = DataGridViewColumnSortMode.NotSortable;

            colLightsZone5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colLightsZone5.DataPropertyName = "colLightsZone5";
            resources.ApplyResources(colLightsZone5, "colLightsZone5");
            colLightsZone5.Name = "colLightsZone5";
            colLightsZone5.ReadOnly = true;
            colLightsZone5.Resizable = DataGridViewTriState.False;
            colLightsZone5.SortMode = DataGridViewColumnSortMode.NotSortable;

            colLightsZone6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colLightsZone6.DataPropertyName = "colLightsZone6";
            resources.ApplyResources(colLightsZone6, "colLightsZone6");
            colLightsZone6.Name = "colLightsZone6";
            colLightsZone6.ReadOnly = true;
            colLightsZone6.Resizable = DataGridViewTriState.False;
            colLightsZone6.SortMode = DataGridViewColumnSortMode.NotSortable;

            colLightsZone7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colLightsZone7.DataPropertyName = "colLightsZone7";
            resources.ApplyResources(colLightsZone7, "colLightsZone7");
            colLightsZone7.Name = "colLightsZone7";
            colLightsZone7.ReadOnly = true;
            colLightsZone7.Resizable = DataGridViewTriState.False;
            colLightsZone7.SortMode = DataGridViewColumnSortMode.NotSortable;

            colLightsZone8.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colLightsZone8.DataPropertyName = "colLightsZone8";
            resources.ApplyResources(colLightsZone8, "colLightsZone8");
            colLightsZone8.Name = "colLightsZone8";
            colLightsZone8.ReadOnly = true;
            colLightsZone8.Resizable = DataGridViewTriState.False;
            colLightsZone8.SortMode = DataGridViewColumnSortMode.NotSortable;

            // --- 1. Diagrams ---
            tabDiagrams.Controls.Add(lblVoltageBDiagramLabel);
            tabDiagrams.Controls.Add(lblVoltageCDiagramLabel);
            tabDiagrams.Controls.Add(lblPhaseError);
            tabDiagrams.Controls.Add(chkSelectAll);
            tabDiagrams.Controls.Add(gridDataDiagram);
            tabDiagrams.Controls.Add(pctCurrentPhaseC);
            tabDiagrams.Controls.Add(pctCurrentPhaseB);
            tabDiagrams.Controls.Add(pctCurrentPhaseA);
            tabDiagrams.Controls.Add(pctVoltagePhaseC);
            tabDiagrams.Controls.Add(pctVoltagePhaseB);
            tabDiagrams.Controls.Add(pctVoltagePhaseA);
            tabDiagrams.Controls.Add(pctBoxApparentPowerSum);
            tabDiagrams.Controls.Add(pctBoxApparentPowerPhaseC);
            tabDiagrams.Controls.Add(pctBoxApparentPowerPhaseB);
            tabDiagrams.Controls.Add(pctBoxApparentPowerPhaseA);
            tabDiagrams.Controls.Add(lblAnglePhase);
            tabDiagrams.Controls.Add(lblAngleApparentPower);
            tabDiagrams.Controls.Add(chkRepeatGetDiagramData);
            tabDiagrams.Controls.Add(btnGetDiagramData);
            tabDiagrams.Controls.Add(txtDiagramValueApparentPowerSum);
            tabDiagrams.Controls.Add(chkDiagramApparentPowerSum);
            tabDiagrams.Controls.Add(lblPhaseHeaderDiagram);
            tabDiagrams.Controls.Add(lblApparentPowerHeaderDiagram);
            tabDiagrams.Controls.Add(pctDiagramsPhaseValues);
            tabDiagrams.Controls.Add(txtDiagramValueApparentPowerPhaseC);
            tabDiagrams.Controls.Add(txtDiagramValueApparentPowerPhaseB);
            tabDiagrams.Controls.Add(txtDiagramValueApparentPowerPhaseA);
            tabDiagrams.Controls.Add(txtDiagramValueCurrentPhaseC);
            tabDiagrams.Controls.Add(txtDiagramValueCurrentPhaseB);
            tabDiagrams.Controls.Add(txtDiagramValueCurrentPhaseA);
            tabDiagrams.Controls.Add(txtDiagramValueVoltagePhaseC);
            tabDiagrams.Controls.Add(txtDiagramValueVoltagePhaseB);
            tabDiagrams.Controls.Add(chkDiagramApparentPowerPhaseC);
            tabDiagrams.Controls.Add(chkDiagramApparentPowerPhaseB);
            tabDiagrams.Controls.Add(chkDiagramApparentPowerPhaseA);
            tabDiagrams.Controls.Add(txtDiagramValueVoltagePhaseA);
            tabDiagrams.Controls.Add(chkDiagramCurrentPhaseC);
            tabDiagrams.Controls.Add(chkDiagramCurrentPhaseB);
            tabDiagrams.Controls.Add(chkDiagramCurrentPhaseA);
            tabDiagrams.Controls.Add(chkDiagramVoltagePhaseC);
            tabDiagrams.Controls.Add(chkDiagramVoltagePhaseB);
            tabDiagrams.Controls.Add(chkDiagramVoltagePhaseA);
            tabDiagrams.Controls.Add(pctDiagramsApparentPower);
            tabDiagrams.Controls.Add(lblActiveDiagramLabel);
            tabDiagrams.Controls.Add(lblReactiveDiagramLabel);
            tabDiagrams.Controls.Add(lblVoltageADiagramLabel);
            resources.ApplyResources(tabDiagrams, "tabDiagrams");
            tabDiagrams.Name = "tabDiagrams";
            tabDiagrams.UseVisualStyleBackColor = true;

            resources.ApplyResources(lblVoltageBDiagramLabel, "lblVoltageBDiagramLabel");
            lblVoltageBDiagramLabel.BackColor = Color.Transparent;
            lblVoltageBDiagramLabel.Name = "lblVoltageBDiagramLabel";

            resources.ApplyResources(lblVoltageCDiagramLabel, "lblVoltageCDiagramLabel");
            lblVoltageCDiagramLabel.BackColor = Color.Transparent;
            lblVoltageCDiagramLabel.Name = "lblVoltageCDiagramLabel";

            resources.ApplyResources(lblPhaseError, "lblPhaseError");
            lblPhaseError.ForeColor = Color.Red;
            lblPhaseError.Name = "lblPhaseError";

            resources.ApplyResources(chkSelectAll, "chkSelectAll");
            chkSelectAll.Name = "chkSelectAll";
            chkSelectAll.UseVisualStyleBackColor = true;
            chkSelectAll.CheckedChanged += new System.EventHandler(chkSelectAll_CheckedChanged);

            gridDataDiagram.AllowUserToAddRows = false;
            gridDataDiagram.AllowUserToDeleteRows = false;
            gridDataDiagram.AllowUserToResizeColumns = false;
            gridDataDiagram.AllowUserToResizeRows = false;
            resources.ApplyResources(gridDataDiagram, "gridDataDiagram");
            gridDataDiagram.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = SystemColors.Control;
            dataGridViewCellStyle16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle16.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.True;
            gridDataDiagram.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            gridDataDiagram.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridDataDiagram.Columns.AddRange(new DataGridViewColumn[] {
                DParameter,
                DValuePhaseA,
                DValuePhaseB,
                DValuePhaseC,
                DValueTotal});
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = SystemColors.Window;
            dataGridViewCellStyle17.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle17.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.False;
            gridDataDiagram.DefaultCellStyle = dataGridViewCellStyle17;
            gridDataDiagram.EnableHeadersVisualStyles = false;
            gridDataDiagram.Name = "gridDataDiagram";
            gridDataDiagram.ReadOnly = true;
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = SystemColors.Control;
            dataGridViewCellStyle18.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle18.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = DataGridViewTriState.True;
            gridDataDiagram.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            gridDataDiagram.RowHeadersVisible = false;
            gridDataDiagram.RowTemplate.Height = 18;
            gridDataDiagram.SelectionMode = DataGridViewSelectionMode.CellSelect;
            gridDataDiagram.ShowEditingIcon = false;
            gridDataDiagram.StandardTab = true;

            DParameter.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DParameter.DataPropertyName = "DParameter";
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            DParameter.DefaultCellStyle = dataGridViewCellStyle19;
            DParameter.FillWeight = 200F;
            resources.ApplyResources(DParameter, "DParameter");
            DParameter.Name = "DParameter";
            DParameter.ReadOnly = true;
            DParameter.SortMode = DataGridViewColumnSortMode.NotSortable;

            DValuePhaseA.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DValuePhaseA.DataPropertyName = "DValuePhaseA";
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle20.NullValue = "-";
            DValuePhaseA.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(DValuePhaseA, "DValuePhaseA");
            DValuePhaseA.Name = "DValuePhaseA";
            DValuePhaseA.ReadOnly = true;
            DValuePhaseA.SortMode = DataGridViewColumnSortMode.NotSortable;

            DValuePhaseB.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DValuePhaseB.DataPropertyName = "DValuePhaseB";
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle21.NullValue = "-";
            DValuePhaseB.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(DValuePhaseB, "DValuePhaseB");
            DValuePhaseB.Name = "DValuePhaseB";
            DValuePhaseB.ReadOnly = true;
            DValuePhaseB.SortMode = DataGridViewColumnSortMode.NotSortable;

            DValuePhaseC.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DValuePhaseC.DataPropertyName = "DValuePhaseC";
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle22.NullValue = "-";
            DValuePhaseC.DefaultCellStyle = dataGridViewCellStyle22;
            resources.ApplyResources(DValuePhaseC, "DValuePhaseC");
            DValuePhaseC.Name = "DValuePhaseC";
            DValuePhaseC.ReadOnly = true;
            DValuePhaseC.SortMode = DataGridViewColumnSortMode.NotSortable;

            DValueTotal.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DValueTotal.DataPropertyName = "DValueTotal";
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle23.NullValue = "-";
            DValueTotal.DefaultCellStyle = dataGridViewCellStyle23;
            resources.ApplyResources(DValueTotal, "DValueTotal");
            DValueTotal.Name = "DValueTotal";
            DValueTotal.ReadOnly = true;
            DValueTotal.SortMode = DataGridViewColumnSortMode.NotSortable;

            resources.ApplyResources(pctCurrentPhaseC, "pctCurrentPhaseC");
            pctCurrentPhaseC.Name = "pctCurrentPhaseC";
            pctCurrentPhaseC.TabStop = false;

            resources.ApplyResources(pctCurrentPhaseB, "pctCurrentPhaseB");
            pctCurrentPhaseB.Name = "pctCurrentPhaseB";
            pctCurrentPhaseB.TabStop = false;

            resources.ApplyResources(pctCurrentPhaseA, "pctCurrentPhaseA");
            pctCurrentPhaseA.Name = "pctCurrentPhaseA";
            pctCurrentPhaseA.TabStop = false;

            resources.ApplyResources(pctVoltagePhaseC, "pctVoltagePhaseC");
            pctVoltagePhaseC.Name = "pctVoltagePhaseC";
            pctVoltagePhaseC.TabStop = false;

            resources.ApplyResources(pctVoltagePhaseB, "pctVoltagePhaseB");
            pctVoltagePhaseB.Name = "pctVoltagePhaseB";
            pctVoltagePhaseB.TabStop = false;

            resources.ApplyResources(pctVoltagePhaseA, "pctVoltagePhaseA");
            pctVoltagePhaseA.Name = "pctVoltagePhaseA";
            pctVoltagePhaseA.TabStop = false;

            resources.ApplyResources(pctBoxApparentPowerSum, "pctBoxApparentPowerSum");
            pctBoxApparentPowerSum.Name = "pctBoxApparentPowerSum";
            pctBoxApparentPowerSum.TabStop = false;

            resources.ApplyResources(pctBoxApparentPowerPhaseC, "pctBoxApparentPowerPhaseC");
            pctBoxApparentPowerPhaseC.Name = "pctBoxApparentPowerPhaseC";
            pctBoxApparentPowerPhaseC.TabStop = false;

            resources.ApplyResources(pctBoxApparentPowerPhaseB, "pctBoxApparentPowerPhaseB");
            pctBoxApparentPowerPhaseB.Name = "pctBoxApparentPowerPhaseB";
            pctBoxApparentPowerPhaseB.TabStop = false;

            resources.ApplyResources(pctBoxApparentPowerPhaseA, "pctBoxApparentPowerPhaseA");
            pctBoxApparentPowerPhaseA.Name = "pctBoxApparentPowerPhaseA";
            pctBoxApparentPowerPhaseA.TabStop = false;

            resources.ApplyResources(lblAnglePhase, "lblAnglePhase");
            lblAnglePhase.Name = "lblAnglePhase";

            resources.ApplyResources(lblAngleApparentPower, "lblAngleApparentPower");
            lblAngleApparentPower.Name = "lblAngleApparentPower";

            resources.ApplyResources(chkRepeatGetDiagramData, "chkRepeatGetDiagramData");
            chkRepeatGetDiagramData.Name = "chkRepeatGetDiagramData";
            chkRepeatGetDiagramData.UseVisualStyleBackColor = true;
            chkRepeatGetDiagramData.CheckedChanged += new System.EventHandler(chkRepeatGetDiagramData_CheckedChanged);

            resources.ApplyResources(btnGetDiagramData, "btnGetDiagramData");
            btnGetDiagramData.Name = "btnGetDiagramData";
            toolTip.SetToolTip(btnGetDiagramData, resources.GetString("btnGetDiagramData.ToolTip"));
            btnGetDiagramData.UseVisualStyleBackColor = true;
            btnGetDiagramData.Click += new System.EventHandler(btnGetDiagramData_Click);

            txtDiagramValueApparentPowerSum.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtDiagramValueApparentPowerSum, "txtDiagramValueApparentPowerSum");
            txtDiagramValueApparentPowerSum.Name = "txtDiagramValueApparentPowerSum";
            txtDiagramValueApparentPowerSum.ReadOnly = true;

            resources.ApplyResources(chkDiagramApparentPowerSum, "chkDiagramApparentPowerSum");
            chkDiagramApparentPowerSum.Name = "chkDiagramApparentPowerSum";
            chkDiagramApparentPowerSum.UseVisualStyleBackColor = true;
            chkDiagramApparentPowerSum.CheckedChanged += new System.EventHandler(chkDiagramApparentPowerSum_CheckedChanged);

            resources.ApplyResources(lblPhaseHeaderDiagram, "lblPhaseHeaderDiagram");
            lblPhaseHeaderDiagram.Name = "lblPhaseHeaderDiagram";

            resources.ApplyResources(lblApparentPowerHeaderDiagram, "lblApparentPowerHeaderDiagram");
            lblApparentPowerHeaderDiagram.Name = "lblApparentPowerHeaderDiagram";

            pctDiagramsPhaseValues.BackColor = Color.Transparent;
            resources.ApplyResources(pctDiagramsPhaseValues, "pctDiagramsPhaseValues");
            pctDiagramsPhaseValues.Name = "pctDiagramsPhaseValues";
            pctDiagramsPhaseValues.TabStop = false;

            txtDiagramValueApparentPowerPhaseC.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtDiagramValueApparentPowerPhaseC, "txtDiagramValueApparentPowerPhaseC");
            txtDiagramValueApparentPowerPhaseC.Name = "txtDiagramValueApparentPowerPhaseC";
            txtDiagramValueApparentPowerPhaseC.ReadOnly = true;

            txtDiagramValueApparentPowerPhaseB.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtDiagramValueApparentPowerPhaseB, "txtDiagramValueApparentPowerPhaseB");
            txtDiagramValueApparentPowerPhaseB.Name = "txtDiagramValueApparentPowerPhaseB";
            txtDiagramValueApparentPowerPhaseB.ReadOnly = true;

            txtDiagramValueApparentPowerPhaseA.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtDiagramValueApparentPowerPhaseA, "txtDiagramValueApparentPowerPhaseA");
            txtDiagramValueApparentPowerPhaseA.Name = "txtDiagramValueApparentPowerPhaseA";
            txtDiagramValueApparentPowerPhaseA.ReadOnly = true;

            txtDiagramValueCurrentPhaseC.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtDiagramValueCurrentPhaseC, "txtDiagramValueCurrentPhaseC");
            txtDiagramValueCurrentPhaseC.Name = "txtDiagramValueCurrentPhaseC";
            txtDiagramValueCurrentPhaseC.ReadOnly = true;

            txtDiagramValueCurrentPhaseB.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtDiagramValueCurrentPhaseB, "txtDiagramValueCurrentPhaseB");
            txtDiagramValueCurrentPhaseB.Name = "txtDiagramValueCurrentPhaseB";
            txtDiagramValueCurrentPhaseB.ReadOnly = true;

            txtDiagramValueCurrentPhaseA.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtDiagramValueCurrentPhaseA, "txtDiagramValueCurrentPhaseA");
            txtDiagramValueCurrentPhaseA.Name = "txtDiagramValueCurrentPhaseA";
            txtDiagramValueCurrentPhaseA.ReadOnly = true;

            txtDiagramValueVoltagePhaseC.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtDiagramValueVoltagePhaseC, "txtDiagramValueVoltagePhaseC");
            txtDiagramValueVoltagePhaseC.Name = "txtDiagramValueVoltagePhaseC";
            txtDiagramValueVoltagePhaseC.ReadOnly = true;

            txtDiagramValueVoltagePhaseB.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtDiagramValueVoltagePhaseB, "txtDiagramValueVoltagePhaseB");
            txtDiagramValueVoltagePhaseB.Name = "txtDiagramValueVoltagePhaseB";
            txtDiagramValueVoltagePhaseB.ReadOnly = true;

            resources.ApplyResources(chkDiagramApparentPowerPhaseC, "chkDiagramApparentPowerPhaseC");
            chkDiagramApparentPowerPhaseC.Name = "chkDiagramApparentPowerPhaseC";
            chkDiagramApparentPowerPhaseC.UseVisualStyleBackColor = true;
            chkDiagramApparentPowerPhaseC.CheckedChanged += new System.EventHandler(chkDiagramApparentPowerPhaseC_CheckedChanged);

            resources.ApplyResources(chkDiagramApparentPowerPhaseB, "chkDiagramApparentPowerPhaseB");
            chkDiagramApparentPowerPhaseB.Name = "chkDiagramApparentPowerPhaseB";
            chkDiagramApparentPowerPhaseB.UseVisualStyleBackColor = true;
            chkDiagramApparentPowerPhaseB.CheckedChanged += new System.EventHandler(chkDiagramApparentPowerPhaseB_CheckedChanged);

            resources.ApplyResources(chkDiagramApparentPowerPhaseA, "chkDiagramApparentPowerPhaseA");
            chkDiagramApparentPowerPhaseA.Name = "chkDiagramApparentPowerPhaseA";
            chkDiagramApparentPowerPhaseA.UseVisualStyleBackColor = true;
            chkDiagramApparentPowerPhaseA.CheckedChanged += new System.EventHandler(chkDiagramApparentPowerPhaseA_CheckedChanged);

            txtDiagramValueVoltagePhaseA.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtDiagramValueVoltagePhaseA, "txtDiagramValueVoltagePhaseA");
            txtDiagramValueVoltagePhaseA.Name = "txtDiagramValueVoltagePhaseA";
            txtDiagramValueVoltagePhaseA.ReadOnly = true;

            resources.ApplyResources(chkDiagramCurrentPhaseC, "chkDiagramCurrentPhaseC");
            chkDiagramCurrentPhaseC.Name = "chkDiagramCurrentPhaseC";
            chkDiagramCurrentPhaseC.UseVisualStyleBackColor = true;
            chkDiagramCurrentPhaseC.CheckedChanged += new System.EventHandler(chkDiagramCurrentPhaseC_CheckedChanged);

            resources.ApplyResources(chkDiagramCurrentPhaseB, "chkDiagramCurrentPhaseB");
            chkDiagramCurrentPhaseB.Name = "chkDiagramCurrentPhaseB";
            chkDiagramCurrentPhaseB.UseVisualStyleBackColor = true;
            chkDiagramCurrentPhaseB.CheckedChanged += new System.EventHandler(chkDiagramCurrentPhaseB_CheckedChanged);

            resources.ApplyResources(chkDiagramCurrentPhaseA, "chkDiagramCurrentPhaseA");
            chkDiagramCurrentPhaseA.Name = "chkDiagramCurrentPhaseA";
            chkDiagramCurrentPhaseA.UseVisualStyleBackColor = true;
            chkDiagramCurrentPhaseA.CheckedChanged += new System.EventHandler(chkDiagramCurrentPhaseA_CheckedChanged);

            resources.ApplyResources(chkDiagramVoltagePhaseC, "chkDiagramVoltagePhaseC");
            chkDiagramVoltagePhaseC.Name = "chkDiagramVoltagePhaseC";
            chkDiagramVoltagePhaseC.UseVisualStyleBackColor = true;
            chkDiagramVoltagePhaseC.CheckedChanged += new System.EventHandler(chkDiagramVoltagePhaseC_CheckedChanged);

            resources.ApplyResources(chkDiagramVoltagePhaseB, "chkDiagramVoltagePhaseB");
            chkDiagramVoltagePhaseB.Name = "chkDiagramVoltagePhaseB";
            chkDiagramVoltagePhaseB.UseVisualStyleBackColor = true;
            chkDiagramVoltagePhaseB.CheckedChanged += new System.EventHandler(chkDiagramVoltagePhaseB_CheckedChanged);

            resources.ApplyResources(chkDiagramVoltagePhaseA, "chkDiagramVoltagePhaseA");
            chkDiagramVoltagePhaseA.Name = "chkDiagramVoltagePhaseA";
            chkDiagramVoltagePhaseA.UseVisualStyleBackColor = true;
            chkDiagramVoltagePhaseA.CheckedChanged += new System.EventHandler(chkDiagramVoltagePhaseA_CheckedChanged);

            pctDiagramsApparentPower.BackColor = Color.Transparent;
            resources.ApplyResources(pctDiagramsApparentPower, "pctDiagramsApparentPower");
            pctDiagramsApparentPower.Name = "pctDiagramsApparentPower";
            pctDiagramsApparentPower.TabStop = false;

            resources.ApplyResources(lblActiveDiagramLabel, "lblActiveDiagramLabel");
            lblActiveDiagramLabel.BackColor = Color.Transparent;
            lblActiveDiagramLabel.Name = "lblActiveDiagramLabel";

            resources.ApplyResources(lblReactiveDiagramLabel, "lblReactiveDiagramLabel");
            lblReactiveDiagramLabel.BackColor = Color.Transparent;
            lblReactiveDiagramLabel.Name = "lblReactiveDiagramLabel";

            resources.ApplyResources(lblVoltageADiagramLabel, "lblVoltageADiagramLabel");
            lblVoltageADiagramLabel.BackColor = Color.Transparent;
            lblVoltageADiagramLabel.Name = "lblVoltageADiagramLabel";

            // --- 1. Meter Model ---
            tabMeterModel.Controls.Add(label7);
            tabMeterModel.Controls.Add(txtSelectedModel);
            tabMeterModel.Controls.Add(lblMeterTransformer);
            tabMeterModel.Controls.Add(cboMeterTransformer);
            tabMeterModel.Controls.Add(lblMeterBuiltInReley);
            tabMeterModel.Controls.Add(cboMeterBuiltInReley);
            tabMeterModel.Controls.Add(lblWireCoverType);
            tabMeterModel.Controls.Add(cboWireCoverType);
            tabMeterModel.Controls.Add(lblMeterCoverType);
            tabMeterModel.Controls.Add(cboMeterCoverType);
            tabMeterModel.Controls.Add(lblMeterInterface);
            tabMeterModel.Controls.Add(cboMeterInterface);
            tabMeterModel.Controls.Add(btnSetModel);
            tabMeterModel.Controls.Add(lblMetersList);
            tabMeterModel.Controls.Add(lblMeterType);
            tabMeterModel.Controls.Add(gridMeterModelList);
            tabMeterModel.Controls.Add(cboMeterType);
            resources.ApplyResources(tabMeterModel, "tabMeterModel");
            tabMeterModel.Name = "tabMeterModel";
            tabMeterModel.UseVisualStyleBackColor = true;

            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            toolTip.SetToolTip(label7, resources.GetString("label7.ToolTip"));

            txtSelectedModel.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtSelectedModel, "txtSelectedModel");
            txtSelectedModel.Name = "txtSelectedModel";
            txtSelectedModel.ReadOnly = true;
            toolTip.SetToolTip(txtSelectedModel, resources.GetString("txtSelectedModel.ToolTip"));

            resources.ApplyResources(lblMeterTransformer, "lblMeterTransformer");
            lblMeterTransformer.Name = "lblMeterTransformer";

            cboMeterTransformer.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMeterTransformer.FormattingEnabled = true;
            cboMeterTransformer.Items.AddRange(new object[] {
                resources.GetString("cboMeterTransformer.Items"),
                resources.GetString("cboMeterTransformer.Items1"),
                resources.GetString("cboMeterTransformer.Items2"),
                resources.GetString("cboMeterTransformer.Items3"),
                resources.GetString("cboMeterTransformer.Items4"),
                resources.GetString("cboMeterTransformer.Items5"),
                resources.GetString("cboMeterTransformer.Items6"),
                resources.GetString("cboMeterTransformer.Items7")});
            resources.ApplyResources(cboMeterTransformer, "cboMeterTransformer");
            cboMeterTransformer.Name = "cboMeterTransformer";

            resources.ApplyResources(lblMeterBuiltInReley, "lblMeterBuiltInReley");
            lblMeterBuiltInReley.Name = "lblMeterBuiltInReley";

            cboMeterBuiltInReley.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMeterBuiltInReley.FormattingEnabled = true;
            cboMeterBuiltInReley.Items.AddRange(new object[] {
                resources.GetString("cboMeterBuiltInReley.Items"),
                resources.GetString("cboMeterBuiltInReley.Items1"),
                resources.GetString("cboMeterBuiltInReley.Items2"),
                resources.GetString("cboMeterBuiltInReley.Items3"),
                resources.GetString("cboMeterBuiltInReley.Items4"),
                resources.GetString("cboMeterBuiltInReley.Items5"),
                resources.GetString("cboMeterBuiltInReley.Items6"),
                resources.GetString("cboMeterBuiltInReley.Items7")});
            resources.ApplyResources(cboMeterBuiltInReley, "cboMeterBuiltInReley");
            cboMeterBuiltInReley.Name = "cboMeterBuiltInReley";

            resources.ApplyResources(lblWireCoverType, "lblWireCoverType");
            lblWireCoverType.Name = "lblWireCoverType";

            cboWireCoverType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboWireCoverType.FormattingEnabled = true;
            cboWireCoverType.Items.AddRange(new object[] {
                resources.GetString("cboWireCoverType.Items"),
                resources.GetString("cboWireCoverType.Items1"),
                resources.GetString("cboWireCoverType.Items2"),
                resources.GetString("cboWireCoverType.Items3"),
                resources.GetString("cboWireCoverType.Items4"),
                resources.GetString("cboWireCoverType.Items5"),
                resources.GetString("cboWireCoverType.Items6"),
                resources.GetString("cboWireCoverType.Items7")});
            resources.ApplyResources(cboWireCoverType, "cboWireCoverType");
            cboWireCoverType.Name = "cboWireCoverType";

            resources.ApplyResources(lblMeterCoverType, "lblMeterCoverType");
            lblMeterCoverType.Name = "lblMeterCoverType";

            cboMeterCoverType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMeterCoverType.FormattingEnabled = true;
            cboMeterCoverType.Items.AddRange(new object[] {
                resources.GetString("cboMeterCoverType.Items"),
                resources.GetString("cboMeterCoverType.Items1"),
                resources.GetString("cboMeterCoverType.Items2"),
                resources.GetString("cboMeterCoverType.Items3"),
                resources.GetString("cboMeterCoverType.Items4"),
                resources.GetString("cboMeterCoverType.Items5"),
                resources.GetString("cboMeterCoverType.Items6"),
                resources.GetString("cboMeterCoverType.Items7")});
            resources.ApplyResources(cboMeterCoverType, "cboMeterCoverType");
            cboMeterCoverType.Name = "cboMeterCoverType";

            resources.ApplyResources(lblMeterInterface, "lblMeterInterface");
            lblMeterInterface.Name = "lblMeterInterface";

            cboMeterInterface.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMeterInterface.FormattingEnabled = true;
            resources.ApplyResources(cboMeterInterface, "cboMeterInterface");
            cboMeterInterface.Name = "cboMeterInterface";

            resources.ApplyResources(btnSetModel, "btnSetModel");
            btnSetModel.Name = "btnSetModel";
            toolTip.SetToolTip(btnSetModel, resources.GetString("btnSetModel.ToolTip"));
            btnSetModel.UseVisualStyleBackColor = true;
            btnSetModel.Click += new System.EventHandler(btnSetModel_Click);

            resources.ApplyResources(lblMetersList, "lblMetersList");
            lblMetersList.Name = "lblMetersList";

            resources.ApplyResources(lblMeterType, "lblMeterType");
            lblMeterType.Name = "lblMeterType";

            gridMeterModelList.AllowUserToAddRows = false;
            gridMeterModelList.AllowUserToDeleteRows = false;
            gridMeterModelList.AllowUserToResizeColumns = false;
            gridMeterModelList.AllowUserToResizeRows = false;
            gridMeterModelList.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = SystemColors.Control;
            dataGridViewCellStyle24.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle24.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = DataGridViewTriState.True;
            gridMeterModelList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle24;
            resources.ApplyResources(gridMeterModelList, "gridMeterModelList");
            gridMeterModelList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridMeterModelList.Columns.AddRange(new DataGridViewColumn[] {
                MeterModelName,
                MeterRelay,
                MeterBidirectional,
                MeterNeutral,
                MeterInterfaces});
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = SystemColors.Window;
            dataGridViewCellStyle25.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle25.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle25.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = DataGridViewTriState.False;
            gridMeterModelList.DefaultCellStyle = dataGridViewCellStyle25;
            gridMeterModelList.MultiSelect = false;
            gridMeterModelList.Name = "gridMeterModelList";
            gridMeterModelList.ReadOnly = true;
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = SystemColors.Control;
            dataGridViewCellStyle26.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle26.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle26.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = DataGridViewTriState.True;
            gridMeterModelList.RowHeadersDefaultCellStyle = dataGridViewCellStyle26;
            gridMeterModelList.RowHeadersVisible = false;
            gridMeterModelList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            gridMeterModelList.RowTemplate.Height = 18;
            gridMeterModelList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            cboMeterType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMeterType.FormattingEnabled = true;
        }
    }
}
