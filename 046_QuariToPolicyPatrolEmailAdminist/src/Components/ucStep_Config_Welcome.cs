/*
 * Runs the first step of a configuration wizard. It shows localized welcome text, reports itself
 * as step 0 of 3 with Back disabled, and on validation stores the Challenge/Response folder id as
 * a system parameter. GetNextStep chooses the follow-up "complete" step from the computer's
 * license type and stores it in ItemDataList under CONFIG_COMPLETE_STEP. It then returns either a
 * users-component wizard step, when no licensed users exist, or that stored step. Exceptions in
 * the constructor, Dispose and GetNextStep are shown in an frmException dialog and not rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.ServiceProcess;
using System.DirectoryServices;

using Redemption;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  // Welcome
	public class ucStep_Config_Welcome : BaseUCWizard
	{
		private Xceed.Editors.WinCheckBox chkSkip;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblTitle;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep_Config_Welcome()
		{
      
			try
			{
				// UI labels
				InitializeComponent();
        // This must follow InitializeComponent, which creates lblTitle, lblDesc and chkSkip; the
        // resource strings below then replace the designer placeholder texts.
        ResourceUtils.UpdateFont(this);

        lblTitle.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP0_LBLTITLE");
        lblDesc.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP0_LBLDESC");
        chkSkip.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP0_CHKSKIP");
      }
			catch (Exception err)
			{
				// A failure is shown and swallowed, so the control still gets constructed,
				// possibly with some labels left at their placeholder text.
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception err)
			{
				frmException f = new frmException(err, Folder.Component);
				f.ShowDialog();
			}
		}


		public override void Init(out String Title, out String TitleDesc, out String InformationText, out Image WizardImage, out Image PropertiesImage, 
			out Int32 StepIndex, out Int32 StepCount, out Boolean EnableBack, out Boolean EnableNext)
		{
			Title = "";
			TitleDesc = "";
			InformationText = "";
      // The hidden picCaption only carries an image; both the wizard and the properties image come
      // from it.
      WizardImage = picCaption.Image;
      PropertiesImage = picCaption.Image;

			// This is the first of three steps, so Back is off and Next is on.
			StepIndex = 0;
			StepCount = 3;
			EnableBack = false;
			EnableNext = true;
		}


		public override Boolean ValidateData(Boolean ShowMessages)
		{
      try
      {
        // Reads MONITOR_ID from the PP4_MONITOR_FOLDERS row named "Challenge/Response", and only a
        // positive id is written to SYS_CR_ALLMESSAGES_FOLDER. Any exception is ignored and the
        // method always returns true, so this step never blocks moving on.
        Int32 ChallengeFolderID = DataUtils.GetTableValueInt(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "NAME", "Challenge/Response", "MONITOR_ID");
        if (ChallengeFolderID > 0)
        {
          DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_CR_ALLMESSAGES_FOLDER", ChallengeFolderID);
        }
      }
      catch
      {
      }
      return true;
    }


    public override BaseUCWizard GetNextStep()
		{
			BaseUCWizard BestStep = null;

			try
			{
				// remove config marker
				ItemDataList.UpdateItem("CONFIG_WIZARD", true);

        // determine which main page step is required
        switch (Folder.Component.Computer.LicenseType)
        {
          // Anti-spam licenses lead to the reporting step, while Enterprise and archiving licenses
          // lead to the archiving step. Disclaimers, Zip and any other value get the plain
          // complete step.
          case PP_LicenseTypeEnum.AntiSpam:
          case PP_LicenseTypeEnum.DisclaimersAndAntiSpam:
            ItemDataList.UpdateItem("CONFIG_COMPLETE_STEP", new ucStep_Config_Reporting());
            break;

          case PP_LicenseTypeEnum.Disclaimers:
            ItemDataList.UpdateItem("CONFIG_COMPLETE_STEP", new ucStep_Config_Complete());
            break;

          case PP_LicenseTypeEnum.Enterprise:
            ItemDataList.UpdateItem("CONFIG_COMPLETE_STEP", new ucStep_Config_Archiving());
            break;

          case PP_LicenseTypeEnum.Zip:
            ItemDataList.UpdateItem("CONFIG_COMPLETE_STEP", new ucStep_Config_Complete());
            break;

          case PP_LicenseTypeEnum.Archiving:
          case PP_LicenseTypeEnum.DisclaimersAndArchiving:
            ItemDataList.UpdateItem("CONFIG_COMPLETE_STEP", new ucStep_Config_Archiving());
            break;

          default:
            ItemDataList.UpdateItem("CONFIG_COMPLETE_STEP", new ucStep_Config_Complete());
            break;
        }

        // no users configured -> show user config
        if (DataUtils.GetLicensedUsersCount(Folder.Component.Computer.Codebase) == 0)
        {
          // With zero licensed users, control branches into the first step of the PPE_USERS.DLL
          // component, asked for with "SKIPWELCOME". The step stored above stays in ItemDataList.
          BestStep = Folder.Component.Computer.FindComponent("PPE_USERS.DLL").ComponentDescriptor.GetFirstWizardStep("SKIPWELCOME");
        }
        else
        {
          // Reads back the step the switch just stored; a new ucStep_Config_Complete is built on
          // every call as the second argument.
          BestStep = (BaseUCWizard)ItemDataList.GetItemValue("CONFIG_COMPLETE_STEP", new ucStep_Config_Complete());
        }
      }
			catch (Exception err)
			{
				frmException f = new frmException(err, Folder.Component);
				f.ShowDialog();

				// After the error dialog, null is returned instead of a step.
				return null;
			}
			
			// return
			return BestStep;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Config_Welcome));
			this.chkSkip = new Xceed.Editors.WinCheckBox();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.winPanel2.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkSkip
			// 
			this.chkSkip.Checked = false;
			this.chkSkip.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSkip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.chkSkip.Location = new System.Drawing.Point(0, 284);
			this.chkSkip.Name = "chkSkip";
			this.chkSkip.Size = new System.Drawing.Size(456, 20);
			this.chkSkip.TabIndex = 26;
			this.chkSkip.Text = "skip";
			this.chkSkip.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.chkSkip.Visible = false;
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.lblDesc);
			this.winPanel2.Controls.Add(this.lblTitle);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(176, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(280, 284);
			this.winPanel2.TabIndex = 28;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 36);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(280, 248);
			this.lblDesc.TabIndex = 9;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP0_LBLDESC";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(280, 36);
			this.lblTitle.TabIndex = 10;
			this.lblTitle.Text = "welcome";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.picCaption);
			this.winPanel1.Controls.Add(this.pictureBox1);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(176, 284);
			this.winPanel1.TabIndex = 29;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 224);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 9;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(176, 152);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// ucStep_Config_Welcome
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.chkSkip);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_Config_Welcome";
			this.Size = new System.Drawing.Size(456, 304);
			this.winPanel2.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
