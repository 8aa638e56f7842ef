/*
 * Edits a date condition for a rule: a comparison (equals, after, before, between, not between),
 * one or two calendar dates, and an option to repeat the dates every year. The condition is stored
 * as a compact string. SetData parses that string into the combo and calendars, and GetData
 * rebuilds it, plus a readable description, from the current controls. ValidateSelection rejects a
 * range whose first date is later than its second. Event handlers keep the date buttons' captions
 * and Tags in step with the calendars and the checkbox, and enable the second date only for the
 * range choices.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Editors;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;




namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Rule-dialog panel hosted through the ucBaseRuleDialog overrides: caption and category
	/// images, minimum size, data exchange and validation.
	/// </summary>
	public class ucCondMsgDate : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptionsTop;
		private Xceed.Editors.WinPanel panelDate;
		private Xceed.Editors.WinComboBox comboDate;
		private Xceed.Editors.WinButton btnDateDropDown;
		private Xceed.Editors.WinButton btnSep;
		private Xceed.Editors.WinButton btnDate1;
		private Xceed.Editors.WinButton btnDateAnd;
		private Xceed.Editors.WinButton btnDate2;
		private System.Windows.Forms.Label lblDate;
		private Xceed.Editors.WinCalendar calendarDate1;
		private Xceed.Editors.WinCalendar calendarDate2;
		private Xceed.Editors.WinButton btnCalendarDate1Today;
		private Xceed.Editors.WinButton btnCalendarDate2Today;
		private System.Windows.Forms.Panel panelIgnoreYear;
		private Xceed.Editors.WinCheckBox chkIgnoreDateNew;
		private System.ComponentModel.Container components = null;

		//class variables

		BaseCondition Condition = null;
		//end class variables

		public ucCondMsgDate(BaseCondition condition)
		{
			try
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				// Restores a saved size for this control; Dispose saves it again with the matching
				// SaveControlSize call.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				Condition = condition;

				//localize it
				lblDate.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFDATE_LBLDATE");
				// Item order is fixed: index 0 equals, 1 after, 2 before, 3 between, 4 not
				// between. SetData, GetData, ValidateSelection and comboDate_SelectedIndexChanged
				// all map by position, and "index > 2" means a two-date range.
				comboDate.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_EQUALS"));
				comboDate.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISAFTER"));
				comboDate.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISBEFORE"));
				comboDate.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISBETWEEN"));
				comboDate.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISNOTBETWEEN"));
				btnDateAnd.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFDATE_LBLAND");

				chkIgnoreDateNew.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFDATE_CHKIGNOREYEARNEW");
			}
			catch (Exception ex)
			{
				// Construction errors are shown in a dialog and swallowed, so the control may be
				// left only partly localized.
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// The size is saved only on an explicit dispose and before base.Dispose, while
					// the control still has its dimensions.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		#region Overrides

		public override Image CaptionImage
		{
			get { return this.picCaption.Image; }
		}
		public override Image CategoryImage
		{
			get { return this.picCategory.Image; }
		}
		public override Size MinimumSize
		{
			// Fixed minimum of 520 by 220, wider than the 480-pixel designer size.
			get { return new Size(520, 220); }
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				// Defaults come first, so empty Data, or an unknown first character, leaves
				// "equals" and today's date in both calendars.
				comboDate.SelectedIndex = 0;
				calendarDate1.SelectedDate = DateTime.Now;
				calendarDate2.SelectedDate = DateTime.Now;

				// The year flag is checked before the calendars are set, so the caption handlers
				// already format the dates as day/month without the year. "IGY" is found anywhere
				// in the string, whatever the prefix.
				chkIgnoreDateNew.Checked = (Data.IndexOf("IGY") != -1);

				if (Data.Length > 0)
				{
					string[] split = null;
					// The first character picks the operator. The first field, split on "|", holds
					// the first date after that character. Range forms carry the second date in
					// the next field. For example, "&yyyyMMdd|yyyyMMdd|IGY" gives index 3, both
					// calendars set and the checkbox ticked.
					switch (Data.Substring(0, 1))
					{
						case "=":
							comboDate.SelectedIndex = 0;
							split = Data.Split("|".ToCharArray());
							calendarDate1.SelectedDate = MiscUtils.StrDateToDate(split[0].Substring(1));
							break;
						case ">":
							comboDate.SelectedIndex = 1;
							split = Data.Split("|".ToCharArray());
							calendarDate1.SelectedDate = MiscUtils.StrDateToDate(split[0].Substring(1));
							break;
						case "<":
							comboDate.SelectedIndex = 2;
							split = Data.Split("|".ToCharArray());
							calendarDate1.SelectedDate = MiscUtils.StrDateToDate(split[0].Substring(1));
							break;
						case "&":
							comboDate.SelectedIndex = 3;
							split = Data.Split("|".ToCharArray());
							calendarDate1.SelectedDate = MiscUtils.StrDateToDate(split[0].Substring(1));
							calendarDate2.SelectedDate = MiscUtils.StrDateToDate(split[1]);
							break;
						case "!":
							comboDate.SelectedIndex = 4;
							split = Data.Split("|".ToCharArray());
							calendarDate1.SelectedDate = MiscUtils.StrDateToDate(split[0].Substring(1));
							calendarDate2.SelectedDate = MiscUtils.StrDateToDate(split[1]);
							break;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}


		public override void GetData(out string Data, out string Description)
		{
			// Both outputs start empty so they are assigned even if an exception is caught. With
			// no selection (index -1), Data stays empty apart from a possible "|IGY".
			Data = "";
			Description = "";
			try
			{
				switch (comboDate.SelectedIndex)
				{
					case 0:
						// Data always keeps the full yyyyMMdd date, even when the year is ignored.
						// Only the description drops the year, using day/month.
						Data = "=" + calendarDate1.SelectedDate.ToString("yyyyMMdd");
						if (chkIgnoreDateNew.Checked)
						{
							Description = comboDate.Text + " " + calendarDate1.SelectedDate.ToString("dd/MM");
						}
						else
						{
							Description = comboDate.Text + " " + calendarDate1.SelectedDate.ToShortDateString();
						}
						break;

					case 1:
						Data = ">" + calendarDate1.SelectedDate.ToString("yyyyMMdd");
						if (chkIgnoreDateNew.Checked)
						{
							Description = comboDate.Text + " " + calendarDate1.SelectedDate.ToString("dd/MM");
						}
						else
						{
							Description = comboDate.Text + " " + calendarDate1.SelectedDate.ToShortDateString();
						}
						break;
					case 2:
						Data = "<" + calendarDate1.SelectedDate.ToString("yyyyMMdd");
						if (chkIgnoreDateNew.Checked)
						{
							Description = comboDate.Text + " " + calendarDate1.SelectedDate.ToString("dd/MM");
						}
						else
						{
							Description = comboDate.Text + " " + calendarDate1.SelectedDate.ToShortDateString();
						}
						break;

					case 3:
						// Range form: prefix, first date, "|", second date. This is the same
						// layout SetData splits back into split[0] and split[1].
						Data = "&" + calendarDate1.SelectedDate.ToString("yyyyMMdd") + "|" + calendarDate2.SelectedDate.ToString("yyyyMMdd");
						if (chkIgnoreDateNew.Checked)
						{
							Description = comboDate.Text + " " + calendarDate1.SelectedDate.ToString("dd/MM") + " " + btnDateAnd.Text + " " + calendarDate2.SelectedDate.ToString("dd/MM");
						}
						else
						{
							Description = comboDate.Text + " " + calendarDate1.SelectedDate.ToShortDateString() + " " + btnDateAnd.Text + " " + calendarDate2.SelectedDate.ToShortDateString();
						}
						break;
					case 4:
						Data = "!" + calendarDate1.SelectedDate.ToString("yyyyMMdd") + "|" + calendarDate2.SelectedDate.ToString("yyyyMMdd");
						if (chkIgnoreDateNew.Checked)
						{
							Description = comboDate.Text + " " + calendarDate1.SelectedDate.ToString("dd/MM") + " " + btnDateAnd.Text + " " + calendarDate2.SelectedDate.ToString("dd/MM");
						}
						else
						{
							Description = comboDate.Text + " " + calendarDate1.SelectedDate.ToShortDateString() + " " + btnDateAnd.Text + " " + calendarDate2.SelectedDate.ToShortDateString();
						}
						break;

					default:
						break;

				}


				if (chkIgnoreDateNew.Checked)
				{
					// The flag goes last so the first fields stay dates when SetData splits the
					// string again.
					Data += "|IGY";
				}

			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}


		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// Only the two range choices (3 and 4) compare dates. Equal dates pass, because
				// only CompareTo > 0 fails.
				if (comboDate.SelectedIndex > 2)
				{
					if (calendarDate1.SelectedDate.CompareTo(calendarDate2.SelectedDate) > 0)
					{
						if (ShowMessage)
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFDATE_VALIDATION_SIZE1LARGERTHANSIZE2"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
			// Also reached after a caught exception, so a failure still counts as valid.
			return true;
		}

		#endregion

		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps the top spacer at half the height less 20. For example, a height of 220
				// gives a 90-pixel spacer.
				this.panelOptionsTop.Height = (this.Height/2) - 20;
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}


		private void btnDate1_Click(object sender, System.EventArgs e)
		{
			// Clicking the button opens its drop-down, which is calendarDate1 as set in the
			// designer.
			btnDate1.DroppedDown = true;
		}

		private void btnDate2_Click(object sender, System.EventArgs e)
		{
			btnDate2.DroppedDown = true;
		}

		private void calendarDate1_SelectedDateChanged(object sender, Xceed.Editors.SelectedDateChangedEventArgs e)
		{
			if (chkIgnoreDateNew.Checked)
			{
				// Caption follows the year flag. Tag keeps the full DateTime whichever format is
				// shown.
				btnDate1.Text = calendarDate1.SelectedDate.ToString("dd/MM");
			}
			else
			{
				btnDate1.Text = calendarDate1.SelectedDate.ToShortDateString();
			}
			btnDate1.Tag = calendarDate1.SelectedDate;
		}

		private void comboDate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The "and" label and the second date are usable only for between (3) and not between
			// (4).
			btnDateAnd.Enabled = (comboDate.SelectedIndex > 2);
			btnDate2.Enabled = (comboDate.SelectedIndex > 2);
		}

		private void calendarDate2_SelectedDateChanged(object sender, Xceed.Editors.SelectedDateChangedEventArgs e)
		{
			if (chkIgnoreDateNew.Checked)
			{
				btnDate2.Text = calendarDate2.SelectedDate.ToString("dd/MM");
			}
			else
			{
				btnDate2.Text = calendarDate2.SelectedDate.ToShortDateString();
			}
			btnDate2.Tag = calendarDate2.SelectedDate;
		}

		private void comboDate_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The text area is read-only, so a click on it toggles the list instead of allowing
			// typing.
			comboDate.DroppedDown = !comboDate.DroppedDown;
		}

		private void chkIgnoreDateNew_CheckedChanged(object sender, System.EventArgs e)
		{
			// When the flag changes, both captions are re-formatted at once, because the calendar
			// handlers run only when a date changes.
			if (chkIgnoreDateNew.Checked)
			{
				btnDate1.Text = calendarDate1.SelectedDate.ToString("dd/MM");
				btnDate2.Text = calendarDate2.SelectedDate.ToString("dd/MM");
			}
			else
			{
				btnDate1.Text = calendarDate1.SelectedDate.ToShortDateString();
				btnDate2.Text = calendarDate2.SelectedDate.ToShortDateString();
			}
			btnDate1.Tag = calendarDate1.SelectedDate;
			btnDate2.Tag = calendarDate2.SelectedDate;
		}



		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgDate));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelDate = new Xceed.Editors.WinPanel();
			this.comboDate = new Xceed.Editors.WinComboBox();
			this.btnDateDropDown = new Xceed.Editors.WinButton();
			this.btnSep = new Xceed.Editors.WinButton();
			this.btnDate1 = new Xceed.Editors.WinButton();
			this.calendarDate1 = new Xceed.Editors.WinCalendar();
			this.btnCalendarDate1Today = new Xceed.Editors.WinButton();
			this.btnDateAnd = new Xceed.Editors.WinButton();
			this.btnDate2 = new Xceed.Editors.WinButton();
			this.calendarDate2 = new Xceed.Editors.WinCalendar();
			this.btnCalendarDate2Today = new Xceed.Editors.WinButton();
			this.lblDate = new System.Windows.Forms.Label();
			this.panelIgnoreYear = new System.Windows.Forms.Panel();
			this.chkIgnoreDateNew = new Xceed.Editors.WinCheckBox();
			this.panelDate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboDate.DropDownControl)).BeginInit();
			this.comboDate.SuspendLayout();
			this.calendarDate1.SuspendLayout();
			this.calendarDate2.SuspendLayout();
			this.panelIgnoreYear.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(8, 96);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(44, 104);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(480, 20);
			this.panelOptionsTop.TabIndex = 18;
			// 
			// panelDate
			// 
			this.panelDate.Controls.Add(this.comboDate);
			this.panelDate.Controls.Add(this.lblDate);
			this.panelDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDate.Location = new System.Drawing.Point(0, 20);
			this.panelDate.Name = "panelDate";
			this.panelDate.Size = new System.Drawing.Size(520, 21);
			this.panelDate.TabIndex = 19;
			this.panelDate.UIStyle = Xceed.UI.UIStyle.MicrosoftOffice2003;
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
			this.comboDate.DropDownControl.Size = new System.Drawing.Size(98, 80);
			this.comboDate.DropDownControl.TabIndex = 0;
			this.comboDate.DropDownResizable = false;
			this.comboDate.Location = new System.Drawing.Point(100, 0);
			this.comboDate.Name = "comboDate";
			this.comboDate.Size = new System.Drawing.Size(348, 21);
			this.comboDate.TabIndex = 1;
			this.comboDate.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboDate.TextBoxArea.HideCaret = true;
			this.comboDate.TextBoxArea.Name = "";
			((System.Windows.Forms.TextBoxBase) this.comboDate.TextBoxArea).ReadOnly = true;
			this.comboDate.TextBoxArea.SelectOnFocus = true;
			this.comboDate.TextBoxArea.TabIndex = 0;
			this.comboDate.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboDate_TextBoxArea_MouseDown);
			this.comboDate.SelectedIndexChanged += new System.EventHandler(this.comboDate_SelectedIndexChanged);
			// 
			// btnDateDropDown
			// 
			this.btnDateDropDown.BackColor = System.Drawing.SystemColors.Control;
			this.btnDateDropDown.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.WindowsThemed, Xceed.Editors.ButtonImageType.Arrows7);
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
			this.calendarDate1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.calendarDate1.MonthHeader.TitleButton,
																						this.calendarDate1.MonthHeader.NextButton,
																						this.calendarDate1.MonthHeader.PreviousButton,
																						this.btnCalendarDate1Today});
			this.calendarDate1.Location = new System.Drawing.Point(0, 0);
			this.calendarDate1.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
			this.calendarDate1.MonthHeader.Height = 17;
			this.calendarDate1.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
			this.calendarDate1.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.NextMonth, Xceed.Editors.ButtonImageType.ArrowRightSmall);
			this.calendarDate1.MonthHeader.NextButton.CanSelect = false;
			this.calendarDate1.MonthHeader.NextButton.Location = new System.Drawing.Point(113, 1);
			this.calendarDate1.MonthHeader.NextButton.Name = "";
			this.calendarDate1.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 17);
			this.calendarDate1.MonthHeader.NextButton.TabIndex = 1;
			this.calendarDate1.MonthHeader.NextButton.Visible = false;
			this.calendarDate1.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
			this.calendarDate1.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.PreviousMonth, Xceed.Editors.ButtonImageType.ArrowLeftSmall);
			this.calendarDate1.MonthHeader.PreviousButton.CanSelect = false;
			this.calendarDate1.MonthHeader.PreviousButton.Location = new System.Drawing.Point(3, 1);
			this.calendarDate1.MonthHeader.PreviousButton.Name = "";
			this.calendarDate1.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 17);
			this.calendarDate1.MonthHeader.PreviousButton.TabIndex = 2;
			this.calendarDate1.MonthHeader.PreviousButton.Visible = false;
			this.calendarDate1.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
			this.calendarDate1.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.WindowsThemed, Xceed.Editors.ButtonImageType.None);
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
			this.calendarDate2.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.calendarDate2.MonthHeader.TitleButton,
																						this.calendarDate2.MonthHeader.NextButton,
																						this.calendarDate2.MonthHeader.PreviousButton,
																						this.btnCalendarDate2Today});
			this.calendarDate2.Location = new System.Drawing.Point(0, 0);
			this.calendarDate2.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
			this.calendarDate2.MonthHeader.Height = 17;
			this.calendarDate2.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
			this.calendarDate2.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.NextMonth, Xceed.Editors.ButtonImageType.ArrowRightSmall);
			this.calendarDate2.MonthHeader.NextButton.CanSelect = false;
			this.calendarDate2.MonthHeader.NextButton.Location = new System.Drawing.Point(113, 1);
			this.calendarDate2.MonthHeader.NextButton.Name = "";
			this.calendarDate2.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 17);
			this.calendarDate2.MonthHeader.NextButton.TabIndex = 1;
			this.calendarDate2.MonthHeader.NextButton.Visible = false;
			this.calendarDate2.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
			this.calendarDate2.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.PreviousMonth, Xceed.Editors.ButtonImageType.ArrowLeftSmall);
			this.calendarDate2.MonthHeader.PreviousButton.CanSelect = false;
			this.calendarDate2.MonthHeader.PreviousButton.Location = new System.Drawing.Point(3, 1);
			this.calendarDate2.MonthHeader.PreviousButton.Name = "";
			this.calendarDate2.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 17);
			this.calendarDate2.MonthHeader.PreviousButton.TabIndex = 2;
			this.calendarDate2.MonthHeader.PreviousButton.Visible = false;
			this.calendarDate2.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
			this.calendarDate2.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.WindowsThemed, Xceed.Editors.ButtonImageType.None);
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
			this.lblDate.Location = new System.Drawing.Point(0, 0);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(120, 21);
			this.lblDate.TabIndex = 2;
			this.lblDate.Text = "Date";
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelIgnoreYear
			// 
			this.panelIgnoreYear.Controls.Add(this.chkIgnoreDateNew);
			this.panelIgnoreYear.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelIgnoreYear.Location = new System.Drawing.Point(0, 41);
			this.panelIgnoreYear.Name = "panelIgnoreYear";
			this.panelIgnoreYear.Size = new System.Drawing.Size(480, 23);
			this.panelIgnoreYear.TabIndex = 20;
			// 
			// chkIgnoreDateNew
			// 
			this.chkIgnoreDateNew.Checked = false;
			this.chkIgnoreDateNew.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkIgnoreDateNew.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkIgnoreDateNew.Location = new System.Drawing.Point(0, 0);
			this.chkIgnoreDateNew.Name = "chkIgnoreDateNew";
			this.chkIgnoreDateNew.Size = new System.Drawing.Size(264, 23);
			this.chkIgnoreDateNew.TabIndex = 12;
			this.chkIgnoreDateNew.Text = "Repeat the same date(s) every year";
			this.chkIgnoreDateNew.UIStyle = Xceed.UI.UIStyle.MicrosoftOffice2003;
			this.chkIgnoreDateNew.CheckedChanged += new System.EventHandler(this.chkIgnoreDateNew_CheckedChanged);
			// 
			// ucCondMsgDate
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelIgnoreYear);
			this.Controls.Add(this.panelDate);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.picCategory);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucCondMsgDate";
			this.Size = new System.Drawing.Size(480, 152);
			this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
			this.panelDate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboDate.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboDate)).EndInit();
			this.comboDate.ResumeLayout(false);
			this.calendarDate1.ResumeLayout(false);
			this.calendarDate2.ResumeLayout(false);
			this.panelIgnoreYear.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	

		
		

		



	}
}
