/*
 * Builds the calendar, clock and profile tabs, applying localized resources and wiring control
 * events to handlers.
 */
namespace MeterTool {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;
	
	


	public partial class FrmMain:Form {

		/// <summary>
		/// Only sets properties on existing fields, so every control must already be constructed
		/// beforehand.
		/// </summary>
		private void InitializeComponentPart3() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterTool.FrmMain));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle66 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle67 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle68 = new System.Windows.Forms.DataGridViewCellStyle();
			this.EntaValueR.DataPropertyName = "EntaValueR";
			dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle25.Format = "#0.000";
			this.EntaValueR.DefaultCellStyle = dataGridViewCellStyle25;
			resources.ApplyResources(this.EntaValueR, "EntaValueR");
			this.EntaValueR.Name = "EntaValueR";
			this.EntaValueR.ReadOnly = true;
			this.EntaValueR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.tabCalendar.Controls.Add(this.btnCalendarExtra);
			this.tabCalendar.Controls.Add(this.btnCalendarWrite);
			this.tabCalendar.Controls.Add(this.btnCalendarRead);
			this.tabCalendar.Controls.Add(this.lblHolidays);
			this.tabCalendar.Controls.Add(this.gridHolidays);
			this.tabCalendar.Controls.Add(this.cboTariffsMonth);
			this.tabCalendar.Controls.Add(this.lblTariffs);
			this.tabCalendar.Controls.Add(this.gridTariffs);
			this.tabCalendar.Controls.Add(this.grpTime);
			resources.ApplyResources(this.tabCalendar, "tabCalendar");
			this.tabCalendar.Name = "tabCalendar";
			this.tabCalendar.UseVisualStyleBackColor = true;
			// 
			// btnCalendarExtra
			// 
			resources.ApplyResources(this.btnCalendarExtra, "btnCalendarExtra");
			this.btnCalendarExtra.Name = "btnCalendarExtra";
			this.toolTip.SetToolTip(this.btnCalendarExtra, resources.GetString("btnCalendarExtra.ToolTip"));
			this.btnCalendarExtra.UseVisualStyleBackColor = true;
			this.btnCalendarExtra.Click += new System.EventHandler(this.btnCalendarExtra_Click);
			// 
			// btnCalendarWrite
			// 
			resources.ApplyResources(this.btnCalendarWrite, "btnCalendarWrite");
			this.btnCalendarWrite.Name = "btnCalendarWrite";
			this.toolTip.SetToolTip(this.btnCalendarWrite, resources.GetString("btnCalendarWrite.ToolTip"));
			this.btnCalendarWrite.UseVisualStyleBackColor = true;
			this.btnCalendarWrite.Click += new System.EventHandler(this.btnCalendarWrite_Click);
			// 
			// btnCalendarRead
			// 
			resources.ApplyResources(this.btnCalendarRead, "btnCalendarRead");
			this.btnCalendarRead.Name = "btnCalendarRead";
			this.toolTip.SetToolTip(this.btnCalendarRead, resources.GetString("btnCalendarRead.ToolTip"));
			this.btnCalendarRead.UseVisualStyleBackColor = true;
			this.btnCalendarRead.Click += new System.EventHandler(this.btnCalendarRead_Click);
			// 
			// lblHolidays
			// 
			resources.ApplyResources(this.lblHolidays, "lblHolidays");
			this.lblHolidays.Name = "lblHolidays";
			// 
			// gridHolidays
			// 
			this.gridHolidays.AllowUserToAddRows = false;
			this.gridHolidays.AllowUserToDeleteRows = false;
			this.gridHolidays.AllowUserToResizeColumns = false;
			this.gridHolidays.AllowUserToResizeRows = false;
			this.gridHolidays.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridHolidays.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
			resources.ApplyResources(this.gridHolidays, "gridHolidays");
			this.gridHolidays.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridHolidays.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHolidayIndex,
            this.colHolidayDay,
            this.colHolidayMonth});
			dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridHolidays.DefaultCellStyle = dataGridViewCellStyle27;
			this.gridHolidays.EnableHeadersVisualStyles = false;
			this.gridHolidays.Name = "gridHolidays";
			dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridHolidays.RowHeadersDefaultCellStyle = dataGridViewCellStyle28;
			this.gridHolidays.RowHeadersVisible = false;
			dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.gridHolidays.RowsDefaultCellStyle = dataGridViewCellStyle29;
			this.gridHolidays.RowTemplate.Height = 18;
			this.gridHolidays.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.gridHolidays.StandardTab = true;
			this.gridHolidays.Tag = "";
			this.toolTip.SetToolTip(this.gridHolidays, resources.GetString("gridHolidays.ToolTip"));
			this.gridHolidays.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridHolidays_CellFormatting);
			this.gridHolidays.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.gridHolidays_CellParsing);
			this.gridHolidays.Leave += new System.EventHandler(this.grid_Leave);
			this.gridHolidays.Validated += new System.EventHandler(this.gridHolidays_Validated);
			// 
			// colHolidayIndex
			// 
			this.colHolidayIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colHolidayIndex.DataPropertyName = "Index";
			dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.colHolidayIndex.DefaultCellStyle = dataGridViewCellStyle30;
			resources.ApplyResources(this.colHolidayIndex, "colHolidayIndex");
			this.colHolidayIndex.Name = "colHolidayIndex";
			this.colHolidayIndex.ReadOnly = true;
			this.colHolidayIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colHolidayDay
			// 
			this.colHolidayDay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colHolidayDay.DataPropertyName = "Day";
			dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.colHolidayDay.DefaultCellStyle = dataGridViewCellStyle31;
			resources.ApplyResources(this.colHolidayDay, "colHolidayDay");
			this.colHolidayDay.Name = "colHolidayDay";
			this.colHolidayDay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colHolidayDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colHolidayMonth
			// 
			this.colHolidayMonth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colHolidayMonth.DataPropertyName = "Month";
			dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.colHolidayMonth.DefaultCellStyle = dataGridViewCellStyle32;
			resources.ApplyResources(this.colHolidayMonth, "colHolidayMonth");
			this.colHolidayMonth.Name = "colHolidayMonth";
			this.colHolidayMonth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colHolidayMonth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// cboTariffsMonth
			// 
			this.cboTariffsMonth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboTariffsMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTariffsMonth.FormattingEnabled = true;
			resources.ApplyResources(this.cboTariffsMonth, "cboTariffsMonth");
			this.cboTariffsMonth.Items.AddRange(new object[] {
            resources.GetString("cboTariffsMonth.Items"),
            resources.GetString("cboTariffsMonth.Items1"),
            resources.GetString("cboTariffsMonth.Items2"),
            resources.GetString("cboTariffsMonth.Items3"),
            resources.GetString("cboTariffsMonth.Items4"),
            resources.GetString("cboTariffsMonth.Items5"),
            resources.GetString("cboTariffsMonth.Items6"),
            resources.GetString("cboTariffsMonth.Items7"),
            resources.GetString("cboTariffsMonth.Items8"),
            resources.GetString("cboTariffsMonth.Items9"),
            resources.GetString("cboTariffsMonth.Items10"),
            resources.GetString("cboTariffsMonth.Items11")});
			this.cboTariffsMonth.Name = "cboTariffsMonth";
			this.toolTip.SetToolTip(this.cboTariffsMonth, resources.GetString("cboTariffsMonth.ToolTip"));
			this.cboTariffsMonth.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbo_DrawItem);
			this.cboTariffsMonth.SelectionChangeCommitted += new System.EventHandler(this.cboTariffsMonth_SelectionChangeCommitted);
			// 
			// lblTariffs
			// 
			resources.ApplyResources(this.lblTariffs, "lblTariffs");
			this.lblTariffs.Name = "lblTariffs";
			// 
			// gridTariffs
			// 
			this.gridTariffs.AllowUserToAddRows = false;
			this.gridTariffs.AllowUserToDeleteRows = false;
			this.gridTariffs.AllowUserToResizeColumns = false;
			this.gridTariffs.AllowUserToResizeRows = false;
			this.gridTariffs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle33.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle33.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle33.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle33.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridTariffs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle33;
			resources.ApplyResources(this.gridTariffs, "gridTariffs");
			this.gridTariffs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridTariffs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTariffIndex,
            this.colTariffTime,
            this.colTariffWrk,
            this.colTariffHol,
            this.colTariffSat,
            this.colTariffSun});
			dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridTariffs.DefaultCellStyle = dataGridViewCellStyle34;
			this.gridTariffs.EnableHeadersVisualStyles = false;
			this.gridTariffs.Name = "gridTariffs";
			dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle35.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridTariffs.RowHeadersDefaultCellStyle = dataGridViewCellStyle35;
			this.gridTariffs.RowHeadersVisible = false;
			dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.gridTariffs.RowsDefaultCellStyle = dataGridViewCellStyle36;
			this.gridTariffs.RowTemplate.Height = 18;
			this.gridTariffs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.gridTariffs.StandardTab = true;
			this.toolTip.SetToolTip(this.gridTariffs, resources.GetString("gridTariffs.ToolTip"));
			this.gridTariffs.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridTariffs_CellFormatting);
			this.gridTariffs.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.gridTariffs_CellParsing);
			this.gridTariffs.Validated += new System.EventHandler(this.gridTariffs_Validated);
			// 
			// colTariffIndex
			// 
			this.colTariffIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colTariffIndex.DataPropertyName = "Index";
			dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.colTariffIndex.DefaultCellStyle = dataGridViewCellStyle37;
			resources.ApplyResources(this.colTariffIndex, "colTariffIndex");
			this.colTariffIndex.Name = "colTariffIndex";
			this.colTariffIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colTariffTime
			// 
			this.colTariffTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colTariffTime.DataPropertyName = "Time";
			dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.colTariffTime.DefaultCellStyle = dataGridViewCellStyle38;
			resources.ApplyResources(this.colTariffTime, "colTariffTime");
			this.colTariffTime.Name = "colTariffTime";
			this.colTariffTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colTariffWrk
			// 
			this.colTariffWrk.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colTariffWrk.DataPropertyName = "Wrk";
			dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.colTariffWrk.DefaultCellStyle = dataGridViewCellStyle39;
			resources.ApplyResources(this.colTariffWrk, "colTariffWrk");
			this.colTariffWrk.Name = "colTariffWrk";
			this.colTariffWrk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colTariffHol
			// 
			this.colTariffHol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colTariffHol.DataPropertyName = "Hol";
			dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.colTariffHol.DefaultCellStyle = dataGridViewCellStyle40;
			resources.ApplyResources(this.colTariffHol, "colTariffHol");
			this.colTariffHol.Name = "colTariffHol";
			this.colTariffHol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colTariffSat
			// 
			this.colTariffSat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colTariffSat.DataPropertyName = "Sat";
			dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.colTariffSat.DefaultCellStyle = dataGridViewCellStyle41;
			resources.ApplyResources(this.colTariffSat, "colTariffSat");
			this.colTariffSat.Name = "colTariffSat";
			this.colTariffSat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colTariffSun
			// 
			this.colTariffSun.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colTariffSun.DataPropertyName = "Sun";
			dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.colTariffSun.DefaultCellStyle = dataGridViewCellStyle42;
			resources.ApplyResources(this.colTariffSun, "colTariffSun");
			this.colTariffSun.Name = "colTariffSun";
			this.colTariffSun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// grpTime
			// 
			this.grpTime.Controls.Add(this.btnRoundToMinute);
			this.grpTime.Controls.Add(this.btnSmoothCorrectionApply);
			this.grpTime.Controls.Add(this.lblIntervalCorrectionMinDim);
			this.grpTime.Controls.Add(this.udnIntervalCorrectionMin);
			this.grpTime.Controls.Add(this.lblIntervalCorrectionMin);
			this.grpTime.Controls.Add(this.lblSmoothCorrectionSecDim);
			this.grpTime.Controls.Add(this.udnSmoothCorrectionSec);
			this.grpTime.Controls.Add(this.lblSmoothCorrectionSec);
			this.grpTime.Controls.Add(this.lblRunningHours);
			this.grpTime.Controls.Add(this.txtRunningHours);
			this.grpTime.Controls.Add(this.lblComputerTime);
			this.grpTime.Controls.Add(this.txtHostTime);
			this.grpTime.Controls.Add(this.lblCalibrateClock);
			this.grpTime.Controls.Add(this.txtCalibrateClock);
			this.grpTime.Controls.Add(this.btnCalibrateReadClock);
			this.grpTime.Controls.Add(this.lblTimeDiff);
			this.grpTime.Controls.Add(this.lblMeterTime);
			this.grpTime.Controls.Add(this.lblHostTime);
			this.grpTime.Controls.Add(this.btnTimeDstSet);
			this.grpTime.Controls.Add(this.txtTimeDiff);
			this.grpTime.Controls.Add(this.txtTime);
			this.grpTime.Controls.Add(this.btnTimeRead);
			this.grpTime.Controls.Add(this.chkTimeRepeat);
			this.grpTime.Controls.Add(this.btnTimeSet);
			this.grpTime.Controls.Add(this.dtTime);
			this.grpTime.Controls.Add(this.chkTimeDst);
			resources.ApplyResources(this.grpTime, "grpTime");
			this.grpTime.Name = "grpTime";
			this.grpTime.TabStop = false;
			// 
			// btnRoundToMinute
			// 
			resources.ApplyResources(this.btnRoundToMinute, "btnRoundToMinute");
			this.btnRoundToMinute.Name = "btnRoundToMinute";
			this.toolTip.SetToolTip(this.btnRoundToMinute, resources.GetString("btnRoundToMinute.ToolTip"));
			this.btnRoundToMinute.UseVisualStyleBackColor = true;
			this.btnRoundToMinute.Click += new System.EventHandler(this.btnRoundToMinute_Click);
			// 
			// btnSmoothCorrectionApply
			// 
			resources.ApplyResources(this.btnSmoothCorrectionApply, "btnSmoothCorrectionApply");
			this.btnSmoothCorrectionApply.Name = "btnSmoothCorrectionApply";
			this.toolTip.SetToolTip(this.btnSmoothCorrectionApply, resources.GetString("btnSmoothCorrectionApply.ToolTip"));
			this.btnSmoothCorrectionApply.UseVisualStyleBackColor = true;
			this.btnSmoothCorrectionApply.Click += new System.EventHandler(this.btnSmoothCorrectionApply_Click);
			// 
			// lblIntervalCorrectionMinDim
			// 
			resources.ApplyResources(this.lblIntervalCorrectionMinDim, "lblIntervalCorrectionMinDim");
			this.lblIntervalCorrectionMinDim.Name = "lblIntervalCorrectionMinDim";
			// 
			// udnIntervalCorrectionMin
			// 
			resources.ApplyResources(this.udnIntervalCorrectionMin, "udnIntervalCorrectionMin");
			this.udnIntervalCorrectionMin.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.udnIntervalCorrectionMin.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.udnIntervalCorrectionMin.Name = "udnIntervalCorrectionMin";
			this.udnIntervalCorrectionMin.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.udnIntervalCorrectionMin.ValueChanged += new System.EventHandler(this.udnIntervalCorrectionMin_ValueChanged);
			this.udnIntervalCorrectionMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.udnIntervalCorrectionMin_KeyPress);
			// 
			// lblIntervalCorrectionMin
			// 
			resources.ApplyResources(this.lblIntervalCorrectionMin, "lblIntervalCorrectionMin");
			this.lblIntervalCorrectionMin.Name = "lblIntervalCorrectionMin";
			// 
			// lblSmoothCorrectionSecDim
			// 
			resources.ApplyResources(this.lblSmoothCorrectionSecDim, "lblSmoothCorrectionSecDim");
			this.lblSmoothCorrectionSecDim.Name = "lblSmoothCorrectionSecDim";
			// 
			// udnSmoothCorrectionSec
			// 
			resources.ApplyResources(this.udnSmoothCorrectionSec, "udnSmoothCorrectionSec");
			this.udnSmoothCorrectionSec.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
			this.udnSmoothCorrectionSec.Minimum = new decimal(new int[] {
            900,
            0,
            0,
            -2147483648});
			this.udnSmoothCorrectionSec.Name = "udnSmoothCorrectionSec";
			this.udnSmoothCorrectionSec.ValueChanged += new System.EventHandler(this.udnSmoothCorrectionSec_ValueChanged);
			this.udnSmoothCorrectionSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.udnSmoothCorrectionSec_KeyPress);
			// 
			// lblSmoothCorrectionSec
			// 
			resources.ApplyResources(this.lblSmoothCorrectionSec, "lblSmoothCorrectionSec");
			this.lblSmoothCorrectionSec.Name = "lblSmoothCorrectionSec";
			// 
			// lblRunningHours
			// 
			resources.ApplyResources(this.lblRunningHours, "lblRunningHours");
			this.lblRunningHours.Name = "lblRunningHours";
			// 
			// txtRunningHours
			// 
			this.txtRunningHours.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtRunningHours, "txtRunningHours");
			this.txtRunningHours.Name = "txtRunningHours";
			this.txtRunningHours.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtRunningHours, resources.GetString("txtRunningHours.ToolTip"));
			// 
			// lblComputerTime
			// 
			resources.ApplyResources(this.lblComputerTime, "lblComputerTime");
			this.lblComputerTime.Name = "lblComputerTime";
			// 
			// txtHostTime
			// 
			this.txtHostTime.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtHostTime, "txtHostTime");
			this.txtHostTime.Name = "txtHostTime";
			this.txtHostTime.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtHostTime, resources.GetString("txtHostTime.ToolTip"));
			// 
			// lblCalibrateClock
			// 
			resources.ApplyResources(this.lblCalibrateClock, "lblCalibrateClock");
			this.lblCalibrateClock.Name = "lblCalibrateClock";
			this.toolTip.SetToolTip(this.lblCalibrateClock, resources.GetString("lblCalibrateClock.ToolTip"));
			// 
			// txtCalibrateClock
			// 
			this.txtCalibrateClock.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtCalibrateClock, "txtCalibrateClock");
			this.txtCalibrateClock.Name = "txtCalibrateClock";
			this.txtCalibrateClock.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtCalibrateClock, resources.GetString("txtCalibrateClock.ToolTip"));
			// 
			// btnCalibrateReadClock
			// 
			resources.ApplyResources(this.btnCalibrateReadClock, "btnCalibrateReadClock");
			this.btnCalibrateReadClock.Name = "btnCalibrateReadClock";
			this.toolTip.SetToolTip(this.btnCalibrateReadClock, resources.GetString("btnCalibrateReadClock.ToolTip"));
			this.btnCalibrateReadClock.UseVisualStyleBackColor = true;
			this.btnCalibrateReadClock.Click += new System.EventHandler(this.btnCalibrateReadClock_Click);
			// 
			// lblTimeDiff
			// 
			resources.ApplyResources(this.lblTimeDiff, "lblTimeDiff");
			this.lblTimeDiff.Name = "lblTimeDiff";
			// 
			// lblMeterTime
			// 
			resources.ApplyResources(this.lblMeterTime, "lblMeterTime");
			this.lblMeterTime.Name = "lblMeterTime";
			// 
			// lblHostTime
			// 
			resources.ApplyResources(this.lblHostTime, "lblHostTime");
			this.lblHostTime.Name = "lblHostTime";
			// 
			// btnTimeDstSet
			// 
			resources.ApplyResources(this.btnTimeDstSet, "btnTimeDstSet");
			this.btnTimeDstSet.Name = "btnTimeDstSet";
			this.toolTip.SetToolTip(this.btnTimeDstSet, resources.GetString("btnTimeDstSet.ToolTip"));
			this.btnTimeDstSet.UseVisualStyleBackColor = true;
			this.btnTimeDstSet.Click += new System.EventHandler(this.btnTimeDstSet_Click);
			// 
			// txtTimeDiff
			// 
			this.txtTimeDiff.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtTimeDiff, "txtTimeDiff");
			this.txtTimeDiff.Name = "txtTimeDiff";
			this.txtTimeDiff.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtTimeDiff, resources.GetString("txtTimeDiff.ToolTip"));
			// 
			// txtTime
			// 
			this.txtTime.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtTime, "txtTime");
			this.txtTime.Name = "txtTime";
			this.txtTime.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtTime, resources.GetString("txtTime.ToolTip"));
			// 
			// btnTimeRead
			// 
			resources.ApplyResources(this.btnTimeRead, "btnTimeRead");
			this.btnTimeRead.Name = "btnTimeRead";
			this.btnTimeRead.UseVisualStyleBackColor = true;
			this.btnTimeRead.Click += new System.EventHandler(this.btnTimeRead_Click);
			// 
			// chkTimeRepeat
			// 
			resources.ApplyResources(this.chkTimeRepeat, "chkTimeRepeat");
			this.chkTimeRepeat.Name = "chkTimeRepeat";
			this.chkTimeRepeat.UseVisualStyleBackColor = true;
			// 
			// btnTimeSet
			// 
			resources.ApplyResources(this.btnTimeSet, "btnTimeSet");
			this.btnTimeSet.Name = "btnTimeSet";
			this.btnTimeSet.UseVisualStyleBackColor = true;
			this.btnTimeSet.Click += new System.EventHandler(this.btnTimeSet_Click);
			// 
			// dtTime
			// 
			this.dtTime.Checked = false;
			resources.ApplyResources(this.dtTime, "dtTime");
			this.dtTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtTime.Name = "dtTime";
			this.dtTime.ShowCheckBox = true;
			this.toolTip.SetToolTip(this.dtTime, resources.GetString("dtTime.ToolTip"));
			// 
			// chkTimeDst
			// 
			resources.ApplyResources(this.chkTimeDst, "chkTimeDst");
			this.chkTimeDst.Name = "chkTimeDst";
			this.toolTip.SetToolTip(this.chkTimeDst, resources.GetString("chkTimeDst.ToolTip"));
			this.chkTimeDst.UseVisualStyleBackColor = true;
			// 
			// tabProfile
			// 
			this.tabProfile.Controls.Add(this.lblProfileType);
			this.tabProfile.Controls.Add(this.cboProfileType);
			this.tabProfile.Controls.Add(this.cmdPWIExport);
			this.tabProfile.Controls.Add(this.gridProfile);
			this.tabProfile.Controls.Add(this.gridProfile307);
			this.tabProfile.Controls.Add(this.txtProfilePeriod);
			this.tabProfile.Controls.Add(this.lblProfilePeriod);
			this.tabProfile.Controls.Add(this.btnProfileClearMeter);
			this.tabProfile.Controls.Add(this.btnProfileRead);
			resources.ApplyResources(this.tabProfile, "tabProfile");
			this.tabProfile.Name = "tabProfile";
			this.tabProfile.UseVisualStyleBackColor = true;
			// 
			// lblProfileType
			// 
			resources.ApplyResources(this.lblProfileType, "lblProfileType");
			this.lblProfileType.Name = "lblProfileType";
			// 
			// cboProfileType
			// 
			this.cboProfileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProfileType.FormattingEnabled = true;
			this.cboProfileType.Items.AddRange(new object[] {
            resources.GetString("cboProfileType.Items"),
            resources.GetString("cboProfileType.Items1")});
			resources.ApplyResources(this.cboProfileType, "cboProfileType");
			this.cboProfileType.Name = "cboProfileType";
			this.toolTip.SetToolTip(this.cboProfileType, resources.GetString("cboProfileType.ToolTip"));
			this.cboProfileType.SelectedIndexChanged += new System.EventHandler(this.cboProfileType_SelectedIndexChanged);
			// 
			// cmdPWIExport
			// 
			resources.ApplyResources(this.cmdPWIExport, "cmdPWIExport");
			this.cmdPWIExport.Name = "cmdPWIExport";
			this.toolTip.SetToolTip(this.cmdPWIExport, resources.GetString("cmdPWIExport.ToolTip"));
			this.cmdPWIExport.UseVisualStyleBackColor = true;
			this.cmdPWIExport.Click += new System.EventHandler(this.cmdPWIExport_Click);
			// 
			// gridProfile
			// 
			this.gridProfile.AllowUserToAddRows = false;
			this.gridProfile.AllowUserToDeleteRows = false;
			this.gridProfile.AllowUserToResizeColumns = false;
			this.gridProfile.AllowUserToResizeRows = false;
			this.gridProfile.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle43.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridProfile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle43;
			resources.ApplyResources(this.gridProfile, "gridProfile");
			this.gridProfile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridProfile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProfileIndex,
            this.colProfileTime,
            this.Incomplate,
            this.colProfileValue,
            this.Value_R});
			dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle44.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle44.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridProfile.DefaultCellStyle = dataGridViewCellStyle44;
			this.gridProfile.EnableHeadersVisualStyles = false;
			this.gridProfile.Name = "gridProfile";
			this.gridProfile.ReadOnly = true;
			dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle45.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle45.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle45.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle45.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle45.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridProfile.RowHeadersDefaultCellStyle = dataGridViewCellStyle45;
			this.gridProfile.RowHeadersVisible = false;
			this.gridProfile.RowTemplate.Height = 18;
			this.gridProfile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.gridProfile.StandardTab = true;
			this.toolTip.SetToolTip(this.gridProfile, resources.GetString("gridProfile.ToolTip"));
			this.gridProfile.Leave += new System.EventHandler(this.grid_Leave);
			// 
			// colProfileIndex
			// 
			this.colProfileIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colProfileIndex.DataPropertyName = "Index";
			dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.colProfileIndex.DefaultCellStyle = dataGridViewCellStyle46;
			this.colProfileIndex.FillWeight = 30F;
			resources.ApplyResources(this.colProfileIndex, "colProfileIndex");
			this.colProfileIndex.Name = "colProfileIndex";
			this.colProfileIndex.ReadOnly = true;
			this.colProfileIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colProfileIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colProfileTime
			// 
			this.colProfileTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colProfileTime.DataPropertyName = "Time";
			dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle47.Format = "g";
			dataGridViewCellStyle47.NullValue = null;
			this.colProfileTime.DefaultCellStyle = dataGridViewCellStyle47;
			resources.ApplyResources(this.colProfileTime, "colProfileTime");
			this.colProfileTime.Name = "colProfileTime";
			this.colProfileTime.ReadOnly = true;
			this.colProfileTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colProfileTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Incomplate
			// 
			this.Incomplate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Incomplate.DataPropertyName = "Incomplate";
			dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle48.Format = "#0";
			dataGridViewCellStyle48.NullValue = "-";
			this.Incomplate.DefaultCellStyle = dataGridViewCellStyle48;
			this.Incomplate.FillWeight = 50F;
			resources.ApplyResources(this.Incomplate, "Incomplate");
			this.Incomplate.Name = "Incomplate";
			this.Incomplate.ReadOnly = true;
			this.Incomplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Incomplate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colProfileValue
			// 
			this.colProfileValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colProfileValue.DataPropertyName = "Value";
			dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle49.Format = "#0.000";
			dataGridViewCellStyle49.NullValue = "-";
			this.colProfileValue.DefaultCellStyle = dataGridViewCellStyle49;
			resources.ApplyResources(this.colProfileValue, "colProfileValue");
			this.colProfileValue.Name = "colProfileValue";
			this.colProfileValue.ReadOnly = true;
			this.colProfileValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colProfileValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Value_R
			// 
			this.Value_R.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Value_R.DataPropertyName = "Value_R";
			dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle50.Format = "#0.000";
			dataGridViewCellStyle50.NullValue = "-";
			this.Value_R.DefaultCellStyle = dataGridViewCellStyle50;
			resources.ApplyResources(this.Value_R, "Value_R");
			this.Value_R.Name = "Value_R";
			this.Value_R.ReadOnly = true;
			this.Value_R.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Value_R.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// gridProfile307
			// 
			this.gridProfile307.AllowUserToAddRows = false;
			this.gridProfile307.AllowUserToDeleteRows = false;
			this.gridProfile307.AllowUserToOrderColumns = true;
			this.gridProfile307.AllowUserToResizeColumns = false;
			this.gridProfile307.AllowUserToResizeRows = false;
			resources.ApplyResources(this.gridProfile307, "gridProfile307");
			this.gridProfile307.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle51.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle51.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle51.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle51.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle51.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridProfile307.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle51;
			this.gridProfile307.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridProfile307.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index,
            this.Time,
            this.dataGridViewTextBoxColumn7,
            this.valueAI,
            this.valueAE,
            this.valueRI,
            this.valueRE});
			dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle52.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle52.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle52.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle52.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle52.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridProfile307.DefaultCellStyle = dataGridViewCellStyle52;
			this.gridProfile307.EnableHeadersVisualStyles = false;
			this.gridProfile307.Name = "gridProfile307";
			this.gridProfile307.ReadOnly = true;
			dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle53.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle53.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle53.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle53.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle53.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridProfile307.RowHeadersDefaultCellStyle = dataGridViewCellStyle53;
			this.gridProfile307.RowHeadersVisible = false;
			this.gridProfile307.RowTemplate.Height = 18;
			this.gridProfile307.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.gridProfile307.StandardTab = true;
			this.toolTip.SetToolTip(this.gridProfile307, resources.GetString("gridProfile307.ToolTip"));
			// 
			// Index
			// 
			this.Index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Index.DataPropertyName = "Index";
			dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Index.DefaultCellStyle = dataGridViewCellStyle54;
			this.Index.FillWeight = 45F;
			resources.ApplyResources(this.Index, "Index");
			this.Index.Name = "Index";
			this.Index.ReadOnly = true;
			this.Index.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Time
			// 
			this.Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Time.DataPropertyName = "Time";
			dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle55.Format = "g";
			dataGridViewCellStyle55.NullValue = null;
			this.Time.DefaultCellStyle = dataGridViewCellStyle55;
			this.Time.FillWeight = 150F;
			resources.ApplyResources(this.Time, "Time");
			this.Time.Name = "Time";
			this.Time.ReadOnly = true;
			this.Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumn7
			// 
			this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn7.DataPropertyName = "Incomplate";
			dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle56.Format = "#0";
			dataGridViewCellStyle56.NullValue = "-";
			this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle56;
			this.dataGridViewTextBoxColumn7.FillWeight = 80F;
			resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
			this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
			this.dataGridViewTextBoxColumn7.ReadOnly = true;
			this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// valueAI
			// 
			this.valueAI.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.valueAI.DataPropertyName = "valueAI";
			dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle57.Format = "#0.000";
			dataGridViewCellStyle57.NullValue = "-";
			this.valueAI.DefaultCellStyle = dataGridViewCellStyle57;
			resources.ApplyResources(this.valueAI, "valueAI");
			this.valueAI.Name = "valueAI";
			this.valueAI.ReadOnly = true;
			this.valueAI.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// valueAE
			// 
			this.valueAE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.valueAE.DataPropertyName = "valueAE";
			dataGridViewCellStyle58.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle58.Format = "#0.000";
			dataGridViewCellStyle58.NullValue = "-";
			this.valueAE.DefaultCellStyle = dataGridViewCellStyle58;
			resources.ApplyResources(this.valueAE, "valueAE");
			this.valueAE.Name = "valueAE";
			this.valueAE.ReadOnly = true;
			this.valueAE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// valueRI
			// 
			this.valueRI.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.valueRI.DataPropertyName = "valueRI";
			dataGridViewCellStyle59.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle59.Format = "#0.000";
			dataGridViewCellStyle59.NullValue = "-";
			this.valueRI.DefaultCellStyle = dataGridViewCellStyle59;
			resources.ApplyResources(this.valueRI, "valueRI");
			this.valueRI.Name = "valueRI";
			this.valueRI.ReadOnly = true;
			this.valueRI.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// valueRE
			// 
			this.valueRE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.valueRE.DataPropertyName = "valueRE";
			dataGridViewCellStyle60.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle60.Format = "#0.000";
			dataGridViewCellStyle60.NullValue = "-";
			this.valueRE.DefaultCellStyle = dataGridViewCellStyle60;
			resources.ApplyResources(this.valueRE, "valueRE");
			this.valueRE.Name = "valueRE";
			this.valueRE.ReadOnly = true;
			this.valueRE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// txtProfilePeriod
			// 
			this.txtProfilePeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtProfilePeriod, "txtProfilePeriod");
			this.txtProfilePeriod.Name = "txtProfilePeriod";
			this.txtProfilePeriod.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtProfilePeriod, resources.GetString("txtProfilePeriod.ToolTip"));
			// 
			// lblProfilePeriod
			// 
			resources.ApplyResources(this.lblProfilePeriod, "lblProfilePeriod");
			this.lblProfilePeriod.Name = "lblProfilePeriod";
			// 
			// btnProfileClearMeter
			// 
			resources.ApplyResources(this.btnProfileClearMeter, "btnProfileClearMeter");
			this.btnProfileClearMeter.Name = "btnProfileClearMeter";
			this.toolTip.SetToolTip(this.btnProfileClearMeter, resources.GetString("btnProfileClearMeter.ToolTip"));
			this.btnProfileClearMeter.UseVisualStyleBackColor = true;
			this.btnProfileClearMeter.Click += new System.EventHandler(this.btnProfileClearMeter_Click);
			// 
			// btnProfileRead
			// 
			resources.ApplyResources(this.btnProfileRead, "btnProfileRead");
			this.btnProfileRead.Name = "btnProfileRead";
			this.toolTip.SetToolTip(this.btnProfileRead, resources.GetString("btnProfileRead.ToolTip"));
			this.btnProfileRead.UseVisualStyleBackColor = true;
			this.btnProfileRead.Click += new System.EventHandler(this.btnProfileRead_Click);
			// 
			// tabPrifileMax
			// 
			this.tabPrifileMax.Controls.Add(this.lblMaximumPWI);
			this.tabPrifileMax.Controls.Add(this.btmReadPWIMax);
			this.tabPrifileMax.Controls.Add(this.gridProfileMax);
			this.tabPrifileMax.Controls.Add(this.cboPWIMaxTariff);
			this.tabPrifileMax.Controls.Add(this.gridProfileMax307);
			resources.ApplyResources(this.tabPrifileMax, "tabPrifileMax");
			this.tabPrifileMax.Name = "tabPrifileMax";
			this.tabPrifileMax.UseVisualStyleBackColor = true;
			// 
			// lblMaximumPWI
			// 
			resources.ApplyResources(this.lblMaximumPWI, "lblMaximumPWI");
			this.lblMaximumPWI.Name = "lblMaximumPWI";
			// 
			// btmReadPWIMax
			// 
			resources.ApplyResources(this.btmReadPWIMax, "btmReadPWIMax");
			this.btmReadPWIMax.Name = "btmReadPWIMax";
			this.toolTip.SetToolTip(this.btmReadPWIMax, resources.GetString("btmReadPWIMax.ToolTip"));
			this.btmReadPWIMax.UseVisualStyleBackColor = true;
			this.btmReadPWIMax.Click += new System.EventHandler(this.btmReadPWIMax_Click);
			// 
			// gridProfileMax
			// 
			this.gridProfileMax.AllowUserToAddRows = false;
			this.gridProfileMax.AllowUserToDeleteRows = false;
			this.gridProfileMax.AllowUserToResizeColumns = false;
			this.gridProfileMax.AllowUserToResizeRows = false;
			resources.ApplyResources(this.gridProfileMax, "gridProfileMax");
			this.gridProfileMax.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle61.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle61.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle61.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle61.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle61.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle61.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridProfileMax.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle61;
			this.gridProfileMax.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridProfileMax.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProfileMaxNumRec,
            this.ProfileMaxTime,
            this.ProfileMaxActiveEnergy,
            this.ProfileMaxRectiveEnergy});
			dataGridViewCellStyle62.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle62.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle62.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle62.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle62.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle62.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridProfileMax.DefaultCellStyle = dataGridViewCellStyle62;
			this.gridProfileMax.EnableHeadersVisualStyles = false;
			this.gridProfileMax.Name = "gridProfileMax";
			this.gridProfileMax.ReadOnly = true;
			dataGridViewCellStyle63.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle63.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle63.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle63.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle63.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle63.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridProfileMax.RowHeadersDefaultCellStyle = dataGridViewCellStyle63;
			this.gridProfileMax.RowHeadersVisible = false;
			this.gridProfileMax.RowTemplate.Height = 18;
			this.gridProfileMax.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.gridProfileMax.StandardTab = true;
			this.toolTip.SetToolTip(this.gridProfileMax, resources.GetString("gridProfileMax.ToolTip"));
			// 
			// ProfileMaxNumRec
			// 
			this.ProfileMaxNumRec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ProfileMaxNumRec.DataPropertyName = "ProfileMaxNumRec";
			dataGridViewCellStyle64.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle64.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.ProfileMaxNumRec.DefaultCellStyle = dataGridViewCellStyle64;
			this.ProfileMaxNumRec.FillWeight = 20F;
			resources.ApplyResources(this.ProfileMaxNumRec, "ProfileMaxNumRec");
			this.ProfileMaxNumRec.Name = "ProfileMaxNumRec";
			this.ProfileMaxNumRec.ReadOnly = true;
			this.ProfileMaxNumRec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ProfileMaxTime
			// 
			this.ProfileMaxTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ProfileMaxTime.DataPropertyName = "ProfileMaxTime";
			dataGridViewCellStyle65.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle65.Format = "g";
			dataGridViewCellStyle65.NullValue = null;
			dataGridViewCellStyle65.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.ProfileMaxTime.DefaultCellStyle = dataGridViewCellStyle65;
			this.ProfileMaxTime.FillWeight = 60F;
			resources.ApplyResources(this.ProfileMaxTime, "ProfileMaxTime");
			this.ProfileMaxTime.Name = "ProfileMaxTime";
			this.ProfileMaxTime.ReadOnly = true;
			this.ProfileMaxTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ProfileMaxActiveEnergy
			// 
			this.ProfileMaxActiveEnergy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ProfileMaxActiveEnergy.DataPropertyName = "ProfileMaxActiveEnergy";
			dataGridViewCellStyle66.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle66.Format = "#0.000";
			dataGridViewCellStyle66.NullValue = "-";
			this.ProfileMaxActiveEnergy.DefaultCellStyle = dataGridViewCellStyle66;
			resources.ApplyResources(this.ProfileMaxActiveEnergy, "ProfileMaxActiveEnergy");
			this.ProfileMaxActiveEnergy.Name = "ProfileMaxActiveEnergy";
			this.ProfileMaxActiveEnergy.ReadOnly = true;
			this.ProfileMaxActiveEnergy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ProfileMaxRectiveEnergy
			// 
			this.ProfileMaxRectiveEnergy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ProfileMaxRectiveEnergy.DataPropertyName = "ProfileMaxRectiveEnergy";
			dataGridViewCellStyle67.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle67.Format = "#0.000";
			dataGridViewCellStyle67.NullValue = "-";
			this.ProfileMaxRectiveEnergy.DefaultCellStyle = dataGridViewCellStyle67;
			resources.ApplyResources(this.ProfileMaxRectiveEnergy, "ProfileMaxRectiveEnergy");
			this.ProfileMaxRectiveEnergy.Name = "ProfileMaxRectiveEnergy";
			this.ProfileMaxRectiveEnergy.ReadOnly = true;
			this.ProfileMaxRectiveEnergy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// cboPWIMaxTariff
			// 
			this.cboPWIMaxTariff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPWIMaxTariff.FormattingEnabled = true;
			this.cboPWIMaxTariff.Items.AddRange(new object[] {
            resources.GetString("cboPWIMaxTariff.Items"),
            resources.GetString("cboPWIMaxTariff.Items1"),
            resources.GetString("cboPWIMaxTariff.Items2"),
            resources.GetString("cboPWIMaxTariff.Items3")});
			resources.ApplyResources(this.cboPWIMaxTariff, "cboPWIMaxTariff");
			this.cboPWIMaxTariff.Name = "cboPWIMaxTariff";
			this.cboPWIMaxTariff.SelectedIndexChanged += new System.EventHandler(this.cboPWIMaxTariff_SelectedIndexChanged);
			// 
			// gridProfileMax307
			// 
			this.gridProfileMax307.AllowUserToAddRows = false;
			this.gridProfileMax307.AllowUserToDeleteRows = false;
			this.gridProfileMax307.AllowUserToResizeColumns = false;
			this.gridProfileMax307.AllowUserToResizeRows = false;
			resources.ApplyResources(this.gridProfileMax307, "gridProfileMax307");
			this.gridProfileMax307.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle68.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle68.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle68.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle68.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle68.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle68.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridProfileMax307.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle68;
			this.gridProfileMax307.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridProfileMax307.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn6,
            this.ProfileMaxActiveImportEnergy,
            this.ProfileMaxActiveExportEnergy,
            this.ProfileMaxReactiveImportEnergy,
            this.ProfileMaxReactiveExportEnergy});
		}
	}
}
