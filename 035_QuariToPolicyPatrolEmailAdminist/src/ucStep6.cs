/*
 * Final page of a six-step wizard that builds a report job: it edits the job's name, description
 * and enabled flag and then saves the whole job. Values move through the shared ItemDataList. Init
 * reads them into the controls, ValidateData writes edits back and checks the name, and
 * GetNextStep reads every key gathered by earlier pages. GetNextStep then inserts one
 * PP4_REPORT_JOBS row plus child rows in the users, exclude and folders tables, all keyed by the
 * new job id. Init hooks a RangeClick handler on the host form's description control and
 * GetPrevStep unhooks it. Errors are shown in an exception dialog instead of propagating.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard page whose behaviour changes with the inherited PropertiesMode flag, both for the
	/// host form type it casts to and for which checks it runs.
	/// </summary>
	public class ucStep6 : BaseUCWizard
	{
		#region Constructors and Destructors

		/// <summary>
		/// Builds the controls, applies font and saved size, then sets the label texts from
		/// resource keys. Any failure is shown in a dialog so construction itself never throws.
		/// </summary>
		public ucStep6()
		{
			try
			{
				InitializeComponent();
				Resources.ResourceUtils.UpdateFont(this);
				// Restores a size stored per assembly. Dispose saves it back with the same
				// assembly key, so both calls must stay in step.
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Replaces the designer text on each label with its localized string.
				lblJobName.Text = Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP6_LBLNAME");
				lblJobDesc.Text = Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP6_LBLDESC");
				chkEnable.Text = Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP6_CHKENABLE");
			}
			catch (System.Exception exception)
			{
				Utils.frmException exForm = new Administration.Utils.frmException(exception);
				exForm.ShowDialog();
			}
		}

		/// <summary>
		/// Saves the layout and disposes owned components only when disposing is true. base.Dispose
		/// runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) {components.Dispose();}
				}
				base.Dispose(disposing);
			}
			catch (System.Exception exception)
			{
				Utils.frmException exForm = new Administration.Utils.frmException(exception, Folder.Component);
				exForm.ShowDialog();
			}
		}

		#endregion

		#region Interfaces and Overrides

		/// <summary>
		/// Reports this page as step 6 of 6 and picks title strings by mode. It enables both
		/// navigation buttons, then shows the description pane and fills the controls.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 6;
			StepCount = 6;

			if (PropertiesMode)
			{
				// In properties mode the title and its description come from the same key.
				Title = Resources.ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc = Resources.ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				Title = Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP6_TITLE");
				TitleDesc = Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP6_TITLEDESC");
			}
			InformationText = "";
			
			// picCaption is hidden and only supplies the image for both outputs.
			PropertiesImage = WizardImage = picCaption.Image;
			EnableBack = EnableNext = true;
			
			try
			{
				// FindForm is cast to frmProperties or frmWizard by mode, so hosting the page in
				// the other form type throws into the catch below. Each Init call adds one more
				// RangeClick subscription, and GetPrevStep removes one.
				if (PropertiesMode)
				{
					((frmProperties)FindForm()).ShowDescription = true;
					((frmProperties)FindForm()).DescriptionControl.RangeClick += new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}
				else
				{
					((frmWizard)FindForm()).ShowDescription = true;
					((frmWizard)FindForm()).DescriptionControl.RangeClick += new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}

				// Defaults when a key is absent: empty name and description, and enabled set to
				// true.
				txtJobName.Text = ItemDataList.GetItemValueStr("NAME", "");
				txtJobDesc.Text = ItemDataList.GetItemValueStr("DESC", "");
				chkEnable.Checked = ItemDataList.GetItemValueBool("ENABLE", true);

				// Properties mode hides the name row and its separator. ValidateData skips the
				// name checks in that mode too.
				if (PropertiesMode)
				{
					lblJobName.Visible = false;
					txtJobName.Visible = false;
					panelSep1.Visible = false;
				}

				UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, false);
			}
			catch (System.Exception exception)
			{
				Utils.frmException exForm = new Administration.Utils.frmException(exception, Folder.Component);
				exForm.ShowDialog();
			}
		}

		/// <summary>
		/// Copies the three fields into ItemDataList before any check, so edits survive even when
		/// validation fails. With ShowMessages false, failures still move focus and return false,
		/// but no message box appears.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				ItemDataList.UpdateItem("NAME", txtJobName.Text, null);
				ItemDataList.UpdateItem("DESC", txtJobDesc.Text, null);
				ItemDataList.UpdateItem("ENABLE", chkEnable.Checked);

				// Name rules apply only when creating through the wizard.
				if (!PropertiesMode)
				{
					// Trim makes a whitespace-only name such as "   " count as empty. The
					// untrimmed text is what was stored above.
					if (txtJobName.Text.Trim().Length == 0)
					{
						if (ShowMessages) {System.Windows.Forms.MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP6_VALIDATION_EMPTYNAME"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);}
						txtJobName.Focus();
						return false;
					}

					// Rejects a name already present in the NAME column of PP4_REPORT_JOBS, and
					// the message includes the name that was entered.
					if (Utils.DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_REPORT_JOBS", "NAME", txtJobName.Text, true))
					{
						if (ShowMessages) {System.Windows.Forms.MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP6_VALIDATION_ITEMEXISTS", txtJobName.Text), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);}
						txtJobName.Focus();
						return false;
					}
				}
			}
			catch (System.Exception exception)
			{
				Utils.frmException exForm = new Administration.Utils.frmException(exception, Folder.Component);
				exForm.ShowDialog();
				// An exception counts as failed validation, so the wizard does not move on.
				return false;
			}

			return true;
		}

		/// <summary>
		/// Removes the handler added in Init and returns a new ucStep5, or null if that fails. A
		/// new delegate for the same static method compares equal, so the -= removes the earlier
		/// subscription.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				if (PropertiesMode)
				{
					((frmProperties)FindForm()).DescriptionControl.RangeClick -= new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}
				else
				{
					((frmWizard)FindForm()).DescriptionControl.RangeClick -= new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}

				return new ucStep5();
			}
			catch (System.Exception exception)
			{
				Utils.frmException exForm = new Administration.Utils.frmException(exception, Folder.Component);
				exForm.ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Opens all four tables before writing anything. The job row goes in first, then the child
		/// rows, and the tables are closed. Null is returned both after saving and after a caught
		/// exception, so there is no further step.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Progress form shown while the records are written.
				Utils.ProgressFormEx ProgressForm = new Administration.Utils.ProgressFormEx(FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
				CodeBase.Data4 ReportJobsData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_REPORT_JOBS");
				// The codebase reports open failures through errorCode, so the code checks it
				// after each table is opened.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError exForm = new Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					exForm.ShowDialog();
					exForm.Dispose();
					return null;
				}
				// Field4 objects bind columns by name and write into the table's current record
				// buffer.
				CodeBase.Field4 PP4_REPORT_JOBS_JOB_ID = new CodeBase.Field4(ReportJobsData, "JOB_ID");
				CodeBase.Field4 PP4_REPORT_JOBS_NAME = new CodeBase.Field4(ReportJobsData, "NAME");
				CodeBase.Field4 PP4_REPORT_JOBS_DESC = new CodeBase.Field4(ReportJobsData, "DESC");
				CodeBase.Field4 PP4_REPORT_JOBS_TYPE = new CodeBase.Field4(ReportJobsData, "TYPE");
				CodeBase.Field4 PP4_REPORT_JOBS_ENABLE = new CodeBase.Field4(ReportJobsData, "ENABLE");
				CodeBase.Field4 PP4_REPORT_JOBS_ALL_USERS = new CodeBase.Field4(ReportJobsData, "ALL_USERS");
				CodeBase.Field4 PP4_REPORT_JOBS_HAS_EXLUDE = new CodeBase.Field4(ReportJobsData, "HAS_EXLUDE");
				CodeBase.Field4 PP4_REPORT_JOBS_ALL_FLD = new CodeBase.Field4(ReportJobsData, "ALL_FLD");
				CodeBase.Field4 PP4_REPORT_JOBS_GEN_IVAL = new CodeBase.Field4(ReportJobsData, "GEN_IVAL");
				CodeBase.Field4 PP4_REPORT_JOBS_GEN_TIME = new CodeBase.Field4(ReportJobsData, "GEN_TIME");
				CodeBase.Field4 PP4_REPORT_JOBS_GEN_END = new CodeBase.Field4(ReportJobsData, "GEN_END");
				CodeBase.Field4 PP4_REPORT_JOBS_GEN_RPT = new CodeBase.Field4(ReportJobsData, "GEN_RPT");
				CodeBase.Field4 PP4_REPORT_JOBS_GEN_DAYS = new CodeBase.Field4(ReportJobsData, "GEN_DAYS");
				CodeBase.Field4 PP4_REPORT_JOBS_GEN_LAST = new CodeBase.Field4(ReportJobsData, "GEN_LAST");
				CodeBase.Field4 PP4_REPORT_JOBS_SND_TYPE = new CodeBase.Field4(ReportJobsData, "SND_TYPE");
				CodeBase.Field4 PP4_REPORT_JOBS_SND_FROM = new CodeBase.Field4(ReportJobsData, "SND_FROM");
				CodeBase.Field4 PP4_REPORT_JOBS_SND_TO = new CodeBase.Field4(ReportJobsData, "SND_TO");
				CodeBase.Field4 PP4_REPORT_JOBS_SUBJECT = new CodeBase.Field4(ReportJobsData, "SUBJECT");
				CodeBase.Field4 PP4_REPORT_JOBS_BODY = new CodeBase.Field4(ReportJobsData, "BODY");
				CodeBase.Field4 PP4_REPORT_JOBS_SOPT_2 = new CodeBase.Field4(ReportJobsData, "SOPT_2");
				CodeBase.Field4 PP4_REPORT_JOBS_FOLDER_ID = new CodeBase.Field4(ReportJobsData, "FOLDER_ID");
				CodeBase.Field4 PP4_REPORT_JOBS_C_DATE = new CodeBase.Field4(ReportJobsData, "C_DATE");
				CodeBase.Field4 PP4_REPORT_JOBS_C_USER = new CodeBase.Field4(ReportJobsData, "C_USER");
				CodeBase.Field4 PP4_REPORT_JOBS_LM_DATE = new CodeBase.Field4(ReportJobsData, "LM_DATE");
				CodeBase.Field4 PP4_REPORT_JOBS_LM_USER = new CodeBase.Field4(ReportJobsData, "LM_USER");

				// Child table linked to the job by JOB_ID.
				CodeBase.Data4 ReportJobUsersData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_REPORT_JOB_USERS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError exForm = new Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					exForm.ShowDialog();
					exForm.Dispose();
					return null;
				}
				CodeBase.Field4 PP4_REPORT_JOB_USERS_JOB_ID = new CodeBase.Field4(ReportJobUsersData, "JOB_ID");
				CodeBase.Field4 PP4_REPORT_JOB_USERS_USER_TYPE = new CodeBase.Field4(ReportJobUsersData, "USER_TYPE");
				CodeBase.Field4 PP4_REPORT_JOB_USERS_USER_PATH = new CodeBase.Field4(ReportJobUsersData, "USER_PATH");
				CodeBase.Field4 PP4_REPORT_JOB_USERS_USER_ID = new CodeBase.Field4(ReportJobUsersData, "USER_ID");
				CodeBase.Field4 PP4_REPORT_JOB_USERS_CUST_ONLY = new CodeBase.Field4(ReportJobUsersData, "CUST_ONLY");
				CodeBase.Field4 PP4_REPORT_JOB_USERS_GEN_CUST = new CodeBase.Field4(ReportJobUsersData, "GEN_CUST");
				CodeBase.Field4 PP4_REPORT_JOB_USERS_GEN_IVAL = new CodeBase.Field4(ReportJobUsersData, "GEN_IVAL");
				CodeBase.Field4 PP4_REPORT_JOB_USERS_GEN_TIME = new CodeBase.Field4(ReportJobUsersData, "GEN_TIME");
				CodeBase.Field4 PP4_REPORT_JOB_USERS_GEN_END = new CodeBase.Field4(ReportJobUsersData, "GEN_END");
				CodeBase.Field4 PP4_REPORT_JOB_USERS_GEN_RPT = new CodeBase.Field4(ReportJobUsersData, "GEN_RPT");
				CodeBase.Field4 PP4_REPORT_JOB_USERS_GEN_DAYS = new CodeBase.Field4(ReportJobUsersData, "GEN_DAYS");
				CodeBase.Field4 PP4_REPORT_JOB_USERS_GEN_LAST = new CodeBase.Field4(ReportJobUsersData, "GEN_LAST");

				CodeBase.Data4 ReportJobExcludeData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_REPORT_JOB_EXCLUDE");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError exForm = new Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					exForm.ShowDialog();
					exForm.Dispose();
					return null;
				}
				CodeBase.Field4 PP4_REPORT_JOB_EXCLUDE_JOB_ID = new CodeBase.Field4(ReportJobExcludeData, "JOB_ID");
				CodeBase.Field4 PP4_REPORT_JOB_EXCLUDE_USER_TYPE = new CodeBase.Field4(ReportJobExcludeData, "USER_TYPE");
				CodeBase.Field4 PP4_REPORT_JOB_EXCLUDE_USER_PATH = new CodeBase.Field4(ReportJobExcludeData, "USER_PATH");
				CodeBase.Field4 PP4_REPORT_JOB_EXCLUDE_USER_ID = new CodeBase.Field4(ReportJobExcludeData, "USER_ID");

				CodeBase.Data4 ReportJobFoldersData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_REPORT_JOB_FOLDERS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError exForm = new Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					exForm.ShowDialog();
					exForm.Dispose();
					return null;
				}
				CodeBase.Field4 PP4_REPORT_JOB_FOLDERS_JOB_ID = new CodeBase.Field4(ReportJobFoldersData, "JOB_ID");
				CodeBase.Field4 PP4_REPORT_JOB_FOLDERS_FOLDER_ID = new CodeBase.Field4(ReportJobFoldersData, "FOLDER_ID");

				//
				// Insert data into PP4_REPORT_JOBS table
				//

				ReportJobsData.lockAll();
				// appendStart followed by blank clears the record buffer, so columns left
				// unassigned are stored blank.
				ReportJobsData.appendStart();
				ReportJobsData.blank();

				// The next key is computed after lockAll, so taking the key and appending the row
				// happen under the same lock.
				int job_id = Utils.DataUtils.GetNextPKEx(ReportJobsData, PP4_REPORT_JOBS_JOB_ID.name());
				PP4_REPORT_JOBS_JOB_ID.assignInt(job_id);
				// Name and description get two trailing NUL characters; SUBJECT and BODY are
				// assigned with none.
				PP4_REPORT_JOBS_NAME.assignUnicode(txtJobName.Text + "\0\0");
				PP4_REPORT_JOBS_DESC.assignUnicode(txtJobDesc.Text + "\0\0");
				// TYPE defaults to 1 when earlier pages did not set it.
				PP4_REPORT_JOBS_TYPE.assignInt(ItemDataList.GetItemValueInt("TYPE", 1));
				PP4_REPORT_JOBS_ENABLE.assignInt(chkEnable.Checked ? 1 : 0);
				PP4_REPORT_JOBS_ALL_USERS.assignInt(ItemDataList.GetItemValueBool("ALL_USERS", true) ? 1 : 0);
				PP4_REPORT_JOBS_HAS_EXLUDE.assignInt(ItemDataList.GetItemValueBool("HAS_EXCLUDE", false) ? 1 : 0);
				PP4_REPORT_JOBS_ALL_FLD.assignInt(ItemDataList.GetItemValueBool("ALL_FOLDERS", true) ? 1 : 0);
				PP4_REPORT_JOBS_GEN_IVAL.assignInt(ItemDataList.GetItemValueInt("GEN_INTERVAL", 0));
				// Generation start and end are four-character strings, defaulting to "0000" and
				// "2359".
				PP4_REPORT_JOBS_GEN_TIME.assign(ItemDataList.GetItemValueStr("GEN_TIME", "0000"));
				PP4_REPORT_JOBS_GEN_END.assign(ItemDataList.GetItemValueStr("GEN_END", "2359"));
				PP4_REPORT_JOBS_GEN_RPT.assignInt(ItemDataList.GetItemValueInt("GEN_REPEAT", 1));
				PP4_REPORT_JOBS_GEN_DAYS.assign(ItemDataList.GetItemValueStr("GEN_DAYS", "1111100"));
				// GEN_LAST starts at a fixed timestamp, formatted as 14 digits (yyyyMMddHHmmss)
				// plus a NUL.
				PP4_REPORT_JOBS_GEN_LAST.assign((new System.DateTime(2006, 1, 1)).ToString("yyyyMMddHHmmss") + "\0");
				// SND_TYPE is derived from TYPE. TYPE 0 gives 1, and any other value, including
				// the default 1, gives 0.
				PP4_REPORT_JOBS_SND_TYPE.assignInt(ItemDataList.GetItemValueInt("TYPE", 1) == 0 ? 1 : 0);
				PP4_REPORT_JOBS_SND_FROM.assign(ItemDataList.GetItemValueStr("REPORT_FROM", "") + "\0");
				PP4_REPORT_JOBS_SND_TO.assign(ItemDataList.GetItemValueStr("REPORT_RECIPIENTS", "") + "\0");
				PP4_REPORT_JOBS_SUBJECT.assignUnicode(ItemDataList.GetItemValueStr("REPORT_SUBJECT", ""));
				PP4_REPORT_JOBS_BODY.assignUnicode(ItemDataList.GetItemValueStr("REPORT_BODY", ""));
				// Four flag characters in the order deliver, deliver whitelist, delete, delete
				// blacklist, each defaulting to true, followed by a NUL. All defaults give "1111";
				// turning only deliver off gives "0111".
				PP4_REPORT_JOBS_SOPT_2.assign((ItemDataList.GetItemValueBool("OPT_DELIVER", true) ? "1" : "0") + (ItemDataList.GetItemValueBool("OPT_DELIVERWHITELIST", true) ? "1" : "0") + (ItemDataList.GetItemValueBool("OPT_DELETE", true) ? "1" : "0") + (ItemDataList.GetItemValueBool("OPT_DELETEBLACKLIST", true) ? "1" : "0") + "\0");
				// The job belongs to the folder that hosts this wizard.
				PP4_REPORT_JOBS_FOLDER_ID.assignInt(Folder.FolderID);

				// audit fields
				PP4_REPORT_JOBS_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				// Creation and last-modified audit fields start with the same user. The two Now
				// reads can differ if a second boundary falls between them.
				PP4_REPORT_JOBS_C_USER.assignUnicode(Folder.Component.Computer.User.Username);
				PP4_REPORT_JOBS_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				PP4_REPORT_JOBS_LM_USER.assignUnicode(Folder.Component.Computer.User.Username);

				// append writes the buffered record, and unlock releases the table lock taken
				// before it.
				ReportJobsData.append();
				ReportJobsData.unlock();

				//
				// Insert data into PP4_REPORT_JOB_USERS table
				//

				if (!ItemDataList.GetItemValueBool("ALL_USERS", true))
				{
					// Per-user rows are written only when the job is not for all users. The table
					// is locked and unlocked even when the selection is empty.
					ReportJobUsersData.lockAll();
					// A missing SEL_USERS key yields an empty collection, so no rows are written.
					foreach (Utils.PP_SelectedUserItem UserItem in (Utils.PP_SelectedUserItems)ItemDataList.GetItemValue("SEL_USERS", new Utils.PP_SelectedUserItems()))
					{
						ReportJobUsersData.appendStart();
						ReportJobUsersData.blank();

						PP4_REPORT_JOB_USERS_JOB_ID.assignInt(job_id);
						// Each row records the user's type as an int, plus its path and id.
						PP4_REPORT_JOB_USERS_USER_TYPE.assignInt((int)UserItem.Type);
						PP4_REPORT_JOB_USERS_USER_PATH.assignUnicode(UserItem.Path);
						PP4_REPORT_JOB_USERS_USER_ID.assignInt(UserItem.ID);
						// The custom flags are 0 and the schedule columns use the same defaults as
						// the job row, so users follow the job's own schedule fields.
						PP4_REPORT_JOB_USERS_CUST_ONLY.assignInt(0);
						PP4_REPORT_JOB_USERS_GEN_CUST.assignInt(0);
						PP4_REPORT_JOB_USERS_GEN_IVAL.assignInt(0);
						PP4_REPORT_JOB_USERS_GEN_TIME.assign("0000");
						PP4_REPORT_JOB_USERS_GEN_END.assign("2359");
						PP4_REPORT_JOB_USERS_GEN_RPT.assignInt(1);
						PP4_REPORT_JOB_USERS_GEN_DAYS.assign("1111100");
						PP4_REPORT_JOB_USERS_GEN_LAST.assign((new System.DateTime(2006, 1, 1)).ToString("yyyyMMddHHmmss") + "\0");

						ReportJobUsersData.append();
					}
					ReportJobUsersData.unlock();
				}

				//
				// Insert data into PP4_REPORT_JOB_EXCLUDE table
				//

				if (ItemDataList.GetItemValueBool("HAS_EXCLUDE", false))
				{
					// Exclusion rows are written only when HAS_EXCLUDE is true, one row per item
					// in EXCLUDE_USERS.
					ReportJobExcludeData.lockAll();
					foreach (Utils.PP_SelectedUserItem UserItem in (Utils.PP_SelectedUserItems)ItemDataList.GetItemValue("EXCLUDE_USERS", new Utils.PP_SelectedUserItems()))
					{
						ReportJobExcludeData.appendStart();
						ReportJobExcludeData.blank();

						PP4_REPORT_JOB_EXCLUDE_JOB_ID.assignInt(job_id);
						PP4_REPORT_JOB_EXCLUDE_USER_TYPE.assignInt((int)UserItem.Type);
						PP4_REPORT_JOB_EXCLUDE_USER_PATH.assignUnicode(UserItem.Path);
						PP4_REPORT_JOB_EXCLUDE_USER_ID.assignInt(UserItem.ID);

						ReportJobExcludeData.append();
					}
					ReportJobExcludeData.unlock();
				}

				//
				// Insert data into PP4_REPORT_JOB_FOLDERS table
				//

				if (!ItemDataList.GetItemValueBool("ALL_FOLDERS", true))
				{
					// Folder rows are written only when the job is not for all folders. Each
					// selected item contributes just its ID.
					ReportJobFoldersData.lockAll();
					foreach (Utils.PP_SelectedItem FolderItem in (Utils.PP_SelectedItems)ItemDataList.GetItemValue("SEL_FOLDERS", new Utils.PP_SelectedItems()))
					{
						ReportJobFoldersData.appendStart();
						ReportJobFoldersData.blank();

						PP4_REPORT_JOB_FOLDERS_JOB_ID.assignInt(job_id);
						PP4_REPORT_JOB_FOLDERS_FOLDER_ID.assignInt(FolderItem.ID);

						ReportJobFoldersData.append();
					}
					ReportJobFoldersData.unlock();
				}

				// Tables are closed in the reverse of the order they were opened.
				ReportJobFoldersData.close();
				ReportJobExcludeData.close();
				ReportJobUsersData.close();
				ReportJobsData.close();

				ProgressForm.CloseIt();
			}
			catch (System.Exception exception)
			{
				Utils.frmException exForm = new Administration.Utils.frmException(exception, Folder.Component);
				exForm.ShowDialog();
			}

			return null;
		}

		#endregion

		#region Private Methods

		#region Draw Methods

		/// <summary>
		/// Builds the layout. Every child of winPanel1 is docked Top, and the control added last is
		/// placed first. So lblJobName, added last, sits at y 0 and chkEnable, added first, sits
		/// lowest at y 112.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep6));
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.chkEnable = new Xceed.Editors.WinCheckBox();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.txtJobDesc = new Xceed.Editors.WinTextBox();
			this.lblJobDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtJobName = new Xceed.Editors.WinTextBox();
			this.lblJobName = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1.SuspendLayout();
			this.txtJobDesc.BeginInit();
			this.txtJobName.BeginInit();
			this.SuspendLayout();
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.chkEnable);
			this.winPanel1.Controls.Add(this.winPanel2);
			this.winPanel1.Controls.Add(this.txtJobDesc);
			this.winPanel1.Controls.Add(this.lblJobDesc);
			this.winPanel1.Controls.Add(this.panelSep1);
			this.winPanel1.Controls.Add(this.txtJobName);
			this.winPanel1.Controls.Add(this.lblJobName);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(492, 148);
			this.winPanel1.TabIndex = 23;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// chkEnable
			// 
			this.chkEnable.Checked = false;
			this.chkEnable.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnable.Location = new System.Drawing.Point(0, 112);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(492, 20);
			this.chkEnable.TabIndex = 33;
			this.chkEnable.Text = "enable";
			this.chkEnable.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(0, 108);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(492, 4);
			this.winPanel2.TabIndex = 32;
			// 
			// txtJobDesc
			// 
			this.txtJobDesc.Controls.Add(this.txtJobDesc.TextBoxArea);
			this.txtJobDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtJobDesc.DropDownButton = null;
			this.txtJobDesc.Location = new System.Drawing.Point(0, 56);
			this.txtJobDesc.Name = "txtJobDesc";

			this.txtJobDesc.TextBoxArea.AcceptsReturn = true;
			this.txtJobDesc.TextBoxArea.MaxLength = 200;
			this.txtJobDesc.TextBoxArea.Multiline = true;
			this.txtJobDesc.TextBoxArea.Name = "";
			this.txtJobDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtJobDesc.TextBoxArea.SelectOnFocus = true;
			this.txtJobDesc.TextBoxArea.TabIndex = 0;


			this.txtJobDesc.Size = new System.Drawing.Size(492, 52);
			this.txtJobDesc.TabIndex = 24;
			// 
			// lblJobDesc
			// 
			this.lblJobDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblJobDesc.Location = new System.Drawing.Point(0, 40);
			this.lblJobDesc.Name = "lblJobDesc";
			this.lblJobDesc.Size = new System.Drawing.Size(492, 16);
			this.lblJobDesc.TabIndex = 23;
			this.lblJobDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 36);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 4);
			this.panelSep1.TabIndex = 22;
			// 
			// txtJobName
			// 
			this.txtJobName.Controls.Add(this.txtJobName.TextBoxArea);
			this.txtJobName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtJobName.DropDownButton = null;
			this.txtJobName.Location = new System.Drawing.Point(0, 16);
			this.txtJobName.Name = "txtJobName";

			this.txtJobName.TextBoxArea.MaxLength = 100;
			this.txtJobName.TextBoxArea.Name = "";
			this.txtJobName.TextBoxArea.SelectOnFocus = true;
			this.txtJobName.TextBoxArea.TabIndex = 0;


			this.txtJobName.Size = new System.Drawing.Size(492, 20);
			this.txtJobName.TabIndex = 20;
			// 
			// lblJobName
			// 
			this.lblJobName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblJobName.Location = new System.Drawing.Point(0, 0);
			this.lblJobName.Name = "lblJobName";
			this.lblJobName.Size = new System.Drawing.Size(492, 16);
			this.lblJobName.TabIndex = 19;
			this.lblJobName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(232, 116);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 24;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep6
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep6";
			this.Size = new System.Drawing.Size(492, 264);
			this.winPanel1.ResumeLayout(false);
			this.txtJobDesc.EndInit();
			this.txtJobName.EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

		#region Member Variables

		/// <summary>
		/// winPanel1 holds the stacked name, description and enable controls at the top of the
		/// page.
		/// </summary>
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Panel panelSep1;
		private Xceed.Editors.WinTextBox txtJobDesc;
		private System.Windows.Forms.Label lblJobDesc;
		private Xceed.Editors.WinTextBox txtJobName;
		private System.Windows.Forms.Label lblJobName;
		private Xceed.Editors.WinCheckBox chkEnable;
		private Xceed.Editors.WinPanel winPanel2;
		/// <summary>
		/// Hidden image holder read by Init for the wizard and properties images.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Never assigned here, so it stays null; Dispose checks it before disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion
	}
}
