/*
 * A wizard step that asks whether the upgrade's report job should be enabled. When the user leaves
 * the step, it writes that choice both to the wizard's shared ItemDataList and to the matching row
 * of the PP4_REPORT_JOBS table. Init sets the radio buttons from the REPORTJOB_ENABLE item.
 * ValidateData saves the selection, looks up the job by its localized report name and sets its
 * ENABLE flag. When the item list asks for a move to a positive folder id, it also repoints that
 * job's folder link. Each method shows errors in an frmException dialog instead of throwing them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep_Upgrade_ReportJob : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard 
	{
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.RadioButton radioEnable;
        private System.Windows.Forms.RadioButton radioDisable;
        private System.Windows.Forms.PictureBox picCaption;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The controls exist only after InitializeComponent, so the localized texts are assigned
		/// after it runs.
		/// </summary>
		public ucStep_Upgrade_ReportJob()
		{
			try
			{
				InitializeComponent();
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);

				lblInfo.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP7_LBLINFO");

				radioEnable.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP7_RADIOYES");
				radioDisable.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP7_RADIONO");
			}
			catch(Exception e)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Disposes the designer container only on an explicit Dispose (disposing true), then
		/// always hands on to the base control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception e)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) 
		{
			Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP7_TITLE");
			TitleDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP7_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			StepIndex = -1; 
			StepCount = 0;
			EnableBack = true;
			EnableNext = true;

			try
			{
                // A missing REPORTJOB_ENABLE item counts as true, so a first visit selects Enable,
                // which matches the designer default.
                if (this.ItemDataList.GetItemValueBool("REPORTJOB_ENABLE", true))
                {
                    radioEnable.Checked = true;
                }
                else
                {
                    radioDisable.Checked = true;
                }
			}
			catch(Exception e)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,this.Folder.Component);
				frm.ShowDialog();
			}
		}

        public override bool ValidateData(bool ShowMessages)
		{
            try
            {
                // The choice is stored in the item list before the table is touched, so it is kept
                // even if the database work below throws.
                this.ItemDataList.UpdateItem("REPORTJOB_ENABLE", this.radioEnable.Checked);

                CodeBase.Data4 CurData = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_REPORT_JOBS");
                CodeBase.Field4 jobIDField = new CodeBase.Field4(CurData, "JOB_ID");
                CodeBase.Field4 nameField = new CodeBase.Field4(CurData, "NAME");
                CodeBase.Field4 enableField = new CodeBase.Field4(CurData, "ENABLE");

                // This stays 0 unless a live row's NAME matches. Zero also blocks the folder
                // adjustment further down.
                int reportJob = 0;
                CurData.top();
                // eof() and deleted() return 0 for "not at end" and "not marked deleted", so the
                // loop visits every live row in table order.
                while (CurData.eof() == 0)
                {
                    if (CurData.deleted() == 0)
                    {
                        // This is an exact, case-sensitive match against the localized report
                        // name. The break means only the first matching row is updated.
                        if (nameField.str().Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP7_REPORTNAME")))
                        {
                            reportJob = jobIDField.getInt();
                            // The table is locked around the single field write and unlocked
                            // straight after it.
                            CurData.lockAll();
                            enableField.assignInt(this.radioEnable.Checked ? 1 : 0);
                            CurData.unlock();
                            break;
                        }
                    }
                    CurData.skip(1);
                }

                // The table is closed whether or not a match was found.
                CurData.close();

                // All three conditions must hold. For example, SUS_MOVETOFOLDER true, SUS_FOLDERID
                // 5 and job 12 runs the block, while a folder id of 0 skips it.
                if (this.ItemDataList.GetItemValueBool("SUS_MOVETOFOLDER", false) && this.ItemDataList.GetItemValueInt("SUS_FOLDERID", 0) > 0 && reportJob > 0)
                {
                    // Adjust the report
                    // Set the report to use our folder
                    CodeBase.Data4 data4Folders = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_REPORT_JOB_FOLDERS");
                    CodeBase.Field4 folder_idField = new CodeBase.Field4(data4Folders, "FOLDER_ID");
			
                    // Deal with the records that match our constraints
                    bool FirstRecord = false;
                    // The TAG_PK tag is selected so that seek and seekNext look up folder links by
                    // job id. A return of 0 means an equal key was found.
                    data4Folders.select("TAG_PK");
                    if (data4Folders.seek(reportJob) == 0)
                    {
                        do
                        {
                            if (data4Folders.deleted() == 0)
                            {
                                // Only the first live link for the job is kept and repointed.
                                // Every later link is deleted. For example, three rows for job 12
                                // leave one row pointing at folder 5.
                                if (FirstRecord == false)
                                {
                                    // If it's the first record, then we'll edit
                                    FirstRecord = true;
                                    data4Folders.lockAll();
                                    folder_idField.assignInt(this.ItemDataList.GetItemValueInt("SUS_FOLDERID", 0));
                                    data4Folders.unlock();
                                }
                                else
                                {
                                    // Otherwise, we need to delete it
                                    data4Folders.lockAll();
                                    data4Folders.deleteRec();
                                    data4Folders.unlock();
                                }
                            }
                        } while ( data4Folders.seekNext(reportJob) == 0 );
                    }

                    data4Folders.close();
                }
            }
            catch(Exception e)
            {
                QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,this.Folder.Component);
                frm.ShowDialog();
            }
			// The method returns true even after a caught error, so the wizard always advances.
			return true;
		}

		/// <summary>
		/// Each call builds a fresh previous-step control.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep_Upgrade_Sus_SecAct();
			}
			catch(Exception e)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,this.Folder.Component);
				frm.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Each call builds a fresh final step, ucStep_Upgrade_Complete.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep_Upgrade_Complete();
			}
			catch(Exception e)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,this.Folder.Component);
				frm.ShowDialog();
			}
			return null;
		}

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Upgrade_ReportJob));
            this.lblInfo = new System.Windows.Forms.Label();
            this.radioEnable = new System.Windows.Forms.RadioButton();
            this.radioDisable = new System.Windows.Forms.RadioButton();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(456, 92);
            this.lblInfo.TabIndex = 10;
            // 
            // radioEnable
            // 
            this.radioEnable.Checked = true;
            this.radioEnable.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioEnable.Location = new System.Drawing.Point(0, 92);
            this.radioEnable.Name = "radioEnable";
            this.radioEnable.Size = new System.Drawing.Size(456, 20);
            this.radioEnable.TabIndex = 11;
            this.radioEnable.TabStop = true;
            this.radioEnable.Text = "yes";
            // 
            // radioDisable
            // 
            this.radioDisable.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioDisable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioDisable.Location = new System.Drawing.Point(0, 112);
            this.radioDisable.Name = "radioDisable";
            this.radioDisable.Size = new System.Drawing.Size(456, 20);
            this.radioDisable.TabIndex = 12;
            this.radioDisable.Text = "no";
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(214, 136);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucStep_Upgrade_ReportJob
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.radioDisable);
            this.Controls.Add(this.radioEnable);
            this.Controls.Add(this.lblInfo);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep_Upgrade_ReportJob";
            this.Size = new System.Drawing.Size(456, 304);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
