/*
 * A modal credentials dialog that collects a user name and password. The constructor replaces the
 * designer placeholder texts with localized resource strings. Callers read UserName and Password
 * after the dialog returns, and can call OverrideTitleDescription to replace the header
 * description. OK closes the dialog only after its checks pass, while Cancel or Escape returns
 * Cancel through the button's DialogResult.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Editors;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class MailBoxLogin : Form
	{

		private Panel panelDesc;
		private PictureBox picCaption;
		private Panel panelCaption_sep2;
		private Panel panelCaption_sep1;
		private Panel panelClient;
		private Label lblUser;
		private Label lblPwd;
		private Panel panel1;
		private WinPanel panelButtons;
		private WinButton btnOK;
		private Panel panelButtonsSep1;
		private WinButton btnCancel;
		private WinButton btnHelp;
		private WinPanel panelButtonsTop1;
		private Panel panelButtonsTop2;
		private WinTextBox txtUser;
		private WinTextBox txtPwd;
		private Label lblTitleDesc;
		private Label lblTitle;
		
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MailBoxLogin()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// InitializeComponent must run first so the controls exist before the font and texts
			// are applied to them.
			ResourceUtils.UpdateFont(this);

			this.Text = ResourceUtils.GetString("FRMMBXLOGIN_CAPTION");
			lblTitle.Text = ResourceUtils.GetString("FRMMBXLOGIN_TITLE");
			lblTitleDesc.Text = ResourceUtils.GetString("FRMMBXLOGIN_TITLEDESC");
			lblUser.Text = ResourceUtils.GetString("FRMMBXLOGIN_LBLNAME");
			lblPwd.Text = ResourceUtils.GetString("FRMMBXLOGIN_LBLPASSWORD");
			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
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

		/// <summary>
		/// Permets de changer la "description" de la boîte de dialogue pour le contexte de la machine en cours
		/// </summary>
		public string OverrideTitleDescription
		{
			set
			{
				// Write-only; it overwrites the FRMMBXLOGIN_TITLEDESC text the constructor set, so
				// it only takes effect after construction.
				lblTitleDesc.Text = value;
			}
		}

		public string UserName
		{
			get
			{
				// Returns the text exactly as typed, without the trimming used by the validation
				// in btnOK_Click.
				return txtUser.Text;
			}
			set
			{
				txtUser.Text = value;
			}
		}

		public string Password
		{
			get
			{
				return txtPwd.Text;
			}
			set
			{
				txtPwd.Text = value;
			}
		}


		/// <summary>
		/// Checks run in order, and the first failure shows an information box and returns with the
		/// dialog still open. For example, "   " fails the first check, "alice" fails the second,
		/// and "PC1\alice" with an empty password fails the third.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// On vérifie qu'un nom a été saisi
			if (txtUser.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("FRMMBXLOGIN_VALIDATION_NOUSERPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// On vérifie que le nom est en format machine\nom
			if (txtUser.Text.IndexOf(@"\") == -1)
			{
				MessageBox.Show(this, ResourceUtils.GetString("FRMMBXLOGIN_VALIDATION_USERFORMAT"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// On vérifie qu'un mot de passe a été saisi
			if (txtPwd.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("FRMMBXLOGIN_VALIDATION_NOPASSWORDPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// DialogResult must be OK before Close so that ShowDialog reports acceptance; leaving
			// by Cancel yields DialogResult.Cancel instead.
			this.DialogResult = DialogResult.OK;
			Close();
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// Opens the "Credentials.htm" help topic with this form as owner.
			HelpUtils.ShowHelp(this, "Credentials.htm");
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MailBoxLogin));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.txtPwd = new Xceed.Editors.WinTextBox();
			this.lblPwd = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtUser = new Xceed.Editors.WinTextBox();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.lblUser = new System.Windows.Forms.Label();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPwd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelDesc.Controls.Add(this.lblTitleDesc);
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(374, 40);
			this.panelDesc.TabIndex = 2;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(342, 16);
			this.lblTitleDesc.TabIndex = 40;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(342, 20);
			this.lblTitle.TabIndex = 41;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 38);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(374, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(374, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.txtPwd);
			this.panelClient.Controls.Add(this.lblPwd);
			this.panelClient.Controls.Add(this.panel1);
			this.panelClient.Controls.Add(this.txtUser);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Controls.Add(this.lblUser);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(374, 189);
			this.panelClient.TabIndex = 0;
			// 
			// txtPwd
			// 
			this.txtPwd.Controls.Add(this.txtPwd.TextBoxArea);
			this.txtPwd.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPwd.DropDownButton = null;
			this.txtPwd.Location = new System.Drawing.Point(10, 70);
			this.txtPwd.Name = "txtPwd";
			this.txtPwd.Size = new System.Drawing.Size(354, 20);
			this.txtPwd.TabIndex = 1;
			this.txtPwd.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// txtPwd.TextBoxArea
			// 
			this.txtPwd.TextBoxArea.Name = "";
			this.txtPwd.TextBoxArea.PasswordChar = '*';
			this.txtPwd.TextBoxArea.SelectOnFocus = true;
			this.txtPwd.TextBoxArea.TabIndex = 0;
			// 
			// lblPwd
			// 
			this.lblPwd.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPwd.Location = new System.Drawing.Point(10, 52);
			this.lblPwd.Name = "lblPwd";
			this.lblPwd.Size = new System.Drawing.Size(354, 18);
			this.lblPwd.TabIndex = 4;
			this.lblPwd.Text = "PP30_UTILS_FRMADLOGIN_LBLPASSWORD";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(10, 48);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(354, 4);
			this.panel1.TabIndex = 14;
			// 
			// txtUser
			// 
			this.txtUser.Controls.Add(this.txtUser.TextBoxArea);
			this.txtUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtUser.DropDownButton = null;
			this.txtUser.Location = new System.Drawing.Point(10, 28);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(354, 20);
			this.txtUser.TabIndex = 0;
			this.txtUser.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// txtUser.TextBoxArea
			// 
			this.txtUser.TextBoxArea.Name = "";
			this.txtUser.TextBoxArea.SelectOnFocus = true;
			this.txtUser.TextBoxArea.TabIndex = 0;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 160);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(354, 29);
			this.panelButtons.TabIndex = 2;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(166, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(258, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(262, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(354, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(354, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// lblUser
			// 
			this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblUser.Location = new System.Drawing.Point(10, 10);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(354, 18);
			this.lblUser.TabIndex = 2;
			this.lblUser.Text = "PP30_UTILS_FRMADLOGIN_LBLNAME";
			// 
			// MailBoxLogin
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(374, 244);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(380, 250);
			this.Name = "MailBoxLogin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_UTILS_FRMADLOGIN_CAPTION";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtPwd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
