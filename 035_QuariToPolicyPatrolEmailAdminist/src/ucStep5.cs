/*
 * Lets the user set when a report is generated: an interval chosen from three entries (hourly,
 * daily or weekly resource keys), a start time, a repeat count, an end time and the days of the
 * week. Init fills the controls from ItemDataList, using defaults for missing items, and attaches
 * a RangeClick handler to the host form's description control. ValidateData writes the control
 * values back under the GEN_ keys before it checks them. GetPrevStep and GetNextStep detach that
 * handler and return the neighbouring step. The interval combo's change handler switches the unit
 * label and turns the end-time row on or off.
 */
using System;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Xceed.Grid;
using Xceed.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep5.
	/// </summary>
	
	public class ucStep5 : BaseUCWizard
	{
		private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode1;
		private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode2;
		private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode3;
		/// <summary>
		/// Its selected index is stored as GEN_INTERVAL; the index meaning comes from the order in
		/// which the constructor adds the three items.
		/// </summary>
		private Xceed.Editors.WinComboBox comboSendReport;
		private Xceed.Editors.WinButton btnSendReport;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinPanel winPanel4;
		private Xceed.Editors.WinPanel winPanel6;
		private System.Windows.Forms.Label lblSendReport;
		/// <summary>
		/// The "99:99" mask means RawText holds only the digits, such as "0900", and that form is
		/// what GEN_TIME stores.
		/// </summary>
		private Xceed.Editors.WinTextBox txtStartTime;
		private System.Windows.Forms.Label lblStartTime;
		private System.Windows.Forms.Label lblDaysOfWeek;
		private Xceed.Editors.WinPanel winPanel8;
		private System.Windows.Forms.Label lblRepeat;
		private System.Windows.Forms.Label lblRepeatInterval;
		/// <summary>
		/// Integer entry limited to two characters; its Validating handler keeps the value within 1
		/// to 99.
		/// </summary>
		private Xceed.Editors.WinNumericTextBox txtEvery;
		private Xceed.Editors.WinPanel winPanel9;
		private Xceed.Editors.WinCheckBox chkMonday;
		private Xceed.Editors.WinCheckBox chkTuesday;
		private Xceed.Editors.WinCheckBox chkWednesday;
		private Xceed.Editors.WinCheckBox chkThursday;
		private Xceed.Editors.WinPanel winPanel10;
		private Xceed.Editors.WinCheckBox chkSunday;
		private Xceed.Editors.WinCheckBox chkSaturday;
		private Xceed.Editors.WinCheckBox chkFriday;
		private Xceed.Editors.WinPanel winPanel11;
		private Xceed.Editors.WinTextBox txtEndTime;
		private System.Windows.Forms.Label lblEndTime;
		/// <summary>
		/// Holds the end-time row; the combo handler enables it only when neither index 1 nor index
		/// 2 is selected.
		/// </summary>
		private Xceed.Editors.WinPanel panelGenEnd;
		private Xceed.Editors.WinPanel panelInterval;
		private Xceed.Editors.WinPanel panelStart;
		private Xceed.Editors.WinPanel panelWeek;
		private Xceed.Editors.WinPanel panelRepeat;
		/// <summary>
		/// Never shown; its image is handed out as both the wizard and properties image in Init.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Initialization
		/// </summary>
		public ucStep5()
		{
			try
			{
				//
				// Required to designer support
				//
				InitializeComponent();

				// Font and saved size are applied before the texts are set, and the size is saved
				// again in Dispose.
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				
				lblSendReport.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_LBLSENDREPORT");
				// Items are added in the order hourly, daily, weekly, so these become indexes 0, 1
				// and 2; comboSendReport_SelectedIndexChanged and the stored GEN_INTERVAL rely on
				// this order.
				this.comboSendReport.Items.Add(ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_COMBOSENDREPORT_HOURLY"));
				this.comboSendReport.Items.Add(ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_COMBOSENDREPORT_DAILY"));
				this.comboSendReport.Items.Add(ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_COMBOSENDREPORT_WEEKLY"));

				lblStartTime.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_LBLSTARTTIME");
				lblRepeat.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_LBLREPEATEVERY");
				lblRepeatInterval.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_LBLREPEATINTERVAL_HOUR");
				lblEndTime.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_LBLENDTIME");
				lblDaysOfWeek.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_LBLDAYSOFWEEK");
				chkMonday.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_CHKDAYSOFWEEK_MON");
				chkTuesday.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_CHKDAYSOFWEEK_TUE");
				chkWednesday.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_CHKDAYSOFWEEK_WED");
				chkThursday.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_CHKDAYSOFWEEK_THU");
				chkFriday.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_CHKDAYSOFWEEK_FRI");
				chkSaturday.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_CHKDAYSOFWEEK_SAT");
				chkSunday.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_CHKDAYSOFWEEK_SUN");

				// Only lblRepeat is measured for its localized text; the other row labels copy its
				// width, so the inputs docked to their right start in one column.
				ResourceUtils.EnsureControlWidth(lblRepeat);

				lblSendReport.Width = lblRepeat.Width;
				lblStartTime.Width = lblRepeat.Width;
				lblEndTime.Width = lblRepeat.Width;
			}
			catch(Exception ex) 
			{
				// The error is shown in a dialog rather than passed on, so the control is still
				// created when a resource lookup or layout step fails.
				frmException frmException = new frmException(ex);
				frmException.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing) {
			try {

				if( disposing ) {
					// The size is saved while the control still exists and before base.Dispose
					// runs.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null) components.Dispose();
				}
				base.Dispose( disposing );

			} catch (Exception ex) {
				frmException frmException = new frmException(ex, base.Folder.Component);
				frmException.ShowDialog();
			}
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep5));
			this.checkBoxNode1 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode();
			this.checkBoxNode2 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode();
			this.checkBoxNode3 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode();
			this.lblSendReport = new System.Windows.Forms.Label();
			this.panelInterval = new Xceed.Editors.WinPanel();
			this.comboSendReport = new Xceed.Editors.WinComboBox();
			this.btnSendReport = new Xceed.Editors.WinButton();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.panelStart = new Xceed.Editors.WinPanel();
			this.txtStartTime = new Xceed.Editors.WinTextBox();
			this.lblStartTime = new System.Windows.Forms.Label();
			this.winPanel4 = new Xceed.Editors.WinPanel();
			this.panelWeek = new Xceed.Editors.WinPanel();
			this.winPanel10 = new Xceed.Editors.WinPanel();
			this.chkSunday = new Xceed.Editors.WinCheckBox();
			this.chkSaturday = new Xceed.Editors.WinCheckBox();
			this.winPanel9 = new Xceed.Editors.WinPanel();
			this.chkFriday = new Xceed.Editors.WinCheckBox();
			this.chkThursday = new Xceed.Editors.WinCheckBox();
			this.chkWednesday = new Xceed.Editors.WinCheckBox();
			this.chkTuesday = new Xceed.Editors.WinCheckBox();
			this.chkMonday = new Xceed.Editors.WinCheckBox();
			this.lblDaysOfWeek = new System.Windows.Forms.Label();
			this.winPanel6 = new Xceed.Editors.WinPanel();
			this.panelRepeat = new Xceed.Editors.WinPanel();
			this.lblRepeatInterval = new System.Windows.Forms.Label();
			this.winPanel8 = new Xceed.Editors.WinPanel();
			this.txtEvery = new Xceed.Editors.WinNumericTextBox();
			this.lblRepeat = new System.Windows.Forms.Label();
			this.winPanel11 = new Xceed.Editors.WinPanel();
			this.panelGenEnd = new Xceed.Editors.WinPanel();
			this.txtEndTime = new Xceed.Editors.WinTextBox();
			this.lblEndTime = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelInterval.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboSendReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSendReport.DropDownControl)).BeginInit();
			this.comboSendReport.SuspendLayout();
			this.panelStart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtStartTime)).BeginInit();
			this.panelWeek.SuspendLayout();
			this.winPanel10.SuspendLayout();
			this.winPanel9.SuspendLayout();
			this.panelRepeat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtEvery)).BeginInit();
			this.panelGenEnd.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtEndTime)).BeginInit();
			this.SuspendLayout();
			// 
			// checkBoxNode1
			// 
			this.checkBoxNode1.Name = "checkBoxNode1";
			this.checkBoxNode1.Tag = null;
			this.checkBoxNode1.Text = "checkBoxNode1";
			// 
			// checkBoxNode2
			// 
			this.checkBoxNode2.Name = "checkBoxNode2";
			this.checkBoxNode2.Tag = null;
			this.checkBoxNode2.Text = "checkBoxNode2";
			// 
			// checkBoxNode3
			// 
			this.checkBoxNode3.Name = "checkBoxNode3";
			this.checkBoxNode3.Tag = null;
			this.checkBoxNode3.Text = "checkBoxNode3";
			// 
			// lblSendReport
			// 
			this.lblSendReport.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblSendReport.Location = new System.Drawing.Point(0, 0);
			this.lblSendReport.Name = "lblSendReport";
			this.lblSendReport.Size = new System.Drawing.Size(100, 20);
			this.lblSendReport.TabIndex = 21;
			this.lblSendReport.Text = "Send report:";
			this.lblSendReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelInterval
			// 
			this.panelInterval.Controls.Add(this.comboSendReport);
			this.panelInterval.Controls.Add(this.lblSendReport);
			this.panelInterval.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelInterval.Location = new System.Drawing.Point(0, 0);
			this.panelInterval.Name = "panelInterval";
			this.panelInterval.Size = new System.Drawing.Size(520, 20);
			this.panelInterval.TabIndex = 0;
			this.panelInterval.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// comboSendReport
			// 
			this.comboSendReport.AllowFreeText = false;
			this.comboSendReport.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
				new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboSendReport.Controls.Add(this.comboSendReport.TextBoxArea);
			this.comboSendReport.Controls.Add(this.btnSendReport);
			this.comboSendReport.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboSendReport.DropDownButton = this.btnSendReport;
			this.comboSendReport.DropDownControl.Size = new System.Drawing.Size(138, 48);
			this.comboSendReport.DropDownControl.TabIndex = 0;
			this.comboSendReport.DropDownResizable = false;
			this.comboSendReport.Location = new System.Drawing.Point(100, 0);
			this.comboSendReport.Name = "comboSendReport";
			this.comboSendReport.Size = new System.Drawing.Size(140, 20);
			this.comboSendReport.TabIndex = 22;
			this.comboSendReport.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboSendReport.TextBoxArea.HideCaret = true;
			this.comboSendReport.TextBoxArea.Name = "";
			this.comboSendReport.TextBoxArea.ReadOnly = true;
			this.comboSendReport.TextBoxArea.SelectOnFocus = true;
			this.comboSendReport.TextBoxArea.TabIndex = 0;
			this.comboSendReport.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboSendReport_TextBoxArea_MouseDown);
			this.comboSendReport.SelectedIndexChanged += new System.EventHandler(this.comboSendReport_SelectedIndexChanged);
			// 
			// btnSendReport
			// 
			this.btnSendReport.BackColor = System.Drawing.SystemColors.Control;
			this.btnSendReport.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.btnSendReport.CanSelect = false;
			this.btnSendReport.CausesValidation = false;
			this.btnSendReport.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSendReport.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSendReport.Location = new System.Drawing.Point(122, 0);
			this.btnSendReport.Name = "btnSendReport";
			this.btnSendReport.Size = new System.Drawing.Size(16, 18);
			this.btnSendReport.TabIndex = 1;
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(0, 20);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(520, 4);
			this.winPanel2.TabIndex = 23;
			// 
			// panelStart
			// 
			this.panelStart.Controls.Add(this.txtStartTime);
			this.panelStart.Controls.Add(this.lblStartTime);
			this.panelStart.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelStart.Location = new System.Drawing.Point(0, 24);
			this.panelStart.Name = "panelStart";
			this.panelStart.Size = new System.Drawing.Size(520, 20);
			this.panelStart.TabIndex = 1;
			this.panelStart.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// txtStartTime
			// 
			this.txtStartTime.Controls.Add(this.txtStartTime.TextBoxArea);
			this.txtStartTime.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtStartTime.DropDownButton = null;
			this.txtStartTime.Location = new System.Drawing.Point(100, 0);
			this.txtStartTime.Name = "txtStartTime";
			this.txtStartTime.Size = new System.Drawing.Size(48, 20);
			this.txtStartTime.TabIndex = 25;
			this.txtStartTime.TextBoxArea.Mask = "99:99";
			this.txtStartTime.TextBoxArea.Name = "";
			this.txtStartTime.TextBoxArea.SelectOnFocus = true;
			this.txtStartTime.TextBoxArea.TabIndex = 0;
			// 
			// lblStartTime
			// 
			this.lblStartTime.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblStartTime.Location = new System.Drawing.Point(0, 0);
			this.lblStartTime.Name = "lblStartTime";
			this.lblStartTime.Size = new System.Drawing.Size(100, 20);
			this.lblStartTime.TabIndex = 21;
			this.lblStartTime.Text = "Start time:";
			this.lblStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel4
			// 
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel4.Location = new System.Drawing.Point(0, 44);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(520, 4);
			this.winPanel4.TabIndex = 25;
			// 
			// panelWeek
			// 
			this.panelWeek.Controls.Add(this.winPanel10);
			this.panelWeek.Controls.Add(this.winPanel9);
			this.panelWeek.Controls.Add(this.lblDaysOfWeek);
			this.panelWeek.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWeek.Location = new System.Drawing.Point(0, 96);
			this.panelWeek.Name = "panelWeek";
			this.panelWeek.Size = new System.Drawing.Size(520, 138);
			this.panelWeek.TabIndex = 4;
			this.panelWeek.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// winPanel10
			// 
			this.winPanel10.Controls.Add(this.chkSunday);
			this.winPanel10.Controls.Add(this.chkSaturday);
			this.winPanel10.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel10.Location = new System.Drawing.Point(124, 20);
			this.winPanel10.Name = "winPanel10";
			this.winPanel10.Size = new System.Drawing.Size(124, 118);
			this.winPanel10.TabIndex = 24;
			// 
			// chkSunday
			// 
			this.chkSunday.Checked = false;
			this.chkSunday.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSunday.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSunday.Location = new System.Drawing.Point(0, 20);
			this.chkSunday.Name = "chkSunday";
			this.chkSunday.Size = new System.Drawing.Size(124, 20);
			this.chkSunday.TabIndex = 2;
			this.chkSunday.Text = "sun";
			// 
			// chkSaturday
			// 
			this.chkSaturday.Checked = false;
			this.chkSaturday.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSaturday.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSaturday.Location = new System.Drawing.Point(0, 0);
			this.chkSaturday.Name = "chkSaturday";
			this.chkSaturday.Size = new System.Drawing.Size(124, 20);
			this.chkSaturday.TabIndex = 1;
			this.chkSaturday.Text = "sat";
			// 
			// winPanel9
			// 
			this.winPanel9.Controls.Add(this.chkFriday);
			this.winPanel9.Controls.Add(this.chkThursday);
			this.winPanel9.Controls.Add(this.chkWednesday);
			this.winPanel9.Controls.Add(this.chkTuesday);
			this.winPanel9.Controls.Add(this.chkMonday);
			this.winPanel9.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel9.Location = new System.Drawing.Point(0, 20);
			this.winPanel9.Name = "winPanel9";
			this.winPanel9.Size = new System.Drawing.Size(124, 118);
			this.winPanel9.TabIndex = 23;
			// 
			// chkFriday
			// 
			this.chkFriday.Checked = false;
			this.chkFriday.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkFriday.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkFriday.Location = new System.Drawing.Point(0, 80);
			this.chkFriday.Name = "chkFriday";
			this.chkFriday.Size = new System.Drawing.Size(124, 20);
			this.chkFriday.TabIndex = 4;
			this.chkFriday.Text = "fri";
			// 
			// chkThursday
			// 
			this.chkThursday.Checked = false;
			this.chkThursday.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkThursday.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkThursday.Location = new System.Drawing.Point(0, 60);
			this.chkThursday.Name = "chkThursday";
			this.chkThursday.Size = new System.Drawing.Size(124, 20);
			this.chkThursday.TabIndex = 3;
			this.chkThursday.Text = "thu";
			// 
			// chkWednesday
			// 
			this.chkWednesday.Checked = false;
			this.chkWednesday.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkWednesday.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkWednesday.Location = new System.Drawing.Point(0, 40);
			this.chkWednesday.Name = "chkWednesday";
			this.chkWednesday.Size = new System.Drawing.Size(124, 20);
			this.chkWednesday.TabIndex = 2;
			this.chkWednesday.Text = "wed";
			// 
			// chkTuesday
			// 
			this.chkTuesday.Checked = false;
			this.chkTuesday.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkTuesday.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkTuesday.Location = new System.Drawing.Point(0, 20);
			this.chkTuesday.Name = "chkTuesday";
			this.chkTuesday.Size = new System.Drawing.Size(124, 20);
			this.chkTuesday.TabIndex = 1;
			this.chkTuesday.Text = "tue";
			// 
			// chkMonday
			// 
			this.chkMonday.Checked = false;
			this.chkMonday.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkMonday.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkMonday.Location = new System.Drawing.Point(0, 0);
			this.chkMonday.Name = "chkMonday";
			this.chkMonday.Size = new System.Drawing.Size(124, 20);
			this.chkMonday.TabIndex = 0;
			this.chkMonday.Text = "mon";
			// 
			// lblDaysOfWeek
			// 
			this.lblDaysOfWeek.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDaysOfWeek.Location = new System.Drawing.Point(0, 0);
			this.lblDaysOfWeek.Name = "lblDaysOfWeek";
			this.lblDaysOfWeek.Size = new System.Drawing.Size(520, 20);
			this.lblDaysOfWeek.TabIndex = 22;
			this.lblDaysOfWeek.Text = "Select the day(s) of the week:";
			this.lblDaysOfWeek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel6
			// 
			this.winPanel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel6.Location = new System.Drawing.Point(0, 68);
			this.winPanel6.Name = "winPanel6";
			this.winPanel6.Size = new System.Drawing.Size(520, 4);
			this.winPanel6.TabIndex = 27;
			// 
			// panelRepeat
			// 
			this.panelRepeat.Controls.Add(this.lblRepeatInterval);
			this.panelRepeat.Controls.Add(this.winPanel8);
			this.panelRepeat.Controls.Add(this.txtEvery);
			this.panelRepeat.Controls.Add(this.lblRepeat);
			this.panelRepeat.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRepeat.Location = new System.Drawing.Point(0, 48);
			this.panelRepeat.Name = "panelRepeat";
			this.panelRepeat.Size = new System.Drawing.Size(520, 20);
			this.panelRepeat.TabIndex = 2;
			this.panelRepeat.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// lblRepeatInterval
			// 
			this.lblRepeatInterval.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblRepeatInterval.Location = new System.Drawing.Point(132, 0);
			this.lblRepeatInterval.Name = "lblRepeatInterval";
			this.lblRepeatInterval.Size = new System.Drawing.Size(100, 20);
			this.lblRepeatInterval.TabIndex = 26;
			this.lblRepeatInterval.Text = "hour(s)";
			this.lblRepeatInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel8
			// 
			this.winPanel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel8.Location = new System.Drawing.Point(128, 0);
			this.winPanel8.Name = "winPanel8";
			this.winPanel8.Size = new System.Drawing.Size(4, 20);
			this.winPanel8.TabIndex = 27;
			// 
			// txtEvery
			// 
			this.txtEvery.AllowDropDown = false;
			this.txtEvery.Controls.Add(this.txtEvery.TextBoxArea);
			this.txtEvery.DataType = typeof(int);
			this.txtEvery.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtEvery.DropDownButton = null;
			this.txtEvery.DropDownControl.CausesValidation = false;
			this.txtEvery.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtEvery.DropDownControl.TabIndex = 0;
			this.txtEvery.Location = new System.Drawing.Point(100, 0);
			this.txtEvery.Name = "txtEvery";
			this.txtEvery.Size = new System.Drawing.Size(28, 20);
			this.txtEvery.TabIndex = 24;
			this.txtEvery.TextBoxArea.MaxLength = 2;
			this.txtEvery.TextBoxArea.Name = "";
			this.txtEvery.TextBoxArea.SelectOnFocus = true;
			this.txtEvery.TextBoxArea.TabIndex = 0;
			this.txtEvery.TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtEvery.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEvery_TextBoxArea_KeyPress);
			this.txtEvery.Validating += new System.ComponentModel.CancelEventHandler(this.txtEvery_Validating);
			// 
			// lblRepeat
			// 
			this.lblRepeat.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblRepeat.Location = new System.Drawing.Point(0, 0);
			this.lblRepeat.Name = "lblRepeat";
			this.lblRepeat.Size = new System.Drawing.Size(100, 20);
			this.lblRepeat.TabIndex = 21;
			this.lblRepeat.Text = "Repeat every:";
			this.lblRepeat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel11
			// 
			this.winPanel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel11.Location = new System.Drawing.Point(0, 92);
			this.winPanel11.Name = "winPanel11";
			this.winPanel11.Size = new System.Drawing.Size(520, 4);
			this.winPanel11.TabIndex = 28;
			// 
			// panelGenEnd
			// 
			this.panelGenEnd.Controls.Add(this.txtEndTime);
			this.panelGenEnd.Controls.Add(this.lblEndTime);
			this.panelGenEnd.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGenEnd.Location = new System.Drawing.Point(0, 72);
			this.panelGenEnd.Name = "panelGenEnd";
			this.panelGenEnd.Size = new System.Drawing.Size(520, 20);
			this.panelGenEnd.TabIndex = 3;
			this.panelGenEnd.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// txtEndTime
			// 
			this.txtEndTime.Controls.Add(this.txtEndTime.TextBoxArea);
			this.txtEndTime.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtEndTime.DropDownButton = null;
			this.txtEndTime.Location = new System.Drawing.Point(100, 0);
			this.txtEndTime.Name = "txtEndTime";
			this.txtEndTime.Size = new System.Drawing.Size(48, 20);
			this.txtEndTime.TabIndex = 25;
			this.txtEndTime.TextBoxArea.Mask = "99:99";
			this.txtEndTime.TextBoxArea.Name = "";
			this.txtEndTime.TextBoxArea.SelectOnFocus = true;
			this.txtEndTime.TextBoxArea.TabIndex = 0;
			// 
			// lblEndTime
			// 
			this.lblEndTime.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblEndTime.Location = new System.Drawing.Point(0, 0);
			this.lblEndTime.Name = "lblEndTime";
			this.lblEndTime.Size = new System.Drawing.Size(100, 20);
			this.lblEndTime.TabIndex = 21;
			this.lblEndTime.Text = "End time:";
			this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(246, 108);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 29;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep5
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelWeek);
			this.Controls.Add(this.winPanel11);
			this.Controls.Add(this.panelGenEnd);
			this.Controls.Add(this.winPanel6);
			this.Controls.Add(this.panelRepeat);
			this.Controls.Add(this.winPanel4);
			this.Controls.Add(this.panelStart);
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.panelInterval);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep5";
			this.Size = new System.Drawing.Size(520, 248);
			this.panelInterval.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboSendReport.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSendReport)).EndInit();
			this.comboSendReport.ResumeLayout(false);
			this.panelStart.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtStartTime)).EndInit();
			this.panelWeek.ResumeLayout(false);
			this.winPanel10.ResumeLayout(false);
			this.winPanel9.ResumeLayout(false);
			this.panelRepeat.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtEvery)).EndInit();
			this.panelGenEnd.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtEndTime)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Returns all the necessary information to initialize this wizard step
		/// </summary>
		/// <param name="Title">The step title</param>
		/// <param name="TitleDesc">Description displayed in the title area</param>
		/// <param name="InformationText">Help information text to the right of the title area</param>
		/// <param name="WizardImage">Image to be used when the Application is in Wizard mode</param>
		/// <param name="PropertiesImage">Image to be used when the Application is in Properties mode</param>
		/// <param name="StepIndex">Step index (1-based)</param>
		/// <param name="StepCount">Number of steps in the wizard</param>
		/// <param name="EnableBack"><see langword="True"/> if we should enable the Wizard back button</param>
		/// <param name="EnableNext"><see langword="True"/> if we should enable the Wizard next button</param>
		public override void Init(out string Title, out string TitleDesc,
			out string InformationText, out Image WizardImage,
			out Image PropertiesImage,
			out int StepIndex, out int StepCount,
			out bool EnableBack, out bool EnableNext)
		{
			// This step always reports itself as step 5 of 6.
			StepIndex = 5;
			StepCount = 6;

			Title = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_TITLELDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try 
			{
				// FindForm is cast to frmProperties in properties mode and to frmWizard otherwise.
				// Each Init call attaches one more RangeClick handler, and GetPrevStep or
				// GetNextStep removes it.
				if (PropertiesMode)
				{
					((frmProperties)this.FindForm()).ShowDescription = true;
					((frmProperties)this.FindForm()).DescriptionControl.RangeClick += new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}
				else
				{
					((frmWizard)this.FindForm()).ShowDescription = true;
					((frmWizard)this.FindForm()).DescriptionControl.RangeClick += new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}

				// Setting SelectedIndex raises comboSendReport_SelectedIndexChanged, which sets
				// the unit label and the end-time row for the loaded interval.
				comboSendReport.SelectedIndex = ItemDataList.GetItemValueInt("GEN_INTERVAL", 0);
				// Missing items fall back to 09:00 start, 17:00 end and a repeat of 1; times are
				// raw four-digit strings with no colon.
				txtStartTime.TextBoxArea.RawText = ItemDataList.GetItemValueStr("GEN_TIME", "0900");
				txtEndTime.TextBoxArea.RawText = ItemDataList.GetItemValueStr("GEN_END", "1700");

				txtEvery.Value = ItemDataList.GetItemValueInt("GEN_REPEAT", 1);

				// GEN_DAYS is read as seven characters, Monday first, and a "1" ticks the box; the
				// default "1111100" ticks Monday to Friday. A stored string shorter than seven
				// characters makes Substring throw, and the catch below reports it.
				chkMonday.Checked = ItemDataList.GetItemValueStr("GEN_DAYS", "1111100").Substring(0, 1).Equals("1");
				chkTuesday.Checked = ItemDataList.GetItemValueStr("GEN_DAYS", "1111100").Substring(1, 1).Equals("1");
				chkWednesday.Checked = ItemDataList.GetItemValueStr("GEN_DAYS", "1111100").Substring(2, 1).Equals("1");
				chkThursday.Checked = ItemDataList.GetItemValueStr("GEN_DAYS", "1111100").Substring(3, 1).Equals("1");
				chkFriday.Checked = ItemDataList.GetItemValueStr("GEN_DAYS", "1111100").Substring(4, 1).Equals("1");
				chkSaturday.Checked = ItemDataList.GetItemValueStr("GEN_DAYS", "1111100").Substring(5, 1).Equals("1");
				chkSunday.Checked = ItemDataList.GetItemValueStr("GEN_DAYS", "1111100").Substring(6, 1).Equals("1");

				// The description is refreshed once all fields are loaded.
				UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, false);
			} 
			catch (Exception ex) 
			{
				frmException frmException = new frmException(ex, base.Folder.Component);
				frmException.ShowDialog();
			}
		}

		/// <summary>
		/// Validate the data gathered in this wizard step. Data should be stored
		/// in the itemdatalist at this point. It is also recommended that the
		/// functions Test() or Init() are not called within this function.
		/// </summary>
		/// <param name="ShowMessages">Show any validation messages to the user</param>
		/// <returns><see langword="True"/> if we received valid data</returns>
		public override bool ValidateData( bool ShowMessages )
		{
			try
			{
				// Values are stored before any check runs, so ItemDataList holds what the user
				// entered even when validation then returns false.
				ItemDataList.UpdateItem("GEN_INTERVAL", comboSendReport.SelectedIndex);
				ItemDataList.UpdateItem("GEN_INTERVAL_DESC", comboSendReport.Text);
				ItemDataList.UpdateItem("GEN_TIME", txtStartTime.TextBoxArea.RawText);
				ItemDataList.UpdateItem("GEN_END", txtEndTime.TextBoxArea.RawText);
				ItemDataList.UpdateItem("GEN_REPEAT", txtEvery.Value);
				// Builds the same seven-character Monday-first string that Init parses; for
				// example, only Monday and Wednesday ticked gives "1010000".
				ItemDataList.UpdateItem("GEN_DAYS", (chkMonday.Checked ? "1" : "0") + (chkTuesday.Checked ? "1" : "0") + (chkWednesday.Checked ? "1" : "0") + (chkThursday.Checked ? "1" : "0") + (chkFriday.Checked ? "1" : "0") + (chkSaturday.Checked ? "1" : "0") + (chkSunday.Checked ? "1" : "0"));
				// The mask leaves RawText shorter than four digits when the time is incomplete,
				// for example "93" for a half-typed entry.
				if (txtStartTime.TextBoxArea.RawText.Length != 4)
				{
					if (ShowMessages)
					{
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_VALIDATION_NOTIMSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}
				// The first two digits are the hour; for example, "2530" gives 25, which is
				// rejected.
				if (Convert.ToInt32(txtStartTime.TextBoxArea.RawText.Substring(0, 2)) > 23)
				{
					if (ShowMessages)
					{
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_VALIDATION_NOTIMSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}
				// The last two digits are the minutes; for example, "0960" gives 60, which is
				// rejected.
				if (Convert.ToInt32(txtStartTime.TextBoxArea.RawText.Substring(2, 2)) > 59)
				{
					if (ShowMessages)
					{
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_VALIDATION_NOTIMSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}

				// The end time gets the same three checks with its own message, and they run even
				// when panelGenEnd is disabled for the daily or weekly interval.
				if (txtEndTime.TextBoxArea.RawText.Length != 4)
				{
					if (ShowMessages)
					{
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_VALIDATION_NOENDTIMESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}
				if (Convert.ToInt32(txtEndTime.TextBoxArea.RawText.Substring(0, 2)) > 23)
				{
					if (ShowMessages)
					{
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_VALIDATION_NOENDTIMESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}
				if (Convert.ToInt32(txtEndTime.TextBoxArea.RawText.Substring(2, 2)) > 59)
				{
					if (ShowMessages)
					{
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_VALIDATION_NOENDTIMESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}

				// At least one day must be ticked.
				if (!chkMonday.Checked && !chkTuesday.Checked && !chkWednesday.Checked && !chkThursday.Checked && !chkFriday.Checked && !chkSaturday.Checked && !chkSunday.Checked)
				{
					if (ShowMessages)
					{
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_VALIDATION_NOWEEKDAYSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}
			} 
			catch (Exception ex) 
			{
				// After an exception is reported, control falls through to the return below, so
				// the step counts as valid.
				frmException frmException = new frmException(ex, base.Folder.Component);
				frmException.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Step backwards in the wizard
		/// </summary>
		/// <returns>Return the next BaseUCWizard to step backwards to</returns>
		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetPrevStep()
		{

			try
			{
				// Removes the handler that Init attached, so returning to this step does not stack
				// subscriptions.
				if (PropertiesMode)
				{
					((frmProperties)this.FindForm()).DescriptionControl.RangeClick -= new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}
				else
				{
					((frmWizard)this.FindForm()).DescriptionControl.RangeClick -= new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}

				// A TYPE of 0 leads back to ucStep4_user and 1, the default, to ucStep4_admin; any
				// other value leaves the switch and null is returned.
				switch (ItemDataList.GetItemValueInt("TYPE", 1))
				{
					case 0:
					{
						return new ucStep4_user();
					}
					case 1:
					{
						return new ucStep4_admin();
					}
				}
			}
			catch (Exception ex) 
			{
				frmException frmException = new frmException(ex, base.Folder.Component);
				frmException.ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Step forward in the wizard
		/// </summary>
		/// <returns>Return the next BaseUCWizard to step forward to</returns>
		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetNextStep()
		{
			try 
			{
				if (PropertiesMode)
				{
					((frmProperties)this.FindForm()).DescriptionControl.RangeClick -= new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}
				else
				{
					((frmWizard)this.FindForm()).DescriptionControl.RangeClick -= new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}

				// Moving forward always goes to ucStep6 unless detaching the handler throws.
				return new ucStep6();
			}
			catch (Exception ex) 
			{
				frmException frmException = new frmException(ex, base.Folder.Component);
				frmException.ShowDialog();
			}

			return null;
		}
		#region Event Handling
		private void comboSendReport_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The text area is read-only with its caret hidden, so a click on it opens or closes
			// the drop-down instead of starting text entry.
			comboSendReport.DroppedDown = !comboSendReport.DroppedDown;
		}

		private void comboSendReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 1 shows the day unit and index 2 the week unit, and both disable the end time.
			// Index 0, or -1 when nothing is selected, falls to the default: the hour unit with
			// the end time enabled.
			switch (comboSendReport.SelectedIndex)
			{
				case 1:
				{
					lblRepeatInterval.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_LBLREPEATINTERVAL_DAY");
					panelGenEnd.Enabled = false;
					break;
				}
				case 2:
				{
					lblRepeatInterval.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_LBLREPEATINTERVAL_WEEK");
					panelGenEnd.Enabled = false;
					break;
				}
				default:
				{
					lblRepeatInterval.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP5_LBLREPEATINTERVAL_HOUR");
					panelGenEnd.Enabled = true;
					break;
				}
			}
			// While Loading is set, the refresh is skipped; Init refreshes the description once
			// itself after filling every field.
			if (!Loading)
			{
				UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, false);
			}
		}

		/// <summary>
		/// Only these three characters are blocked here; range errors are left to
		/// txtEvery_Validating.
		/// </summary>
		private void txtEvery_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//don't allow any decimal,comma or negative characters to be entered
			if(e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-')
				e.Handled = true;
		}

		private void txtEvery_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try 
			{
				int minvalue = 1;
				int maxvalue = 99;
				
				// The repeat value must lie from 1 to 99, and the text box takes at most two
				// digits. A cleared box reads as 0, so it is refused like any other value out of
				// range.
				if (Convert.ToInt32((sender as WinNumericTextBox).Value) < minvalue || Convert.ToInt32((sender as WinNumericTextBox).Value) > maxvalue)
				{
					// The message appears only while the box is enabled, but the cancel below
					// happens either way.
					if ((sender as WinNumericTextBox).Enabled)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID", minvalue.ToString(), maxvalue.ToString()),  ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// Cancelling keeps focus in the box until a value from 1 to 99 is entered. A
					// conversion error is swallowed by the empty catch and leaves Cancel unset.
					e.Cancel = true;
				}
			} 
			catch { }
		}
		#endregion
	}
}
