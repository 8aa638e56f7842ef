/*
 * Shows a modal dialog that collects a link target, a link title and an optional description. The
 * constructor builds the controls and then replaces their design-time placeholder text with
 * localized strings. It shows the browse button only when the caller allows it. OK closes the
 * dialog with DialogResult.OK only once both the target and the title are non-empty, while Cancel
 * returns through the button's DialogResult. The caller reads the entered values from the public
 * text boxes after the dialog closes.
 */
namespace QuariTo.PolicyPatrol.UI.Misc
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using QuariTo.PolicyPatrol.UI;

	public class frmAddLinkEx : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Label lblHREF;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label lblLinkTitle;
		/// <summary>
		/// Public so the calling code can pre-fill or read the entered values directly once the
		/// dialog returns.
		/// </summary>
		public System.Windows.Forms.TextBox txtHREF;
		public System.Windows.Forms.TextBox txtLinkTitle;
        private System.Windows.Forms.Label lblDesc;
        /// <summary>
        /// The description is not checked in btnOK_Click, so it may be left empty.
        /// </summary>
        public System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelSep2;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Panel panelHREF;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// CanBrowse controls only the visibility of the "..." button; typing the target by hand
		/// still works either way.
		/// </summary>
		public frmAddLinkEx(bool CanBrowse )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Called after InitializeComponent because the controls must already exist.
			Email.Administration.Resources.ResourceUtils.UpdateFont( this );
			this.btnBrowse.Visible = CanBrowse;

			// These lookups overwrite the placeholder keys that InitializeComponent assigns as
			// Text.
			this.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDLINK_CAPTION");
			this.lblTitle.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDLINK_CAPTION");
			this.lblHREF.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDLINK_LBLHREF");
			this.lblLinkTitle.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDLINK_LBLLINKTITLE");
			this.lblDesc.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDLINK_LBLLINKDESC");

			this.btnOK.Text = Email.Administration.Resources.ResourceUtils.GetString("BTN_OK");
			this.btnCancel.Text = Email.Administration.Resources.ResourceUtils.GetString("BTN_CANCEL");
			this.btnHelp.Text = Email.Administration.Resources.ResourceUtils.GetString("BTN_HELP");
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

		#region Windows Form Designer generated code

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// The picker requires an existing file, and the chosen full path replaces whatever was
			// typed in txtHREF.
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Multiselect = false;
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			dlg.Filter = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_FILTER_LINKS");
			if( dlg.ShowDialog() == DialogResult.OK )
			{
				this.txtHREF.Text = dlg.FileName;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The target is checked before the title, so if both are empty only the target message
			// appears. The form stays open in either case. Whitespace-only text, such as " ", has
			// a length of 1 and passes.
			if( this.txtHREF.Text.Length == 0)
			{
				MessageBox.Show(this, Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDLINK_ERROR_MUSTENTERHREF"), Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if( this.txtLinkTitle.Text.Length == 0)
			{
				MessageBox.Show(this, Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDLINK_ERROR_MUSTENTERTITLE"), Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Controls docked Top stack in reverse of their add order. That is why lblHREF, added
		/// late, sits at y=10 above txtDesc at y=110.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddLinkEx));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelSep2 = new System.Windows.Forms.Panel();
			this.txtLinkTitle = new System.Windows.Forms.TextBox();
			this.lblLinkTitle = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelHREF = new System.Windows.Forms.Panel();
			this.txtHREF = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblHREF = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelHREF.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.White;
			this.panelDesc.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblTitle,
																					this.picCaption,
																					this.panelCaption_sep1,
																					this.panelCaption_sep2});
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(392, 36);
			this.panelDesc.TabIndex = 7;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(360, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 34);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.txtDesc,
																					  this.lblDesc,
																					  this.panelSep2,
																					  this.txtLinkTitle,
																					  this.lblLinkTitle,
																					  this.panelSep1,
																					  this.panelHREF,
																					  this.lblHREF,
																					  this.panelButtons});
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(392, 191);
			this.panelClient.TabIndex = 0;
			// 
			// txtDesc
			// 
			this.txtDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDesc.Location = new System.Drawing.Point(10, 110);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(372, 20);
			this.txtDesc.TabIndex = 2;
			this.txtDesc.Text = "";
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 94);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(372, 16);
			this.lblDesc.TabIndex = 17;
			this.lblDesc.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_LBLLINKDESC";
			// 
			// panelSep2
			// 
			this.panelSep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep2.Location = new System.Drawing.Point(10, 88);
			this.panelSep2.Name = "panelSep2";
			this.panelSep2.Size = new System.Drawing.Size(372, 6);
			this.panelSep2.TabIndex = 16;
			// 
			// txtLinkTitle
			// 
			this.txtLinkTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtLinkTitle.Location = new System.Drawing.Point(10, 68);
			this.txtLinkTitle.Name = "txtLinkTitle";
			this.txtLinkTitle.Size = new System.Drawing.Size(372, 20);
			this.txtLinkTitle.TabIndex = 1;
			this.txtLinkTitle.Text = "";
			// 
			// lblLinkTitle
			// 
			this.lblLinkTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLinkTitle.Location = new System.Drawing.Point(10, 52);
			this.lblLinkTitle.Name = "lblLinkTitle";
			this.lblLinkTitle.Size = new System.Drawing.Size(372, 16);
			this.lblLinkTitle.TabIndex = 14;
			this.lblLinkTitle.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_LBLLINKTITLE";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(10, 46);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(372, 6);
			this.panelSep1.TabIndex = 13;
			// 
			// panelHREF
			// 
			this.panelHREF.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtHREF,
																					this.btnBrowse});
			this.panelHREF.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHREF.Location = new System.Drawing.Point(10, 26);
			this.panelHREF.Name = "panelHREF";
			this.panelHREF.Size = new System.Drawing.Size(372, 20);
			this.panelHREF.TabIndex = 0;
			// 
			// txtHREF
			// 
			this.txtHREF.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHREF.Location = new System.Drawing.Point(0, 0);
			this.txtHREF.Name = "txtHREF";
			this.txtHREF.Size = new System.Drawing.Size(348, 20);
			this.txtHREF.TabIndex = 0;
			this.txtHREF.Text = "";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnBrowse.Location = new System.Drawing.Point(348, 0);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(24, 20);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.TabStop = false;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// lblHREF
			// 
			this.lblHREF.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHREF.Location = new System.Drawing.Point(10, 10);
			this.lblHREF.Name = "lblHREF";
			this.lblHREF.Size = new System.Drawing.Size(372, 16);
			this.lblHREF.TabIndex = 10;
			this.lblHREF.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_LBGLHREF";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.btnOK,
																					   this.panelButtons_sep1,
																					   this.btnCancel,
																					   this.btnHelp,
																					   this.panelBottom_Sep1});
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 163);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(372, 28);
			this.panelButtons.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(184, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(276, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(280, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelBottom_Sep1
			// 
			this.panelBottom_Sep1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.panelBottom_Sep3,
																						   this.panelBottom_Sep2});
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(372, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.Color.White;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(372, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(372, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// frmAddLinkEx
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 242);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelClient,
																		  this.panelDesc});
			this.DockPadding.Bottom = 15;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 250);
			this.Name = "frmAddLink";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_CAPTION";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelHREF.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Opens the AddLink.htm help topic with this form as the owner.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			ComponentHelpUtils.ShowHelp(this, "AddLink.htm");
		}

	}
}
