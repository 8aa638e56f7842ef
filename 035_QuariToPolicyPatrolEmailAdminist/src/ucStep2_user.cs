using System;
using System.Drawing;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Report job step 2 of a user report: the users who get their own report (all or selected)
	/// and the users left out. As the first property page it also loads the job and saves it back.
	/// </summary>
	public class ucStep2_user : BaseUCWizard
	{
		private System.Windows.Forms.RadioButton radioAllUsers;
		private System.Windows.Forms.RadioButton radioSelUsers;
		private System.Windows.Forms.ListBox lstUsers;
		private System.Windows.Forms.Panel panelButtons;
		private Xceed.Editors.WinButton btnAdd;
		private Xceed.Editors.WinButton btnRemove;
		private Xceed.Editors.WinButton btnExclude;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.Container components = null;

		public ucStep2_user()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// ReportType is virtual and read here in the constructor, so an override runs
				// before the deriving class's constructor body has run and must not rely on its
				// fields.
				radioAllUsers.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP2_" + ReportType + "_RADIOALLUSERS");
				radioSelUsers.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP2_" + ReportType + "_RADIOSELUSERS");
				btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
				btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");
				btnExclude.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_BTNEXCLUDE");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>USER or ADMIN: the report type whose texts the step shows.</summary>
		protected virtual string ReportType
		{
			get { return "USER"; }
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		#region WizardInterace methods
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 2;
			StepCount = 6;
			Title = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP2_" + ReportType + "_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP2_" + ReportType + "_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				if (PropertiesMode)
				{
					(this.FindForm() as frmProperties).ShowDescription = true;
					(this.FindForm() as frmProperties).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}
				else
				{
					(this.FindForm() as frmWizard).ShowDescription = true;
					(this.FindForm() as frmWizard).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}

				lstUsers.Items.Clear();
				// A missing SEL_USERS item reads as an empty list; the list holds the user items
				// themselves and shows their Name.
				foreach (PP_SelectedUserItem user in (PP_SelectedUserItems)ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems()))
					lstUsers.Items.Add(user);
				// ALL_USERS defaults to true, so a job without the item starts with all users; the
				// second radio is set explicitly so exactly one of the two is checked.
				radioAllUsers.Checked = ItemDataList.GetItemValueBool("ALL_USERS", true);
				radioSelUsers.Checked = !radioAllUsers.Checked;

				UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, false);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// The page's state is written into the shared item list on every call, even when
				// validation then fails, so other pages and the description always see the current
				// list.
				PP_SelectedUserItems users = new PP_SelectedUserItems();
				foreach (PP_SelectedUserItem user in lstUsers.Items)
					users.Add(user.ID, user.Type, user.Name, user.Email, "", user.Path);
				ItemDataList.UpdateItem("SEL_USERS", users);
				ItemDataList.UpdateItem("ALL_USERS", radioAllUsers.Checked);
				// HAS_EXCLUDE is not edited directly; it is true exactly when the exclude list
				// holds at least one user.
				ItemDataList.UpdateItem("HAS_EXCLUDE", ((PP_SelectedUserItems)ItemDataList.GetItemValue("EXCLUDE_USERS", new PP_SelectedUserItems())).Count > 0);

				// Only the selected-users choice needs users; with all users an empty list passes.
				if (radioSelUsers.Checked && lstUsers.Items.Count == 0)
				{
					if (ShowMessages)
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_VALIDATION_NOUSERSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			// After an exception has been shown, the step still counts as valid.
			return true;
		}

		/// <summary>
		/// Removing a new delegate works because delegates compare equal by target and method, so
		/// this detaches the handler Init attached.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
			return new ucStep3();
		}

		public override BaseUCWizard GetPrevStep()
		{
			(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
			return new ucStep1();
		}
		#endregion

		#region Load/Save Data
		/// <summary>
		/// Reads the job, its users and excluded users into the item list that every page of the
		/// properties shares, under the names the wizard steps use.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				// ItemIdentifier must be the job's key as decimal text; any other text throws, the
				// error is shown, and the method still returns true.
				int jobID = Convert.ToInt32(ItemIdentifier);
				Code4 cb = Folder.Component.Computer.Codebase;

				Data4 jobs = new Data4(cb, "PP4_REPORT_JOBS");
				// The open is checked before select so a failed open shows the data error and
				// stops here.
				if (cb.errorCode != 0)
				{
					frmDataError frm = new frmDataError(cb);
					frm.ShowDialog();
					frm.Dispose();
					return false;
				}
				jobs.select("TAG_PK");
				// seek returns 0 only on an exact key match; otherwise the table is closed before
				// the message.
				if (jobs.seek(jobID) != 0)
				{
					jobs.close();
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read job entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				ItemDataList.UpdateItem("PKID", jobID);
				ItemDataList.UpdateItem("NAME", new Field4(jobs, "NAME").str());
				ItemDataList.UpdateItem("DESC", new Field4(jobs, "DESC").str());
				ItemDataList.UpdateItem("TYPE", new Field4(jobs, "TYPE").getInt());
				ItemDataList.UpdateItem("ENABLE", new Field4(jobs, "ENABLE").getInt() == 1);
				ItemDataList.UpdateItem("ALL_USERS", new Field4(jobs, "ALL_USERS").getInt() == 1);
				// The column is HAS_EXLUDE; SavePropertyData writes the HAS_EXCLUDE item back to
				// the same column.
				ItemDataList.UpdateItem("HAS_EXCLUDE", new Field4(jobs, "HAS_EXLUDE").getInt() == 1);
				ItemDataList.UpdateItem("ALL_FOLDERS", new Field4(jobs, "ALL_FLD").getInt() == 1);
				ItemDataList.UpdateItem("GEN_INTERVAL", new Field4(jobs, "GEN_IVAL").getInt());
				ItemDataList.UpdateItem("GEN_TIME", new Field4(jobs, "GEN_TIME").str());
				ItemDataList.UpdateItem("GEN_END", new Field4(jobs, "GEN_END").str());
				ItemDataList.UpdateItem("GEN_REPEAT", new Field4(jobs, "GEN_RPT").getInt());
				ItemDataList.UpdateItem("GEN_DAYS", new Field4(jobs, "GEN_DAYS").str());
				ItemDataList.UpdateItem("REPORT_FROM", new Field4(jobs, "SND_FROM").str());
				ItemDataList.UpdateItem("REPORT_RECIPIENTS", new Field4(jobs, "SND_TO").str());
				ItemDataList.UpdateItem("REPORT_SUBJECT", new Field4(jobs, "SUBJECT").str());
				ItemDataList.UpdateItem("REPORT_BODY", new Field4(jobs, "BODY").str());
				// The link options are packed one character each in the order ucStep6 writes them.
				string options = new Field4(jobs, "SOPT_2").str().PadRight(4, '1');
				// A stored value shorter than four characters counts the missing options as on:
				// "10" reads as "1011".
				ItemDataList.UpdateItem("OPT_DELIVER", options[0] == '1');
				ItemDataList.UpdateItem("OPT_DELIVERWHITELIST", options[1] == '1');
				ItemDataList.UpdateItem("OPT_DELETE", options[2] == '1');
				ItemDataList.UpdateItem("OPT_DELETEBLACKLIST", options[3] == '1');
				ItemDataList.UpdateItem("C_DATE", new Field4(jobs, "C_DATE").str());
				ItemDataList.UpdateItem("C_USER", new Field4(jobs, "C_USER").str());
				ItemDataList.UpdateItem("LM_DATE", new Field4(jobs, "LM_DATE").str());
				ItemDataList.UpdateItem("LM_USER", new Field4(jobs, "LM_USER").str());
				jobs.close();

				ItemDataList.UpdateItem("SEL_USERS", LoadUsers("PP4_REPORT_JOB_USERS", jobID));
				ItemDataList.UpdateItem("EXCLUDE_USERS", LoadUsers("PP4_REPORT_JOB_EXCLUDE", jobID));
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Users of a job as PP4_USERS knows them; users no longer there are left out.
		/// </summary>
		private PP_SelectedUserItems LoadUsers(string Table, int JobID)
		{
			// Precondition: the table's TAG_PK tag is keyed on the job ID, so seek finds the first
			// row and seekNext walks the rest. Name, email and type come from PP4_USERS, not from
			// the job table; a job with no rows gives an empty list.
			PP_SelectedUserItems users = new PP_SelectedUserItems();
			Code4 cb = Folder.Component.Computer.Codebase;
			Data4 jobUsers = new Data4(cb, Table);
			Field4 userID = new Field4(jobUsers, "USER_ID");
			jobUsers.select("TAG_PK");
			if (jobUsers.seek(JobID) == 0)
			{
				Data4 allUsers = new Data4(cb, "PP4_USERS");
				allUsers.select("TAG_PK");
				do
				{
					// Deleted job rows, users missing from PP4_USERS and deleted users are
					// skipped.
					if (jobUsers.deleted() == 0 && allUsers.seek(userID.getInt()) == 0 && allUsers.deleted() == 0)
						users.Add(userID.getInt(), (PP_UserTypeEnum)new Field4(allUsers, "TYPE").getInt(), new Field4(allUsers, "NAME").str(), new Field4(allUsers, "EMAIL").str(), "", new Field4(allUsers, "PATH").str());
				}
				while (jobUsers.seekNext(JobID) == 0);
				// PP4_USERS is opened only when the job has at least one row.
				allUsers.close();
			}
			jobUsers.close();
			return users;
		}

		/// <summary>
		/// Writes the job row with what the pages hold and replaces its users and excluded users;
		/// the folders page saves the job's folders.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				// When no job row has this ID, the job row is left as it is, yet the user tables
				// below are still rewritten.
				int jobID = ItemDataList.GetItemValueInt("PKID", 0);
				Code4 cb = Folder.Component.Computer.Codebase;

				Data4 jobs = new Data4(cb, "PP4_REPORT_JOBS");
				if (cb.errorCode != 0)
				{
					frmDataError frm = new frmDataError(cb);
					frm.ShowDialog();
					frm.Dispose();
					return false;
				}
				jobs.select("TAG_PK");
				if (jobs.seek(jobID) == 0)
				{
					// All field writes sit between lockAll and unlock.
					jobs.lockAll();
					new Field4(jobs, "NAME").assignUnicode(ItemDataList.GetItemValueStr("NAME", ""));
					new Field4(jobs, "DESC").assignUnicode(ItemDataList.GetItemValueStr("DESC", ""));
					new Field4(jobs, "ENABLE").assignInt(ItemDataList.GetItemValueBool("ENABLE", true) ? 1 : 0);
					new Field4(jobs, "ALL_USERS").assignInt(ItemDataList.GetItemValueBool("ALL_USERS", true) ? 1 : 0);
					new Field4(jobs, "HAS_EXLUDE").assignInt(ItemDataList.GetItemValueBool("HAS_EXCLUDE", false) ? 1 : 0);
					new Field4(jobs, "ALL_FLD").assignInt(ItemDataList.GetItemValueBool("ALL_FOLDERS", true) ? 1 : 0);
					new Field4(jobs, "GEN_IVAL").assignInt(ItemDataList.GetItemValueInt("GEN_INTERVAL", 0));
					new Field4(jobs, "GEN_TIME").assign(ItemDataList.GetItemValueStr("GEN_TIME", "0000"));
					new Field4(jobs, "GEN_END").assign(ItemDataList.GetItemValueStr("GEN_END", "2359"));
					new Field4(jobs, "GEN_RPT").assignInt(ItemDataList.GetItemValueInt("GEN_REPEAT", 1));
					new Field4(jobs, "GEN_DAYS").assign(ItemDataList.GetItemValueStr("GEN_DAYS", "1111100"));
					new Field4(jobs, "SND_FROM").assign(ItemDataList.GetItemValueStr("REPORT_FROM", "") + "\0");
					new Field4(jobs, "SND_TO").assign(ItemDataList.GetItemValueStr("REPORT_RECIPIENTS", "") + "\0");
					new Field4(jobs, "SUBJECT").assignUnicode(ItemDataList.GetItemValueStr("REPORT_SUBJECT", ""));
					new Field4(jobs, "BODY").assignUnicode(ItemDataList.GetItemValueStr("REPORT_BODY", ""));
					// One character per option, in the same order LoadPropertyData reads them; all
					// on except delete gives "1101".
					new Field4(jobs, "SOPT_2").assign((ItemDataList.GetItemValueBool("OPT_DELIVER", true) ? "1" : "0") + (ItemDataList.GetItemValueBool("OPT_DELIVERWHITELIST", true) ? "1" : "0") + (ItemDataList.GetItemValueBool("OPT_DELETE", true) ? "1" : "0") + (ItemDataList.GetItemValueBool("OPT_DELETEBLACKLIST", true) ? "1" : "0") + "\0");
					// Fourteen digits, year down to second.
					new Field4(jobs, "LM_DATE").assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					new Field4(jobs, "LM_USER").assignUnicode(Folder.Component.Computer.User.Username);
					jobs.unlock();
				}
				jobs.close();

				// Old rows are always removed first; selected users are written back only without
				// all users, exclusions only while HAS_EXCLUDE holds. Switching to all users
				// therefore drops the stored selection.
				DataUtils.DeleteFromTable(cb, "PP4_REPORT_JOB_USERS", "TAG_PK", jobID);
				DataUtils.DeleteFromTable(cb, "PP4_REPORT_JOB_EXCLUDE", "TAG_PK", jobID);
				if (!ItemDataList.GetItemValueBool("ALL_USERS", true))
					SaveUsers("PP4_REPORT_JOB_USERS", jobID, (PP_SelectedUserItems)ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems()));
				if (ItemDataList.GetItemValueBool("HAS_EXCLUDE", false))
					SaveUsers("PP4_REPORT_JOB_EXCLUDE", jobID, (PP_SelectedUserItems)ItemDataList.GetItemValue("EXCLUDE_USERS", new PP_SelectedUserItems()));
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Appends one row per user without checking for existing rows, so the caller clears the
		/// job's rows first. Only ID, type and path are stored; LoadUsers takes the rest from
		/// PP4_USERS.
		/// </summary>
		private void SaveUsers(string Table, int JobID, PP_SelectedUserItems Users)
		{
			Data4 data = new Data4(Folder.Component.Computer.Codebase, Table);
			data.lockAll();
			foreach (PP_SelectedUserItem item in Users)
			{
				data.appendStart();
				data.blank();
				new Field4(data, "JOB_ID").assignInt(JobID);
				new Field4(data, "USER_TYPE").assignInt((int)item.Type);
				new Field4(data, "USER_PATH").assignUnicode(item.Path);
				new Field4(data, "USER_ID").assignInt(item.ID);
				data.append();
			}
			data.unlock();
			data.close();
		}
		#endregion

		#region Event Handling
		/// <summary>
		/// The exclude button sits in panelButtons, so exclusions can be edited only while selected
		/// users is chosen.
		/// </summary>
		private void radioSelUsers_CheckedChanged(object sender, EventArgs e)
		{
			panelButtons.Enabled = radioSelUsers.Checked;
			lstUsers.Enabled = radioSelUsers.Checked;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				PP_SelectedUserItems current = new PP_SelectedUserItems();
				foreach (PP_SelectedUserItem user in lstUsers.Items)
					current.Add(user.ID, user.Type, user.Name, user.Email, "", user.Path);

				frmRuleSelectUsers frm = new frmRuleSelectUsers(Folder);
				frm.FillList(current);
				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					foreach (PP_SelectedUserItem user in frm.SelectedUsers)
						lstUsers.Items.Add(user);
					// Called without messages only to push the changed list into the item list
					// before the description is rebuilt.
					ValidateData(false);
					UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, false);
				}
				frm.Dispose();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected.
			if (lstUsers.SelectedIndex >= 0)
			{
				lstUsers.Items.RemoveAt(lstUsers.SelectedIndex);
				ValidateData(false);
				UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, false);
			}
		}

		private void btnExclude_Click(object sender, EventArgs e)
		{
			try
			{
				// Brings SEL_USERS up to date before the dialog receives it.
				ValidateData(false);
				frmRuleExceptDialog frm = new frmRuleExceptDialog(Folder);
				frm.FillList((PP_SelectedUserItems)ItemDataList.GetItemValue("EXCLUDE_USERS", new PP_SelectedUserItems()), (PP_SelectedUserItems)ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems()));
				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					// The dialog's result replaces the whole exclude list; the next ValidateData
					// recomputes HAS_EXCLUDE from it.
					ItemDataList.UpdateItem("EXCLUDE_USERS", frm.SelectedUsers);
					ValidateData(false);
					UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, false);
				}
				frm.Dispose();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_user));
			this.radioAllUsers = new System.Windows.Forms.RadioButton();
			this.radioSelUsers = new System.Windows.Forms.RadioButton();
			this.lstUsers = new System.Windows.Forms.ListBox();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnAdd = new Xceed.Editors.WinButton();
			this.btnRemove = new Xceed.Editors.WinButton();
			this.btnExclude = new Xceed.Editors.WinButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioAllUsers
			// 
			this.radioAllUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAllUsers.Name = "radioAllUsers";
			this.radioAllUsers.Size = new System.Drawing.Size(516, 20);
			this.radioAllUsers.TabIndex = 0;
			this.radioAllUsers.Text = "all users";
			// 
			// radioSelUsers
			// 
			this.radioSelUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSelUsers.Name = "radioSelUsers";
			this.radioSelUsers.Size = new System.Drawing.Size(516, 20);
			this.radioSelUsers.TabIndex = 1;
			this.radioSelUsers.Text = "selected users";
			this.radioSelUsers.CheckedChanged += new System.EventHandler(this.radioSelUsers_CheckedChanged);
			// 
			// lstUsers
			// 
			this.lstUsers.DisplayMember = "Name";
			this.lstUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstUsers.Name = "lstUsers";
			this.lstUsers.TabIndex = 2;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnExclude);
			this.panelButtons.Controls.Add(this.btnRemove);
			this.panelButtons.Controls.Add(this.btnAdd);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(96, 256);
			this.panelButtons.TabIndex = 3;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(96, 24);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(96, 24);
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnExclude
			// 
			this.btnExclude.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnExclude.Name = "btnExclude";
			this.btnExclude.Size = new System.Drawing.Size(96, 24);
			this.btnExclude.TabIndex = 2;
			this.btnExclude.Text = "exclude";
			this.btnExclude.Click += new System.EventHandler(this.btnExclude_Click);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.Visible = false;
			// 
			// ucStep2_user
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lstUsers);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.radioSelUsers);
			this.Controls.Add(this.radioAllUsers);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_user";
			this.Size = new System.Drawing.Size(516, 296);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
