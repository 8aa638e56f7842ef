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
	/// Report job step 3: the monitoring folders whose held messages the report lists (all or the
	/// checked ones). In the properties it loads and saves the job's folders.
	/// </summary>
	public class ucStep3 : BaseUCWizard
	{
		private System.Windows.Forms.RadioButton radioAllFolders;
		private System.Windows.Forms.RadioButton radioSelFolders;
		private System.Windows.Forms.CheckedListBox lstFolders;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.Container components = null;

		public ucStep3()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				radioAllFolders.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP3_RADIOALLFOLDERS");
				radioSelFolders.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP3_RADIOSELFOLDERS");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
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
			StepIndex = 3;
			StepCount = 6;
			Title = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP3_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP3_TITLEDESC");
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

				// Every monitoring folder is offered; the job's own are checked.
				PP_SelectedItems selected = (PP_SelectedItems)ItemDataList.GetItemValue("SEL_FOLDERS", new PP_SelectedItems());
				// The list is rebuilt on every Init from all non-deleted monitoring folders; a
				// folder is checked when its ID is in SEL_FOLDERS.
				lstFolders.Items.Clear();
				Data4 monitors = new Data4(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS");
				Field4 monitorID = new Field4(monitors, "MONITOR_ID");
				Field4 name = new Field4(monitors, "NAME");
				for (monitors.top(); monitors.eof() == 0; monitors.skip(1))
				{
					if (monitors.deleted() == 0)
						lstFolders.Items.Add(new PP_SelectedItem(monitorID.getInt(), name.str().Trim(), ""), selected.GetByID(monitorID.getInt()) != null);
				}
				monitors.close();

				radioAllFolders.Checked = ItemDataList.GetItemValueBool("ALL_FOLDERS", true);
				radioSelFolders.Checked = !radioAllFolders.Checked;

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
				PP_SelectedItems folders = new PP_SelectedItems();
				// Names come from the list, because LoadPropertyData stores IDs with empty names.
				foreach (PP_SelectedItem item in lstFolders.CheckedItems)
					folders.Add(item.ID, item.Name, "");
				ItemDataList.UpdateItem("SEL_FOLDERS", folders);
				ItemDataList.UpdateItem("ALL_FOLDERS", radioAllFolders.Checked);

				// Only the selected-folders choice needs a checked folder.
				if (radioSelFolders.Checked && folders.Count == 0)
				{
					if (ShowMessages)
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP3_VALIDATION_NOFOLDERSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
			// TYPE 0 leads to the user steps; any other value, and a missing item (default 1),
			// leads to the admin steps.
			if (ItemDataList.GetItemValueInt("TYPE", 1) == 0)
				return new ucStep4_user();
			return new ucStep4_admin();
		}

		public override BaseUCWizard GetPrevStep()
		{
			(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
			if (ItemDataList.GetItemValueInt("TYPE", 1) == 0)
				return new ucStep2_user();
			return new ucStep2_admin();
		}
		#endregion

		#region Load/Save Data
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				int jobID = Convert.ToInt32(ItemIdentifier);
				PP_SelectedItems folders = new PP_SelectedItems();
				Data4 jobFolders = new Data4(Folder.Component.Computer.Codebase, "PP4_REPORT_JOB_FOLDERS");
				Field4 folderID = new Field4(jobFolders, "FOLDER_ID");
				jobFolders.select("TAG_PK");
				if (jobFolders.seek(jobID) == 0)
				{
					do
					{
						if (jobFolders.deleted() == 0)
							folders.Add(folderID.getInt(), "", "");
					}
					while (jobFolders.seekNext(jobID) == 0);
				}
				jobFolders.close();
				ItemDataList.UpdateItem("SEL_FOLDERS", folders);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}

		public override bool SavePropertyData()
		{
			try
			{
				int jobID = ItemDataList.GetItemValueInt("PKID", 0);
				Code4 cb = Folder.Component.Computer.Codebase;
				// Old rows are removed first, and new ones written only without all folders, so a
				// job with all folders keeps no rows.
				DataUtils.DeleteFromTable(cb, "PP4_REPORT_JOB_FOLDERS", "TAG_PK", jobID);
				if (!ItemDataList.GetItemValueBool("ALL_FOLDERS", true))
				{
					Data4 jobFolders = new Data4(cb, "PP4_REPORT_JOB_FOLDERS");
					jobFolders.lockAll();
					foreach (PP_SelectedItem item in (PP_SelectedItems)ItemDataList.GetItemValue("SEL_FOLDERS", new PP_SelectedItems()))
					{
						jobFolders.appendStart();
						jobFolders.blank();
						new Field4(jobFolders, "JOB_ID").assignInt(jobID);
						new Field4(jobFolders, "FOLDER_ID").assignInt(item.ID);
						jobFolders.append();
					}
					jobFolders.unlock();
					jobFolders.close();
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}
		#endregion

		#region Event Handling
		private void radioSelFolders_CheckedChanged(object sender, EventArgs e)
		{
			// The folder list is usable only while selected folders is chosen.
			lstFolders.Enabled = radioSelFolders.Checked;
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
			this.radioAllFolders = new System.Windows.Forms.RadioButton();
			this.radioSelFolders = new System.Windows.Forms.RadioButton();
			this.lstFolders = new System.Windows.Forms.CheckedListBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// radioAllFolders
			// 
			this.radioAllFolders.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAllFolders.Name = "radioAllFolders";
			this.radioAllFolders.Size = new System.Drawing.Size(516, 20);
			this.radioAllFolders.TabIndex = 0;
			this.radioAllFolders.Text = "all folders";
			// 
			// radioSelFolders
			// 
			this.radioSelFolders.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSelFolders.Name = "radioSelFolders";
			this.radioSelFolders.Size = new System.Drawing.Size(516, 20);
			this.radioSelFolders.TabIndex = 1;
			this.radioSelFolders.Text = "selected folders";
			this.radioSelFolders.CheckedChanged += new System.EventHandler(this.radioSelFolders_CheckedChanged);
			// 
			// lstFolders
			// 
			this.lstFolders.CheckOnClick = true;
			this.lstFolders.DisplayMember = "Name";
			this.lstFolders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstFolders.Name = "lstFolders";
			this.lstFolders.TabIndex = 2;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.Visible = false;
			// 
			// ucStep3
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lstFolders);
			this.Controls.Add(this.radioSelFolders);
			this.Controls.Add(this.radioAllFolders);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep3";
			this.Size = new System.Drawing.Size(516, 296);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
