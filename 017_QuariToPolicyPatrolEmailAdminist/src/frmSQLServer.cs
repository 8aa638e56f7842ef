/*
 * Lets an administrator enter a SQL Server name, database, user name and password for mail backup,
 * then checks and prepares that database. The OK handler validates the fields and tests a
 * connection, first to the named database and then to master. If needed, it creates the database
 * and its PP4_MAILBACKUP schema from script files in the MailBackupPath directory. It then writes
 * the backup system parameters to the computer behind the given folder and restarts the PP4_BKSRV
 * service there. The form keeps no state besides its text boxes and that folder, and all
 * connection strings are rebuilt from the text boxes each time they are read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.DirectoryServices;
using System.Security.Principal;

using Microsoft.Win32;
using System.ServiceProcess;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using Xceed.Grid;
using Xceed.Editors;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmSQLServer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private Xceed.Editors.WinTextBox txtPassword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Panel panel9;
		private Xceed.Editors.WinTextBox txtUser;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Panel panel8;
		private Xceed.Editors.WinTextBox txtDB;
		private System.Windows.Forms.Label lblDB;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Editors.WinTextBox txtServer;
		private Xceed.Editors.WinButton btnServer;
		private System.Windows.Forms.Label lblServer;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Set once by the constructor; btnOK_Click uses its computer's codebase to store
        /// parameters, and that computer's IsLocal and IP to choose where the service is restarted.
        /// </summary>
        private PP_Folder Folder = null;

		public frmSQLServer(PP_Folder Folder)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Applies the program's font before the localized captions are assigned below; the
            // designer values in InitializeComponent are only placeholders that these captions
            // replace.
            ResourceUtils.UpdateFont(this);

            this.Folder = Folder;

            #region Language Initialization

            this.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_CAPTION");
            this.lblTitle.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLTITLE");
            this.lblTitleDesc.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLTITLEDESC");
            this.lblServer.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLSQLSERVER");
            this.lblDB.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLDATABASE");
            this.lblUser.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLUSERNAME");
            this.lblPassword.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLPASSWORD");

            this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
            this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
            this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

            #endregion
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

        #region Components Designer generated code

		/// <summary>
		/// Besides layout, this wires the three click handlers and maps Enter to btnOK and Esc to
		/// btnCancel. btnCancel has no handler: its DialogResult of Cancel closes the modal dialog
		/// by itself.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSQLServer));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.txtPassword = new Xceed.Editors.WinTextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.txtUser = new Xceed.Editors.WinTextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.txtDB = new Xceed.Editors.WinTextBox();
			this.lblDB = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtServer = new Xceed.Editors.WinTextBox();
			this.btnServer = new Xceed.Editors.WinButton();
			this.lblServer = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).BeginInit();
			this.txtServer.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelCaption.Controls.Add(this.lblTitleDesc);
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.pictureBox1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(392, 40);
			this.panelCaption.TabIndex = 4;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(360, 16);
			this.lblTitleDesc.TabIndex = 8;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(360, 20);
			this.lblTitle.TabIndex = 9;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 38);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panelButtons);
			this.panel1.Controls.Add(this.txtPassword);
			this.panel1.Controls.Add(this.lblPassword);
			this.panel1.Controls.Add(this.panel9);
			this.panel1.Controls.Add(this.txtUser);
			this.panel1.Controls.Add(this.lblUser);
			this.panel1.Controls.Add(this.panel8);
			this.panel1.Controls.Add(this.txtDB);
			this.panel1.Controls.Add(this.lblDB);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.txtServer);
			this.panel1.Controls.Add(this.lblServer);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.Left = 10;
			this.panel1.DockPadding.Right = 10;
			this.panel1.DockPadding.Top = 10;
			this.panel1.Location = new System.Drawing.Point(0, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(392, 218);
			this.panel1.TabIndex = 5;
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
			this.panelButtons.Location = new System.Drawing.Point(10, 189);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(372, 29);
			this.panelButtons.TabIndex = 108;
			this.panelButtons.UIStyle = ((Xceed.UI.UIStyle)(2));
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(184, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(276, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(280, 5);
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
			this.panelButtonsTop1.Size = new System.Drawing.Size(372, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(372, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// txtPassword
			// 
			this.txtPassword.Controls.Add(this.txtPassword.TextBoxArea);
			this.txtPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPassword.DropDownButton = null;
			this.txtPassword.Location = new System.Drawing.Point(10, 146);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(372, 20);
			this.txtPassword.TabIndex = 100;
			this.txtPassword.TextBoxArea.Name = "";
			this.txtPassword.TextBoxArea.PasswordChar = '*';
			this.txtPassword.TextBoxArea.SelectOnFocus = true;
			this.txtPassword.TextBoxArea.TabIndex = 0;
			this.txtPassword.UIStyle = ((Xceed.UI.UIStyle)(2));
			// 
			// lblPassword
			// 
			this.lblPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPassword.Location = new System.Drawing.Point(10, 130);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(372, 16);
			this.lblPassword.TabIndex = 107;
			this.lblPassword.Text = "password:";
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(10, 126);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(372, 4);
			this.panel9.TabIndex = 106;
			// 
			// txtUser
			// 
			this.txtUser.Controls.Add(this.txtUser.TextBoxArea);
			this.txtUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtUser.DropDownButton = null;
			this.txtUser.Location = new System.Drawing.Point(10, 106);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(372, 20);
			this.txtUser.TabIndex = 99;
			this.txtUser.TextBoxArea.Name = "";
			this.txtUser.TextBoxArea.SelectOnFocus = true;
			this.txtUser.TextBoxArea.TabIndex = 0;
			this.txtUser.UIStyle = ((Xceed.UI.UIStyle)(2));
			// 
			// lblUser
			// 
			this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblUser.Location = new System.Drawing.Point(10, 90);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(372, 16);
			this.lblUser.TabIndex = 105;
			this.lblUser.Text = "username:";
			// 
			// panel8
			// 
			this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel8.Location = new System.Drawing.Point(10, 86);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(372, 4);
			this.panel8.TabIndex = 104;
			// 
			// txtDB
			// 
			this.txtDB.Controls.Add(this.txtDB.TextBoxArea);
			this.txtDB.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDB.DropDownButton = null;
			this.txtDB.Location = new System.Drawing.Point(10, 66);
			this.txtDB.Name = "txtDB";
			this.txtDB.Size = new System.Drawing.Size(372, 20);
			this.txtDB.TabIndex = 98;
			this.txtDB.TextBoxArea.Name = "";
			this.txtDB.TextBoxArea.SelectOnFocus = true;
			this.txtDB.TextBoxArea.TabIndex = 0;
			this.txtDB.UIStyle = ((Xceed.UI.UIStyle)(2));
			// 
			// lblDB
			// 
			this.lblDB.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDB.Location = new System.Drawing.Point(10, 50);
			this.lblDB.Name = "lblDB";
			this.lblDB.Size = new System.Drawing.Size(372, 16);
			this.lblDB.TabIndex = 103;
			this.lblDB.Text = "database:";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(10, 46);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(372, 4);
			this.panel2.TabIndex = 102;
			// 
			// txtServer
			// 
			this.txtServer.Controls.Add(this.txtServer.TextBoxArea);
			this.txtServer.Controls.Add(this.btnServer);
			this.txtServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtServer.DropDownButton = null;
			this.txtServer.Location = new System.Drawing.Point(10, 26);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(372, 20);
			this.txtServer.TabIndex = 97;
			this.txtServer.TextBoxArea.Name = "";
			this.txtServer.TextBoxArea.SelectOnFocus = true;
			this.txtServer.TextBoxArea.TabIndex = 0;
			this.txtServer.UIStyle = ((Xceed.UI.UIStyle)(2));
			// 
			// btnServer
			// 
			this.btnServer.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnServer.Location = new System.Drawing.Point(346, 0);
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
			this.lblServer.Size = new System.Drawing.Size(372, 16);
			this.lblServer.TabIndex = 101;
			this.lblServer.Text = "sql server:";
			// 
			// frmSQLServer
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 273);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "frmSQLServer";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmSQLServer";
			this.panelCaption.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).EndInit();
			this.txtServer.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

        #region Properties

        /// <summary>
        /// Returns the server box text as typed, without trimming, so it can differ from the
        /// trimmed value that validation tested.
        /// </summary>
        public string SQLServer
        {
            get
            {
                return this.txtServer.Text;
            }
        }

        /// <summary>
        /// The getter always emits all six keys, even for empty fields, so an empty form gives
        /// "server=;database=;uid=;pwd=;" between the provider and the 30-second timeout.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                string strTempConnectionString = "";
                strTempConnectionString += "provider=SQLOLEDB;";
                strTempConnectionString += "server=" + this.txtServer.Text + ";";
                strTempConnectionString += "database=" + this.txtDB.Text + ";";
                strTempConnectionString += "uid=" + this.txtUser.Text + ";";
                strTempConnectionString += "pwd=" + this.txtPassword.Text + ";";
                strTempConnectionString += "connect timeout=30";

                return strTempConnectionString;
            }
            set
            {
                // Splits on ';' and matches each key case-insensitively, trimming only the value.
                // For example, "Server=SRV1;Database=Arch" fills txtServer with "SRV1" and txtDB
                // with "Arch". Provider, timeout and unknown keys are ignored, and text boxes for
                // keys that are absent keep their current text.
                string[] SplitValue = value.Split(";".ToCharArray());

                foreach (string val in SplitValue)
                {
                    if (val.ToLower().StartsWith("server="))
                        this.txtServer.Text = val.Substring("server=".Length).Trim();
                    else if (val.ToLower().StartsWith("database="))
                        this.txtDB.Text = val.Substring("database=".Length).Trim();
                    else if (val.ToLower().StartsWith("uid="))
                        this.txtUser.Text = val.Substring("uid=".Length).Trim();
                    else if (val.ToLower().StartsWith("pwd="))
                        this.txtPassword.Text = val.Substring("pwd=".Length).Trim();
                }
            }
        }

        /// <summary>
        /// Uses the same server and credentials as ConnectionString but always targets master. This
        /// lets the code reach the server and create the database before the named database exists.
        /// </summary>
        public string MasterConnectionString
        {
            get
            {
                string strTempConnectionString = "";
                strTempConnectionString += "provider=SQLOLEDB;";
                strTempConnectionString += "server=" + this.txtServer.Text + ";";
                strTempConnectionString += "database=master;";
                strTempConnectionString += "uid=" + this.txtUser.Text + ";";
                strTempConnectionString += "pwd=" + this.txtPassword.Text + ";";
                strTempConnectionString += "connect timeout=30";

                return strTempConnectionString;
            }
        }

        #endregion

        #region Form handlers

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Fields are checked in on-screen order: server, database, user, then password. Only
            // the first empty or all-blank field is reported, and the dialog stays open so the
            // user can correct it.
            if (this.txtServer.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_VALIDATION_ERR_NOSQLSERVER"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (this.txtDB.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_VALIDATION_ERR_NODATABASE"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (this.txtUser.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_VALIDATION_ERR_NOUSERNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (this.txtPassword.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_VALIDATION_ERR_NOPASSWORD"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ProgressFormEx ProgressForm = new ProgressFormEx(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_VERIFYDATABASE_PROGRESS"), false);

            string strErrorMessage = "";
            // The master connection is tried only when the named database cannot be opened, since
            // that database may not exist yet. If both attempts fail, the message shown comes from
            // the master attempt, because it overwrote strErrorMessage.
            if (!SQLUtils.CheckSQLConnection(ConnectionString, out strErrorMessage) && !SQLUtils.CheckSQLConnection(MasterConnectionString, out strErrorMessage))
            {
                ProgressForm.CloseIt();
                MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_SQLSERVER_ERR_CONNECT", strErrorMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!SQLUtils.SQLDatabaseInstanceExists(MasterConnectionString, ((System.Windows.Forms.TextBox)(this.txtDB.TextBoxArea)).Text))
            {
                // The progress window is hidden, and pending messages are pumped, before the modal
                // question appears. Otherwise the progress window would stay painted over it.
                ProgressForm.Visible = false;
                Application.DoEvents();

                DialogResult result = MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_DATABASENOTFOUND_CREATECONFIRM", ((System.Windows.Forms.TextBox)(this.txtDB.TextBoxArea)).Text, ((System.Windows.Forms.TextBox)(this.txtServer.TextBoxArea)).Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Only Yes goes on to create the database; No and Cancel both end the handler and
                // leave the dialog open.
                if (result == DialogResult.Cancel || result == DialogResult.No)
                {
                    ProgressForm.CloseIt();
                    return;
                }

                ProgressForm.Visible = true;
                ProgressForm.UpdateMessage(ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_CREATEDATABASE_PROGRESS"));
                // The database is created through master with ppe_dbcreate.sql, which is read from
                // the MailBackupPath registry value after any trailing backslash is stripped.
                if (!SQLUtils.CreateSQLDatabaseInstance(MasterConnectionString, MiscUtils.StripBackslash(RegUtils.GetPPString("MailBackupPath")) + @"\ppe_dbcreate.sql", ((System.Windows.Forms.TextBox)(this.txtDB.TextBoxArea)).Text, out strErrorMessage))
                {
                    ProgressForm.CloseIt();
                    MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_CREATEDATABASE_ERROR", strErrorMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The tables are checked through the user's own connection string, so this step runs
            // against the named database whether it already existed or was just created.
            if (!SQLUtils.SQLDatabaseExists(ConnectionString, "PP4_MAILBACKUP"))
            {
                ProgressForm.UpdateMessage(ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_CREATEDATABASE_PROGRESS"));
                bool result            = SQLUtils.CreateSQLDatabase(ConnectionString, MiscUtils.StripBackslash(RegUtils.GetPPString("MailBackupPath")) + @"\pp4b_dbs.sql", out strErrorMessage);
                bool result_notextsrch = false;

                if (!result)
                {
                    // The notxtsrch script is a fallback that runs only when the first script
                    // fails. An error is shown only if both scripts fail, and the message then
                    // comes from the fallback attempt.
                    result_notextsrch = SQLUtils.CreateSQLDatabase(ConnectionString, MiscUtils.StripBackslash(RegUtils.GetPPString("MailBackupPath")) + @"\pp4b_dbs_notxtsrch.sql", out strErrorMessage);
                }

                if (!result && !result_notextsrch)
                {
                    ProgressForm.CloseIt();
                    MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_CREATEDATABASE_ERROR", strErrorMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // These parameters are written only after a connection has worked and the database and
            // tables exist. The stored connection string includes the password as typed.
            DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "$SYS_BACKUP_SERVER", this.SQLServer);
            DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "$SYS_BACKUP_CONNECTION", this.ConnectionString);
            DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BACKUP_ENABLE", "1");
            DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BACKUP_USINGMSDE", "0");

            ProgressForm.UpdateMessage(ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_RESTARTSERVICE_PROGRESS"));
            try
            {
                Monitoring Mon = new Monitoring();
                if (Mon.ServiceExists("PP4_BKSRV"))
                {
                    ServiceController SC = new ServiceController();
                    SC.ServiceName = "PP4_BKSRV";

                    // A remote computer is addressed by its IP, while "." names the local machine
                    // for ServiceController.
                    if (!Folder.Component.Computer.IsLocal)
                        SC.MachineName = Folder.Component.Computer.IP;
                    else
                        SC.MachineName = ".";
                    SC.Refresh();
                    // A running service is stopped first, with up to one minute allowed, so the
                    // Start call below always begins from the Stopped state. A timeout throws and
                    // lands in the catch block.
                    if (SC.Status == ServiceControllerStatus.Running)
                    {
                        SC.Stop();
                        SC.WaitForStatus(ServiceControllerStatus.Stopped, new System.TimeSpan(0, 1, 0));
                        SC.Refresh();
                    }
                    SC.Start();
                    SC.WaitForStatus(ServiceControllerStatus.Running, new System.TimeSpan(0, 1, 0));
                    SC.Close();
                    SC.Dispose();

                }
            }
            catch (Exception ex)
            {
                // A restart failure is only reported. The parameters are already saved, so
                // execution falls through and the dialog still closes with OK.
                ProgressForm.CloseIt();
                MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_RESTARTSERVICE_ERROR", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ProgressForm.CloseIt();

            // Setting DialogResult to OK tells the caller that the values in the properties above
            // were accepted and stored.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnServer_Click(object sender, System.EventArgs e)
        {
            frmSelectComputer Computer = new frmSelectComputer();

            // The progress window covers only the filling of the computer list, and is closed
            // before the selection dialog opens.
            ProgressFormEx ProgressForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
            Computer.FillComputerList();
            ProgressForm.CloseIt();

            // The server box is overwritten only when a computer is confirmed; the selection form
            // is disposed either way.
            if (Computer.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                this.txtServer.Text = Computer.ComputerName;
            }

            Computer.Dispose();
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the ArchiveDatabase.htm help topic with this form as the owner.
            HelpUtils.ShowHelp(this, "ArchiveDatabase.htm");
        }

        #endregion
    }
}
