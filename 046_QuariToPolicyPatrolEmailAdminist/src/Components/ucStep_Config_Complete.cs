using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Last page of the initial configuration wizard: it tells that the configuration is complete.
	/// Finish ends the wizard; the page before it depends on the license, so Back is off.
	/// </summary>
	public class ucStep_Config_Complete : BaseUCWizard
	{
		private WinPanel winPanel2;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblTitle;
		private WinPanel winPanel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.Container components = null;

		public ucStep_Config_Complete()
		{
			try
			{
				InitializeComponent();
				Resources.ResourceUtils.UpdateFont( this );

				lblTitle.Text = Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEPFINISH_LBLTITLE");
				lblDesc.Text = Resources.ResourceUtils.GetString( "PP4_CONFIG_WIZARD_STEPFINISH_LBLDESC" );
			}
			catch( Exception x )
			{
				Utils.frmException frmex = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException( x	);
				frmex.ShowDialog( );
			}
		}

		protected override void Dispose( bool disposing )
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

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			Title = "";
			TitleDesc = "";
			InformationText = "";
			// picCaption stays hidden; it only carries the image this page hands to the wizard
			// frame.
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			StepIndex = 0;
			StepCount = 0;
			// Back stays off here, and GetPrevStep returns no step to go back to.
			EnableBack = false;
			EnableNext = true;
		}
		public override bool ValidateData( bool ShowMessages )
		{
			// The page has nothing to enter, so it always validates.
			return true;
		}
		public override BaseUCWizard GetPrevStep()
		{
			return null;
		}
		public override BaseUCWizard GetNextStep()
		{
			// No page follows this one.
			return null;
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Config_Complete));
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel2.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.lblDesc);
			this.winPanel2.Controls.Add(this.lblTitle);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(176, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(280, 304);
			this.winPanel2.TabIndex = 28;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(280, 268);
			this.lblDesc.TabIndex = 9;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(280, 36);
			this.lblTitle.TabIndex = 10;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.picCaption);
			this.winPanel1.Controls.Add(this.pictureBox1);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(176, 304);
			this.winPanel1.TabIndex = 31;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(176, 152);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(16, 256);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 9;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep_Config_Complete
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep_Config_Complete";
			this.Size = new System.Drawing.Size(456, 304);
			this.winPanel2.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
