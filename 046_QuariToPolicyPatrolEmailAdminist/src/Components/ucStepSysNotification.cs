/*
 * Wizard-step control for editing the four system-notification email fields (From, To, Cc, Bcc),
 * which are kept as system parameters of the folder's computer codebase. The host wizard calls
 * Init to get the step's title and image, LoadPropertyData to fill the text boxes and the audit
 * entries, and SavePropertyData to write a modification stamp and the four values back. Each
 * browse button opens a user-selection dialog and, on OK, replaces its text box's content. Any
 * exception from the dialog is shown in an exception form instead of being rethrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStepSysNotification.
	/// </summary>
	public class ucStepSysNotification : BaseUCWizard
	{
		#region Controls

		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinTextBox txtBCC;
		private Xceed.Editors.WinButton btnBCC;
		private Xceed.Editors.WinButton btnCC;
		private Xceed.Editors.WinTextBox txtCC;
		private Xceed.Editors.WinButton btnTo;
		private Xceed.Editors.WinTextBox txtTo;
		private Xceed.Editors.WinButton btnFrom;
		private Xceed.Editors.WinTextBox txtFrom;
		private System.Windows.Forms.Label lblBcc;
		private System.Windows.Forms.Panel panelSep3;
		private System.Windows.Forms.Label lblCc;
		private System.Windows.Forms.Panel panelSep2;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Label lblFrom;

		/// <summary>
		/// Stays null unless the designer adds components; Dispose checks for that before
		/// disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion


		public ucStepSysNotification() 
		{
			InitializeComponent();

			// Runs after InitializeComponent so that the resource strings replace the designer's
			// placeholder texts ("from", "to", "cc", "bcc", "...").
			ResourceUtils.UpdateFont(this);
			lblFrom.Text		= ResourceUtils.GetString("FRMCONFIG_LBLFROM");
			btnFrom.Text		= ResourceUtils.GetString("BTN_BROWSE");
			lblTo.Text			= ResourceUtils.GetString("FRMCONFIG_LBLTO");
			btnTo.Text			= ResourceUtils.GetString("BTN_BROWSE");
			lblCc.Text			= ResourceUtils.GetString("FRMCONFIG_LBLCC");
			btnCC.Text			= ResourceUtils.GetString("BTN_BROWSE");
			lblBcc.Text			= ResourceUtils.GetString("FRMCONFIG_LBLBCC");
			btnBCC.Text			= ResourceUtils.GetString("BTN_BROWSE");
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Wizard-Methods

		/// <summary>
		/// Describes a one-step wizard: StepIndex 1 of StepCount 1, with Back and Next both
		/// enabled, and Title and TitleDesc set from the same resource key.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			Title				= ResourceUtils.GetString("PPFRMCONFIG_TABSYSNOTIFICATIONS");
			TitleDesc			= ResourceUtils.GetString("PPFRMCONFIG_TABSYSNOTIFICATIONS");
			InformationText		= "";

			// picCaption is hidden (Visible = false) and only holds the image returned for both
			// wizard and properties views.
			WizardImage			= picCaption.Image;
			PropertiesImage		= picCaption.Image;

			StepIndex			= 1;
			StepCount			= 1;
			EnableBack			= true;
			EnableNext			= true;
		}


		/// <summary>
		/// Accepts any content, including empty or malformed addresses, and ignores ShowMessages.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			return true;
		}


		public override bool LoadPropertyData(string ItemIdentifier)
		{			
			// A missing parameter shows as an empty text box.
			txtFrom.Text		= DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_EMAIL_FROM",	""); 
			txtTo.Text			= DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_EMAIL_TO",		"");
			txtCC.Text			= DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_EMAIL_CC",		""); 
			txtBCC.Text			= DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_EMAIL_BCC",		"");
			
			// Copies the creation and last-modified audit values into ItemDataList; the dates fall
			// back to empty and the users to the localized "unknown" text.
			ItemDataList.UpdateItem("C_DATE",		DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_SYSOPT_CDATE",  ""));
			ItemDataList.UpdateItem("C_USER",		DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_SYSOPT_CUSER",  ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN")));
			ItemDataList.UpdateItem("LM_DATE",		DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_SYSOPT_LMDATE", ""));
			ItemDataList.UpdateItem("LM_USER",		DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_SYSOPT_LMUSER", ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN")));
			return true;
		}


		public override bool SavePropertyData()
		{
			// The last-modified stamp is written before the address values, as local time in the
			// 14-digit form yyyyMMddHHmmss; the creation date and user are never written here.
			DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_SYSOPT_LMDATE", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
			DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_SYSOPT_LMUSER", Folder.Component.Computer.User.Username);

			// Saved exactly as typed, with no trimming or validation.
			DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_EMAIL_FROM",		txtFrom.Text);
			DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_EMAIL_TO",		txtTo.Text);
			DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_EMAIL_CC",		txtCC.Text);
			DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_EMAIL_BCC",		txtBCC.Text);
			
			return true;
		}

		#endregion


		#region Events

		private void btnFrom_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Unlike the To, Cc and Bcc handlers, this one builds the dialog with false and
				// reads SelectedNameAndAddresses rather than SelectedAddresses.
				frmSelectUser frmSelUser = new frmSelectUser(false);
				frmSelUser.FillList(this.Folder, true);
				if(frmSelUser.ShowDialog((IWin32Window)this.FindForm()) == System.Windows.Forms.DialogResult.OK)
				{
					// Cancelling leaves the current text unchanged.
					txtFrom.Text = frmSelUser.SelectedNameAndAddresses;
				}
				frmSelUser.Dispose();
			}
			catch(Exception ex)
			{
				// The exception form is shown without an owner window, unlike the selection
				// dialog.
				frmException frmException = new frmException(ex, this.Folder.Component.Computer);
				frmException.ShowDialog();
			}
		}


		private void btnTo_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same flow as btnFrom_Click but with true and SelectedAddresses; btnCc_Click and
				// btnBcc_Click repeat it for their own boxes.
				frmSelectUser frmSelUser = new frmSelectUser(true);
				frmSelUser.FillList(this.Folder, true);
				if(frmSelUser.ShowDialog((IWin32Window)this.FindForm()) == System.Windows.Forms.DialogResult.OK)
				{
					txtTo.Text = frmSelUser.SelectedAddresses;
				}
				frmSelUser.Dispose();
			}
			catch(Exception ex)
			{
				frmException frmException = new frmException(ex, this.Folder.Component.Computer);
				frmException.ShowDialog();
			}
		}


		private void btnCc_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmSelectUser frmSelUser = new frmSelectUser(true);
				frmSelUser.FillList(this.Folder, true);
				if(frmSelUser.ShowDialog((IWin32Window)this.FindForm()) == System.Windows.Forms.DialogResult.OK)
				{
					txtCC.Text = frmSelUser.SelectedAddresses;
				}
				frmSelUser.Dispose();
			}
			catch(Exception ex)
			{
				frmException frmException = new frmException(ex, this.Folder.Component.Computer);
				frmException.ShowDialog();
			}
		}


		private void btnBcc_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmSelectUser frmSelUser = new frmSelectUser(true);
				frmSelUser.FillList(this.Folder, true);
				if(frmSelUser.ShowDialog((IWin32Window)this.FindForm()) == System.Windows.Forms.DialogResult.OK)
				{
					txtBCC.Text = frmSelUser.SelectedAddresses;
				}
				frmSelUser.Dispose();
			}
			catch(Exception ex)
			{
				frmException frmException = new frmException(ex, this.Folder.Component.Computer);
				frmException.ShowDialog();
			}
		}

		#endregion


		#region Designer

		/// <summary>
		/// The Top-docked controls stack in reverse of their AddRange order, so lblFrom ends up at
		/// the top and txtBCC at the bottom. Each browse button docks Right inside its own text
		/// box, and the non-docked picCaption sits below them.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStepSysNotification));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.lblBcc = new System.Windows.Forms.Label();
			this.panelSep3 = new System.Windows.Forms.Panel();
			this.lblCc = new System.Windows.Forms.Label();
			this.panelSep2 = new System.Windows.Forms.Panel();
			this.lblTo = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.lblFrom = new System.Windows.Forms.Label();
			this.txtFrom = new Xceed.Editors.WinTextBox();
			this.btnFrom = new Xceed.Editors.WinButton();
			this.txtTo = new Xceed.Editors.WinTextBox();
			this.btnTo = new Xceed.Editors.WinButton();
			this.txtCC = new Xceed.Editors.WinTextBox();
			this.btnCC = new Xceed.Editors.WinButton();
			this.txtBCC = new Xceed.Editors.WinTextBox();
			this.btnBCC = new Xceed.Editors.WinButton();
			((System.ComponentModel.ISupportInitialize)(this.txtFrom)).BeginInit();
			this.txtFrom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTo)).BeginInit();
			this.txtTo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCC)).BeginInit();
			this.txtCC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtBCC)).BeginInit();
			this.txtBCC.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 260);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// lblBcc
			// 
			this.lblBcc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBcc.Location = new System.Drawing.Point(0, 120);
			this.lblBcc.Name = "lblBcc";
			this.lblBcc.Size = new System.Drawing.Size(464, 16);
			this.lblBcc.TabIndex = 25;
			this.lblBcc.Text = "bcc";
			// 
			// panelSep3
			// 
			this.panelSep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep3.Location = new System.Drawing.Point(0, 116);
			this.panelSep3.Name = "panelSep3";
			this.panelSep3.Size = new System.Drawing.Size(464, 4);
			this.panelSep3.TabIndex = 24;
			// 
			// lblCc
			// 
			this.lblCc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCc.Location = new System.Drawing.Point(0, 80);
			this.lblCc.Name = "lblCc";
			this.lblCc.Size = new System.Drawing.Size(464, 16);
			this.lblCc.TabIndex = 22;
			this.lblCc.Text = "cc";
			// 
			// panelSep2
			// 
			this.panelSep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep2.Location = new System.Drawing.Point(0, 76);
			this.panelSep2.Name = "panelSep2";
			this.panelSep2.Size = new System.Drawing.Size(464, 4);
			this.panelSep2.TabIndex = 21;
			// 
			// lblTo
			// 
			this.lblTo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTo.Location = new System.Drawing.Point(0, 40);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(464, 16);
			this.lblTo.TabIndex = 19;
			this.lblTo.Text = "to";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 36);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(464, 4);
			this.panelSep1.TabIndex = 18;
			// 
			// lblFrom
			// 
			this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFrom.Location = new System.Drawing.Point(0, 0);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(464, 16);
			this.lblFrom.TabIndex = 16;
			this.lblFrom.Text = "from";
			// 
			// txtFrom
			// 
			this.txtFrom.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.txtFrom.TextBoxArea,
																				  this.btnFrom});
			this.txtFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFrom.DropDownButton = null;
			this.txtFrom.Location = new System.Drawing.Point(0, 16);
			this.txtFrom.Name = "txtFrom";
			this.txtFrom.Size = new System.Drawing.Size(464, 20);
			this.txtFrom.TabIndex = 82;
			this.txtFrom.TextBoxArea.Name = "";
			this.txtFrom.TextBoxArea.SelectOnFocus = true;
			this.txtFrom.TextBoxArea.TabIndex = 0;
			this.txtFrom.UIStyle = Xceed.UI.UIStyle.Xceed;
			// 
			// btnFrom
			// 
			this.btnFrom.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFrom.Location = new System.Drawing.Point(438, 0);
			this.btnFrom.Name = "btnFrom";
			this.btnFrom.Size = new System.Drawing.Size(24, 18);
			this.btnFrom.TabIndex = 1;
			this.btnFrom.Text = "...";
			this.btnFrom.Click += new System.EventHandler(this.btnFrom_Click);
			// 
			// txtTo
			// 
			this.txtTo.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.txtTo.TextBoxArea,
																				this.btnTo});
			this.txtTo.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTo.DropDownButton = null;
			this.txtTo.Location = new System.Drawing.Point(0, 56);
			this.txtTo.Name = "txtTo";
			this.txtTo.Size = new System.Drawing.Size(464, 20);
			this.txtTo.TabIndex = 83;
			this.txtTo.TextBoxArea.Name = "";
			this.txtTo.TextBoxArea.SelectOnFocus = true;
			this.txtTo.TextBoxArea.TabIndex = 0;
			this.txtTo.UIStyle = Xceed.UI.UIStyle.Xceed;
			// 
			// btnTo
			// 
			this.btnTo.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnTo.Location = new System.Drawing.Point(438, 0);
			this.btnTo.Name = "btnTo";
			this.btnTo.Size = new System.Drawing.Size(24, 18);
			this.btnTo.TabIndex = 1;
			this.btnTo.Text = "...";
			this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
			// 
			// txtCC
			// 
			this.txtCC.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.txtCC.TextBoxArea,
																				this.btnCC});
			this.txtCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtCC.DropDownButton = null;
			this.txtCC.Location = new System.Drawing.Point(0, 96);
			this.txtCC.Name = "txtCC";
			this.txtCC.Size = new System.Drawing.Size(464, 20);
			this.txtCC.TabIndex = 84;
			this.txtCC.TextBoxArea.Name = "";
			this.txtCC.TextBoxArea.SelectOnFocus = true;
			this.txtCC.TextBoxArea.TabIndex = 0;
			this.txtCC.UIStyle = Xceed.UI.UIStyle.Xceed;
			// 
			// btnCC
			// 
			this.btnCC.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCC.Location = new System.Drawing.Point(438, 0);
			this.btnCC.Name = "btnCC";
			this.btnCC.Size = new System.Drawing.Size(24, 18);
			this.btnCC.TabIndex = 1;
			this.btnCC.Text = "...";
			this.btnCC.Click += new System.EventHandler(this.btnCc_Click);
			// 
			// txtBCC
			// 
			this.txtBCC.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.txtBCC.TextBoxArea,
																				 this.btnBCC});
			this.txtBCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtBCC.DropDownButton = null;
			this.txtBCC.Location = new System.Drawing.Point(0, 136);
			this.txtBCC.Name = "txtBCC";
			this.txtBCC.Size = new System.Drawing.Size(464, 20);
			this.txtBCC.TabIndex = 85;
			this.txtBCC.TextBoxArea.Name = "";
			this.txtBCC.TextBoxArea.SelectOnFocus = true;
			this.txtBCC.TextBoxArea.TabIndex = 0;
			this.txtBCC.UIStyle = Xceed.UI.UIStyle.Xceed;
			// 
			// btnBCC
			// 
			this.btnBCC.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnBCC.Location = new System.Drawing.Point(438, 0);
			this.btnBCC.Name = "btnBCC";
			this.btnBCC.Size = new System.Drawing.Size(24, 18);
			this.btnBCC.TabIndex = 1;
			this.btnBCC.Text = "...";
			this.btnBCC.Click += new System.EventHandler(this.btnBcc_Click);
			// 
			// ucStepSysNotification
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtBCC,
																		  this.lblBcc,
																		  this.panelSep3,
																		  this.txtCC,
																		  this.lblCc,
																		  this.panelSep2,
																		  this.txtTo,
																		  this.lblTo,
																		  this.panelSep1,
																		  this.txtFrom,
																		  this.lblFrom,
																		  this.picCaption});
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStepSysNotification";
			this.Size = new System.Drawing.Size(464, 296);
			((System.ComponentModel.ISupportInitialize)(this.txtFrom)).EndInit();
			this.txtFrom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtTo)).EndInit();
			this.txtTo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtCC)).EndInit();
			this.txtCC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtBCC)).EndInit();
			this.txtBCC.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
