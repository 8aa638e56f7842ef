/*
 * Edits the automatic-generation schedule of one report. The schedule is kept as a flag, an
 * interval and a recipient in the PP4_REPORTS row keyed by REPORT_ID, plus one matching row in
 * PP4_REPORTS_AG_OPTIONS. The constructor sets localized captions and defaults: daily, all days
 * and months, start 00:00, first format. FillInformation then overwrites those defaults from the
 * tables, so it has to run after construction and before the dialog is shown. The interval combo
 * decides which of three option panels is visible; btnOK_Click validates only that choice but
 * writes the fields of all three panels. Each of the two methods opens both tables itself and
 * closes them before it finishes normally.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
    using Xceed.UI;
	using Xceed.Editors;
    

	/// <summary>
	/// Shown modally. AcceptButton maps Enter to btnOK_Click, and the Cancel button's DialogResult
	/// closes the dialog without touching either table.
	/// </summary>
	public class frmAutoGen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private Xceed.Editors.WinCheckBox chkAutoGen;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panelInterval;
        private Xceed.Editors.WinComboBox comboInterval;
        private Xceed.Editors.WinButton btnInterval;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.Panel panel8;
        private Xceed.Editors.WinPanel panelStart;
        private Xceed.Editors.WinTextBox txtStartTime;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Panel panelDaysCheck;
        private Xceed.Editors.WinPanel winPanel9;
        private Xceed.Editors.WinCheckBox chkFriday;
        private Xceed.Editors.WinCheckBox chkThursday;
        private Xceed.Editors.WinCheckBox chkWednesday;
        private Xceed.Editors.WinCheckBox chkTuesday;
        private Xceed.Editors.WinCheckBox chkMonday;
        private Xceed.Editors.WinPanel winPanel10;
        private Xceed.Editors.WinCheckBox chkSunday;
        private Xceed.Editors.WinCheckBox chkSaturday;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label lblDaysCheck;
        private System.Windows.Forms.Panel panelDaysRadio;
        private System.Windows.Forms.Label lblDaysRadio;
        private System.Windows.Forms.RadioButton radioMonday;
        private System.Windows.Forms.RadioButton radioTuesday;
        private System.Windows.Forms.RadioButton radioWednesday;
        private System.Windows.Forms.RadioButton radioThursday;
        private System.Windows.Forms.RadioButton radioFriday;
        private System.Windows.Forms.RadioButton radioSaturday;
        private System.Windows.Forms.RadioButton radioSunday;
        private System.Windows.Forms.Panel panelMonths;
        private Xceed.Editors.WinPanel winPanel2;
        private Xceed.Editors.WinCheckBox chkAug;
        private Xceed.Editors.WinCheckBox chkJul;
        private Xceed.Editors.WinPanel winPanel3;
        private Xceed.Editors.WinCheckBox chkMar;
        private Xceed.Editors.WinCheckBox chkFeb;
        private Xceed.Editors.WinCheckBox chkJan;
        private Xceed.Editors.WinCheckBox chkSep;
        private Xceed.Editors.WinPanel winPanel4;
        private Xceed.Editors.WinCheckBox chkJun;
        private Xceed.Editors.WinCheckBox chkMay;
        private Xceed.Editors.WinCheckBox chkApr;
        private Xceed.Editors.WinPanel winPanel5;
        private Xceed.Editors.WinCheckBox chkDec;
        private Xceed.Editors.WinCheckBox chkNov;
        private Xceed.Editors.WinCheckBox chkOct;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton radioMonthsDay;
        private Xceed.Editors.WinPanel panelOptionsDate;
        private Xceed.Editors.WinButton btnSendReport;
        private Xceed.Editors.WinButton winButton1;
        private Xceed.Editors.WinButton winButton2;
        private Xceed.Editors.WinPanel panelOptions;
        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Editors.WinTextBox txtTo;
        private Xceed.Editors.WinButton btnTo;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel12;
        private Xceed.Editors.WinButton winButton3;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Panel panel9;
        private Xceed.Editors.WinComboBox comboFormat;
        private System.Windows.Forms.Label lblMonths;
        private Xceed.Editors.WinComboBox comboMonthsDayName;
        private Xceed.Editors.WinComboBox comboMonthsWeekNo;
        private Xceed.Editors.WinComboBox comboMonthsDayNo;
        private System.Windows.Forms.RadioButton radioMonthsThe;
        private Xceed.Editors.WinPanel winPanel6;
        private System.Windows.Forms.Label lblTo;
                 
		/// <summary>
		/// Designer container. InitializeComponent never assigns it, so it stays null unless other
		/// code fills it, and Dispose skips it when it is null.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Supplies the CodeBase handle (Component.Computer.Codebase) that both load and save open
        /// the tables with. It also feeds the user list to the recipient picker and gives the
        /// component passed to the exception dialog. A null Folder makes every one of these uses
        /// throw.
        /// </summary>
        private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;
        /// <summary>
        /// Key seeked in PP4_REPORTS through TAG_PK and in PP4_REPORTS_AG_OPTIONS through
        /// TAG_REPORT. It is also copied into REPORT_ID when a new options row is appended.
        /// </summary>
        private int ReportID = 0;
        /// <summary>
        /// Caps the intervals offered: daily, weekly and monthly are added only when the value
        /// exceeds 0, 1 and 2 respectively.
        /// </summary>
        private int AutoGenType = 0;

        /// <summary>
        /// InitializeComponent must come first because every control touched below is created
        /// there. The three arguments are only stored, and no table is read until FillInformation.
        /// </summary>
        public frmAutoGen(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, int ReportID, int AutoGenType)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

            // Placed after InitializeComponent so the font update reaches controls that already
            // exist.
            QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);// applying font

            this.Folder = Folder;
            this.ReportID = ReportID;
            this.AutoGenType = AutoGenType;

            // translation
            this.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_CAPTION");
            
            this.lblTitle.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_LBLTITLE");
            this.lblTitleDesc.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_LBLTITLEDESC");
            this.chkAutoGen.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_CHKAUTOGEN");

            // send report
            this.lblInterval.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_LBLSENDREPORT");
            // Items are appended in a fixed order, so index 0 is daily, 1 weekly and 2 monthly.
            // That index is what AG_IVAL stores and what comboInterval_SelectedIndexChanged
            // switches on. Example: AutoGenType 2 adds daily and weekly only, and the list is then
            // shrunk to 34 pixels high for its two rows.
            if (AutoGenType > 0) this.comboInterval.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBODAILY"));
            if (AutoGenType > 1) this.comboInterval.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOWEEKLY"));
            if (AutoGenType > 2) this.comboInterval.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOMONTHLY"));
            
            // adjust height of combobox
            if (this.comboInterval.Items.Count ==1) this.comboInterval.DropDownSize = new Size(this.comboInterval.DropDownSize.Width, 18);
            else if (this.comboInterval.Items.Count ==2) this.comboInterval.DropDownSize = new Size(this.comboInterval.DropDownSize.Width, 34);

            // Index 0 is the daily entry, matching the daily checkbox panel that the designer
            // already leaves visible while the weekly and monthly panels start hidden.
            this.comboInterval.SelectedIndex = 0; // daily default
            
            // start time
            this.lblStartTime.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_LBLSTATTIME");
            // RawText holds just the digits behind the 99:99 mask, so 0000 shows as 00:00.
            // btnOK_Click later requires exactly four characters here and stores them unchanged in
            // START.
            this.txtStartTime.TextBoxArea.RawText = "0000";

            // format
            this.lblFormat.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_LBLFORMAT");
            // Formats are added in a fixed order and FORMAT stores the selected index, so
            // reordering these lines changes the meaning of rows already saved.
            this.comboFormat.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOFORMAT_PDF"));
            this.comboFormat.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOFORMAT_XLS"));
            this.comboFormat.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOFORMAT_DOC"));
            this.comboFormat.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOFORMAT_RTF"));
            this.comboFormat.SelectedIndex = 0;// default pdf

            // to address
            this.lblTo.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_LBLTO");

            // daily options
            this.lblDaysCheck.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_LBLDAYSOFWEEK");
            this.chkMonday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_MON");
            this.chkTuesday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_TUE");
            this.chkWednesday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_WED");
            this.chkThursday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_THU");
            this.chkFriday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_FRI");
            this.chkSaturday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_SAT");
            this.chkSunday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_SUN");
            // The designer leaves every weekday box unchecked. Checking all seven here makes the
            // daily default every day, so a fresh save writes DAYS as 1111111.
            this.chkMonday.Checked = true;
            this.chkTuesday.Checked = true;
            this.chkWednesday.Checked = true;
            this.chkThursday.Checked = true;
            this.chkFriday.Checked = true;
            this.chkSaturday.Checked = true;
            this.chkSunday.Checked = true;

            // weekly options
            this.lblDaysRadio.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_LBLDAYOFWEEK");
            this.radioMonday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_MON");
            this.radioTuesday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_TUE");
            this.radioWednesday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_WED");
            this.radioThursday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_THU");
            this.radioFriday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_FRI");
            this.radioSaturday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_SAT");
            this.radioSunday.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_SUN");   
            // The seven radios share panelDaysRadio as their group, so exactly one day starts
            // checked. WEK_DAY stores 0 for Monday through 6 for Sunday.
            this.radioMonday.Checked = true;
            
            // monthly options
            this.radioMonthsDay.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_RADIODAY");
            // Adds day numbers 1 to 31, so an item's index is its day minus one. Save writes
            // index+1 to MTH_DAY and load subtracts 1.
            for (int i = 1; i < 32; i++) this.comboMonthsDayNo.Items.Add(i.ToString());
            this.comboMonthsDayNo.SelectedIndex = 0;
            this.radioMonthsThe.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_RADIOWEEKDAY");
            // Five ordinals, indexes 0 to 4, where 4 is the last entry. MTH_WS stores the index
            // directly.
            this.comboMonthsWeekNo.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOWEEKNO_FIRST"));
            this.comboMonthsWeekNo.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOWEEKNO_SECOND"));
            this.comboMonthsWeekNo.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOWEEKNO_THIRD"));
            this.comboMonthsWeekNo.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOWEEKNO_FOURTH"));
            this.comboMonthsWeekNo.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOWEEKNO_LAST"));
            this.comboMonthsWeekNo.SelectedIndex = 0;
            // Weekday names in Monday-first order, matching the 0-to-6 numbering used for WEK_DAY.
            // MTH_WD stores this index.
            this.comboMonthsDayName.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_MON"));
            this.comboMonthsDayName.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_TUE"));
            this.comboMonthsDayName.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_WED"));
            this.comboMonthsDayName.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_THU"));
            this.comboMonthsDayName.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_FRI"));
            this.comboMonthsDayName.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_SAT"));
            this.comboMonthsDayName.Items.Add(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_DAYSOFWEEK_SUN"));
            this.comboMonthsDayName.SelectedIndex = 0;
            this.lblMonths.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_LBLMONSTHS");
            this.chkJan.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_MONTHSHORT_JAN");
            this.chkFeb.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_MONTHSHORT_FEB");
            this.chkMar.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_MONTHSHORT_MAR");
            this.chkApr.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_MONTHSHORT_APR");
            this.chkMay.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_MONTHSHORT_MAY");
            this.chkJun.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_MONTHSHORT_JUN");
            this.chkJul.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_MONTHSHORT_JUL");
            this.chkAug.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_MONTHSHORT_AUG");
            this.chkSep.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_MONTHSHORT_SEP");
            this.chkOct.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_MONTHSHORT_OCT");
            this.chkNov.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_MONTHSHORT_NOV");
            this.chkDec.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_MONTHSHORT_DEC");
            // All twelve months start checked, so a fresh monthly save writes MONTHS as
            // 111111111111.
            this.chkJan.Checked = true;
            this.chkFeb.Checked = true;
            this.chkMar.Checked = true;
            this.chkApr.Checked = true;
            this.chkMay.Checked = true;
            this.chkJun.Checked = true;
            this.chkJul.Checked = true;
            this.chkAug.Checked = true;
            this.chkSep.Checked = true;
            this.chkOct.Checked = true;
            this.chkNov.Checked = true;
            this.chkDec.Checked = true;

            this.btnOK.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_OK");
            this.btnCancel.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_CANCEL");
            this.btnHelp.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_HELP");
 
		}

		/// <summary>
		/// Releases the designer container only when disposing managed resources, then lets the
		/// base form dispose its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}


        #region "GUI AREA"

        // dialog screen
        private void chkAutoGen_CheckedChanged(object sender, System.EventArgs e)
        {
            // panelOptions starts disabled in the designer. This keeps every schedule control
            // usable only while auto-generation is checked, including when FillInformation sets
            // the box from AUTOGEN.
            this.panelOptions.Enabled = this.chkAutoGen.Checked;
        }

        // interval dropdown events
        private void comboInterval_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The text area is read-only with a hidden caret. A click on it toggles the list the
            // way the drop-down button does, opening it when closed and closing it when open.
            this.comboInterval.DroppedDown = !this.comboInterval.DroppedDown;
        }

        /// <summary>
        /// Shows only the panel for the chosen index: 0 daily checkboxes, 1 weekly radios, 2
        /// monthly options. That panel is docked Fill and brought to front so it takes the area
        /// beside panel7, which is docked Left. Hidden panels keep their values, and any other
        /// index leaves visibility unchanged.
        /// </summary>
        private void comboInterval_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (this.comboInterval.SelectedIndex)
            {
                case 0:
                    this.panelDaysCheck.Dock = DockStyle.Fill;
                    this.panelDaysCheck.BringToFront();
                    this.panelDaysCheck.Visible = true;
                    this.panelDaysRadio.Visible = false;
                    this.panelMonths.Visible = false;
                    break;
                case 1:
                    this.panelDaysRadio.Dock = DockStyle.Fill;
                    this.panelDaysRadio.BringToFront();
                    this.panelDaysRadio.Visible = true;
                    this.panelDaysCheck.Visible = false;
                    this.panelMonths.Visible = false;
                    break;
                case 2:
                    this.panelMonths.Dock = DockStyle.Fill;
                    this.panelMonths.BringToFront();
                    this.panelMonths.Visible = true;
                    this.panelDaysRadio.Visible = false;
                    this.panelDaysCheck.Visible = false;
                    break;
            }
            
        }

        // format dropdown events
        private void comboFormat_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same click-to-toggle behaviour as the interval combo, here for the read-only format
            // list.
            this.comboFormat.DroppedDown = !this.comboFormat.DroppedDown;
        }
        
        // monthly radio
        private void radioMonthsDay_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both radios sit in panel11 and form one group, so checking one unchecks the other.
            // Together with radioMonthsThe_CheckedChanged, this enables only the combos belonging
            // to the checked choice. The designer starts with Day checked and the two weekday
            // combos disabled.
            this.comboMonthsDayNo.Enabled = this.radioMonthsDay.Checked;
        }

        /// <summary>
        /// Enables the week-ordinal and weekday combos only while the weekday form of the monthly
        /// rule is chosen.
        /// </summary>
        private void radioMonthsThe_CheckedChanged(object sender, System.EventArgs e)
        {
            this.comboMonthsWeekNo.Enabled = this.radioMonthsThe.Checked;
            this.comboMonthsDayName.Enabled = this.radioMonthsThe.Checked;
        }

        // drop down events

        private void comboMonthsDayNo_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Toggles the day-number list on a click in its read-only text. The list is disabled
            // while the weekday form is chosen.
            this.comboMonthsDayNo.DroppedDown = !this.comboMonthsDayNo.DroppedDown;
        }

        /// <summary>
        /// Toggles the ordinal list on a click in its read-only text.
        /// </summary>
        private void comboMonthsWeekNo_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.comboMonthsWeekNo.DroppedDown = !this.comboMonthsWeekNo.DroppedDown;
        }

        /// <summary>
        /// Toggles the weekday-name list on a click in its read-only text.
        /// </summary>
        private void comboMonthsDayName_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.comboMonthsDayName.DroppedDown = !this.comboMonthsDayName.DroppedDown;
        }

        // navigation buttons
        private void btnTo_Click(object sender, System.EventArgs e)
        {
            // Any exception from building, filling or showing the picker is reported through the
            // exception dialog rather than leaving the click handler.
            try
            {
                // The picker is filled from the same folder the dialog was opened for.
                Utils.frmSelectUser Dialog = new Utils.frmSelectUser(true);
                Dialog.FillList(this.Folder, true);
                // Only an OK result changes the field. SelectedAddresses then replaces whatever
                // was typed instead of being appended to it.
                if (Dialog.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtTo.Text = Dialog.SelectedAddresses;
                }
                // Disposed after ShowDialog returns and its selection has been read.
                Dialog.Dispose();
            }
            catch (Exception Ex)
            {
                // The error dialog receives the exception together with the folder's component and
                // is shown without an owner.
                Utils.frmException ExceptionDialog = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(Ex, this.Folder.Component);
                ExceptionDialog.ShowDialog();
            }
        }
              
        // OK button
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Validation runs only when auto-generation is on; otherwise the method goes straight
            // to saving the cleared flag. Each failed check shows a message and returns before any
            // table is opened, leaving the dialog open for correction.
            if (chkAutoGen.Checked)
            {
                // check the to address
                if (this.txtTo.Text.IndexOf("@") == -1)
                {
                    // The recipient check looks only for an @ anywhere in the text: an empty field
                    // fails, and any text containing @ passes.
                    System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_VALIDATION_NOTOADDRESS"),
                        QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // check the start time
                if (this.txtStartTime.TextBoxArea.RawText.Length != 4)
                {
                    // Requires all four characters behind the HH:MM mask. A partly typed time
                    // leaves fewer raw characters and is rejected with this message.
                    System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_VALIDATION_INVALIDSTARTTIME"),
                        QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                // check user selections carefully
                switch (this.comboInterval.SelectedIndex)
                {
                    // Only the chosen interval is checked. Daily needs at least one of the seven
                    // weekday boxes.
                    case 0:// daily
                        // make sure at least one option is selected
                        if (!this.chkMonday.Checked && !this.chkTuesday.Checked && !this.chkWednesday.Checked && 
                            !this.chkThursday.Checked && !this.chkFriday.Checked && !this.chkSaturday.Checked && !this.chkSunday.Checked)
                        {
                            System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_VALIDATION_NODAYSSELECTED"),
                                QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        break;
                    // Weekly needs one checked day radio; because the constructor checks Monday,
                    // this normally passes.
                    case 1:// weekly
                        // make sure at least one option is selected
                        if (!this.radioMonday.Checked && !this.radioTuesday.Checked && !this.radioWednesday.Checked &&
                            !this.radioThursday.Checked && !this.radioFriday.Checked && !this.radioSaturday.Checked && !this.radioSunday.Checked)
                        {
                            System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_VALIDATION_NODAYSELECTED"),
                                QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        break;
                    // Monthly needs at least one of the twelve month boxes. The day-number or
                    // weekday choice is not validated, since its combos already get a selection in
                    // the constructor.
                    case 2:// monthly
                        // make sure at least one option is selected
                        if (!this.chkJan.Checked && !this.chkFeb.Checked && !this.chkMar.Checked &&
                            !this.chkApr.Checked && !this.chkMay.Checked && !this.chkJun.Checked && !this.chkJul.Checked &&
                            !this.chkAug.Checked && !this.chkSep.Checked && !this.chkOct.Checked && !this.chkNov.Checked && !this.chkDec.Checked)
                        {
                            System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_VALIDATION_NOMONTHSELECTED"),
                                QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        break;
                }
            }


            // save data

            
            CodeBase.Data4 db = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_REPORTS");
            // Each Field4 binds by column name to the current record of its table. Assigning to
            // one edits whichever row the last seek or appendStart positioned.
            CodeBase.Field4 FREPORT_PK = new CodeBase.Field4(db, "REPORT_ID");
            CodeBase.Field4 FAUTOGEN = new CodeBase.Field4(db, "AUTOGEN");
            CodeBase.Field4 FAG_IVAL = new CodeBase.Field4(db, "AG_IVAL");
            CodeBase.Field4 FAG_TO = new CodeBase.Field4(db, "AG_TO");

            // Options table holding the schedule row for each report, found by REPORT_ID through
            // the TAG_REPORT index.
            CodeBase.Data4 dbo = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_REPORTS_AG_OPTIONS");
            CodeBase.Field4 FAG_OPT_ID = new CodeBase.Field4(dbo, "AG_OPT_ID");
            CodeBase.Field4 FREPORT_ID = new CodeBase.Field4(dbo, "REPORT_ID");
            CodeBase.Field4 FFORMAT = new CodeBase.Field4(dbo, "FORMAT");
            CodeBase.Field4 FSTART = new CodeBase.Field4(dbo, "START");
            CodeBase.Field4 FEND = new CodeBase.Field4(dbo, "END");
            CodeBase.Field4 FDAYS = new CodeBase.Field4(dbo, "DAYS");
            CodeBase.Field4 FWEK_DAY = new CodeBase.Field4(dbo, "WEK_DAY");
            CodeBase.Field4 FMTH_TYPE = new CodeBase.Field4(dbo, "MTH_TYPE");
            CodeBase.Field4 FMTH_DAY = new CodeBase.Field4(dbo, "MTH_DAY");
            CodeBase.Field4 FMTH_WS = new CodeBase.Field4(dbo, "MTH_WS");
            CodeBase.Field4 FMTH_WD = new CodeBase.Field4(dbo, "MTH_WD");
            CodeBase.Field4 FMONTHS = new CodeBase.Field4(dbo, "MONTHS");
            CodeBase.Field4 FLAST_GEN = new CodeBase.Field4(dbo, "LAST_GEN");


            // TAG_PK makes db.seek match on the report key, and TAG_REPORT makes dbo.seek match on
            // REPORT_ID. A seek result of 0 is treated as found.
            db.select("TAG_PK");
            // The next AG_OPT_ID is computed before dbo switches to TAG_REPORT and before anything
            // is locked. It is used only when no options row exists yet.
            int x = Utils.DataUtils.GetNextPKEx(dbo, "AG_OPT_ID");
            dbo.select("TAG_REPORT");
            // If the report row is not found, nothing is written, but the tables are still closed
            // and the dialog still returns OK.
            if (db.seek(this.ReportID) == 0)
            {
                // lock the data avoid dead lock
                db.lockAll();
                // AUTOGEN is rewritten as 1 or 0 on every save. When it becomes 0, the interval,
                // recipient and options row stay as stored.
                FAUTOGEN.assignInt(chkAutoGen.Checked?1:0);
                if (chkAutoGen.Checked)
                {
                    // AG_IVAL holds the interval index as text, e.g. "2" for monthly.
                    // FillInformation reads back only its first character.
                    FAG_IVAL.assign(comboInterval.SelectedIndex.ToString());
                    // The recipient text is stored with a trailing NUL character appended.
                    FAG_TO.assign(txtTo.Text + "\0");

                    // Updates the existing options row when one matches this report; otherwise the
                    // else branch appends a new one. Both branches write the same schedule fields.
                    if (dbo.seek(this.ReportID) == 0)
                    {
                        // lock the data avoid dead lock
                        dbo.lockAll();

                        // Every schedule field is written whatever the chosen interval, so the row
                        // holds daily, weekly and monthly settings together. Only the saved
                        // interval's panel is read back, though.
                        FFORMAT.assignInt(comboFormat.SelectedIndex);
                        FSTART.assign(txtStartTime.TextBoxArea.RawText);
                        // END is always written as 0000; the dialog has no end-time control.
                        FEND.assign("0000");
                        // Seven 0/1 characters, Monday first. Checking only Monday and Friday
                        // gives 1000100, which FillInformation decodes by position.
                        FDAYS.assign((chkMonday.Checked?"1":"0") + (chkTuesday.Checked?"1":"0") + (chkWednesday.Checked?"1":"0") +
                            (chkThursday.Checked?"1":"0") + (chkFriday.Checked?"1":"0") + (chkSaturday.Checked?"1":"0") + (chkSunday.Checked?"1":"0"));
                        // The first checked radio decides WEK_DAY, 0 for Monday up to 6 for
                        // Sunday. With none checked, this update leaves the field's previous
                        // value.
                        if (this.radioMonday.Checked) FWEK_DAY.assignInt(0);
                        else if (this.radioTuesday.Checked) FWEK_DAY.assignInt(1);
                        else if (this.radioWednesday.Checked) FWEK_DAY.assignInt(2);
                        else if (this.radioThursday.Checked) FWEK_DAY.assignInt(3);
                        else if (this.radioFriday.Checked) FWEK_DAY.assignInt(4);
                        else if (this.radioSaturday.Checked) FWEK_DAY.assignInt(5);
                        else if (this.radioSunday.Checked) FWEK_DAY.assignInt(6);
                        // MTH_TYPE is 0 for a fixed day number and 1 for a weekday rule. The day
                        // number and the weekday pair are both saved whichever is chosen.
                        if (this.radioMonthsDay.Checked) FMTH_TYPE.assignInt(0);
                        else if (this.radioMonthsThe.Checked) FMTH_TYPE.assignInt(1);
                        // Index plus one gives the calendar day: index 14 is stored as 15.
                        FMTH_DAY.assignInt(comboMonthsDayNo.SelectedIndex+1);
                        FMTH_WS.assignInt(comboMonthsWeekNo.SelectedIndex);
                        FMTH_WD.assignInt(comboMonthsDayName.SelectedIndex);
                        // Twelve 0/1 characters, January first. Checking only January and July
                        // gives 100000100000.
                        FMONTHS.assign((this.chkJan.Checked?"1":"0") + (this.chkFeb.Checked?"1":"0") + (this.chkMar.Checked?"1":"0") + 
                            (this.chkApr.Checked?"1":"0") + (this.chkMay.Checked?"1":"0") + (this.chkJun.Checked?"1":"0") + (this.chkJul.Checked?"1":"0") + 
                            (this.chkAug.Checked?"1":"0") + (this.chkSep.Checked?"1":"0") + (this.chkOct.Checked?"1":"0") + (this.chkNov.Checked?"1":"0") + 
                            (this.chkDec.Checked?"1":"0"));

                        // Releases the options lock taken above; the report table stays locked
                        // until its own unlock after this branch.
                        dbo.unlock();
                    }
                    else
                    {
                        // The options table is locked before appending, so the new row and its
                        // computed AG_OPT_ID are added under the lock.
                        dbo.lockAll();// lock the data avoid dead lock

                        // create options record
                        dbo.appendStart();
                        // Starts the new record from empty fields before each column is set below.
                        dbo.blank();

                        // set fields
                        FAG_OPT_ID.assignInt(x);
                        // Links the new options row to the report so later seeks through
                        // TAG_REPORT find it.
                        FREPORT_ID.assignInt(this.ReportID);
                        FFORMAT.assignInt(comboFormat.SelectedIndex);
                        // From here on the values match the update branch exactly, so both paths
                        // store identical schedule data.
                        FSTART.assign(txtStartTime.TextBoxArea.RawText);
                        FEND.assign("0000");
                        FDAYS.assign((chkMonday.Checked?"1":"0") + (chkTuesday.Checked?"1":"0") + (chkWednesday.Checked?"1":"0") +
                            (chkThursday.Checked?"1":"0") + (chkFriday.Checked?"1":"0") + (chkSaturday.Checked?"1":"0") + (chkSunday.Checked?"1":"0"));
                        if (this.radioMonday.Checked) FWEK_DAY.assignInt(0);
                        else if (this.radioTuesday.Checked) FWEK_DAY.assignInt(1);
                        else if (this.radioWednesday.Checked) FWEK_DAY.assignInt(2);
                        else if (this.radioThursday.Checked) FWEK_DAY.assignInt(3);
                        else if (this.radioFriday.Checked) FWEK_DAY.assignInt(4);
                        else if (this.radioSaturday.Checked) FWEK_DAY.assignInt(5);
                        else if (this.radioSunday.Checked) FWEK_DAY.assignInt(6);
                        if (this.radioMonthsDay.Checked) FMTH_TYPE.assignInt(0);
                        else if (this.radioMonthsThe.Checked) FMTH_TYPE.assignInt(1);
                        FMTH_DAY.assignInt(comboMonthsDayNo.SelectedIndex+1);
                        FMTH_WS.assignInt(comboMonthsWeekNo.SelectedIndex);
                        FMTH_WD.assignInt(comboMonthsDayName.SelectedIndex);
                        FMONTHS.assign((this.chkJan.Checked?"1":"0") + (this.chkFeb.Checked?"1":"0") + (this.chkMar.Checked?"1":"0") + 
                            (this.chkApr.Checked?"1":"0") + (this.chkMay.Checked?"1":"0") + (this.chkJun.Checked?"1":"0") + (this.chkJul.Checked?"1":"0") + 
                            (this.chkAug.Checked?"1":"0") + (this.chkSep.Checked?"1":"0") + (this.chkOct.Checked?"1":"0") + (this.chkNov.Checked?"1":"0") + 
                            (this.chkDec.Checked?"1":"0"));
                        // Only a new row gets LAST_GEN, seeded with a fixed timestamp formatted as
                        // 14 digits (yyyyMMddHHmmss). Updates keep the stored value.
                        FLAST_GEN.assign(new DateTime(2006,1,1).ToString("yyyyMMddHHmmss"));
                        // append adds the prepared record to the table; appendStart alone adds
                        // nothing.
                        dbo.append();
                        dbo.unlock();
                    }
                }
                
                // save data
                db.unlock();
            }
            // Both tables are closed on every path that reaches this point, whether or not the
            // report row was found.
            dbo.close();
            db.close();
            

            // DialogResult OK lets the caller tell a save from a cancel, and Close then ends the
            // modal loop.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the report auto-generation help topic with this form as owner.
            Utils.HelpUtils.ShowHelp(this, "ReportAutoGeneration.htm");
        }
       

        #endregion
        #region "DATA AREA"

        /// <summary>
        /// Copies the stored schedule into the controls; if the report row is missing, nothing
        /// changes and the constructor defaults remain. Radio buttons set here raise their
        /// CheckedChanged handlers, so the monthly combos end up enabled to match the stored rule.
        /// </summary>
        public void FillInformation()
        {
            // open the environment
            CodeBase.Data4 db = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_REPORTS");
            // Column bindings mirror those in btnOK_Click. The options table's REPORT_ID is bound
            // as FREPORT_AG, but the seek below uses the report row's own REPORT_ID.
            CodeBase.Field4 FREPORT_ID = new CodeBase.Field4(db, "REPORT_ID");
            CodeBase.Field4 FAUTOGEN = new CodeBase.Field4(db, "AUTOGEN");
            CodeBase.Field4 FAG_IVAL = new CodeBase.Field4(db, "AG_IVAL");
            CodeBase.Field4 FAG_TO = new CodeBase.Field4(db, "AG_TO");
            CodeBase.Data4 dbo = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_REPORTS_AG_OPTIONS");
            CodeBase.Field4 FAG_OPT_ID = new CodeBase.Field4(dbo, "AG_OPT_ID");
            CodeBase.Field4 FREPORT_AG = new CodeBase.Field4(dbo, "REPORT_ID");
            CodeBase.Field4 FFORMAT = new CodeBase.Field4(dbo, "FORMAT");
            CodeBase.Field4 FSTART = new CodeBase.Field4(dbo, "START");
            CodeBase.Field4 FEND = new CodeBase.Field4(dbo, "END");
            CodeBase.Field4 FDAYS = new CodeBase.Field4(dbo, "DAYS");
            CodeBase.Field4 FWEK_DAY = new CodeBase.Field4(dbo, "WEK_DAY");
            CodeBase.Field4 FMTH_TYPE = new CodeBase.Field4(dbo, "MTH_TYPE");
            CodeBase.Field4 FMTH_DAY = new CodeBase.Field4(dbo, "MTH_DAY");
            CodeBase.Field4 FMTH_WS = new CodeBase.Field4(dbo, "MTH_WS");
            CodeBase.Field4 FMTH_WD = new CodeBase.Field4(dbo, "MTH_WD");
            CodeBase.Field4 FMONTHS = new CodeBase.Field4(dbo, "MONTHS");
            // Same index tags as on save: the report key for db and REPORT_ID for dbo.
            db.select("TAG_PK");
            dbo.select("TAG_REPORT");


            // find the report record
            if (db.seek(this.ReportID) == 0)
            {
                // fill the data
                this.chkAutoGen.Checked = (FAUTOGEN.getInt() == 1);                
                // Interval, recipient and options are read only when AUTOGEN is 1. Otherwise those
                // controls keep their defaults and panelOptions stays disabled.
                if (chkAutoGen.Checked)
                {
                    // Uses the first character of the trimmed AG_IVAL text as the interval index,
                    // so "1" selects weekly. An empty or non-digit value throws from Substring or
                    // Convert.
                    this.comboInterval.SelectedIndex = System.Convert.ToInt32(FAG_IVAL.str().Trim().Substring(0, 1));
                    // Puts the recipient field text straight into the To box.
                    this.txtTo.Text = FAG_TO.str();

                    // Looks up the options row using the REPORT_ID stored in the report row just
                    // found.
                    if (dbo.seek(FREPORT_ID.getInt()) == 0)
                    {
                        // The four stored digits go back into the mask as raw text, e.g. 0930
                        // shows as 09:30.
                        this.txtStartTime.TextBoxArea.RawText = FSTART.str();
                        this.comboFormat.SelectedIndex = FFORMAT.getInt();
                        // Only the saved interval's controls are restored. The other panels keep
                        // constructor defaults even though the row also holds their values.
                        switch (this.comboInterval.SelectedIndex)
                        {
                            case 0:	// daily report
                                // Each position of DAYS maps to one weekday, Monday at 0 through
                                // Sunday at 6, the same order btnOK_Click writes. A value shorter
                                // than seven characters throws.
                                this.chkMonday.Checked = (FDAYS.str().Substring(0, 1).Equals("1"));
                                this.chkTuesday.Checked = (FDAYS.str().Substring(1, 1).Equals("1"));
                                this.chkWednesday.Checked = (FDAYS.str().Substring(2, 1).Equals("1"));
                                this.chkThursday.Checked = (FDAYS.str().Substring(3, 1).Equals("1"));
                                this.chkFriday.Checked = (FDAYS.str().Substring(4, 1).Equals("1"));
                                this.chkSaturday.Checked = (FDAYS.str().Substring(5, 1).Equals("1"));
                                this.chkSunday.Checked = (FDAYS.str().Substring(6, 1).Equals("1"));
                                break;
                            case 1:	// weekly report
                                // WEK_DAY 0 to 6 selects Monday to Sunday; any other number leaves
                                // the constructor's Monday checked.
                                switch (FWEK_DAY.getInt())
                                {
                                    case 0: this.radioMonday.Checked = true; break;
                                    case 1: this.radioTuesday.Checked = true; break;
                                    case 2: this.radioWednesday.Checked = true; break;
                                    case 3: this.radioThursday.Checked = true; break;
                                    case 4: this.radioFriday.Checked = true; break;
                                    case 5: this.radioSaturday.Checked = true; break;
                                    case 6: this.radioSunday.Checked = true; break;
                                }
                                break;
                            case 2:	// monthly report
                                // MTH_TYPE 0 restores the day-number form; any other value is
                                // treated as the weekday form.
                                if (FMTH_TYPE.getInt() == 0)
                                {
                                    this.radioMonthsDay.Checked = true;
                                    // A stored day of 15 becomes combo index 14.
                                    this.comboMonthsDayNo.SelectedIndex = FMTH_DAY.getInt()-1;
                                }
                                else				
                                {
                                    // Checking this radio unchecks radioMonthsDay, and its handler
                                    // enables the two weekday combos.
                                    this.radioMonthsThe.Checked = true;
                                    this.comboMonthsWeekNo.SelectedIndex = FMTH_WS.getInt();
                                    this.comboMonthsDayName.SelectedIndex = FMTH_WD.getInt();
                                }
                                // MONTHS is decoded by position, January at 0 through December at
                                // 11. A value shorter than twelve characters throws.
                                this.chkJan.Checked = (FMONTHS.str().Substring(0, 1).Equals("1"));
                                this.chkFeb.Checked = (FMONTHS.str().Substring(1, 1).Equals("1"));
                                this.chkMar.Checked = (FMONTHS.str().Substring(2, 1).Equals("1"));
                                this.chkApr.Checked = (FMONTHS.str().Substring(3, 1).Equals("1"));
                                this.chkMay.Checked = (FMONTHS.str().Substring(4, 1).Equals("1"));
                                this.chkJun.Checked = (FMONTHS.str().Substring(5, 1).Equals("1"));
                                this.chkJul.Checked = (FMONTHS.str().Substring(6, 1).Equals("1"));
                                this.chkAug.Checked = (FMONTHS.str().Substring(7, 1).Equals("1"));
                                this.chkSep.Checked = (FMONTHS.str().Substring(8, 1).Equals("1"));
                                this.chkOct.Checked = (FMONTHS.str().Substring(9, 1).Equals("1"));
                                this.chkNov.Checked = (FMONTHS.str().Substring(10, 1).Equals("1"));
                                this.chkDec.Checked = (FMONTHS.str().Substring(11, 1).Equals("1"));
                                break;
                        }
                    }
                }
            }
            // Reached after a normal pass; each call opens both tables afresh and closes them
            // here.
            dbo.close();
            db.close();
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAutoGen));
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblTitleDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelOptions = new Xceed.Editors.WinPanel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.winPanel6 = new Xceed.Editors.WinPanel();
            this.txtTo = new Xceed.Editors.WinTextBox();
            this.btnTo = new Xceed.Editors.WinButton();
            this.lblTo = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.comboFormat = new Xceed.Editors.WinComboBox();
            this.winButton3 = new Xceed.Editors.WinButton();
            this.lblFormat = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panelOptionsDate = new Xceed.Editors.WinPanel();
            this.panelMonths = new System.Windows.Forms.Panel();
            this.winPanel5 = new Xceed.Editors.WinPanel();
            this.chkDec = new Xceed.Editors.WinCheckBox();
            this.chkNov = new Xceed.Editors.WinCheckBox();
            this.chkOct = new Xceed.Editors.WinCheckBox();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.chkSep = new Xceed.Editors.WinCheckBox();
            this.chkAug = new Xceed.Editors.WinCheckBox();
            this.chkJul = new Xceed.Editors.WinCheckBox();
            this.winPanel4 = new Xceed.Editors.WinPanel();
            this.chkJun = new Xceed.Editors.WinCheckBox();
            this.chkMay = new Xceed.Editors.WinCheckBox();
            this.chkApr = new Xceed.Editors.WinCheckBox();
            this.winPanel3 = new Xceed.Editors.WinPanel();
            this.chkMar = new Xceed.Editors.WinCheckBox();
            this.chkFeb = new Xceed.Editors.WinCheckBox();
            this.chkJan = new Xceed.Editors.WinCheckBox();
            this.lblMonths = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.comboMonthsDayName = new Xceed.Editors.WinComboBox();
            this.winButton2 = new Xceed.Editors.WinButton();
            this.comboMonthsWeekNo = new Xceed.Editors.WinComboBox();
            this.winButton1 = new Xceed.Editors.WinButton();
            this.comboMonthsDayNo = new Xceed.Editors.WinComboBox();
            this.btnSendReport = new Xceed.Editors.WinButton();
            this.radioMonthsThe = new System.Windows.Forms.RadioButton();
            this.radioMonthsDay = new System.Windows.Forms.RadioButton();
            this.panelDaysRadio = new System.Windows.Forms.Panel();
            this.radioSunday = new System.Windows.Forms.RadioButton();
            this.radioSaturday = new System.Windows.Forms.RadioButton();
            this.radioFriday = new System.Windows.Forms.RadioButton();
            this.radioThursday = new System.Windows.Forms.RadioButton();
            this.radioWednesday = new System.Windows.Forms.RadioButton();
            this.radioTuesday = new System.Windows.Forms.RadioButton();
            this.radioMonday = new System.Windows.Forms.RadioButton();
            this.lblDaysRadio = new System.Windows.Forms.Label();
            this.panelDaysCheck = new System.Windows.Forms.Panel();
            this.winPanel10 = new Xceed.Editors.WinPanel();
            this.chkSunday = new Xceed.Editors.WinCheckBox();
            this.chkSaturday = new Xceed.Editors.WinCheckBox();
            this.winPanel9 = new Xceed.Editors.WinPanel();
            this.chkFriday = new Xceed.Editors.WinCheckBox();
            this.chkThursday = new Xceed.Editors.WinCheckBox();
            this.chkWednesday = new Xceed.Editors.WinCheckBox();
            this.chkTuesday = new Xceed.Editors.WinCheckBox();
            this.chkMonday = new Xceed.Editors.WinCheckBox();
            this.lblDaysCheck = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panelStart = new Xceed.Editors.WinPanel();
            this.txtStartTime = new Xceed.Editors.WinTextBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panelInterval = new System.Windows.Forms.Panel();
            this.comboInterval = new Xceed.Editors.WinComboBox();
            this.btnInterval = new Xceed.Editors.WinButton();
            this.lblInterval = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkAutoGen = new Xceed.Editors.WinCheckBox();
            this.panelButtons = new Xceed.Editors.WinPanel();
            this.btnOK = new Xceed.Editors.WinButton();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Xceed.Editors.WinButton();
            this.btnHelp = new Xceed.Editors.WinButton();
            this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
            this.panelButtonsTop2 = new System.Windows.Forms.Panel();
            this.panelCaption.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.winPanel1.SuspendLayout();
            this.winPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTo)).BeginInit();
            this.txtTo.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFormat.DropDownControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFormat)).BeginInit();
            this.comboFormat.SuspendLayout();
            this.panelOptionsDate.SuspendLayout();
            this.panelMonths.SuspendLayout();
            this.winPanel5.SuspendLayout();
            this.winPanel2.SuspendLayout();
            this.winPanel4.SuspendLayout();
            this.winPanel3.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboMonthsDayName.DropDownControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMonthsDayName)).BeginInit();
            this.comboMonthsDayName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboMonthsWeekNo.DropDownControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMonthsWeekNo)).BeginInit();
            this.comboMonthsWeekNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboMonthsDayNo.DropDownControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMonthsDayNo)).BeginInit();
            this.comboMonthsDayNo.SuspendLayout();
            this.panelDaysRadio.SuspendLayout();
            this.panelDaysCheck.SuspendLayout();
            this.winPanel10.SuspendLayout();
            this.winPanel9.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panelStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTime)).BeginInit();
            this.panelInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterval.DropDownControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterval)).BeginInit();
            this.comboInterval.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelCaption.Controls.Add(this.lblTitleDesc);
            this.panelCaption.Controls.Add(this.lblTitle);
            this.panelCaption.Controls.Add(this.pictureBox1);
            this.panelCaption.Controls.Add(this.panelCaption_Sep1);
            this.panelCaption.Controls.Add(this.panelCaption_Sep2);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(594, 40);
            this.panelCaption.TabIndex = 4;
            // 
            // lblTitleDesc
            // 
            this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
            this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(562, 16);
            this.lblTitleDesc.TabIndex = 8;
            this.lblTitleDesc.Text = "[description]";
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(562, 20);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "[PROPERTIES CAPTION]";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.UseMnemonic = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 38);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelCaption_Sep1
            // 
            this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
            this.panelCaption_Sep1.Name = "panelCaption_Sep1";
            this.panelCaption_Sep1.Size = new System.Drawing.Size(594, 1);
            this.panelCaption_Sep1.TabIndex = 2;
            // 
            // panelCaption_Sep2
            // 
            this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
            this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
            this.panelCaption_Sep2.Name = "panelCaption_Sep2";
            this.panelCaption_Sep2.Size = new System.Drawing.Size(594, 1);
            this.panelCaption_Sep2.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelOptions);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.chkAutoGen);
            this.panel1.Controls.Add(this.panelButtons);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.DockPadding.Left = 10;
            this.panel1.DockPadding.Right = 10;
            this.panel1.DockPadding.Top = 10;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 288);
            this.panel1.TabIndex = 5;
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.winPanel1);
            this.panelOptions.Controls.Add(this.panelOptionsDate);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOptions.Enabled = false;
            this.panelOptions.Location = new System.Drawing.Point(26, 30);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(558, 229);
            this.panelOptions.TabIndex = 1;
            // 
            // winPanel1
            // 
            this.winPanel1.Controls.Add(this.winPanel6);
            this.winPanel1.Controls.Add(this.panel5);
            this.winPanel1.Controls.Add(this.panel12);
            this.winPanel1.Controls.Add(this.panel9);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel1.Location = new System.Drawing.Point(0, 140);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(558, 56);
            this.winPanel1.TabIndex = 1;
            // 
            // winPanel6
            // 
            this.winPanel6.Controls.Add(this.txtTo);
            this.winPanel6.Controls.Add(this.lblTo);
            this.winPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel6.Location = new System.Drawing.Point(0, 29);
            this.winPanel6.Name = "winPanel6";
            this.winPanel6.Size = new System.Drawing.Size(558, 21);
            this.winPanel6.TabIndex = 1;
            // 
            // txtTo
            // 
            this.txtTo.TextBoxArea.Name = "";
            this.txtTo.TextBoxArea.SelectOnFocus = true;
            this.txtTo.TextBoxArea.TabIndex = 0;
            this.txtTo.DropDownButton = null;
            this.txtTo.Controls.Add(this.txtTo.TextBoxArea);
            this.txtTo.Controls.Add(this.btnTo);
            this.txtTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTo.Location = new System.Drawing.Point(100, 0);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(458, 21);
            this.txtTo.TabIndex = 109;
            this.txtTo.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // btnTo
            // 
            this.btnTo.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTo.Location = new System.Drawing.Point(432, 0);
            this.btnTo.Name = "btnTo";
            this.btnTo.Size = new System.Drawing.Size(24, 19);
            this.btnTo.TabIndex = 1;
            this.btnTo.Text = "...";
            this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
            // 
            // lblTo
            // 
            this.lblTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTo.Location = new System.Drawing.Point(0, 0);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(100, 21);
            this.lblTo.TabIndex = 109;
            this.lblTo.Text = "to:";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 25);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(558, 4);
            this.panel5.TabIndex = 107;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.comboFormat);
            this.panel12.Controls.Add(this.lblFormat);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(558, 21);
            this.panel12.TabIndex = 0;
            // 
            // comboFormat
            // 
            this.comboFormat.AllowFreeText = false;
            this.comboFormat.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
                                                                                  new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.comboFormat.Controls.Add(this.comboFormat.TextBoxArea);
            this.comboFormat.Controls.Add(this.winButton3);
            this.comboFormat.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboFormat.DropDownButton = this.winButton3;
            this.comboFormat.DropDownControl.Size = new System.Drawing.Size(218, 64);
            this.comboFormat.DropDownControl.TabIndex = 0;
            this.comboFormat.DropDownResizable = false;
            this.comboFormat.Location = new System.Drawing.Point(100, 0);
            this.comboFormat.Name = "comboFormat";
            this.comboFormat.Size = new System.Drawing.Size(220, 21);
            this.comboFormat.TabIndex = 3;
            this.comboFormat.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // comboFormat.TextBoxArea
            // 
            this.comboFormat.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboFormat.TextBoxArea.HideCaret = true;
            this.comboFormat.TextBoxArea.Name = "";
            this.comboFormat.TextBoxArea.ReadOnly = true;
            this.comboFormat.TextBoxArea.SelectOnFocus = true;
            this.comboFormat.TextBoxArea.TabIndex = 0;
            this.comboFormat.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboFormat_TextBoxArea_MouseDown);
            // 
            // winButton3
            // 
            this.winButton3.BackColor = System.Drawing.SystemColors.Control;
            this.winButton3.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Bitmap, Xceed.Editors.ButtonImageType.DropDownButton);
            this.winButton3.CanSelect = false;
            this.winButton3.CausesValidation = false;
            this.winButton3.Dock = System.Windows.Forms.DockStyle.Right;
            this.winButton3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.winButton3.Location = new System.Drawing.Point(202, 0);
            this.winButton3.Name = "winButton3";
            this.winButton3.Size = new System.Drawing.Size(16, 19);
            this.winButton3.TabIndex = 1;
            // 
            // lblFormat
            // 
            this.lblFormat.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFormat.Location = new System.Drawing.Point(0, 0);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(100, 21);
            this.lblFormat.TabIndex = 4;
            this.lblFormat.Text = "Format:";
            this.lblFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(558, 4);
            this.panel9.TabIndex = 106;
            // 
            // panelOptionsDate
            // 
            this.panelOptionsDate.Controls.Add(this.panelMonths);
            this.panelOptionsDate.Controls.Add(this.panelDaysRadio);
            this.panelOptionsDate.Controls.Add(this.panelDaysCheck);
            this.panelOptionsDate.Controls.Add(this.panel7);
            this.panelOptionsDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsDate.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsDate.Name = "panelOptionsDate";
            this.panelOptionsDate.Size = new System.Drawing.Size(558, 140);
            this.panelOptionsDate.TabIndex = 0;
            this.panelOptionsDate.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // panelMonths
            // 
            this.panelMonths.Controls.Add(this.winPanel5);
            this.panelMonths.Controls.Add(this.winPanel2);
            this.panelMonths.Controls.Add(this.winPanel4);
            this.panelMonths.Controls.Add(this.winPanel3);
            this.panelMonths.Controls.Add(this.lblMonths);
            this.panelMonths.Controls.Add(this.panel11);
            this.panelMonths.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMonths.DockPadding.Top = 4;
            this.panelMonths.Location = new System.Drawing.Point(280, 256);
            this.panelMonths.Name = "panelMonths";
            this.panelMonths.Size = new System.Drawing.Size(278, 136);
            this.panelMonths.TabIndex = 3;
            this.panelMonths.Visible = false;
            // 
            // winPanel5
            // 
            this.winPanel5.Controls.Add(this.chkDec);
            this.winPanel5.Controls.Add(this.chkNov);
            this.winPanel5.Controls.Add(this.chkOct);
            this.winPanel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel5.Location = new System.Drawing.Point(216, 72);
            this.winPanel5.Name = "winPanel5";
            this.winPanel5.Size = new System.Drawing.Size(72, 64);
            this.winPanel5.TabIndex = 4;
            // 
            // chkDec
            // 
            this.chkDec.Checked = false;
            this.chkDec.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDec.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDec.Location = new System.Drawing.Point(0, 40);
            this.chkDec.Name = "chkDec";
            this.chkDec.Size = new System.Drawing.Size(72, 20);
            this.chkDec.TabIndex = 2;
            this.chkDec.Text = "dec";
            // 
            // chkNov
            // 
            this.chkNov.Checked = false;
            this.chkNov.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkNov.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkNov.Location = new System.Drawing.Point(0, 20);
            this.chkNov.Name = "chkNov";
            this.chkNov.Size = new System.Drawing.Size(72, 20);
            this.chkNov.TabIndex = 1;
            this.chkNov.Text = "nov";
            // 
            // chkOct
            // 
            this.chkOct.Checked = false;
            this.chkOct.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkOct.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkOct.Location = new System.Drawing.Point(0, 0);
            this.chkOct.Name = "chkOct";
            this.chkOct.Size = new System.Drawing.Size(72, 20);
            this.chkOct.TabIndex = 0;
            this.chkOct.Text = "oct";
            // 
            // winPanel2
            // 
            this.winPanel2.Controls.Add(this.chkSep);
            this.winPanel2.Controls.Add(this.chkAug);
            this.winPanel2.Controls.Add(this.chkJul);
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel2.Location = new System.Drawing.Point(144, 72);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(72, 64);
            this.winPanel2.TabIndex = 3;
            // 
            // chkSep
            // 
            this.chkSep.Checked = false;
            this.chkSep.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkSep.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkSep.Location = new System.Drawing.Point(0, 40);
            this.chkSep.Name = "chkSep";
            this.chkSep.Size = new System.Drawing.Size(72, 20);
            this.chkSep.TabIndex = 2;
            this.chkSep.Text = "sep";
            // 
            // chkAug
            // 
            this.chkAug.Checked = false;
            this.chkAug.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAug.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAug.Location = new System.Drawing.Point(0, 20);
            this.chkAug.Name = "chkAug";
            this.chkAug.Size = new System.Drawing.Size(72, 20);
            this.chkAug.TabIndex = 1;
            this.chkAug.Text = "aug";
            // 
            // chkJul
            // 
            this.chkJul.Checked = false;
            this.chkJul.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkJul.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkJul.Location = new System.Drawing.Point(0, 0);
            this.chkJul.Name = "chkJul";
            this.chkJul.Size = new System.Drawing.Size(72, 20);
            this.chkJul.TabIndex = 0;
            this.chkJul.Text = "jul";
            // 
            // winPanel4
            // 
            this.winPanel4.Controls.Add(this.chkJun);
            this.winPanel4.Controls.Add(this.chkMay);
            this.winPanel4.Controls.Add(this.chkApr);
            this.winPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel4.Location = new System.Drawing.Point(72, 72);
            this.winPanel4.Name = "winPanel4";
            this.winPanel4.Size = new System.Drawing.Size(72, 64);
            this.winPanel4.TabIndex = 2;
            // 
            // chkJun
            // 
            this.chkJun.Checked = false;
            this.chkJun.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkJun.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkJun.Location = new System.Drawing.Point(0, 40);
            this.chkJun.Name = "chkJun";
            this.chkJun.Size = new System.Drawing.Size(72, 20);
            this.chkJun.TabIndex = 2;
            this.chkJun.Text = "jun";
            // 
            // chkMay
            // 
            this.chkMay.Checked = false;
            this.chkMay.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkMay.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkMay.Location = new System.Drawing.Point(0, 20);
            this.chkMay.Name = "chkMay";
            this.chkMay.Size = new System.Drawing.Size(72, 20);
            this.chkMay.TabIndex = 1;
            this.chkMay.Text = "may";
            // 
            // chkApr
            // 
            this.chkApr.Checked = false;
            this.chkApr.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkApr.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkApr.Location = new System.Drawing.Point(0, 0);
            this.chkApr.Name = "chkApr";
            this.chkApr.Size = new System.Drawing.Size(72, 20);
            this.chkApr.TabIndex = 0;
            this.chkApr.Text = "apr";
            // 
            // winPanel3
            // 
            this.winPanel3.Controls.Add(this.chkMar);
            this.winPanel3.Controls.Add(this.chkFeb);
            this.winPanel3.Controls.Add(this.chkJan);
            this.winPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel3.Location = new System.Drawing.Point(0, 72);
            this.winPanel3.Name = "winPanel3";
            this.winPanel3.Size = new System.Drawing.Size(72, 64);
            this.winPanel3.TabIndex = 1;
            // 
            // chkMar
            // 
            this.chkMar.Checked = false;
            this.chkMar.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkMar.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkMar.Location = new System.Drawing.Point(0, 40);
            this.chkMar.Name = "chkMar";
            this.chkMar.Size = new System.Drawing.Size(72, 20);
            this.chkMar.TabIndex = 2;
            this.chkMar.Text = "mar";
            // 
            // chkFeb
            // 
            this.chkFeb.Checked = false;
            this.chkFeb.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkFeb.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkFeb.Location = new System.Drawing.Point(0, 20);
            this.chkFeb.Name = "chkFeb";
            this.chkFeb.Size = new System.Drawing.Size(72, 20);
            this.chkFeb.TabIndex = 1;
            this.chkFeb.Text = "feb";
            // 
            // chkJan
            // 
            this.chkJan.Checked = false;
            this.chkJan.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkJan.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkJan.Location = new System.Drawing.Point(0, 0);
            this.chkJan.Name = "chkJan";
            this.chkJan.Size = new System.Drawing.Size(72, 20);
            this.chkJan.TabIndex = 0;
            this.chkJan.Text = "jan";
            // 
            // lblMonths
            // 
            this.lblMonths.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMonths.Location = new System.Drawing.Point(0, 52);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(278, 20);
            this.lblMonths.TabIndex = 26;
            this.lblMonths.Text = "Of the month(s):";
            this.lblMonths.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.comboMonthsDayName);
            this.panel11.Controls.Add(this.comboMonthsWeekNo);
            this.panel11.Controls.Add(this.comboMonthsDayNo);
            this.panel11.Controls.Add(this.radioMonthsThe);
            this.panel11.Controls.Add(this.radioMonthsDay);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 4);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(278, 48);
            this.panel11.TabIndex = 0;
            // 
            // comboMonthsDayName
            // 
            this.comboMonthsDayName.AllowFreeText = false;
            this.comboMonthsDayName.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
                                                                                         new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.comboMonthsDayName.Controls.Add(this.comboMonthsDayName.TextBoxArea);
            this.comboMonthsDayName.Controls.Add(this.winButton2);
            this.comboMonthsDayName.DropDownButton = this.winButton2;
            this.comboMonthsDayName.DropDownControl.Size = new System.Drawing.Size(94, 112);
            this.comboMonthsDayName.DropDownControl.TabIndex = 0;
            this.comboMonthsDayName.DropDownResizable = false;
            this.comboMonthsDayName.Enabled = false;
            this.comboMonthsDayName.Location = new System.Drawing.Point(144, 24);
            this.comboMonthsDayName.Name = "comboMonthsDayName";
            this.comboMonthsDayName.Size = new System.Drawing.Size(96, 20);
            this.comboMonthsDayName.TabIndex = 4;
            this.comboMonthsDayName.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // comboMonthsDayName.TextBoxArea
            // 
            this.comboMonthsDayName.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboMonthsDayName.TextBoxArea.HideCaret = true;
            this.comboMonthsDayName.TextBoxArea.Name = "";
            this.comboMonthsDayName.TextBoxArea.ReadOnly = true;
            this.comboMonthsDayName.TextBoxArea.SelectOnFocus = true;
            this.comboMonthsDayName.TextBoxArea.TabIndex = 0;
            this.comboMonthsDayName.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboMonthsDayName_TextBoxArea_MouseDown);
            // 
            // winButton2
            // 
            this.winButton2.BackColor = System.Drawing.SystemColors.Control;
            this.winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Bitmap, Xceed.Editors.ButtonImageType.DropDownButton);
            this.winButton2.CanSelect = false;
            this.winButton2.CausesValidation = false;
            this.winButton2.Dock = System.Windows.Forms.DockStyle.Right;
            this.winButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.winButton2.Location = new System.Drawing.Point(78, 0);
            this.winButton2.Name = "winButton2";
            this.winButton2.Size = new System.Drawing.Size(16, 18);
            this.winButton2.TabIndex = 1;
            // 
            // comboMonthsWeekNo
            // 
            this.comboMonthsWeekNo.AllowFreeText = false;
            this.comboMonthsWeekNo.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
                                                                                       new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.comboMonthsWeekNo.Controls.Add(this.comboMonthsWeekNo.TextBoxArea);
            this.comboMonthsWeekNo.Controls.Add(this.winButton1);
            this.comboMonthsWeekNo.DropDownButton = this.winButton1;
            this.comboMonthsWeekNo.DropDownControl.Size = new System.Drawing.Size(78, 80);
            this.comboMonthsWeekNo.DropDownControl.TabIndex = 0;
            this.comboMonthsWeekNo.DropDownResizable = false;
            this.comboMonthsWeekNo.Enabled = false;
            this.comboMonthsWeekNo.Location = new System.Drawing.Point(60, 24);
            this.comboMonthsWeekNo.Name = "comboMonthsWeekNo";
            this.comboMonthsWeekNo.Size = new System.Drawing.Size(80, 20);
            this.comboMonthsWeekNo.TabIndex = 3;
            this.comboMonthsWeekNo.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // comboMonthsWeekNo.TextBoxArea
            // 
            this.comboMonthsWeekNo.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboMonthsWeekNo.TextBoxArea.HideCaret = true;
            this.comboMonthsWeekNo.TextBoxArea.Name = "";
            this.comboMonthsWeekNo.TextBoxArea.ReadOnly = true;
            this.comboMonthsWeekNo.TextBoxArea.SelectOnFocus = true;
            this.comboMonthsWeekNo.TextBoxArea.TabIndex = 0;
            this.comboMonthsWeekNo.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboMonthsWeekNo_TextBoxArea_MouseDown);
            // 
            // winButton1
            // 
            this.winButton1.BackColor = System.Drawing.SystemColors.Control;
            this.winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Bitmap, Xceed.Editors.ButtonImageType.DropDownButton);
            this.winButton1.CanSelect = false;
            this.winButton1.CausesValidation = false;
            this.winButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.winButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.winButton1.Location = new System.Drawing.Point(62, 0);
            this.winButton1.Name = "winButton1";
            this.winButton1.Size = new System.Drawing.Size(16, 18);
            this.winButton1.TabIndex = 1;
            // 
            // comboMonthsDayNo
            // 
            this.comboMonthsDayNo.AllowFreeText = false;
            this.comboMonthsDayNo.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
                                                                                      new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.comboMonthsDayNo.Controls.Add(this.comboMonthsDayNo.TextBoxArea);
            this.comboMonthsDayNo.Controls.Add(this.btnSendReport);
            this.comboMonthsDayNo.DropDownButton = this.btnSendReport;
            this.comboMonthsDayNo.DropDownControl.Size = new System.Drawing.Size(74, 176);
            this.comboMonthsDayNo.DropDownControl.TabIndex = 0;
            this.comboMonthsDayNo.DropDownResizable = false;
            this.comboMonthsDayNo.Location = new System.Drawing.Point(60, 0);
            this.comboMonthsDayNo.Name = "comboMonthsDayNo";
            this.comboMonthsDayNo.Size = new System.Drawing.Size(52, 20);
            this.comboMonthsDayNo.TabIndex = 2;
            this.comboMonthsDayNo.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // comboMonthsDayNo.TextBoxArea
            // 
            this.comboMonthsDayNo.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboMonthsDayNo.TextBoxArea.HideCaret = true;
            this.comboMonthsDayNo.TextBoxArea.Name = "";
            this.comboMonthsDayNo.TextBoxArea.ReadOnly = true;
            this.comboMonthsDayNo.TextBoxArea.SelectOnFocus = true;
            this.comboMonthsDayNo.TextBoxArea.TabIndex = 0;
            this.comboMonthsDayNo.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboMonthsDayNo_TextBoxArea_MouseDown);
            // 
            // btnSendReport
            // 
            this.btnSendReport.BackColor = System.Drawing.SystemColors.Control;
            this.btnSendReport.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Bitmap, Xceed.Editors.ButtonImageType.DropDownButton);
            this.btnSendReport.CanSelect = false;
            this.btnSendReport.CausesValidation = false;
            this.btnSendReport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSendReport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendReport.Location = new System.Drawing.Point(34, 0);
            this.btnSendReport.Name = "btnSendReport";
            this.btnSendReport.Size = new System.Drawing.Size(16, 18);
            this.btnSendReport.TabIndex = 1;
            // 
            // radioMonthsThe
            // 
            this.radioMonthsThe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioMonthsThe.Location = new System.Drawing.Point(0, 24);
            this.radioMonthsThe.Name = "radioMonthsThe";
            this.radioMonthsThe.Size = new System.Drawing.Size(60, 20);
            this.radioMonthsThe.TabIndex = 1;
            this.radioMonthsThe.Text = "The";
            this.radioMonthsThe.CheckedChanged += new System.EventHandler(this.radioMonthsThe_CheckedChanged);
            // 
            // radioMonthsDay
            // 
            this.radioMonthsDay.Checked = true;
            this.radioMonthsDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioMonthsDay.Location = new System.Drawing.Point(0, 0);
            this.radioMonthsDay.Name = "radioMonthsDay";
            this.radioMonthsDay.Size = new System.Drawing.Size(60, 20);
            this.radioMonthsDay.TabIndex = 0;
            this.radioMonthsDay.TabStop = true;
            this.radioMonthsDay.Text = "Day";
            this.radioMonthsDay.CheckedChanged += new System.EventHandler(this.radioMonthsDay_CheckedChanged);
            // 
            // panelDaysRadio
            // 
            this.panelDaysRadio.Controls.Add(this.radioSunday);
            this.panelDaysRadio.Controls.Add(this.radioSaturday);
            this.panelDaysRadio.Controls.Add(this.radioFriday);
            this.panelDaysRadio.Controls.Add(this.radioThursday);
            this.panelDaysRadio.Controls.Add(this.radioWednesday);
            this.panelDaysRadio.Controls.Add(this.radioTuesday);
            this.panelDaysRadio.Controls.Add(this.radioMonday);
            this.panelDaysRadio.Controls.Add(this.lblDaysRadio);
            this.panelDaysRadio.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDaysRadio.DockPadding.Top = 4;
            this.panelDaysRadio.Location = new System.Drawing.Point(280, 128);
            this.panelDaysRadio.Name = "panelDaysRadio";
            this.panelDaysRadio.Size = new System.Drawing.Size(278, 128);
            this.panelDaysRadio.TabIndex = 2;
            this.panelDaysRadio.Visible = false;
            // 
            // radioSunday
            // 
            this.radioSunday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioSunday.Location = new System.Drawing.Point(124, 44);
            this.radioSunday.Name = "radioSunday";
            this.radioSunday.Size = new System.Drawing.Size(124, 20);
            this.radioSunday.TabIndex = 6;
            this.radioSunday.Text = "sun";
            // 
            // radioSaturday
            // 
            this.radioSaturday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioSaturday.Location = new System.Drawing.Point(124, 24);
            this.radioSaturday.Name = "radioSaturday";
            this.radioSaturday.Size = new System.Drawing.Size(124, 20);
            this.radioSaturday.TabIndex = 5;
            this.radioSaturday.Text = "sat";
            // 
            // radioFriday
            // 
            this.radioFriday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioFriday.Location = new System.Drawing.Point(0, 104);
            this.radioFriday.Name = "radioFriday";
            this.radioFriday.Size = new System.Drawing.Size(124, 20);
            this.radioFriday.TabIndex = 4;
            this.radioFriday.Text = "fri";
            // 
            // radioThursday
            // 
            this.radioThursday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioThursday.Location = new System.Drawing.Point(0, 84);
            this.radioThursday.Name = "radioThursday";
            this.radioThursday.Size = new System.Drawing.Size(124, 20);
            this.radioThursday.TabIndex = 3;
            this.radioThursday.Text = "thu";
            // 
            // radioWednesday
            // 
            this.radioWednesday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioWednesday.Location = new System.Drawing.Point(0, 64);
            this.radioWednesday.Name = "radioWednesday";
            this.radioWednesday.Size = new System.Drawing.Size(124, 20);
            this.radioWednesday.TabIndex = 2;
            this.radioWednesday.Text = "wed";
            // 
            // radioTuesday
            // 
            this.radioTuesday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioTuesday.Location = new System.Drawing.Point(0, 44);
            this.radioTuesday.Name = "radioTuesday";
            this.radioTuesday.Size = new System.Drawing.Size(124, 20);
            this.radioTuesday.TabIndex = 1;
            this.radioTuesday.Text = "tue";
            // 
            // radioMonday
            // 
            this.radioMonday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioMonday.Location = new System.Drawing.Point(0, 24);
            this.radioMonday.Name = "radioMonday";
            this.radioMonday.Size = new System.Drawing.Size(124, 20);
            this.radioMonday.TabIndex = 0;
            this.radioMonday.TabStop = true;
            this.radioMonday.Text = "mon";
            // 
            // lblDaysRadio
            // 
            this.lblDaysRadio.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDaysRadio.Location = new System.Drawing.Point(0, 4);
            this.lblDaysRadio.Name = "lblDaysRadio";
            this.lblDaysRadio.Size = new System.Drawing.Size(278, 20);
            this.lblDaysRadio.TabIndex = 27;
            this.lblDaysRadio.Text = "Select the day of the week:";
            this.lblDaysRadio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDaysCheck
            // 
            this.panelDaysCheck.Controls.Add(this.winPanel10);
            this.panelDaysCheck.Controls.Add(this.winPanel9);
            this.panelDaysCheck.Controls.Add(this.lblDaysCheck);
            this.panelDaysCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDaysCheck.DockPadding.Top = 4;
            this.panelDaysCheck.Location = new System.Drawing.Point(280, 0);
            this.panelDaysCheck.Name = "panelDaysCheck";
            this.panelDaysCheck.Size = new System.Drawing.Size(278, 128);
            this.panelDaysCheck.TabIndex = 1;
            // 
            // winPanel10
            // 
            this.winPanel10.Controls.Add(this.chkSunday);
            this.winPanel10.Controls.Add(this.chkSaturday);
            this.winPanel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel10.Location = new System.Drawing.Point(124, 24);
            this.winPanel10.Name = "winPanel10";
            this.winPanel10.Size = new System.Drawing.Size(124, 104);
            this.winPanel10.TabIndex = 25;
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
            this.winPanel9.Location = new System.Drawing.Point(0, 24);
            this.winPanel9.Name = "winPanel9";
            this.winPanel9.Size = new System.Drawing.Size(124, 104);
            this.winPanel9.TabIndex = 24;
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
            // lblDaysCheck
            // 
            this.lblDaysCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDaysCheck.Location = new System.Drawing.Point(0, 4);
            this.lblDaysCheck.Name = "lblDaysCheck";
            this.lblDaysCheck.Size = new System.Drawing.Size(278, 20);
            this.lblDaysCheck.TabIndex = 26;
            this.lblDaysCheck.Text = "Select the day(s) of the week:";
            this.lblDaysCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panelStart);
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.panelInterval);
            this.panel7.Controls.Add(this.panel4);
            this.panel7.Controls.Add(this.panel10);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(280, 140);
            this.panel7.TabIndex = 0;
            // 
            // panelStart
            // 
            this.panelStart.Controls.Add(this.txtStartTime);
            this.panelStart.Controls.Add(this.lblStartTime);
            this.panelStart.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStart.Location = new System.Drawing.Point(0, 29);
            this.panelStart.Name = "panelStart";
            this.panelStart.Size = new System.Drawing.Size(272, 20);
            this.panelStart.TabIndex = 1;
            this.panelStart.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // txtStartTime
            // 
            this.txtStartTime.TextBoxArea.Mask = "99:99";
            this.txtStartTime.TextBoxArea.Name = "";
            this.txtStartTime.TextBoxArea.SelectOnFocus = true;
            this.txtStartTime.TextBoxArea.TabIndex = 0;
            this.txtStartTime.DropDownButton = null;
            this.txtStartTime.Controls.Add(this.txtStartTime.TextBoxArea);
            this.txtStartTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStartTime.Location = new System.Drawing.Point(120, 0);
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Size = new System.Drawing.Size(48, 20);
            this.txtStartTime.TabIndex = 25;
            this.txtStartTime.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblStartTime
            // 
            this.lblStartTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStartTime.Location = new System.Drawing.Point(0, 0);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(120, 20);
            this.lblStartTime.TabIndex = 21;
            this.lblStartTime.Text = "Start time:";
            this.lblStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 25);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(272, 4);
            this.panel8.TabIndex = 16;
            // 
            // panelInterval
            // 
            this.panelInterval.Controls.Add(this.comboInterval);
            this.panelInterval.Controls.Add(this.lblInterval);
            this.panelInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInterval.Location = new System.Drawing.Point(0, 4);
            this.panelInterval.Name = "panelInterval";
            this.panelInterval.Size = new System.Drawing.Size(272, 21);
            this.panelInterval.TabIndex = 0;
            // 
            // comboInterval
            // 
            this.comboInterval.AllowFreeText = false;
            this.comboInterval.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
                                                                                    new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.comboInterval.Controls.Add(this.comboInterval.TextBoxArea);
            this.comboInterval.Controls.Add(this.btnInterval);
            this.comboInterval.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboInterval.DropDownButton = this.btnInterval;
            this.comboInterval.DropDownControl.Size = new System.Drawing.Size(146, 48);
            this.comboInterval.DropDownControl.TabIndex = 0;
            this.comboInterval.DropDownResizable = false;
            this.comboInterval.Location = new System.Drawing.Point(120, 0);
            this.comboInterval.Name = "comboInterval";
            this.comboInterval.Size = new System.Drawing.Size(148, 21);
            this.comboInterval.TabIndex = 3;
            this.comboInterval.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.comboInterval.SelectedIndexChanged += new System.EventHandler(this.comboInterval_SelectedIndexChanged);
            // 
            // comboInterval.TextBoxArea
            // 
            this.comboInterval.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboInterval.TextBoxArea.HideCaret = true;
            this.comboInterval.TextBoxArea.Name = "";
            this.comboInterval.TextBoxArea.ReadOnly = true;
            this.comboInterval.TextBoxArea.SelectOnFocus = true;
            this.comboInterval.TextBoxArea.TabIndex = 0;
            this.comboInterval.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboInterval_TextBoxArea_MouseDown);
            // 
            // btnInterval
            // 
            this.btnInterval.BackColor = System.Drawing.SystemColors.Control;
            this.btnInterval.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Bitmap, Xceed.Editors.ButtonImageType.DropDownButton);
            this.btnInterval.CanSelect = false;
            this.btnInterval.CausesValidation = false;
            this.btnInterval.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnInterval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnInterval.Location = new System.Drawing.Point(130, 0);
            this.btnInterval.Name = "btnInterval";
            this.btnInterval.Size = new System.Drawing.Size(16, 19);
            this.btnInterval.TabIndex = 1;
            // 
            // lblInterval
            // 
            this.lblInterval.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblInterval.Location = new System.Drawing.Point(0, 0);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(120, 21);
            this.lblInterval.TabIndex = 4;
            this.lblInterval.Text = "Send report:";
            this.lblInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(272, 4);
            this.panel4.TabIndex = 14;
            // 
            // panel10
            // 
            this.panel10.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel10.Location = new System.Drawing.Point(272, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(8, 140);
            this.panel10.TabIndex = 18;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(10, 30);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(16, 229);
            this.panel3.TabIndex = 102;
            // 
            // chkAutoGen
            // 
            this.chkAutoGen.Checked = false;
            this.chkAutoGen.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAutoGen.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAutoGen.Location = new System.Drawing.Point(10, 10);
            this.chkAutoGen.Name = "chkAutoGen";
            this.chkAutoGen.Size = new System.Drawing.Size(574, 20);
            this.chkAutoGen.TabIndex = 0;
            this.chkAutoGen.Text = "auto generate";
            this.chkAutoGen.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.chkAutoGen.CheckedChanged += new System.EventHandler(this.chkAutoGen_CheckedChanged);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.panelButtonsSep1);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.panelButtonsTop1);
            this.panelButtons.Controls.Add(this.panelButtonsTop2);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 259);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(574, 29);
            this.panelButtons.TabIndex = 99;
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(386, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtonsSep1
            // 
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonsSep1.Location = new System.Drawing.Point(478, 5);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
            this.panelButtonsSep1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(482, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "BTN_CANCEL";
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHelp.Location = new System.Drawing.Point(0, 5);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(92, 24);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "BTN_HELP";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panelButtonsTop1
            // 
            this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
            this.panelButtonsTop1.Name = "panelButtonsTop1";
            this.panelButtonsTop1.Size = new System.Drawing.Size(574, 4);
            this.panelButtonsTop1.TabIndex = 0;
            // 
            // panelButtonsTop2
            // 
            this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop2.Name = "panelButtonsTop2";
            this.panelButtonsTop2.Size = new System.Drawing.Size(574, 1);
            this.panelButtonsTop2.TabIndex = 1;
            // 
            // frmAutoGen
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(594, 343);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelCaption);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 345);
            this.Name = "frmAutoGen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmAutoGen";
            this.panelCaption.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelOptions.ResumeLayout(false);
            this.winPanel1.ResumeLayout(false);
            this.winPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTo)).EndInit();
            this.txtTo.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboFormat.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFormat)).EndInit();
            this.comboFormat.ResumeLayout(false);
            this.panelOptionsDate.ResumeLayout(false);
            this.panelMonths.ResumeLayout(false);
            this.winPanel5.ResumeLayout(false);
            this.winPanel2.ResumeLayout(false);
            this.winPanel4.ResumeLayout(false);
            this.winPanel3.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboMonthsDayName.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMonthsDayName)).EndInit();
            this.comboMonthsDayName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboMonthsWeekNo.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMonthsWeekNo)).EndInit();
            this.comboMonthsWeekNo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboMonthsDayNo.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMonthsDayNo)).EndInit();
            this.comboMonthsDayNo.ResumeLayout(false);
            this.panelDaysRadio.ResumeLayout(false);
            this.panelDaysCheck.ResumeLayout(false);
            this.winPanel10.ResumeLayout(false);
            this.winPanel9.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panelStart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTime)).EndInit();
            this.panelInterval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboInterval.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterval)).EndInit();
            this.comboInterval.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
