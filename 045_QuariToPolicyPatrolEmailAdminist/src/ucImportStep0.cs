using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Editors;

using Utils = QuariTo.PolicyPatrol.Email.Administration.Utils;
using Resources = QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components 
{
	#region Class ucImportStep0

	/// <summary>
	/// Welcome page of the users import wizard. Ticking the check box records that this page
	/// should be skipped for the component.
	/// </summary>
	public class ucImportStep0 : BaseUCWizard
	{
		#region Private Controls

		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinCheckBox chkSkip;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblTitle;

		#endregion

		#region Private Variables

		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors and Destructors

		public ucImportStep0() 
		{
			try 
			{
				InitializeComponent();

				Resources.ResourceUtils.UpdateFont(this);
				// The size is restored before the texts are set. The matching save is in Dispose.
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.lblTitle.Text = Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP0_LBLTITLE");
				this.lblDesc.Text = Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP0_LBLDESC");
				this.chkSkip.Text = Resources.ResourceUtils.GetString("ALLFORMS_CHKDONTSHOWAGAIN");
			}
			catch(Exception ex) 
			{
				Utils.frmException dlg = new Utils.frmException(ex);
				dlg.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try 
			{
				if( disposing ) 
				{
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception ex) 
			{
				Utils.frmException dlg = new Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}

		#endregion

		#region Base Overrides

		/// <summary>
		/// The title texts stay empty because this page shows its own title and description labels.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			Title = "";
			TitleDesc = "";
			InformationText = "";

			// picCaption is hidden and only carries the image for the wizard header and
			// properties.
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			// This is the first of two steps, so Back stays off.
			StepIndex = 0;
			StepCount = 2;
			EnableBack = false;
			EnableNext = true;
		}

		/// <summary>
		/// Always returns true. The skip choice is stored only when the box is ticked.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Only a ticked box is stored, so unticking never clears an earlier choice. The
				// choice is kept per component descriptor file name.
				if (this.chkSkip.Checked)
				{
					Utils.RegUtils.SetSkipWelcomStepInWizard(base.Folder.Component.ComponentDescriptor.Filename);
				}
			}
			catch(Exception ex) 
			{
				// A failure to store the choice is shown but does not stop the wizard from going
				// on.
				Utils.frmException dlg = new Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}

			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			try 
			{
				// Each call creates a new page, so the next step starts with fresh state.
				return new ucImportStep1();
			}
			catch(Exception ex) 
			{
				Utils.frmException dlg = new Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}

			// This is reached only when creating the next page failed, and the caller then gets
			// null.
			return null;
		}

		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucImportStep0));
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.chkSkip = new Xceed.Editors.WinCheckBox();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.winPanel1.SuspendLayout();
			this.winPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.pictureBox1);
			this.winPanel1.Controls.Add(this.picCaption);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(136, 284);
			this.winPanel1.TabIndex = 24;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.chkSkip.TabIndex = 25;
			this.chkSkip.Text = "skip";
			this.chkSkip.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.lblDesc);
			this.winPanel2.Controls.Add(this.lblTitle);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(136, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(320, 284);
			this.winPanel2.TabIndex = 26;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 36);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(320, 248);
			this.lblDesc.TabIndex = 9;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(320, 36);
			this.lblTitle.TabIndex = 10;
			this.lblTitle.Text = "welcome";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucImportStep0
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.chkSkip);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucImportStep0";
			this.Size = new System.Drawing.Size(456, 304);
			this.winPanel1.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
	#endregion
}
