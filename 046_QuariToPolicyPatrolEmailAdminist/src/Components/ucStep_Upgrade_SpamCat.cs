/*
 * A wizard page that only shows localized introductory text. It collects no input, so validation
 * always passes. Back is disabled, and Next leads to ucStep_Upgrade_Actions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep_Upgrade_SpamCat : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard 
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblInfo;
		private System.ComponentModel.Container components = null;

		public ucStep_Upgrade_SpamCat()
		{
			try
			{
				// The label text is loaded from resources once InitializeComponent has created the
				// label.
				InitializeComponent();
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);
				lblInfo.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP1_LBLINFO");
			}
			catch(Exception e)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Disposes the designer container only when disposing is true, then always calls the base
		/// Dispose.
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
		/// <summary>
		/// The title strings come from the resources. Both images reuse the hidden picCaption
		/// picture.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) 
		{
			Title = 
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP1_TITLE");
			TitleDesc = 
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP1_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			StepIndex = -1; 
			StepCount = 0;
			// Back is turned off here, and the class has no GetPrevStep override.
			EnableBack = false;
			EnableNext = true;
		}

		/// <summary>
		/// Nothing is entered on this page, so there is nothing to check.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			// If the data is valid
			return true;
		}

		/// <summary>
		/// Each call creates a new ucStep_Upgrade_Actions control. It returns null only after an
		/// error has been shown.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep_Upgrade_Actions();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Upgrade_SpamCat));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(8, 252);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 8;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(456, 304);
            this.lblInfo.TabIndex = 9;
            // 
            // ucStep_Upgrade_SpamCat
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.lblInfo);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep_Upgrade_SpamCat";
            this.Size = new System.Drawing.Size(456, 304);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
