/*
 * Serves as the second and last page of a schedule wizard, and as a properties page when
 * PropertiesMode is set. It edits a schedule name and description and writes a new PP4_SCHEDULES
 * row. Init fills the two boxes from the shared ItemDataList and gives the wizard frame its
 * titles, images and step numbers. ValidateData copies the boxes back into ItemDataList and,
 * outside properties mode, rejects an empty or already used name. GetNextStep builds the row from
 * those values plus the week and date settings that earlier steps stored in ItemDataList. Each
 * method catches its own exceptions and shows them in frmException instead of letting them
 * propagate.
 */
using System;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep2 : BaseUCWizard
	{
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Label lblScheduleName;
		private Xceed.Editors.WinTextBox txtScheduleName;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Label lblScheduleDesc;
		private Xceed.Editors.WinTextBox txtScheduleDesc;
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Stays null unless designer code creates it; Dispose checks for that before disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep2()
		{
			try
			{
				// This call is required by the Windows Form Designer.
				InitializeComponent();

				// Font adjustment and restoring the saved size happen after InitializeComponent so
				// they override the designer values; SaveControlSize in Dispose stores the size
				// for the next time.
				Resources.ResourceUtils.UpdateFont(this);
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Overwrites the designer Text values of both labels with localized strings.
				lblScheduleName.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP2_LBLSCHEDULENAME");
				lblScheduleDesc.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP2_LBLSCHEDULEDESC");
			}
			catch(Exception e)
			{
				// A failure here is only reported, so the control is still returned to the caller,
				// possibly without localized labels.
				Utils.frmException x = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e);
				x.ShowDialog();
			}
		}

		#region UI
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The size is saved only on an explicit Dispose, not when called from a
					// finalizer with disposing false.
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(Exception e)
			{
				Utils.frmException x = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e, Folder.Component);
				x.ShowDialog();
			}
		}
		#endregion
		#endregion

		#region Methods
		public override void Init(out string Title,
			out string TitleDesc,
			out string InformationText,
			out System.Drawing.Image WizardImage,
			out System.Drawing.Image PropertiesImage,
			out int StepIndex,
			out int StepCount,
			out bool EnableBack,
			out bool EnableNext)
		{
			// Index equal to count marks this as the last page.
			StepIndex = 2;
			StepCount = 2;

			// In properties mode the same generic resource string is used for both the title and
			// its description.
			if (PropertiesMode)
			{
				Title = Resources.ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc = Resources.ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP2_TITLE");
				TitleDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP2_TITLEDESC");
			}

			InformationText = "";
			// picCaption is hidden, so it only serves as a holder for the image passed to the
			// frame.
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// Missing keys give empty boxes, e.g. on a first visit to this page.
				this.txtScheduleName.Text = ItemDataList.GetItemValueStr("NAME", "");
				this.txtScheduleDesc.Text = ItemDataList.GetItemValueStr("DESC", "");
				
				// In properties mode the name cannot be edited. ValidateData still writes the
				// loaded name back unchanged and skips the name checks.
				if(PropertiesMode == true)
				{
					this.lblScheduleName.Visible = false;
					this.txtScheduleName.Visible = false;
					this.panelSep1.Visible = false;
				}
			}
			catch(Exception e)
			{
				Utils.frmException x = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e, Folder.Component);
				x.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// The values are stored before validation, so ItemDataList keeps what was typed
				// even when this returns false.
				ItemDataList.UpdateItem("NAME", this.txtScheduleName.Text, null);
				ItemDataList.UpdateItem("DESC", this.txtScheduleDesc.Text, null);

				if (!PropertiesMode)
				{
					// validate step 2 elements
					if (this.txtScheduleName.Text.Trim().Length == 0)
					{
						// With ShowMessages false the check fails silently, but the box still
						// takes focus and false is returned.
						if (ShowMessages) 
						{
							MessageBox.Show(this.FindForm(),
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP2_VALIDATION_EMPTYNAME"),
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						}
						this.txtScheduleName.Focus();
						return false;
					}
					// check for existing scheduler name
					if (Utils.DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_SCHEDULES", "NAME", this.txtScheduleName.Text, true))
					{
						// Reached when RowExistsInTable reports the typed name already present in
						// the NAME column of PP4_SCHEDULES.
						if (ShowMessages) 
						{
							MessageBox.Show(this.FindForm(),
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP2_VALIDATION_ITEMEXISTS", this.txtScheduleName.Text),
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						}
						this.txtScheduleName.Focus();
						return false;
					}
				}
			}
			catch(Exception e)
			{
				Utils.frmException x = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e, Folder.Component);
				x.ShowDialog();
				// An exception during validation counts as failed validation, keeping the wizard
				// on this page.
				return false;
			}

			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// A fresh ucStep1 is built on each call; null is returned only if its construction
				// throws.
				return new ucStep1();
			}
			catch(Exception e)
			{
				Utils.frmException x = new Utils.frmException(e, Folder.Component);
				x.ShowDialog();
			}
			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				Utils.ProgressFormEx pfx = new Utils.ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				CodeBase.Data4 d4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_SCHEDULES");
				// A nonzero errorCode after opening the table means no row is written; the
				// progress form is closed before the error dialog so the two do not overlap.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					pfx.CloseIt();
					Utils.frmDataError x = new Utils.frmDataError(Folder.Component.Computer.Codebase);
					x.ShowDialog();
					x.Dispose();
					return null;
				}
				// Each Field4 binds to a column of d4 by name and is used to set that column in
				// the record being appended.
				CodeBase.Field4 f4_sch_id = new CodeBase.Field4(d4, "SCH_ID");
				CodeBase.Field4 f4_name = new CodeBase.Field4(d4, "NAME");
				CodeBase.Field4 f4_desc = new CodeBase.Field4(d4, "DESC");
				CodeBase.Field4 f4_use_week = new CodeBase.Field4(d4, "USE_WEEK");
				CodeBase.Field4 f4_week_disp = new CodeBase.Field4(d4, "WEEK_DISP");
				CodeBase.Field4 f4_use_date = new CodeBase.Field4(d4, "USE_DATE");
				CodeBase.Field4 f4_ignore_yr = new CodeBase.Field4(d4, "IGNORE_YR");
				CodeBase.Field4 f4_date_op = new CodeBase.Field4(d4, "DATE_OP");
				CodeBase.Field4 f4_date_1 = new CodeBase.Field4(d4, "DATE_1");
				CodeBase.Field4 f4_date_2 = new CodeBase.Field4(d4, "DATE_2");
				CodeBase.Field4 f4_c_date = new CodeBase.Field4(d4, "C_DATE");
				CodeBase.Field4 f4_c_user = new CodeBase.Field4(d4, "C_USER");
				CodeBase.Field4 f4_lm_date = new CodeBase.Field4(d4, "LM_DATE");
				CodeBase.Field4 f4_lm_user = new CodeBase.Field4(d4, "LM_USER");

				// The table is locked before the next key is computed and stays locked until the
				// new record is appended, so two consoles cannot pick the same SCH_ID. unlock and
				// close run in the finally block, so an exception still releases the lock and
				// closes d4.
				d4.lockAll();
				try
				{
				d4.appendStart();
				d4.blank();
				int this_id = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetNextPKEx(d4, f4_sch_id.name());
				f4_sch_id.assignInt(this_id);
				f4_name.assignUnicode(txtScheduleName.Text + "\0\0");
				f4_desc.assignUnicode(txtScheduleDesc.Text + "\0\0");
				// Both timestamps are 14-digit yyyyMMddHHmmss strings from separate DateTime.Now
				// calls, so they can differ if a second boundary passes between them.
				f4_c_date.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f4_c_user.assignUnicode(Folder.Component.Computer.User.Username);
				f4_lm_date.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f4_lm_user.assignUnicode(Folder.Component.Computer.User.Username);

				// Booleans are stored as 1 or 0, and missing keys fall back to false or 0.
				f4_use_week.assignInt(ItemDataList.GetItemValueBool("USE_WEEK_SCHEDULE", false) ? 1 : 0);
				f4_week_disp.assignInt(ItemDataList.GetItemValueInt("WEEK_SCHEDULE_INTERVAL", 0));

				f4_use_date.assignInt(ItemDataList.GetItemValueBool("USE_DATE_SCHEDULE", false) ? 1 : 0);
				f4_ignore_yr.assignInt(ItemDataList.GetItemValueBool("DATE_SCHEDULE_IGNORE_YEAR", false) ? 1 : 0);
				f4_date_op.assignInt(ItemDataList.GetItemValueInt("DATE_SCHEDULE_TYPE", 0));
				// Missing dates default to the current time and are stored as 8-digit yyyyMMdd. A
				// value of another type makes the cast throw, which the finally block and outer
				// catch handle.
				DateTime date1 = (DateTime)(ItemDataList.GetItemValue("DATE_SCHEDULE_1", DateTime.Now));
				DateTime date2 = (DateTime)(ItemDataList.GetItemValue("DATE_SCHEDULE_2", DateTime.Now));
				f4_date_1.assign(date1.ToString("yyyyMMdd") + "\0");
				f4_date_2.assign(date2.ToString("yyyyMMdd") + "\0");

				// If WEEK_SCHEDULE is missing or null, the first Days access throws and no record
				// is appended.
				QuariTo.PolicyPatrol.UI.DateTimePickerWF.ScheduleWeek weekSch = (QuariTo.PolicyPatrol.UI.DateTimePickerWF.ScheduleWeek)ItemDataList.GetItemValue("WEEK_SCHEDULE");

				// Each hour fills four quarter-hour columns, 96 in all. For hr = 9 these are
				// WK09000915, WK09150930, WK09300945 and WK09451000. For hr = 23 the last one
				// wraps to WK23450000.
				for (int hr=0; hr < 24; hr++)
				{
					string field1_name = "WK" + hr.ToString("00") + "00" + hr.ToString("00") + "15";
					string field1_val  = "";
					string field2_name = "WK" + hr.ToString("00") + "15" + hr.ToString("00") + "30";
					string field2_val  = "";
					string field3_name = "WK" + hr.ToString("00") + "30" + hr.ToString("00") + "45";
					string field3_val  = "";
					string field4_name = "WK" + hr.ToString("00") + "45" + ((hr==23)?0:(hr+1)).ToString("00") + "00";
					string field4_val  = "";

					// Each value gets one character per day in index order 0 to 6. For example,
					// "1000001" marks that quarter hour on days 0 and 6 only.
					for (int dy=0; dy < 7; dy++)
					{
						field1_val += weekSch.Days[dy].Hours[hr].ZeroToFifteen ? "1" : "0";
						field2_val += weekSch.Days[dy].Hours[hr].FifteenToThirty ? "1" : "0";
						field3_val += weekSch.Days[dy].Hours[hr].ThrirtyToFortyFive ? "1" : "0";
						field4_val += weekSch.Days[dy].Hours[hr].FortyFiveToZero ? "1" : "0";
					}

					CodeBase.Field4 f_4 = new CodeBase.Field4(d4, field1_name);
					CodeBase.Field4 f_5 = new CodeBase.Field4(d4, field2_name);
					CodeBase.Field4 f_6 = new CodeBase.Field4(d4, field3_name);
					CodeBase.Field4 f_7 = new CodeBase.Field4(d4, field4_name);

					f_4.assign(field1_val);
					f_5.assign(field2_val);
					f_6.assign(field3_val);
					f_7.assign(field4_val);
				}

				// The record is written only here, after every field is set; an exception earlier
				// leaves the table without a partial row.
				d4.append();
				}
				finally
				{
					d4.unlock();
					d4.close();
				}
				pfx.CloseIt();
			}
			catch(Exception e)
			{
				Utils.frmException x = new Utils.frmException(e, Folder.Component);
				x.ShowDialog();
			}

			// Null is returned both after a successful save and after a failure, so callers cannot
			// tell the two apart from the result.
			return null;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.txtScheduleDesc = new Xceed.Editors.WinTextBox();
			this.lblScheduleDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtScheduleName = new Xceed.Editors.WinTextBox();
			this.lblScheduleName = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtScheduleDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtScheduleName)).BeginInit();
			this.SuspendLayout();
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.txtScheduleDesc);
			this.winPanel1.Controls.Add(this.lblScheduleDesc);
			this.winPanel1.Controls.Add(this.panelSep1);
			this.winPanel1.Controls.Add(this.txtScheduleName);
			this.winPanel1.Controls.Add(this.lblScheduleName);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(492, 124);
			this.winPanel1.TabIndex = 23;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2007;
			// 
			// txtScheduleDesc
			// 
			this.txtScheduleDesc.Controls.Add(this.txtScheduleDesc.TextBoxArea);
			this.txtScheduleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtScheduleDesc.DropDownButton = null;
			this.txtScheduleDesc.Location = new System.Drawing.Point(0, 56);
			this.txtScheduleDesc.Name = "txtScheduleDesc";
			this.txtScheduleDesc.Size = new System.Drawing.Size(492, 52);
			this.txtScheduleDesc.TabIndex = 24;
			this.txtScheduleDesc.TextBoxArea.AcceptsReturn = true;
			this.txtScheduleDesc.TextBoxArea.MaxLength = 200;
			this.txtScheduleDesc.TextBoxArea.Multiline = true;
			this.txtScheduleDesc.TextBoxArea.Name = "";
			this.txtScheduleDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtScheduleDesc.TextBoxArea.SelectOnFocus = true;
			this.txtScheduleDesc.TextBoxArea.TabIndex = 0;
			// 
			// lblScheduleDesc
			// 
			this.lblScheduleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblScheduleDesc.Location = new System.Drawing.Point(0, 40);
			this.lblScheduleDesc.Name = "lblScheduleDesc";
			this.lblScheduleDesc.Size = new System.Drawing.Size(492, 16);
			this.lblScheduleDesc.TabIndex = 23;
			this.lblScheduleDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 36);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 4);
			this.panelSep1.TabIndex = 22;
			// 
			// txtScheduleName
			// 
			this.txtScheduleName.Controls.Add(this.txtScheduleName.TextBoxArea);
			this.txtScheduleName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtScheduleName.DropDownButton = null;
			this.txtScheduleName.Location = new System.Drawing.Point(0, 16);
			this.txtScheduleName.Name = "txtScheduleName";
			this.txtScheduleName.Size = new System.Drawing.Size(492, 20);
			this.txtScheduleName.TabIndex = 20;
			this.txtScheduleName.TextBoxArea.MaxLength = 100;
			this.txtScheduleName.TextBoxArea.Name = "";
			this.txtScheduleName.TextBoxArea.SelectOnFocus = true;
			this.txtScheduleName.TextBoxArea.TabIndex = 0;
			// 
			// lblScheduleName
			// 
			this.lblScheduleName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblScheduleName.Location = new System.Drawing.Point(0, 0);
			this.lblScheduleName.Name = "lblScheduleName";
			this.lblScheduleName.Size = new System.Drawing.Size(492, 16);
			this.lblScheduleName.TabIndex = 19;
			this.lblScheduleName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 180);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 24;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep2
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2";
			this.Size = new System.Drawing.Size(492, 264);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtScheduleDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtScheduleName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
