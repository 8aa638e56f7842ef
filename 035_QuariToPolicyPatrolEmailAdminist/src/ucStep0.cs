/*
 * Provides the welcome page of a six-step wizard, with localized title and description text and a
 * checkbox for not showing the page again. The constructor restores a saved control size and
 * Dispose saves it back. Init reports this page as step 0 of 6 with Back disabled. ValidateData
 * stores the skip choice, and GetNextStep always moves on to ucStep1.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep0 : BaseUCWizard
	{
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblTitle;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinCheckBox chkSkip;
		private System.ComponentModel.Container components = null;

		public ucStep0()
		{
			try
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);

				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				lblTitle.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP0_LBLTITLE");
				lblDesc.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP0_LBLDESC");
				chkSkip.Text = ResourceUtils.GetString("ALLFORMS_CHKDONTSHOWAGAIN");
			}
			catch(Exception ex)
			{
				frmException newFrm = new frmException(ex);
				newFrm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					// The size is saved only on explicit disposal, before the child components are
					// released.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException newFrm = new frmException(ex, this.Folder.Component);
				newFrm.ShowDialog();
			}
		}

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 0;
			StepCount = 6;
			Title = "";
			TitleDesc = "";
			InformationText = "";
			// picCaption is hidden in the layout and only supplies the image returned for both the
			// wizard and the properties view.
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = false;
			EnableNext = true;
		}

        public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// The skip setting is recorded per component, keyed by its descriptor filename; an
				// unchecked box does not clear an earlier setting.
				if ( chkSkip.Checked )
				{
					RegUtils.SetSkipWelcomStepInWizard(Folder.Component.ComponentDescriptor.Filename);
				}
			}
			catch(Exception ex)
			{
				frmException newFrm = new frmException(ex, Folder.Component);
				newFrm.ShowDialog();
			}
			// Validation never blocks navigation: true is returned even after an exception has
			// been shown.
			return true;
		}

		public override BaseUCWizard GetNextStep() 
		{
			try
			{
				return new ucStep1();
			}
			catch(Exception ex)
			{
				frmException newFrm = new frmException(ex, Folder.Component);
				newFrm.ShowDialog();
				return null;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer texts such as "welcome" and "skip" are replaced by localized strings in the
		/// constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep0));
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.chkSkip = new Xceed.Editors.WinCheckBox();
			this.winPanel2.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.lblDesc);
			this.winPanel2.Controls.Add(this.lblTitle);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(136, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(320, 284);
			this.winPanel2.TabIndex = 20;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.XP;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 36);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(320, 248);
			this.lblDesc.TabIndex = 9;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP0_LBLDESC";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(320, 36);
			this.lblTitle.TabIndex = 10;
			this.lblTitle.Text = "welcome";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.pictureBox1);
			this.winPanel1.Controls.Add(this.picCaption);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(136, 284);
			this.winPanel1.TabIndex = 19;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.XP;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(136, 140);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(4, 204);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 7;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// chkSkip
			// 
			this.chkSkip.Checked = false;
			this.chkSkip.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSkip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.chkSkip.Location = new System.Drawing.Point(0, 284);
			this.chkSkip.Name = "chkSkip";
			this.chkSkip.Size = new System.Drawing.Size(456, 20);
			this.chkSkip.TabIndex = 21;
			this.chkSkip.Text = "skip";
			this.chkSkip.UIStyle = Xceed.UI.UIStyle.XP;
			// 
			// ucStep0
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.chkSkip);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep0";
			this.Size = new System.Drawing.Size(456, 304);
			this.winPanel2.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
