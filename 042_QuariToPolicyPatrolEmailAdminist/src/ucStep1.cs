/*
 * Lets the user pick one of three template kinds (email, tag or disclaimer) on step 1 of the
 * wizard. The licence decides which choices are shown. The choice travels through the shared
 * ItemDataList under the key "TYPE". Init first hides the options the licence does not allow, then
 * checks the radio button matching "TYPE", or "PRESET" when "TYPE" is absent. ValidateData writes
 * the checked kind back to "TYPE" and refuses to continue when nothing is checked. GetNextStep
 * creates the step-2 page for that same kind, so ValidateData and GetNextStep must test the radio
 * buttons in the same order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep1 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		/// <summary>
		/// Each option is a bold radio row followed by a description panel, which has a 12-pixel
		/// left spacer and a filling label. Init hides radioTag with panelTagDesc and
		/// radioDisclaimer with panelDisclaimers.
		/// </summary>
		private System.Windows.Forms.Panel panelNotificationDesc;
		private System.Windows.Forms.Panel panelNotificationDescLeft;
		private System.Windows.Forms.Panel panelTagDescLeft;
		private System.Windows.Forms.RadioButton radioTag;
		private System.Windows.Forms.Label lblTag;
		private System.Windows.Forms.RadioButton radioEmail;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.RadioButton radioDisclaimer;
		private System.Windows.Forms.Label lblDisclaimer;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panelTagDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelDisclaimers;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		public ucStep1()
		{
			try
			{
				// The controls must exist before the font, the saved size and the localized texts
				// below are applied. The placeholder texts set by the designer are replaced here.
				InitializeComponent();
				Resources.ResourceUtils.UpdateFont(this);
				Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				this.radioEmail.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_RADIOEMAIL");
				this.lblEmail.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_LBLEMAILDESC");
				this.radioTag.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_RADIOTAG");
				this.lblTag.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_LBLTAGDESC");
				this.radioDisclaimer.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_RADIODISCLAIMER");
				this.lblDisclaimer.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_LBLDISCLAIMERDESC");
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e);
				frm.ShowDialog();
			}
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing)
				{
					// This writes back the size that LoadControlSize restored in the constructor,
					// and only on a disposing call.
					Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e, this.Folder.Component);
				frm.ShowDialog();
			}
		}


		#region "Base Wizard method overrides"

		/////////////////////////////////////////////////////////////////////////////
		// PUBLIC
		/////////////////////////////////////////////////////////////////////////////
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Unlike step 0, this page supplies a localized title and description for the wizard
			// header.
			StepIndex = 1;
			StepCount = 3;
			Title = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try
			{
				// The licence decides which kinds are offered: AntiSpam hides disclaimers, Disclaimers hides
				// tags, Archiving hides both, and any other type shows all three. The radio button and
				// its description panel are hidden together so the docked rows close up without a
				// gap.
				PP_LicenseTypeEnum type = this.Folder.Component.Computer.LicenseType;
				switch(type)
				{
					case PP_LicenseTypeEnum.AntiSpam:
					{
						this.radioDisclaimer.Visible = false;
						this.panelDisclaimers.Visible = false;
						break;
					}
					case PP_LicenseTypeEnum.Disclaimers:
					{
                        this.radioTag.Visible = false;
                        this.panelTagDesc.Visible = false;
                        break;
                    }
                    case PP_LicenseTypeEnum.Archiving:
                    {
                        this.radioDisclaimer.Visible = false;
                        this.panelDisclaimers.Visible = false;
                        this.radioTag.Visible = false;
                        this.panelTagDesc.Visible = false;
                        break;
                    }
				}

				// "TYPE", written by ValidateData, takes priority over "PRESET". For example, with
				// TYPE="TAG" and PRESET="EMAIL" the tag option is checked, so coming back to this
				// page shows the last choice. Any other string, including the empty default,
				// leaves every radio button unchecked.
				string type_str = "";
				if(ItemDataList.ValueExists("TYPE") == true)
					type_str = ItemDataList.GetItemValueStr("TYPE", "");
				else
					type_str = ItemDataList.GetItemValueStr("PRESET", "");

				switch(type_str)
				{
					case "EMAIL":
						this.radioEmail.Checked = true;
						break;
					case "TAG":
						this.radioTag.Checked = true;
						break;
					case "DISCLAIMER":
						this.radioDisclaimer.Checked = true;
						break;
				}
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e, this.Folder.Component);
				frm.ShowDialog();
			}
		}


		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// At most one radio button can be checked, so at most one value is written. When
				// none is checked, "TYPE" keeps its earlier value.
				if(this.radioEmail.Checked == true)
					ItemDataList.UpdateItem("TYPE", "EMAIL");
				else if(this.radioTag.Checked == true)
					ItemDataList.UpdateItem("TYPE", "TAG");
				else if(this.radioDisclaimer.Checked == true)
					ItemDataList.UpdateItem("TYPE", "DISCLAIMER");

				// With ShowMessages false, the step is refused silently, so the caller can check
				// the page without a dialog appearing.
				if(this.radioEmail.Checked == false && this.radioTag.Checked == false && this.radioDisclaimer.Checked == false)
				{
					if(ShowMessages == true)
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_VALIDATION_NOTEMPLATESELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e, this.Folder.Component);
				frm.ShowDialog();
			}

			// True is also returned after an exception has been shown, so a failed update does not
			// keep the user on this page.
			return true;
		}


		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// The kind chosen here picks the branch of the wizard. The three step-2 pages are
				// separate classes, each created new on every call.
				if(this.radioEmail.Checked == true)
					return new ucStep2_email();
				else if(this.radioTag.Checked == true)
					return new ucStep2_tag();
				else if(this.radioDisclaimer.Checked == true)
					return new ucStep2_disclaimer();
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e, this.Folder.Component);
				frm.ShowDialog();
			}

			// This is reached when no option is checked or after an exception.
			return null;
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Top-docked controls stack with the last one added at the top. That is why the rows are
		/// added in reverse, leaving radioEmail first and panelDisclaimers last.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.radioEmail = new System.Windows.Forms.RadioButton();
			this.panelNotificationDesc = new System.Windows.Forms.Panel();
			this.lblEmail = new System.Windows.Forms.Label();
			this.panelNotificationDescLeft = new System.Windows.Forms.Panel();
			this.radioTag = new System.Windows.Forms.RadioButton();
			this.panelTagDesc = new System.Windows.Forms.Panel();
			this.lblTag = new System.Windows.Forms.Label();
			this.panelTagDescLeft = new System.Windows.Forms.Panel();
			this.radioDisclaimer = new System.Windows.Forms.RadioButton();
			this.panelDisclaimers = new System.Windows.Forms.Panel();
			this.lblDisclaimer = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelNotificationDesc.SuspendLayout();
			this.panelTagDesc.SuspendLayout();
			this.panelDisclaimers.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioEmail
			// 
			this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEmail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioEmail.Location = new System.Drawing.Point(0, 0);
			this.radioEmail.Name = "radioEmail";
			this.radioEmail.Size = new System.Drawing.Size(420, 20);
			this.radioEmail.TabIndex = 0;
			this.radioEmail.Text = "email";
			// 
			// panelNotificationDesc
			// 
			this.panelNotificationDesc.Controls.Add(this.lblEmail);
			this.panelNotificationDesc.Controls.Add(this.panelNotificationDescLeft);
			this.panelNotificationDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNotificationDesc.Location = new System.Drawing.Point(0, 20);
			this.panelNotificationDesc.Name = "panelNotificationDesc";
			this.panelNotificationDesc.Size = new System.Drawing.Size(420, 32);
			this.panelNotificationDesc.TabIndex = 1;
			// 
			// lblEmail
			// 
			this.lblEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblEmail.Location = new System.Drawing.Point(12, 0);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(408, 32);
			this.lblEmail.TabIndex = 1;
			this.lblEmail.Text = "PP4_TEMPLATES_WIZARD_STEP1_LBLURLDESC";
			// 
			// panelNotificationDescLeft
			// 
			this.panelNotificationDescLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelNotificationDescLeft.Location = new System.Drawing.Point(0, 0);
			this.panelNotificationDescLeft.Name = "panelNotificationDescLeft";
			this.panelNotificationDescLeft.Size = new System.Drawing.Size(12, 32);
			this.panelNotificationDescLeft.TabIndex = 0;
			// 
			// radioTag
			// 
			this.radioTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioTag.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioTag.Location = new System.Drawing.Point(0, 52);
			this.radioTag.Name = "radioTag";
			this.radioTag.Size = new System.Drawing.Size(420, 20);
			this.radioTag.TabIndex = 2;
			this.radioTag.Text = "tag";
			// 
			// panelTagDesc
			// 
			this.panelTagDesc.Controls.Add(this.lblTag);
			this.panelTagDesc.Controls.Add(this.panelTagDescLeft);
			this.panelTagDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTagDesc.Location = new System.Drawing.Point(0, 72);
			this.panelTagDesc.Name = "panelTagDesc";
			this.panelTagDesc.Size = new System.Drawing.Size(420, 32);
			this.panelTagDesc.TabIndex = 3;
			// 
			// lblTag
			// 
			this.lblTag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTag.Location = new System.Drawing.Point(12, 0);
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new System.Drawing.Size(408, 32);
			this.lblTag.TabIndex = 1;
			this.lblTag.Text = "PP30_FILTERS_WIZARD_STEP1_LBLATTACHDESC";
			// 
			// panelTagDescLeft
			// 
			this.panelTagDescLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTagDescLeft.Location = new System.Drawing.Point(0, 0);
			this.panelTagDescLeft.Name = "panelTagDescLeft";
			this.panelTagDescLeft.Size = new System.Drawing.Size(12, 32);
			this.panelTagDescLeft.TabIndex = 0;
			// 
			// radioDisclaimer
			// 
			this.radioDisclaimer.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDisclaimer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDisclaimer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioDisclaimer.Location = new System.Drawing.Point(0, 104);
			this.radioDisclaimer.Name = "radioDisclaimer";
			this.radioDisclaimer.Size = new System.Drawing.Size(420, 20);
			this.radioDisclaimer.TabIndex = 9;
			this.radioDisclaimer.Text = "disclaimer";
			// 
			// panelDisclaimers
			// 
			this.panelDisclaimers.Controls.Add(this.lblDisclaimer);
			this.panelDisclaimers.Controls.Add(this.panel2);
			this.panelDisclaimers.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDisclaimers.Location = new System.Drawing.Point(0, 124);
			this.panelDisclaimers.Name = "panelDisclaimers";
			this.panelDisclaimers.Size = new System.Drawing.Size(420, 32);
			this.panelDisclaimers.TabIndex = 10;
			// 
			// lblDisclaimer
			// 
			this.lblDisclaimer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDisclaimer.Location = new System.Drawing.Point(12, 0);
			this.lblDisclaimer.Name = "lblDisclaimer";
			this.lblDisclaimer.Size = new System.Drawing.Size(408, 32);
			this.lblDisclaimer.TabIndex = 1;
			this.lblDisclaimer.Text = "PP30_FILTERS_WIZARD_STEP1_LBLATTACHDESC";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 32);
			this.panel2.TabIndex = 0;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(16, 216);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 11;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep1
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelDisclaimers);
			this.Controls.Add(this.radioDisclaimer);
			this.Controls.Add(this.panelTagDesc);
			this.Controls.Add(this.radioTag);
			this.Controls.Add(this.panelNotificationDesc);
			this.Controls.Add(this.radioEmail);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(420, 284);
			this.panelNotificationDesc.ResumeLayout(false);
			this.panelTagDesc.ResumeLayout(false);
			this.panelDisclaimers.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
