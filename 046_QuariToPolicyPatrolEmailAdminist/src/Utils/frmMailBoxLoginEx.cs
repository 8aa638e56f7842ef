using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using Xceed.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System.DirectoryServices;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// This class is used to get login information to access a mailbox
	/// </summary>
	public class frmMailBoxLoginEx : Form
	{
		private Panel panelDesc;
		private PictureBox picCaption;
		private Panel panelCaption_sep2;
		private Panel panelCaption_sep1;
		private Panel panelClient;
		private Panel panelTop_sep1;
		private Label lblServer;
		private Panel panelMailbox;
		private Label lblMailbox;
		private Label lblTitleDesc;
		private Label lblTitle;
		/// <summary>
		/// The browse button btnServer is docked inside this text box rather than placed beside it.
		/// </summary>
		private WinTextBox txtServer;
		private WinButton btnServer;
		private WinTextBox txtMailbox;
		private WinTextBox txtUser;
		private Label lblUser;
		private Label lblPwd;
		private Panel panel1;
		private WinTextBox txtPwd;
		private Panel panel3;
		private RadioButton radioNTLM;
		private RadioButton radioBasic;
		private WinPanel panelButtons;
		private WinButton btnOK;
		private Panel panelButtonsSep1;
		private WinButton btnCancel;
		private WinButton btnHelp;
		private WinPanel panelButtonsTop1;
		private Panel panelButtonsTop2;
		/// <summary>
		/// Checking or unchecking this box also enables or disables radioForm through
		/// chkSSL_CheckedChanged.
		/// </summary>
		private WinCheckBox chkSSL;
		private RadioButton radioForm;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="ShowServer">Shows or hides the server textbox</param>
		/// <param name="ShowMailboxName">Shows or hides the mailbox textbox</param>
		public frmMailBoxLoginEx(bool ShowServer, bool ShowMailboxName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ResourceUtils.UpdateFont(this);

			//Get resources strings
			this.Text = ResourceUtils.GetString("FRMADLOGIN_CAPTION");
			lblTitle.Text = ResourceUtils.GetString("FRMADLOGIN_LBLTITLE");
			lblTitleDesc.Text = ResourceUtils.GetString("FRMADLOGIN_LBLTITLEDESC");

			lblServer.Visible = ShowServer;
			txtServer.Visible = ShowServer;
			// The 4-pixel spacer between the server box and the mailbox label is only needed when
			// both rows show, so it is hidden if either one is hidden.
			panelMailbox.Visible = ShowServer && ShowMailboxName;
			lblMailbox.Visible = ShowMailboxName;
			txtMailbox.Visible = ShowMailboxName;

			lblServer.Text = ResourceUtils.GetString("FRMADLOGIN_LBLSERVER");
			btnServer.Text = ResourceUtils.GetString("BTN_BROWSE");
			lblMailbox.Text = ResourceUtils.GetString("FRMADLOGIN_LBLMAILBOX");
			lblUser.Text = ResourceUtils.GetString("FRMADLOGIN_LBLNAME");
			lblPwd.Text = ResourceUtils.GetString("FRMADLOGIN_LBLPASSWORD");
			chkSSL.Text = ResourceUtils.GetString("FRMADLOGIN_CHKSSL");
			radioNTLM.Text = ResourceUtils.GetString("FRMADLOGIN_RADIONTLM");
			radioBasic.Text = ResourceUtils.GetString("FRMADLOGIN_RADIOBASIC");
			radioForm.Text = ResourceUtils.GetString("FRMADLOGIN_RADIOFORMAUTH");
			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
		}

		#region properties
		/// <summary>
		/// Shows or hides UseSSL checkbox
		/// </summary>
		public bool ShowUseSSL
		{
			// Write-only; hiding the box leaves its checked state alone, so UseSSL still reports
			// whatever it holds, unchecked by default.
			set{chkSSL.Visible = value;}
		}
		/// <summary>
		/// Shows or hides UseFormAuth radio button
		/// </summary>
		public bool ShowUseFormAuth
		{
			set{radioForm.Visible = value;}
		}
		/// <summary>
		/// Gets the entered user name
		/// </summary>
		public string UserName
		{
			get
			{
				if(txtUser.Text.IndexOf("\\") != -1)
					return txtUser.Text.Substring(txtUser.Text.IndexOf("\\") + 1);
				else
					return "";
			}
		}
		/// <summary>
		/// Gets the entered user domain
		/// </summary>
		public string UserDomain
		{
			get
			{
				if(txtUser.Text.IndexOf("\\") != -1)
					return txtUser.Text.Substring(0, txtUser.Text.IndexOf("\\"));
				else
					return "";
			}
		}
		/// <summary>
		/// Gets the entered password
		/// </summary>
		public string Password
		{
			// Returned untrimmed, even though btnOK_Click trims it when checking for an empty
			// password.
			get{return txtPwd.Text;}
		}
		/// <summary>
		/// Gets or sets the computer name
		/// </summary>
		public string Server
		{
			get{return txtServer.Text;}
			set{txtServer.Text = value;}
		}
		/// <summary>
		/// Gets the mailbox name
		/// </summary>
		public string Mailbox
		{
			// Returned even when the mailbox row was hidden by the constructor.
			get{return txtMailbox.Text;}
		}
		/// <summary>
		/// Gets if SSL should be used
		/// </summary>
		public bool UseSSL
		{
			get{return chkSSL.Checked;}
		}
		/// <summary>
		/// Gets if NTLM should be used
		/// </summary>
		public bool UseNTLM
		{
			get{return radioNTLM.Checked;}
		}
		/// <summary>
		/// Gets if form based authentication should be used
		/// </summary>
		public bool UseFormAuth
		{
			// Form authentication is reported only together with SSL, so a checked radioForm
			// without SSL reads as false.
			get{return chkSSL.Checked && radioForm.Checked;}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Form Events
		private void btnServer_Click(object sender, EventArgs e)
		{
			ProgressFormEx objProgressForm = null;

			try
			{
				// The progress form stays up while the computer list is read, since that read may
				// be slow or throw.
				objProgressForm = new ProgressFormEx(FindForm(), ResourceUtils.GetString("FRMADLOGIN_READCOMPUTERLIST_PROGRESS"), false);
				//get list of computers from active directory
				frmSelectComputer objSelectComputer = new frmSelectComputer();
				objSelectComputer.ReadExchangeComputerList();
				// The progress form is closed before the selection dialog opens; nulling it keeps
				// the catch block from closing it a second time.
				objProgressForm.CloseIt();
				objProgressForm.Dispose();
				objProgressForm = null;

				//show selected computer
				if(objSelectComputer.ShowDialog(this) == DialogResult.OK)
				{
					// Only an OK result changes the server box; cancelling keeps whatever text was
					// already there.
					txtServer.Text = objSelectComputer.ComputerName;
				}
			}
			catch(Exception ex)
			{
				// The progress form is still open here only when the list read threw before it was
				// closed.
				if(objProgressForm != null)
				{
					objProgressForm.CloseIt();
					objProgressForm.Dispose();
					objProgressForm = null;
				}
				MessageBox.Show(this, 
					ResourceUtils.GetString("FRMADLOGIN_ERR_FILLCOMPUTERLIST", ex.Message),
					ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void chkSSL_CheckedChanged(object sender, System.EventArgs e)
		{
			// Form-based authentication can be chosen only while SSL is checked.
			radioForm.Enabled = chkSSL.Checked;
			// When SSL is turned off with form authentication selected, the selection moves to
			// NTLM so that an enabled option stays checked.
			if(radioForm.Enabled == false && radioForm.Checked)
				radioNTLM.Checked = true;
		}

		/// <summary>
		/// Checks run in order and the first failure shows an information message and returns,
		/// leaving the dialog open. Hidden server or mailbox boxes are skipped. The login must
		/// contain a backslash, matching how UserName and UserDomain split it, and a password of
		/// only spaces is rejected.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			//check server
			if(txtServer.Text.Trim().Length == 0 && txtServer.Visible)
			{
				MessageBox.Show(this,
					ResourceUtils.GetString("FRMADLOGIN_VALIDATION_NOSERVERSPECIFIED"),
					ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			//check mailbox
			if(txtMailbox.Text.Trim().Length == 0 && txtMailbox.Visible)
			{
				MessageBox.Show(this,
					ResourceUtils.GetString("FRMADLOGIN_VALIDATION_NOMAILBOXSPECIFIED"),
					ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			//check user
			if(txtUser.Text.Trim().Length == 0)
			{
				MessageBox.Show(this,
					ResourceUtils.GetString("FRMADLOGIN_VALIDATION_NOUSERPECIFIED"),
					ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			//check user format
			if(txtUser.Text.IndexOf("\\") == -1)
			{
				MessageBox.Show(this,
					ResourceUtils.GetString("FRMADLOGIN_VALIDATION_USERFORMAT"),
					ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if(txtPwd.Text.Trim().Length == 0)
			{
				MessageBox.Show(this,
					ResourceUtils.GetString("FRMADLOGIN_VALIDATION_NOPASSWORDPECIFIED"),
					ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Setting DialogResult to OK is what lets the caller's ShowDialog return OK; the
			// cancel button returns Cancel through its own DialogResult.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog with the form as owner.
			HelpUtils.ShowHelp(this, "Credentials.htm");
		}
		#endregion
	
		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMailBoxLoginEx));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.radioForm = new System.Windows.Forms.RadioButton();
			this.radioBasic = new System.Windows.Forms.RadioButton();
			this.radioNTLM = new System.Windows.Forms.RadioButton();
			this.chkSSL = new Xceed.Editors.WinCheckBox();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtPwd = new Xceed.Editors.WinTextBox();
			this.lblPwd = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtUser = new Xceed.Editors.WinTextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.panelTop_sep1 = new System.Windows.Forms.Panel();
			this.txtMailbox = new Xceed.Editors.WinTextBox();
			this.lblMailbox = new System.Windows.Forms.Label();
			this.panelMailbox = new System.Windows.Forms.Panel();
			this.txtServer = new Xceed.Editors.WinTextBox();
			this.btnServer = new Xceed.Editors.WinButton();
			this.lblServer = new System.Windows.Forms.Label();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPwd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMailbox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).BeginInit();
			this.txtServer.SuspendLayout();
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
			this.lblTitleDesc.TabIndex = 10;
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
			this.lblTitle.TabIndex = 11;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.panelClient.Controls.Add(this.radioForm);
			this.panelClient.Controls.Add(this.radioBasic);
			this.panelClient.Controls.Add(this.radioNTLM);
			this.panelClient.Controls.Add(this.chkSSL);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Controls.Add(this.panel3);
			this.panelClient.Controls.Add(this.txtPwd);
			this.panelClient.Controls.Add(this.lblPwd);
			this.panelClient.Controls.Add(this.panel1);
			this.panelClient.Controls.Add(this.txtUser);
			this.panelClient.Controls.Add(this.lblUser);
			this.panelClient.Controls.Add(this.panelTop_sep1);
			this.panelClient.Controls.Add(this.txtMailbox);
			this.panelClient.Controls.Add(this.lblMailbox);
			this.panelClient.Controls.Add(this.panelMailbox);
			this.panelClient.Controls.Add(this.txtServer);
			this.panelClient.Controls.Add(this.lblServer);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(374, 288);
			this.panelClient.TabIndex = 0;
			// 
			// radioForm
			// 
			this.radioForm.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioForm.Enabled = false;
			this.radioForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioForm.Location = new System.Drawing.Point(10, 227);
			this.radioForm.Name = "radioForm";
			this.radioForm.Size = new System.Drawing.Size(354, 20);
			this.radioForm.TabIndex = 7;
			this.radioForm.Text = "use form based authentication";
			// 
			// radioBasic
			// 
			this.radioBasic.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioBasic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioBasic.Location = new System.Drawing.Point(10, 207);
			this.radioBasic.Name = "radioBasic";
			this.radioBasic.Size = new System.Drawing.Size(354, 20);
			this.radioBasic.TabIndex = 6;
			this.radioBasic.Text = "use basic authentication";
			// 
			// radioNTLM
			// 
			this.radioNTLM.Checked = true;
			this.radioNTLM.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNTLM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNTLM.Location = new System.Drawing.Point(10, 187);
			this.radioNTLM.Name = "radioNTLM";
			this.radioNTLM.Size = new System.Drawing.Size(354, 20);
			this.radioNTLM.TabIndex = 5;
			this.radioNTLM.TabStop = true;
			this.radioNTLM.Text = "use NTLM authentication";
			// 
			// chkSSL
			// 
			this.chkSSL.Checked = false;
			this.chkSSL.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSSL.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSSL.Location = new System.Drawing.Point(10, 167);
			this.chkSSL.Name = "chkSSL";
			this.chkSSL.Size = new System.Drawing.Size(354, 20);
			this.chkSSL.TabIndex = 4;
			this.chkSSL.Text = "use ssl";
			this.chkSSL.UIStyle = Xceed.UI.UIStyle.System;
			this.chkSSL.CheckedChanged += new System.EventHandler(this.chkSSL_CheckedChanged);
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
			this.panelButtons.Location = new System.Drawing.Point(10, 259);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(354, 29);
			this.panelButtons.TabIndex = 99;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.System;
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
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(10, 163);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(354, 4);
			this.panel3.TabIndex = 31;
			// 
			// txtPwd
			// 
			this.txtPwd.Controls.Add(this.txtPwd.TextBoxArea);
			this.txtPwd.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPwd.DropDownButton = null;
			this.txtPwd.Location = new System.Drawing.Point(10, 143);
			this.txtPwd.Name = "txtPwd";
			this.txtPwd.Size = new System.Drawing.Size(354, 20);
			this.txtPwd.TabIndex = 3;
			// 
			// txtPwd.TextBoxArea
			// 
			this.txtPwd.TextBoxArea.Name = "";
			this.txtPwd.TextBoxArea.PasswordChar = '*';
			this.txtPwd.TextBoxArea.SelectOnFocus = true;
			this.txtPwd.TextBoxArea.TabIndex = 0;
			this.txtPwd.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// lblPwd
			// 
			this.lblPwd.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPwd.Location = new System.Drawing.Point(10, 128);
			this.lblPwd.Name = "lblPwd";
			this.lblPwd.Size = new System.Drawing.Size(354, 15);
			this.lblPwd.TabIndex = 28;
			this.lblPwd.Text = "FRMADLOGIN_LBLPASSWORD";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(10, 124);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(354, 4);
			this.panel1.TabIndex = 29;
			// 
			// txtUser
			// 
			this.txtUser.Controls.Add(this.txtUser.TextBoxArea);
			this.txtUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtUser.DropDownButton = null;
			this.txtUser.Location = new System.Drawing.Point(10, 104);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(354, 20);
			this.txtUser.TabIndex = 2;
			// 
			// txtUser.TextBoxArea
			// 
			this.txtUser.TextBoxArea.Name = "";
			this.txtUser.TextBoxArea.SelectOnFocus = true;
			this.txtUser.TextBoxArea.TabIndex = 0;
			this.txtUser.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// lblUser
			// 
			this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblUser.Location = new System.Drawing.Point(10, 88);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(354, 16);
			this.lblUser.TabIndex = 27;
			this.lblUser.Text = "FRMADLOGIN_LBLNAME";
			// 
			// panelTop_sep1
			// 
			this.panelTop_sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop_sep1.Location = new System.Drawing.Point(10, 84);
			this.panelTop_sep1.Name = "panelTop_sep1";
			this.panelTop_sep1.Size = new System.Drawing.Size(354, 4);
			this.panelTop_sep1.TabIndex = 12;
			// 
			// txtMailbox
			// 
			this.txtMailbox.Controls.Add(this.txtMailbox.TextBoxArea);
			this.txtMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtMailbox.DropDownButton = null;
			this.txtMailbox.Location = new System.Drawing.Point(10, 64);
			this.txtMailbox.Name = "txtMailbox";
			this.txtMailbox.Size = new System.Drawing.Size(354, 20);
			this.txtMailbox.TabIndex = 1;
			// 
			// txtMailbox.TextBoxArea
			// 
			this.txtMailbox.TextBoxArea.Name = "";
			this.txtMailbox.TextBoxArea.SelectOnFocus = true;
			this.txtMailbox.TextBoxArea.TabIndex = 0;
			this.txtMailbox.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// lblMailbox
			// 
			this.lblMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMailbox.Location = new System.Drawing.Point(10, 49);
			this.lblMailbox.Name = "lblMailbox";
			this.lblMailbox.Size = new System.Drawing.Size(354, 15);
			this.lblMailbox.TabIndex = 23;
			this.lblMailbox.Text = "FRMADLOGIN_LBLMAILBOX";
			// 
			// panelMailbox
			// 
			this.panelMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMailbox.Location = new System.Drawing.Point(10, 45);
			this.panelMailbox.Name = "panelMailbox";
			this.panelMailbox.Size = new System.Drawing.Size(354, 4);
			this.panelMailbox.TabIndex = 22;
			// 
			// txtServer
			// 
			this.txtServer.Controls.Add(this.txtServer.TextBoxArea);
			this.txtServer.Controls.Add(this.btnServer);
			this.txtServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtServer.DropDownButton = null;
			this.txtServer.Location = new System.Drawing.Point(10, 25);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(354, 20);
			this.txtServer.TabIndex = 0;
			// 
			// txtServer.TextBoxArea
			// 
			this.txtServer.TextBoxArea.Name = "";
			this.txtServer.TextBoxArea.SelectOnFocus = true;
			this.txtServer.TextBoxArea.TabIndex = 0;
			this.txtServer.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnServer
			// 
			this.btnServer.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnServer.Location = new System.Drawing.Point(328, 0);
			this.btnServer.Name = "btnServer";
			this.btnServer.Size = new System.Drawing.Size(24, 18);
			this.btnServer.TabIndex = 1;
			this.btnServer.Text = "...";
			this.btnServer.Click += new System.EventHandler(this.btnServer_Click);
			// 
			// lblServer
			// 
			this.lblServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblServer.Location = new System.Drawing.Point(10, 10);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(354, 15);
			this.lblServer.TabIndex = 0;
			this.lblServer.Text = "FRMADLOGIN_LBLSERVER";
			// 
			// frmMailBoxLoginEx
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(374, 343);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(380, 300);
			this.Name = "frmMailBoxLoginEx";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FRMADLOGIN_CAPTION";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtPwd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMailbox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).EndInit();
			this.txtServer.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
