using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// First step of the compression rule wizard: it sets the rule type that the rule wizard steps
	/// (039) list their conditions and actions by and that ucStep8 stores; then come the users.
	/// </summary>
	public class ucStep1 : BaseUCWizard
	{
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.Container components = null;

		public ucStep1()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				lblDesc.Text = ResourceUtils.GetString("PP4_COMPRESSION_WIZARD_STEP1_LBLDESC");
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
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		#region "Base Wizard method overrides"
		/// <summary>
		/// Step 1 of 8. Back is off because nothing comes before it.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 8;
			Title = ResourceUtils.GetString("PP4_COMPRESSION_WIZARD_STEP1_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_COMPRESSION_WIZARD_STEP1_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = false;
			EnableNext = true;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			// This never fails. It writes TYPE each time Next is pressed, so the compression rule
			// type is set even if the page is left untouched.
			this.ItemDataList.UpdateItem("TYPE", PP_RuleTypeExEnum.CompressionRule);
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// A new ucStep2 is made on every call. If that fails, the error is shown and null
				// is returned.
				return new ucStep2();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}

			return null;
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.lblDesc = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Name = "lblDesc";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Visible = false;
			// 
			// ucStep1
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lblDesc);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(464, 304);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
