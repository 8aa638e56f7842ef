/*
 * Provides the first page of a two-step schedule wizard, where the user turns on a weekly
 * quarter-hour grid and/or a date condition. Init copies values from ItemDataList into the
 * controls, and ValidateData copies them back; the wizard then moves on through GetNextStep to
 * ucStep2. LoadPropertyData and SavePropertyData move the same ItemDataList keys to and from one
 * PP4_SCHEDULES record, which is located by its primary key. In that record the weekly grid is
 * spread over 96 quarter-hour columns, each holding one '1'/'0' character per day. The event
 * handlers keep panels enabled to match the checkboxes and keep the date button captions in step
 * with the calendars.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Exchanges data with the wizard only through ItemDataList keys such as USE_WEEK_SCHEDULE,
	/// WEEK_SCHEDULE and DATE_SCHEDULE_1, so the same keys must match in Init, ValidateData,
	/// LoadPropertyData and SavePropertyData.
	/// </summary>
	public class ucStep1 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
        private System.Windows.Forms.Panel panelWeek;
        private System.Windows.Forms.Panel panelWeekLeft;
        /// <summary>
        /// Weekly grid editor; its Week and Interval values are what the WEEK_SCHEDULE and
        /// WEEK_SCHEDULE_INTERVAL keys carry.
        /// </summary>
        private QuariTo.PolicyPatrol.UI.DateTimePickerWF dateTimePickerWF;
        private Xceed.Editors.WinCheckBox chkWeek;
        private Xceed.Editors.WinCheckBox chkDate;
        private Xceed.Editors.WinPanel winPanel3;
        private Xceed.Editors.WinComboBox comboDate;
        private Xceed.Editors.WinButton btnDateDropDown;
        private Xceed.Editors.WinButton btnDate1;
        private Xceed.Editors.WinButton btnDate2;
        private Xceed.Editors.WinButton btnSep;
        private Xceed.Editors.WinButton btnDateAnd;
        private Xceed.Editors.WinCalendar calendarDate1;
        private Xceed.Editors.WinCalendar calendarDate2;
        private Xceed.Editors.WinButton btnCalendarDate1Today;
        private Xceed.Editors.WinButton btnCalendarDate2Today;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.PictureBox picCaption;
        private Xceed.Editors.WinPanel winPanel1;
        /// <summary>
        /// Year-ignoring flag that is loaded and saved as DATE_SCHEDULE_IGNORE_YEAR and also
        /// decides how the date buttons are captioned.
        /// </summary>
        private Xceed.Editors.WinCheckBox chkIgnoreDateNew;
        private Xceed.Editors.WinCheckBox chkCalendarDate1IgnoreYearNOTUSED;
        private Xceed.Editors.WinCheckBox chkCalendarDate2IgnoreYearNOTUSED;
        /// <summary>
        /// Holds the operator combo and both date buttons; chkDate_CheckedChanged enables and
        /// disables it as a whole.
        /// </summary>
        private Xceed.Editors.WinPanel panelDateNew;
        private System.Windows.Forms.Panel panelIgnoreYear;
        private Xceed.Editors.WinPanel panelOptionsNew;
        private System.Windows.Forms.Panel panelIgnoreYearSep;
    
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ucStep1()
        {
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // Font and saved size are applied right after InitializeComponent, before the
                // localized texts are set.
                Resources.ResourceUtils.UpdateFont(this);
                Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                this.chkWeek.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_CHKWEEK");
                this.chkDate.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_CHKDATE");
                this.lblDate.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_LBLDATEIS");
                // The order of these five items fixes the index stored as DATE_SCHEDULE_TYPE and
                // DATE_OP: 0 equals, 1 after, 2 before, 3 between, 4 not between.
                // comboDate_SelectedIndexChanged depends on indices 3 and 4 being the two-date
                // cases.
                this.comboDate.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_EQUALS"));
                this.comboDate.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISAFTER"));
                this.comboDate.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISBEFORE"));
                this.comboDate.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISBETWEEN"));
                this.comboDate.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISNOTBETWEEN"));
                this.btnDateAnd.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_LBLAND");
                this.chkIgnoreDateNew.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_CHKIGONREYEARNEW");
            }
            catch (Exception ex)
            {
                // Any failure here is shown in a dialog and not rethrown, so the control can still
                // be created with only part of its setup done.
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Only on explicit disposal, the current size is stored so that
                    // LoadControlSize in the constructor can restore it the next time.
                    Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if(components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose (disposing);
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Reports step 1 of 2 with Back disabled and Next enabled. It then fills the controls from
        /// ItemDataList. The out parameters are all assigned before the try block, so they are set
        /// even if loading the controls throws.
        /// </summary>
        public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 2;

			Title = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_TITLEDESC");

            InformationText = "";

            // The hidden picCaption only serves as the holder of the image handed to the wizard
            // frame.
            WizardImage = this.picCaption.Image;
            PropertiesImage = this.picCaption.Image;	

			EnableBack = false;
			EnableNext = true;

            try
            {
                this.chkWeek.Checked = this.ItemDataList.GetItemValueBool("USE_WEEK_SCHEDULE", false);


                // The grid is loaded only when the week option is on and a WEEK_SCHEDULE value
                // exists. Otherwise the picker keeps its designer default, the FullHour interval.
                if (this.chkWeek.Checked && this.ItemDataList.ValueExists("WEEK_SCHEDULE"))
                {
                    this.dateTimePickerWF.Interval = (QuariTo.PolicyPatrol.UI.DateTimePickerWF.ScheduleInterval)this.ItemDataList.GetItemValue("WEEK_SCHEDULE_INTERVAL");
                    this.dateTimePickerWF.Week     = (QuariTo.PolicyPatrol.UI.DateTimePickerWF.ScheduleWeek)this.ItemDataList.GetItemValue("WEEK_SCHEDULE");
                }

                this.chkDate.Checked          = this.ItemDataList.GetItemValueBool("USE_DATE_SCHEDULE", false);
                // A missing DATE_SCHEDULE_TYPE falls back to 0, the "equals" item.
                this.comboDate.SelectedIndex  = this.ItemDataList.GetItemValueInt("DATE_SCHEDULE_TYPE", 0);
                // A missing date falls back to the current time, so a new schedule starts on
                // today.
                this.calendarDate1.SelectedDate = (DateTime)this.ItemDataList.GetItemValue("DATE_SCHEDULE_1", DateTime.Now);
                this.calendarDate2.SelectedDate = (DateTime)this.ItemDataList.GetItemValue("DATE_SCHEDULE_2", DateTime.Now);
                // The dates are set before this flag. When the flag becomes checked,
                // chkIgnoreDateNew_CheckedChanged then formats both captions from the dates just
                // loaded.
                this.chkIgnoreDateNew.Checked = this.ItemDataList.GetItemValueBool("DATE_SCHEDULE_IGNORE_YEAR", false);
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
            }
		}

		/// <summary>
		/// Copies every control value into ItemDataList first, so the edits are kept even when
		/// validation then fails. It returns false only when neither schedule kind is selected.
		/// ShowMessages decides whether that case is also explained to the user.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
            try
            {
                this.ItemDataList.UpdateItem("USE_WEEK_SCHEDULE", this.chkWeek.Checked);
                // The grid and its interval are stored even when chkWeek is off, so turning the
                // option back on later restores the same grid.
                this.ItemDataList.UpdateItem("WEEK_SCHEDULE", this.dateTimePickerWF.Week);
                this.ItemDataList.UpdateItem("WEEK_SCHEDULE_INTERVAL", this.dateTimePickerWF.Interval);

                this.ItemDataList.UpdateItem("USE_DATE_SCHEDULE", this.chkDate.Checked);
                this.ItemDataList.UpdateItem("DATE_SCHEDULE_TYPE", this.comboDate.SelectedIndex);
                this.ItemDataList.UpdateItem("DATE_SCHEDULE_1", this.calendarDate1.SelectedDate);
                this.ItemDataList.UpdateItem("DATE_SCHEDULE_2", this.calendarDate2.SelectedDate);
                this.ItemDataList.UpdateItem("DATE_SCHEDULE_IGNORE_YEAR", this.chkIgnoreDateNew.Checked);

                // A schedule needs at least one of the two kinds; with both unchecked it has no
                // condition at all.
                if (!this.chkWeek.Checked && !this.chkDate.Checked)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(this.FindForm(),
                            ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_VALIDATION_NOSCHEDULESELECTED"),
                            ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    return false;
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
            }
            return true;
		}

		/// <summary>
		/// Builds a new ucStep2 on each call rather than reusing one.
		/// </summary>
		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetNextStep()
		{
            try
            {
                return new QuariTo.PolicyPatrol.Email.Administration.Components.ucStep2();
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
            }
            return null;
		}

		/// <summary>
		/// Reads the schedule whose primary key is ItemIdentifier, given as a decimal string, and
		/// fills ItemDataList with it. A non-numeric identifier makes Convert.ToInt32 throw, and
		/// the catch then reports the error and returns false. It returns false too when the table
		/// cannot be opened or the record is not found.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
            try
            {
			// The progress form is closed by hand before each early return below, so any new exit
			// path must call CloseIt as well.
			ProgressFormEx PF = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

            string Name = "";
            string Desc = "";
            string CreatedDate = "";
            string CreatedUser = "";
            string ModifiedDate = "";
            string ModifiedUser = "";

            bool UseWeekSch = false;
            int WeekSchInterval = 0;

            bool UseDateSch = false;
            bool DateSchIgnoreYear = false;
            int DateSchType = 0;
            DateTime DateSchDate1 = DateTime.Now;
            DateTime DateSchDate2 = DateTime.Now;

            QuariTo.PolicyPatrol.UI.DateTimePickerWF.ScheduleWeek WeekSchDays = new QuariTo.PolicyPatrol.UI.DateTimePickerWF.ScheduleWeek();

			CodeBase.Data4 dataSchedules = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_SCHEDULES");

			// The open of the table is checked through the shared codebase error code, not through
			// the Data4 object.
			if (Folder.Component.Computer.Codebase.errorCode != 0)
			{
				PF.CloseIt();
				Utils.frmDataError frm = new Utils.frmDataError(Folder.Component.Computer.Codebase);
				frm.ShowDialog();
				frm.Dispose();
				return false;
			}

			CodeBase.Field4 fidSCH_ID      = new CodeBase.Field4(dataSchedules, "SCH_ID");
			CodeBase.Field4 fidNAME        = new CodeBase.Field4(dataSchedules, "NAME");
			CodeBase.Field4 fidDESC        = new CodeBase.Field4(dataSchedules, "DESC");
			CodeBase.Field4 fidUSE_WEEK    = new CodeBase.Field4(dataSchedules, "USE_WEEK");
			CodeBase.Field4 fidWEEK_DISP   = new CodeBase.Field4(dataSchedules, "WEEK_DISP");
			CodeBase.Field4 fidUSE_DATE    = new CodeBase.Field4(dataSchedules, "USE_DATE");
			CodeBase.Field4 fidIGNORE_YR   = new CodeBase.Field4(dataSchedules, "IGNORE_YR");
			CodeBase.Field4 fidDATE_OP     = new CodeBase.Field4(dataSchedules, "DATE_OP");
			CodeBase.Field4 fidDATE_1      = new CodeBase.Field4(dataSchedules, "DATE_1");
			CodeBase.Field4 fidDATE_2      = new CodeBase.Field4(dataSchedules, "DATE_2");
			CodeBase.Field4 fidC_DATE      = new CodeBase.Field4(dataSchedules, "C_DATE");
			CodeBase.Field4 fidC_USER      = new CodeBase.Field4(dataSchedules, "C_USER");
			CodeBase.Field4 fidLM_DATE     = new CodeBase.Field4(dataSchedules, "LM_DATE");
			CodeBase.Field4 fidLM_USER     = new CodeBase.Field4(dataSchedules, "LM_USER");

			// Selecting TAG_PK makes seek search the primary-key index. The code treats a seek
			// result of 0 as "record found".
			dataSchedules.select("TAG_PK");

            CodeBase.Field4 fidSchTmp;
            string sTmpI00;
            string sTmpI15;
            string sTmpI30;
            string sTmpI45;

            string sValI00;
            string sValI15;
            string sValI30;
            string sValI45;

			if (dataSchedules.seek(Convert.ToInt32(ItemIdentifier)) == 0)
			{
				Name            = fidNAME.str();
				Desc            = fidDESC.str();
				CreatedDate     = fidC_DATE.str();
				CreatedUser     = fidC_USER.str();
				ModifiedDate    = fidLM_DATE.str();
				ModifiedUser    = fidLM_USER.str();

                // Flags are stored as integers, and only the value 1 reads as true; 0 or any other
                // value gives false.
                UseWeekSch      = fidUSE_WEEK.getInt() == 1;
                // WEEK_DISP holds the picker interval as a plain integer, which Init later casts
                // back to ScheduleInterval.
                WeekSchInterval = fidWEEK_DISP.getInt();
                UseDateSch      = fidUSE_DATE.getInt() == 1;
                DateSchIgnoreYear = fidIGNORE_YR.getInt() == 1;
                DateSchType     = fidDATE_OP.getInt();
                // Dates are stored as yyyyMMdd strings, the format written by SavePropertyData,
                // and converted back here.
                DateSchDate1    = MiscUtils.StrDateToDate(fidDATE_1.str());
                DateSchDate2    = MiscUtils.StrDateToDate(fidDATE_2.str());

                // Each hour i maps to four columns named "WK", then start hour and minute, then
                // end hour and minute. For i = 9 these are WK09000915, WK09150930, WK09300945 and
                // WK09451000. For i = 23 the last one wraps to WK23450000.
                for (int i = 0; i < 24; i++)
                {
                    sTmpI00 = "WK" + i.ToString("00") + "00" + i.ToString("00") + "15";
                    sValI00 = "";
                    sTmpI15 = "WK" + i.ToString("00") + "15" + i.ToString("00") + "30";
                    sValI15 = "";
                    sTmpI30 = "WK" + i.ToString("00") + "30" + i.ToString("00") + "45";
                    sValI30 = "";
                    sTmpI45 = "WK" + i.ToString("00") + "45" + (i < 23 ? (i + 1) : 0).ToString("00") + "00";
                    sValI45 = "";

                    fidSchTmp = new CodeBase.Field4(dataSchedules, sTmpI00);
                    sValI00 = fidSchTmp.str();

                    fidSchTmp = new CodeBase.Field4(dataSchedules, sTmpI15);
                    sValI15 = fidSchTmp.str();

                    fidSchTmp = new CodeBase.Field4(dataSchedules, sTmpI30);
                    sValI30 = fidSchTmp.str();

                    fidSchTmp = new CodeBase.Field4(dataSchedules, sTmpI45);
                    sValI45 = fidSchTmp.str();

				    // Character j of each column value is '1' when day j has that quarter
				    // selected; for example, "1100000" selects days 0 and 1 only. A value shorter
				    // than seven characters makes Substring throw, which the outer catch reports.
				    for (int j = 0; j < 7; j++)
				    {
					    WeekSchDays.Days[j].Hours[i].ZeroToFifteen =	sValI00.Substring(j, 1).Equals("1");
					    WeekSchDays.Days[j].Hours[i].FifteenToThirty =	sValI15.Substring(j, 1).Equals("1");
					    WeekSchDays.Days[j].Hours[i].ThrirtyToFortyFive =	sValI30.Substring(j, 1).Equals("1");
					    WeekSchDays.Days[j].Hours[i].FortyFiveToZero =	sValI45.Substring(j, 1).Equals("1");
				    }
                } 
			}
			else
			{
				// A missing record closes the progress form and reports a read error instead of
				// loading defaults.
				PF.CloseIt();
                MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read schedule entry"),
					ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// The values are copied into ItemDataList only after the table is closed. The list
			// also gets PKID, which SavePropertyData uses to seek the same record again.
			dataSchedules.close();

			//-----------------------------------

			this.ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
			this.ItemDataList.UpdateItem("NAME", Name);
			this.ItemDataList.UpdateItem("DESC", Desc);

            // Creation and modification fields are kept as the raw stored strings; only LM_DATE
            // and LM_USER are rewritten on save.
            this.ItemDataList.UpdateItem("C_DATE", CreatedDate);
            this.ItemDataList.UpdateItem("C_USER", CreatedUser);
            this.ItemDataList.UpdateItem("LM_DATE", ModifiedDate);
            this.ItemDataList.UpdateItem("LM_USER", ModifiedUser);

            this.ItemDataList.UpdateItem("USE_WEEK_SCHEDULE", UseWeekSch);
            this.ItemDataList.UpdateItem("WEEK_SCHEDULE", WeekSchDays);
            this.ItemDataList.UpdateItem("WEEK_SCHEDULE_INTERVAL", WeekSchInterval);

            this.ItemDataList.UpdateItem("USE_DATE_SCHEDULE", UseDateSch);
            this.ItemDataList.UpdateItem("DATE_SCHEDULE_TYPE", DateSchType);
            this.ItemDataList.UpdateItem("DATE_SCHEDULE_1", DateSchDate1);
            this.ItemDataList.UpdateItem("DATE_SCHEDULE_2", DateSchDate2);
            this.ItemDataList.UpdateItem("DATE_SCHEDULE_IGNORE_YEAR", DateSchIgnoreYear);

			PF.CloseIt();
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
                return false;
            }

			return true;
		}

		/// <summary>
		/// Overwrites an existing record found by the PKID that LoadPropertyData stored; it does
		/// not add a record. If the key is not found, it shows a write error and returns false.
		/// </summary>
		public override bool SavePropertyData()
		{
            try
            {
			ProgressFormEx PF = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

			CodeBase.Data4 dataSchedules = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_SCHEDULES");

			if (Folder.Component.Computer.Codebase.errorCode != 0)
			{
				PF.CloseIt();
				Utils.frmDataError frm = new Utils.frmDataError(Folder.Component.Computer.Codebase);
				frm.ShowDialog();
				frm.Dispose();
				return false;
			}

			CodeBase.Field4 fidSCH_ID         = new CodeBase.Field4(dataSchedules, "SCH_ID");
			CodeBase.Field4 fidNAME           = new CodeBase.Field4(dataSchedules, "NAME");
			CodeBase.Field4 fidDESC           = new CodeBase.Field4(dataSchedules, "DESC");
			CodeBase.Field4 fidUSE_WEEK       = new CodeBase.Field4(dataSchedules, "USE_WEEK");
			CodeBase.Field4 fidWEEK_DISP      = new CodeBase.Field4(dataSchedules, "WEEK_DISP");
			CodeBase.Field4 fidUSE_DATE       = new CodeBase.Field4(dataSchedules, "USE_DATE");
			CodeBase.Field4 fidIGNORE_YR      = new CodeBase.Field4(dataSchedules, "IGNORE_YR");
			CodeBase.Field4 fidDATE_OP        = new CodeBase.Field4(dataSchedules, "DATE_OP");
			CodeBase.Field4 fidDATE_1         = new CodeBase.Field4(dataSchedules, "DATE_1");
			CodeBase.Field4 fidDATE_2         = new CodeBase.Field4(dataSchedules, "DATE_2");
			CodeBase.Field4 fidLM_DATE        = new CodeBase.Field4(dataSchedules, "LM_DATE");
			CodeBase.Field4 fidLM_USER        = new CodeBase.Field4(dataSchedules, "LM_USER");

			dataSchedules.select("TAG_PK");
			if (dataSchedules.seek(this.ItemDataList.GetItemValueInt("PKID", 0)) == 0)
			{
				// All records are locked before any field is assigned, and unlocked only after the
				// whole weekly grid has been written.
				dataSchedules.lockAll();

				// The description goes through assignUnicode with two NUL characters appended,
				// while the timestamp below uses plain assign with one.
				fidDESC.assignUnicode(this.ItemDataList.GetItemValueStr("DESC", "") + "\0\0");

				// The modification time is stored as yyyyMMddHHmmss, and the modifying user is
				// taken from the connected computer's current user.
				fidLM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
				fidLM_USER.assignUnicode(this.Folder.Component.Computer.User.Username);

				fidUSE_WEEK.assignInt(this.ItemDataList.GetItemValueBool("USE_WEEK_SCHEDULE", false) ? 1 : 0);
				fidWEEK_DISP.assignInt(this.ItemDataList.GetItemValueInt("WEEK_SCHEDULE_INTERVAL", 0));

				fidUSE_DATE.assignInt(this.ItemDataList.GetItemValueBool("USE_DATE_SCHEDULE", false) ? 1 : 0);
				fidIGNORE_YR.assignInt(this.ItemDataList.GetItemValueBool("DATE_SCHEDULE_IGNORE_YEAR", false) ? 1 : 0);
				// The stored operator is the combo index, so its meaning depends on the item order
				// set in the constructor.
				fidDATE_OP.assignInt(this.ItemDataList.GetItemValueInt("DATE_SCHEDULE_TYPE", 0));

                DateTime Date1 = (DateTime)this.ItemDataList.GetItemValue("DATE_SCHEDULE_1", DateTime.Now);
                DateTime Date2 = (DateTime)this.ItemDataList.GetItemValue("DATE_SCHEDULE_2", DateTime.Now);
                // Only the date part is kept, as yyyyMMdd; the time of day picked up from a
                // DateTime.Now default is dropped.
                fidDATE_1.assign(Date1.ToString("yyyyMMdd") + '\0');
                fidDATE_2.assign(Date2.ToString("yyyyMMdd") + '\0');

                QuariTo.PolicyPatrol.UI.DateTimePickerWF.ScheduleWeek WeekSchDays = (QuariTo.PolicyPatrol.UI.DateTimePickerWF.ScheduleWeek)this.ItemDataList.GetItemValue("WEEK_SCHEDULE");
                // Uses the same 96 column names as LoadPropertyData, so the two loops must stay in
                // step.
                for (int i = 0; i < 24; i++)
                {
                    string sTmpI00 = "WK" + i.ToString("00") + "00" + i.ToString("00") + "15";
                    string sValI00 = "";
                    string sTmpI15 = "WK" + i.ToString("00") + "15" + i.ToString("00") + "30";
                    string sValI15 = "";
                    string sTmpI30 = "WK" + i.ToString("00") + "30" + i.ToString("00") + "45";
                    string sValI30 = "";
                    string sTmpI45 = "WK" + i.ToString("00") + "45" + (i < 23 ? (i + 1) : 0).ToString("00") + "00";
                    string sValI45 = "";

				    // Builds the seven-character string one day at a time, '1' for a selected
				    // quarter and '0' otherwise. This is the exact inverse of the decoding in
				    // LoadPropertyData.
				    for (int j = 0; j < 7; j++)
				    {
					    sValI00 = sValI00 + (WeekSchDays.Days[j].Hours[i].ZeroToFifteen ?		"1" : "0");
					    sValI15 = sValI15 + (WeekSchDays.Days[j].Hours[i].FifteenToThirty ?		"1" : "0");
					    sValI30 = sValI30 + (WeekSchDays.Days[j].Hours[i].ThrirtyToFortyFive ?	"1" : "0");
					    sValI45 = sValI45 + (WeekSchDays.Days[j].Hours[i].FortyFiveToZero ?		"1" : "0");
				    }

                    CodeBase.Field4 fidSchTmp00 = new CodeBase.Field4(dataSchedules, sTmpI00);
                    CodeBase.Field4 fidSchTmp15 = new CodeBase.Field4(dataSchedules, sTmpI15);
                    CodeBase.Field4 fidSchTmp30 = new CodeBase.Field4(dataSchedules, sTmpI30);
                    CodeBase.Field4 fidSchTmp45 = new CodeBase.Field4(dataSchedules, sTmpI45);

                    fidSchTmp00.assign(sValI00);
                    fidSchTmp15.assign(sValI15);
                    fidSchTmp30.assign(sValI30);
                    fidSchTmp45.assign(sValI45);
                }

				dataSchedules.unlock();
			}
			else
			{
				PF.CloseIt();
                MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write schedule entry"),
					ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			dataSchedules.close();

			PF.CloseIt();
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
            }

			return true;
		}

        /// <summary>
        /// The date panel and the ignore-year panel follow chkDate together. Both start disabled in
        /// the designer, so Init setting chkDate is what first enables them.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.panelDateNew.Enabled = this.chkDate.Checked;
                this.panelIgnoreYear.Enabled = this.chkDate.Checked;
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// The grid starts disabled in the designer and becomes editable only while chkWeek is
        /// checked.
        /// </summary>
        private void chkWeek_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.dateTimePickerWF.Enabled = this.chkWeek.Checked;
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens calendarDate1, the DropDownControl the designer attached to this button.
        /// </summary>
        private void btnDate1_Click(object sender, System.EventArgs e)
        {
            this.btnDate1.DroppedDown = true;
        }

        private void btnDate2_Click(object sender, System.EventArgs e)
        {
            this.btnDate2.DroppedDown = true;
        }

        /// <summary>
        /// With the year ignored, the caption shows only day and month: day 5 of month 3 gives
        /// "05/03", where '/' is the current culture's date separator. Otherwise it shows the
        /// culture's short date. Tag keeps the full DateTime either way.
        /// </summary>
        private void calendarDate1_SelectedDateChanged(object sender, Xceed.Editors.SelectedDateChangedEventArgs e)
        {
            btnDate1.Text = (this.chkIgnoreDateNew.Checked ? calendarDate1.SelectedDate.ToString("dd/MM") : calendarDate1.SelectedDate.ToShortDateString());
            btnDate1.Tag = calendarDate1.SelectedDate;
        }

        /// <summary>
        /// Index 3 ("between") and index 4 ("not between") need a second date, so the "and" label
        /// and btnDate2 are enabled only for those. Indices 0 to 2 use a single date.
        /// </summary>
        private void comboDate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            btnDateAnd.Enabled = (comboDate.SelectedIndex > 2);
            btnDate2.Enabled = (comboDate.SelectedIndex > 2);
        }

        private void calendarDate2_SelectedDateChanged(object sender, Xceed.Editors.SelectedDateChangedEventArgs e)
        {
            btnDate2.Text = (this.chkIgnoreDateNew.Checked ? calendarDate2.SelectedDate.ToString("dd/MM") : calendarDate2.SelectedDate.ToShortDateString()); 
            btnDate2.Tag = calendarDate2.SelectedDate;
        }

        private void chkCalendarDate1IgnoreYear_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void chkCalendarDate2IgnoreYear_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The text area is read-only with a hidden caret, so a click anywhere on it toggles the
        /// list open or closed.
        /// </summary>
        private void comboDate_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.comboDate.DroppedDown = !this.comboDate.DroppedDown;
        }

        /// <summary>
        /// Both captions are rebuilt when the flag changes, because the calendar handlers fire only
        /// when a date changes, not when the flag does.
        /// </summary>
        private void chkIgnoreDateNew_CheckedChanged(object sender, System.EventArgs e)
        {
            this.btnDate1.Text = (this.chkIgnoreDateNew.Checked ? calendarDate1.SelectedDate.ToString("dd/MM") : calendarDate1.SelectedDate.ToShortDateString());
            this.btnDate2.Text = (this.chkIgnoreDateNew.Checked ? calendarDate2.SelectedDate.ToString("dd/MM") : calendarDate2.SelectedDate.ToShortDateString()); 

            btnDate1.Tag = calendarDate1.SelectedDate;
            btnDate2.Tag = calendarDate2.SelectedDate;

        }

        /// <summary>
        /// This method is required by the Windows.Forms Designer.
        /// It can be modified using the Windows.Forms form editor.  
        /// Do not modify it using the code editor.
        /// There is no guarantee that changes made using the code editor will be preserved.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
            this.panelWeek = new System.Windows.Forms.Panel();
            this.dateTimePickerWF = new QuariTo.PolicyPatrol.UI.DateTimePickerWF();
            this.panelWeekLeft = new System.Windows.Forms.Panel();
            this.panelOptionsNew = new Xceed.Editors.WinPanel();
            this.panelDateNew = new Xceed.Editors.WinPanel();
            this.comboDate = new Xceed.Editors.WinComboBox();
            this.btnDateDropDown = new Xceed.Editors.WinButton();
            this.btnSep = new Xceed.Editors.WinButton();
            this.btnDate1 = new Xceed.Editors.WinButton();
            this.calendarDate1 = new Xceed.Editors.WinCalendar();
            this.chkCalendarDate1IgnoreYearNOTUSED = new Xceed.Editors.WinCheckBox();
            this.btnCalendarDate1Today = new Xceed.Editors.WinButton();
            this.btnDateAnd = new Xceed.Editors.WinButton();
            this.btnDate2 = new Xceed.Editors.WinButton();
            this.calendarDate2 = new Xceed.Editors.WinCalendar();
            this.chkCalendarDate2IgnoreYearNOTUSED = new Xceed.Editors.WinCheckBox();
            this.btnCalendarDate2Today = new Xceed.Editors.WinButton();
            this.lblDate = new System.Windows.Forms.Label();
            this.winPanel3 = new Xceed.Editors.WinPanel();
            this.chkDate = new Xceed.Editors.WinCheckBox();
            this.chkWeek = new Xceed.Editors.WinCheckBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelIgnoreYear = new System.Windows.Forms.Panel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.chkIgnoreDateNew = new Xceed.Editors.WinCheckBox();
            this.panelIgnoreYearSep = new System.Windows.Forms.Panel();
            this.panelWeek.SuspendLayout();
            this.panelOptionsNew.SuspendLayout();
            this.panelDateNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDate.DropDownControl)).BeginInit();
            this.comboDate.SuspendLayout();
            this.calendarDate1.SuspendLayout();
            this.calendarDate2.SuspendLayout();
            this.panelIgnoreYear.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWeek
            // 
            this.panelWeek.Controls.Add(this.dateTimePickerWF);
            this.panelWeek.Controls.Add(this.panelWeekLeft);
            this.panelWeek.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWeek.Location = new System.Drawing.Point(0, 16);
            this.panelWeek.Name = "panelWeek";
            this.panelWeek.Size = new System.Drawing.Size(664, 196);
            this.panelWeek.TabIndex = 0;
            // 
            // dateTimePickerWF
            // 
            this.dateTimePickerWF.BackColor = System.Drawing.SystemColors.Window;
            this.dateTimePickerWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePickerWF.Enabled = false;
            this.dateTimePickerWF.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dateTimePickerWF.GridBackgroundColor = System.Drawing.SystemColors.Window;
            this.dateTimePickerWF.Interval = QuariTo.PolicyPatrol.UI.DateTimePickerWF.ScheduleInterval.FullHour;
            this.dateTimePickerWF.Location = new System.Drawing.Point(16, 0);
            this.dateTimePickerWF.Name = "dateTimePickerWF";
            this.dateTimePickerWF.SelectedColor1 = System.Drawing.Color.LightSkyBlue;
            this.dateTimePickerWF.SelectedColor2 = System.Drawing.Color.DeepSkyBlue;
            this.dateTimePickerWF.Size = new System.Drawing.Size(648, 196);
            this.dateTimePickerWF.TabIndex = 2;
            this.dateTimePickerWF.UnselectedColor1 = System.Drawing.Color.White;
            this.dateTimePickerWF.UnselectedColor2 = System.Drawing.Color.WhiteSmoke;
            // 
            // panelWeekLeft
            // 
            this.panelWeekLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelWeekLeft.Location = new System.Drawing.Point(0, 0);
            this.panelWeekLeft.Name = "panelWeekLeft";
            this.panelWeekLeft.Size = new System.Drawing.Size(16, 196);
            this.panelWeekLeft.TabIndex = 1;
            // 
            // panelOptionsNew
            // 
            this.panelOptionsNew.Controls.Add(this.panelIgnoreYear);
            this.panelOptionsNew.Controls.Add(this.panelIgnoreYearSep);
            this.panelOptionsNew.Controls.Add(this.panelDateNew);
            this.panelOptionsNew.Controls.Add(this.chkDate);
            this.panelOptionsNew.Controls.Add(this.panelWeek);
            this.panelOptionsNew.Controls.Add(this.chkWeek);
            this.panelOptionsNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOptionsNew.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsNew.Name = "panelOptionsNew";
            this.panelOptionsNew.Size = new System.Drawing.Size(664, 372);
            this.panelOptionsNew.TabIndex = 11;
            this.panelOptionsNew.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // panelDateNew
            // 
            this.panelDateNew.Controls.Add(this.comboDate);
            this.panelDateNew.Controls.Add(this.lblDate);
            this.panelDateNew.Controls.Add(this.winPanel3);
            this.panelDateNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDateNew.Enabled = false;
            this.panelDateNew.Location = new System.Drawing.Point(0, 228);
            this.panelDateNew.Name = "panelDateNew";
            this.panelDateNew.Size = new System.Drawing.Size(664, 21);
            this.panelDateNew.TabIndex = 12;
            // 
            // comboDate
            // 
            this.comboDate.AllowFreeText = false;
            this.comboDate.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
                                                                               new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.comboDate.Controls.Add(this.comboDate.TextBoxArea);
            this.comboDate.Controls.Add(this.btnDateDropDown);
            this.comboDate.Controls.Add(this.btnSep);
            this.comboDate.Controls.Add(this.btnDate1);
            this.comboDate.Controls.Add(this.btnDateAnd);
            this.comboDate.Controls.Add(this.btnDate2);
            this.comboDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboDate.DropDownButton = this.btnDateDropDown;
            // 
            // 
            // 
            this.comboDate.DropDownControl.Size = new System.Drawing.Size(98, 80);
            this.comboDate.DropDownControl.TabIndex = 0;
            this.comboDate.DropDownResizable = false;
            this.comboDate.Location = new System.Drawing.Point(60, 0);
            this.comboDate.Name = "comboDate";
            this.comboDate.Size = new System.Drawing.Size(348, 21);
            this.comboDate.TabIndex = 1;
            // 
            // 
            // 
            this.comboDate.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            ((Xceed.Editors.TextBoxArea)(this.comboDate.TextBoxArea)).HideCaret = true;
            this.comboDate.TextBoxArea.Name = "";
            this.comboDate.TextBoxArea.ReadOnly = true;
            this.comboDate.TextBoxArea.TabIndex = 0;
            this.comboDate.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboDate_TextBoxArea_MouseDown);
            this.comboDate.SelectedIndexChanged += new System.EventHandler(this.comboDate_SelectedIndexChanged);
            // 
            // btnDateDropDown
            // 
            this.btnDateDropDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnDateDropDown.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Office2003ComboDropDown, Xceed.Editors.ButtonImageType.DropDownArrowFirstDown);
            this.btnDateDropDown.CanSelect = false;
            this.btnDateDropDown.CausesValidation = false;
            this.btnDateDropDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDateDropDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDateDropDown.Location = new System.Drawing.Point(95, 0);
            this.btnDateDropDown.Name = "btnDateDropDown";
            this.btnDateDropDown.Size = new System.Drawing.Size(16, 19);
            this.btnDateDropDown.TabIndex = 1;
            // 
            // btnSep
            // 
            this.btnSep.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.None, Xceed.Editors.ButtonImageType.None);
            this.btnSep.CanSelect = false;
            this.btnSep.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSep.Location = new System.Drawing.Point(111, 0);
            this.btnSep.Name = "btnSep";
            this.btnSep.Size = new System.Drawing.Size(5, 19);
            this.btnSep.TabIndex = 5;
            this.btnSep.TabStop = false;
            // 
            // btnDate1
            // 
            this.btnDate1.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDate1.DropDownControl = this.calendarDate1;
            this.btnDate1.DropDownResizable = false;
            this.btnDate1.Location = new System.Drawing.Point(116, 0);
            this.btnDate1.Name = "btnDate1";
            this.btnDate1.Size = new System.Drawing.Size(100, 19);
            this.btnDate1.TabIndex = 2;
            this.btnDate1.Text = "[select date]";
            this.btnDate1.Click += new System.EventHandler(this.btnDate1_Click);
            // 
            // calendarDate1
            // 
            this.calendarDate1.Controls.Add(this.calendarDate1.MonthHeader.TitleButton);
            this.calendarDate1.Controls.Add(this.calendarDate1.MonthHeader.NextButton);
            this.calendarDate1.Controls.Add(this.calendarDate1.MonthHeader.PreviousButton);
            this.calendarDate1.Controls.Add(this.chkCalendarDate1IgnoreYearNOTUSED);
            this.calendarDate1.Controls.Add(this.btnCalendarDate1Today);
            this.calendarDate1.Location = new System.Drawing.Point(0, 0);
            this.calendarDate1.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
            this.calendarDate1.MonthHeader.Height = 17;
            this.calendarDate1.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.calendarDate1.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Office2003RightArrow, Xceed.Editors.ButtonImageType.ArrowRight);
            this.calendarDate1.MonthHeader.NextButton.CanSelect = false;
            this.calendarDate1.MonthHeader.NextButton.Location = new System.Drawing.Point(113, 1);
            this.calendarDate1.MonthHeader.NextButton.Name = "";
            this.calendarDate1.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 17);
            this.calendarDate1.MonthHeader.NextButton.TabIndex = 1;
            this.calendarDate1.MonthHeader.NextButton.Visible = false;
            this.calendarDate1.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.calendarDate1.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Office2003LeftArrow, Xceed.Editors.ButtonImageType.ArrowLeft);
            this.calendarDate1.MonthHeader.PreviousButton.CanSelect = false;
            this.calendarDate1.MonthHeader.PreviousButton.Location = new System.Drawing.Point(3, 1);
            this.calendarDate1.MonthHeader.PreviousButton.Name = "";
            this.calendarDate1.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 17);
            this.calendarDate1.MonthHeader.PreviousButton.TabIndex = 2;
            this.calendarDate1.MonthHeader.PreviousButton.Visible = false;
            this.calendarDate1.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.calendarDate1.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Office2003ComboDropDown, Xceed.Editors.ButtonImageType.None);
            this.calendarDate1.MonthHeader.TitleButton.CanSelect = false;
            this.calendarDate1.MonthHeader.TitleButton.Location = new System.Drawing.Point(14, 1);
            this.calendarDate1.MonthHeader.TitleButton.Name = "";
            this.calendarDate1.MonthHeader.TitleButton.Size = new System.Drawing.Size(99, 17);
            this.calendarDate1.MonthHeader.TitleButton.TabIndex = 0;
            this.calendarDate1.MonthHeader.TitleButton.Text = "August 2006";
            this.calendarDate1.MonthHeader.TitleButton.Visible = false;
            this.calendarDate1.Name = "calendarDate1";
            this.calendarDate1.TabIndex = 13;
            this.calendarDate1.TodayButton = this.btnCalendarDate1Today;
            this.calendarDate1.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.calendarDate1.SelectedDateChanged += new Xceed.Editors.SelectedDateChangedEventHandler(this.calendarDate1_SelectedDateChanged);
            // 
            // chkCalendarDate1IgnoreYearNOTUSED
            // 
            this.chkCalendarDate1IgnoreYearNOTUSED.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.chkCalendarDate1IgnoreYearNOTUSED.Checked = false;
            this.chkCalendarDate1IgnoreYearNOTUSED.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkCalendarDate1IgnoreYearNOTUSED.Location = new System.Drawing.Point(60, 116);
            this.chkCalendarDate1IgnoreYearNOTUSED.Name = "chkCalendarDate1IgnoreYearNOTUSED";
            this.chkCalendarDate1IgnoreYearNOTUSED.Size = new System.Drawing.Size(104, 16);
            this.chkCalendarDate1IgnoreYearNOTUSED.TabIndex = 5;
            this.chkCalendarDate1IgnoreYearNOTUSED.Text = "No year";
            this.chkCalendarDate1IgnoreYearNOTUSED.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkCalendarDate1IgnoreYearNOTUSED.Visible = false;
            this.chkCalendarDate1IgnoreYearNOTUSED.CheckedChanged += new System.EventHandler(this.chkCalendarDate1IgnoreYear_CheckedChanged);
            // 
            // btnCalendarDate1Today
            // 
            this.btnCalendarDate1Today.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCalendarDate1Today.BackColor = System.Drawing.SystemColors.Control;
            this.btnCalendarDate1Today.CanSelect = false;
            this.btnCalendarDate1Today.Location = new System.Drawing.Point(2, 115);
            this.btnCalendarDate1Today.Name = "btnCalendarDate1Today";
            this.btnCalendarDate1Today.Size = new System.Drawing.Size(57, 17);
            this.btnCalendarDate1Today.TabIndex = 4;
            this.btnCalendarDate1Today.Text = "Today";
            // 
            // btnDateAnd
            // 
            this.btnDateAnd.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.None, Xceed.Editors.ButtonImageType.None);
            this.btnDateAnd.CanSelect = false;
            this.btnDateAnd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDateAnd.Enabled = false;
            this.btnDateAnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDateAnd.Location = new System.Drawing.Point(216, 0);
            this.btnDateAnd.Name = "btnDateAnd";
            this.btnDateAnd.Size = new System.Drawing.Size(30, 19);
            this.btnDateAnd.TabIndex = 3;
            this.btnDateAnd.Text = "and";
            // 
            // btnDate2
            // 
            this.btnDate2.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDate2.DropDownControl = this.calendarDate2;
            this.btnDate2.DropDownResizable = false;
            this.btnDate2.Enabled = false;
            this.btnDate2.Location = new System.Drawing.Point(246, 0);
            this.btnDate2.Name = "btnDate2";
            this.btnDate2.Size = new System.Drawing.Size(100, 19);
            this.btnDate2.TabIndex = 4;
            this.btnDate2.Text = "[select date]";
            this.btnDate2.Click += new System.EventHandler(this.btnDate2_Click);
            // 
            // calendarDate2
            // 
            this.calendarDate2.Controls.Add(this.calendarDate2.MonthHeader.TitleButton);
            this.calendarDate2.Controls.Add(this.calendarDate2.MonthHeader.NextButton);
            this.calendarDate2.Controls.Add(this.calendarDate2.MonthHeader.PreviousButton);
            this.calendarDate2.Controls.Add(this.chkCalendarDate2IgnoreYearNOTUSED);
            this.calendarDate2.Controls.Add(this.btnCalendarDate2Today);
            this.calendarDate2.Location = new System.Drawing.Point(0, 0);
            this.calendarDate2.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
            this.calendarDate2.MonthHeader.Height = 17;
            this.calendarDate2.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.calendarDate2.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Office2003RightArrow, Xceed.Editors.ButtonImageType.ArrowRight);
            this.calendarDate2.MonthHeader.NextButton.CanSelect = false;
            this.calendarDate2.MonthHeader.NextButton.Location = new System.Drawing.Point(113, 1);
            this.calendarDate2.MonthHeader.NextButton.Name = "";
            this.calendarDate2.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 17);
            this.calendarDate2.MonthHeader.NextButton.TabIndex = 1;
            this.calendarDate2.MonthHeader.NextButton.Visible = false;
            this.calendarDate2.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.calendarDate2.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Office2003LeftArrow, Xceed.Editors.ButtonImageType.ArrowLeft);
            this.calendarDate2.MonthHeader.PreviousButton.CanSelect = false;
            this.calendarDate2.MonthHeader.PreviousButton.Location = new System.Drawing.Point(3, 1);
            this.calendarDate2.MonthHeader.PreviousButton.Name = "";
            this.calendarDate2.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 17);
            this.calendarDate2.MonthHeader.PreviousButton.TabIndex = 2;
            this.calendarDate2.MonthHeader.PreviousButton.Visible = false;
            this.calendarDate2.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.calendarDate2.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Office2003ComboDropDown, Xceed.Editors.ButtonImageType.None);
            this.calendarDate2.MonthHeader.TitleButton.CanSelect = false;
            this.calendarDate2.MonthHeader.TitleButton.Location = new System.Drawing.Point(14, 1);
            this.calendarDate2.MonthHeader.TitleButton.Name = "";
            this.calendarDate2.MonthHeader.TitleButton.Size = new System.Drawing.Size(99, 17);
            this.calendarDate2.MonthHeader.TitleButton.TabIndex = 0;
            this.calendarDate2.MonthHeader.TitleButton.Text = "August 2006";
            this.calendarDate2.MonthHeader.TitleButton.Visible = false;
            this.calendarDate2.Name = "calendarDate2";
            this.calendarDate2.TabIndex = 13;
            this.calendarDate2.TodayButton = this.btnCalendarDate2Today;
            this.calendarDate2.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.calendarDate2.SelectedDateChanged += new Xceed.Editors.SelectedDateChangedEventHandler(this.calendarDate2_SelectedDateChanged);
            // 
            // chkCalendarDate2IgnoreYearNOTUSED
            // 
            this.chkCalendarDate2IgnoreYearNOTUSED.Checked = false;
            this.chkCalendarDate2IgnoreYearNOTUSED.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkCalendarDate2IgnoreYearNOTUSED.Location = new System.Drawing.Point(60, 116);
            this.chkCalendarDate2IgnoreYearNOTUSED.Name = "chkCalendarDate2IgnoreYearNOTUSED";
            this.chkCalendarDate2IgnoreYearNOTUSED.Size = new System.Drawing.Size(104, 16);
            this.chkCalendarDate2IgnoreYearNOTUSED.TabIndex = 5;
            this.chkCalendarDate2IgnoreYearNOTUSED.Text = "No year";
            this.chkCalendarDate2IgnoreYearNOTUSED.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkCalendarDate2IgnoreYearNOTUSED.Visible = false;
            this.chkCalendarDate2IgnoreYearNOTUSED.CheckedChanged += new System.EventHandler(this.chkCalendarDate2IgnoreYear_CheckedChanged);
            // 
            // btnCalendarDate2Today
            // 
            this.btnCalendarDate2Today.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCalendarDate2Today.BackColor = System.Drawing.SystemColors.Control;
            this.btnCalendarDate2Today.CanSelect = false;
            this.btnCalendarDate2Today.Location = new System.Drawing.Point(2, 115);
            this.btnCalendarDate2Today.Name = "btnCalendarDate2Today";
            this.btnCalendarDate2Today.Size = new System.Drawing.Size(57, 17);
            this.btnCalendarDate2Today.TabIndex = 4;
            this.btnCalendarDate2Today.Text = "Today";
            // 
            // lblDate
            // 
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDate.Location = new System.Drawing.Point(16, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(44, 21);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Date";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // winPanel3
            // 
            this.winPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel3.Location = new System.Drawing.Point(0, 0);
            this.winPanel3.Name = "winPanel3";
            this.winPanel3.Size = new System.Drawing.Size(16, 21);
            this.winPanel3.TabIndex = 0;
            // 
            // chkDate
            // 
            this.chkDate.Checked = false;
            this.chkDate.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDate.Location = new System.Drawing.Point(0, 212);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(664, 16);
            this.chkDate.TabIndex = 11;
            this.chkDate.Text = "Specify date";
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // chkWeek
            // 
            this.chkWeek.Checked = false;
            this.chkWeek.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkWeek.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkWeek.Location = new System.Drawing.Point(0, 0);
            this.chkWeek.Name = "chkWeek";
            this.chkWeek.Size = new System.Drawing.Size(664, 16);
            this.chkWeek.TabIndex = 10;
            this.chkWeek.Text = "Specify days of the week";
            this.chkWeek.CheckedChanged += new System.EventHandler(this.chkWeek_CheckedChanged);
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(4, 336);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 12;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // panelIgnoreYear
            // 
            this.panelIgnoreYear.Controls.Add(this.chkIgnoreDateNew);
            this.panelIgnoreYear.Controls.Add(this.winPanel1);
            this.panelIgnoreYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelIgnoreYear.Enabled = false;
            this.panelIgnoreYear.Location = new System.Drawing.Point(0, 251);
            this.panelIgnoreYear.Name = "panelIgnoreYear";
            this.panelIgnoreYear.Size = new System.Drawing.Size(664, 23);
            this.panelIgnoreYear.TabIndex = 13;
            // 
            // winPanel1
            // 
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel1.Location = new System.Drawing.Point(0, 0);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(16, 23);
            this.winPanel1.TabIndex = 1;
            // 
            // chkIgnoreDateNew
            // 
            this.chkIgnoreDateNew.Checked = false;
            this.chkIgnoreDateNew.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkIgnoreDateNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkIgnoreDateNew.Location = new System.Drawing.Point(16, 0);
            this.chkIgnoreDateNew.Name = "chkIgnoreDateNew";
            this.chkIgnoreDateNew.Size = new System.Drawing.Size(264, 23);
            this.chkIgnoreDateNew.TabIndex = 12;
            this.chkIgnoreDateNew.Text = "Repeat the same date(s) every year";
            this.chkIgnoreDateNew.CheckedChanged += new System.EventHandler(this.chkIgnoreDateNew_CheckedChanged);
            // 
            // panelIgnoreYearSep
            // 
            this.panelIgnoreYearSep.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelIgnoreYearSep.Location = new System.Drawing.Point(0, 249);
            this.panelIgnoreYearSep.Name = "panelIgnoreYearSep";
            this.panelIgnoreYearSep.Size = new System.Drawing.Size(664, 2);
            this.panelIgnoreYearSep.TabIndex = 14;
            // 
            // ucStep1
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelOptionsNew);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep1";
            this.Size = new System.Drawing.Size(664, 372);
            this.panelWeek.ResumeLayout(false);
            this.panelOptionsNew.ResumeLayout(false);
            this.panelDateNew.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboDate.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDate)).EndInit();
            this.comboDate.ResumeLayout(false);
            this.calendarDate1.ResumeLayout(false);
            this.calendarDate2.ResumeLayout(false);
            this.panelIgnoreYear.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
