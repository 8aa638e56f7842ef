/*
 * Shows the welcome page of a wizard: a localized title and description beside a picture, with a
 * "don't show again" checkbox at the bottom. The wizard host calls Init for captions and button
 * states, ValidateData when the page is left, and GetNextStep for the following page, ucStep1. A
 * ticked checkbox sets a registry flag keyed by the component's descriptor filename, and the
 * control's stored size is restored on construction and saved again on disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep0 : BaseUCWizard
	{
		private Xceed.Editors.WinCheckBox chkSkip;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.ComponentModel.Container components = null;

		public ucStep0()
		{
			try 
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);

				// Restores a stored size for this control; SaveControlSize in Dispose writes it
				// back, and both calls pass the executing assembly.
				LayoutUtils.LoadControlSize ( System.Reflection.Assembly.GetExecutingAssembly(), this );
				
				this.lblTitle.Text		= ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP0_LBLTITLE");
				this.lblDesc.Text		= ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP0_LBLDESC");
				this.chkSkip.Text		= ResourceUtils.GetString("ALLFORMS_CHKDONTSHOWAGAIN");
			}
			catch (Exception ex)
			{
				// Errors are shown in a dialog instead of being thrown, so the control is still
				// created, possibly with the designer texts left in its labels.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				f.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The size is saved before the child components are disposed.
					LayoutUtils.SaveControlSize ( System.Reflection.Assembly.GetExecutingAssembly(), this );
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}
		#region Wizard Implementation
		public override void Init(	out string		Title, 
									out string		TitleDesc, 
									out string		InformationText, 
									out System.Drawing.Image		WizardImage, 
									out System.Drawing.Image		PropertiesImage, 
									out Int32		StepIndex, 
									out Int32		StepCount, 
									out bool		EnableBack, 
									out bool		EnableNext)
		{
			StepIndex			= 0;
			// Reported as step 0 of 4; the empty title strings and the disabled Back button mark
			// this as the opening page.
			StepCount			= 4;
			Title				= "";
			TitleDesc			= "";
			InformationText		= "";

			// picCaption is hidden and only holds the image handed to the wizard for both image
			// slots.
			WizardImage			= this.picCaption.Image;
			PropertiesImage		= this.picCaption.Image;
			EnableBack			= false;
			EnableNext			= true;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try 
			{
				// Only a ticked box writes the flag; nothing here clears a flag that was set
				// earlier.
				if (this.chkSkip.Checked == true)
				{
					RegUtils.SetSkipWelcomStepInWizard ( Folder.Component.ComponentDescriptor.Filename);
				}
			}
			catch (Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Folder.Component);
				f.ShowDialog();
			}
			// Returns true even when the registry write fails, so the wizard always moves on.
			return true;
		}
		public override BaseUCWizard GetNextStep()
		{
			try 
			{
				return new ucStep1();
			}
			catch (Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Folder.Component);
				f.ShowDialog();
			}
			// Reached only if constructing ucStep1 throws, after the error dialog has been shown.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep0));
			this.chkSkip = new Xceed.Editors.WinCheckBox();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.winPanel1.SuspendLayout();
			this.winPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkSkip
			// 
			this.chkSkip.Checked = false;
			this.chkSkip.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSkip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.chkSkip.Location = new System.Drawing.Point(0, 316);
			this.chkSkip.Name = "chkSkip";
			this.chkSkip.Size = new System.Drawing.Size(552, 20);
			this.chkSkip.TabIndex = 23;
			this.chkSkip.Text = "skip";
			this.chkSkip.UIStyle = Xceed.UI.UIStyle.Win2000;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.pictureBox1);
			this.winPanel1.Controls.Add(this.picCaption);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(136, 316);
			this.winPanel1.TabIndex = 24;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Win2000;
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
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.lblDesc);
			this.winPanel2.Controls.Add(this.lblTitle);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(136, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(416, 316);
			this.winPanel2.TabIndex = 25;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Win2000;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 36);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(416, 280);
			this.lblDesc.TabIndex = 9;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP0_LBLDESC";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(416, 36);
			this.lblTitle.TabIndex = 10;
			this.lblTitle.Text = "welcome";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucStep0
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.chkSkip);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep0";
			this.Size = new System.Drawing.Size(552, 336);
			this.winPanel1.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
