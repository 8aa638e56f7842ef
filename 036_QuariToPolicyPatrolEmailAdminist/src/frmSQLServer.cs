/*
 * A modal dialog that collects a SQL Server name, database, user and password, builds an OLE DB
 * connection string from them, and on OK verifies and prepares that database before closing with
 * DialogResult.OK. The PP_Folder passed in chooses the variant by its component's file name. The
 * archive and greylist variants get their own titles in the constructor, and btnOK_Click hands
 * them to SaveArchiveDatabase or SaveGreylistDatabase, which create their tables, store system
 * parameters and close the dialog themselves. Any other folder, or a null one, gets the reporting
 * tables. The text boxes are the only state: both connection-string getters read them on every
 * call, and the ConnectionString setter fills them from an existing string.
 */
#region ================================== USING DIRECTIVES ===============================================================

using System;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;

using ADODB;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for frmSQLServer.
	/// </summary>
	public class frmSQLServer : System.Windows.Forms.Form
	{
		private Panel panelCaption;
		private PictureBox pictureBox1;
		private Panel panelCaption_Sep1;
		private Panel panelCaption_Sep2;
		private Panel panel1;
		private Label lblTitleDesc;
		private Label lblTitle;
		private Xceed.Editors.WinTextBox txtPassword;
		private Label lblPassword;
		private Panel panel9;
		private Xceed.Editors.WinTextBox txtUser;
		private Label lblUser;
		private Panel panel8;
		private Xceed.Editors.WinTextBox txtDB;
		private Label lblDB;
		private Panel panel2;
		private Xceed.Editors.WinTextBox txtServer;
		private Xceed.Editors.WinButton btnServer;
		private Label lblServer;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private Panel panelButtonsTop2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// May be null. IsComponent then returns false, so only the reporting path runs and the
		/// Folder-dependent save methods are never reached.
		/// </summary>
		private PP_Folder Folder = null;

		public frmSQLServer(PP_Folder Folder)
		{
			InitializeComponent();
			ResourceUtils.UpdateFont(this);

			this.Folder = Folder;

			// Reporting texts are the defaults. The branch below replaces only the caption, title
			// and description; field labels and buttons keep these texts.
			this.Text = ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_CAPTION");
			lblTitle.Text = ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_LBLTITLE"); 
			lblTitleDesc.Text = ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_LBLTITLEDESC");
			lblServer.Text = ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_LBLSQLSERVER");
			lblDB.Text = ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_LBLDATABASE");
			lblUser.Text = ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_LBLUSERNAME");
			lblPassword.Text = ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_LBLPASSWORD");

			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

			// The mail archive (017) and greylisting (027) choose their database with this dialog too,
			// under their own titles.
			if (IsComponent("PPE_BACKUP.DLL"))
			{
				this.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLTITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLTITLEDESC");
			}
			else if (IsComponent("PPE_GREYLIST.DLL"))
			{
				this.Text = ResourceUtils.GetString("PP4_GREYLIST_FRMNEWSQLSERVER_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("PP4_GREYLIST_FRMNEWSQLSERVER_LBLTITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("PP4_GREYLIST_FRMNEWSQLSERVER_LBLTITLEDESC");
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released on explicit disposal; the base class handles
			// the rest.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region ============================	PUBLIC METHODS	=====================================

		public string SQLServer
		{
			get	{return	this.txtServer.Text;}
		}

		public string ConnectionString
		{
			get
			{				
				// Built from the raw box text each time, untrimmed. Server "SRV1", database "Rep",
				// user "sa", password "x" give
				// "provider=SQLOLEDB;server=SRV1;database=Rep;uid=sa;pwd=x;connect timeout=30".
				string sConnection = "";

				sConnection += "provider=SQLOLEDB;";
				sConnection += "server=" + this.txtServer.Text + ";";
				sConnection += "database=" + this.txtDB.Text + ";";
				sConnection += "uid=" + this.txtUser.Text + ";";
				sConnection += "pwd=" + this.txtPassword.Text + ";";
				sConnection += "connect timeout=30";

				return sConnection;
			}

			set
			{
				// Parts are matched case-insensitively on their start, and the substring offset
				// equals the key length: 7 for "server=", 9 for "database=", 4 for "uid=" and
				// "pwd=". Provider and timeout parts are ignored, and keys that are absent leave
				// their boxes unchanged. A part with leading spaces, such as " Database=Rep" in
				// "Server=SRV1; Database=Rep", matches nothing. A null value throws at Split.
				string [] sParts = value.Split(";".ToCharArray());

				foreach(string sPart in sParts)
				{
					if(sPart.ToLower().StartsWith("server="))
					{
						this.txtServer.Text = sPart.Substring(7).Trim();
					}
					else if(sPart.ToLower().StartsWith("database="))
					{
						this.txtDB.Text = sPart.Substring(9).Trim();
					}
					else if(sPart.ToLower().StartsWith("uid="))
					{
						this.txtUser.Text = sPart.Substring(4).Trim();
					}
					else if(sPart.ToLower().StartsWith("pwd="))
					{
						this.txtPassword.Text = sPart.Substring(4).Trim();
					}
				}
			}
		}

		public string MasterConnectionString
		{
			get
			{				
				string sConnection = "";

				sConnection += "provider=SQLOLEDB;";
				sConnection += "server=" + this.txtServer.Text + ";";
				// Identical to ConnectionString except that the database is fixed to master. This
				// lets the server be reached, and the database looked up or created, before the
				// chosen database exists.
				sConnection += "database=master;";
				sConnection += "uid=" + this.txtUser.Text + ";";
				sConnection += "pwd=" + this.txtPassword.Text + ";";
				sConnection += "connect timeout=30";

				return sConnection;
			}
		}

		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Checked in order server, database, user, password; the first blank one stops here
			// and leaves the dialog open. Whitespace-only text counts as blank, so a password is
			// mandatory.
			if(this.txtServer.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_VALIDATION_ERR_NOSQLSERVER"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if(this.txtDB.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_VALIDATION_ERR_NODATABASE"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if(this.txtUser.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_VALIDATION_ERR_NOUSERNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if(this.txtPassword.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_VALIDATION_ERR_NOPASSWORD"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			
			// Every exit path below calls CloseIt on this form, including the save methods, which
			// receive it.
			ProgressFormEx frmProgress = new ProgressFormEx(this, ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_VERIFYDATABASE_PROGRESS"), false);

			string sError = "";

			// The chosen database is tried first. If that fails, for example because the database
			// does not exist yet, master is tried. Only when both fail does the dialog stop, and
			// sError then comes from the master attempt.
			if(!SQLUtils.CheckSQLConnection(this.ConnectionString, out sError))
			{
                if (!SQLUtils.CheckSQLConnection(this.MasterConnectionString, out sError))
                {
                    frmProgress.CloseIt();
                    MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_SQLSERVER_ERR_CONNECT", sError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
			}

			// Existence is checked through master, so this also works when the earlier connection
			// only succeeded against master.
			if(!SQLUtils.SQLDatabaseInstanceExists(this.MasterConnectionString, this.txtDB.TextBoxArea.Text))
			{
				// The progress form is hidden so it cannot cover the question, and DoEvents lets
				// that repaint before the modal box blocks the thread.
				frmProgress.Visible = false;
				Application.DoEvents();

				DialogResult Result = MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_DATABASENOTFOUND_CREATECONFIRM", this.txtDB.TextBoxArea.Text, this.txtServer.TextBoxArea.Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				// Only Yes goes on to create the database; No and Cancel both end here.
				if(Result == DialogResult.No || Result == DialogResult.Cancel)
				{
					frmProgress.CloseIt();
					
					// Leaves the dialog open so that they can choose an existing database
					return;
				}

				frmProgress.Visible = true;
				frmProgress.UpdateMessage(ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_CREATEDATABASE_PROGRESS"));

				// The creation script is taken from the MailBackupPath folder for every variant,
				// reporting included, and runs against master with the chosen database name.
				if(!SQLUtils.CreateSQLDatabaseInstance(this.MasterConnectionString, MiscUtils.StripBackslash(RegUtils.GetPPString("MailBackupPath")) + @"\ppe_dbcreate.sql", this.txtDB.TextBoxArea.Text, out sError))
				{
					frmProgress.CloseIt();
					MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_CREATEDATABASE_ERROR", sError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			// The mail archive (017) and greylisting (027) databases get their own tables and settings.
			if (IsComponent("PPE_BACKUP.DLL"))
			{
				// By this point the database exists. Each save method closes the progress form and
				// the dialog on its own paths, so the reporting steps below are skipped.
				SaveArchiveDatabase(frmProgress);
				return;
			}
			if (IsComponent("PPE_GREYLIST.DLL"))
			{
				SaveGreylistDatabase(frmProgress);
				return;
			}

            // A missing TRAFFIC triggers the base script and then EnsureReportLog10DaysLength.
            // Either failing stops the dialog, leaving whatever the script had already created.
            if (!SQLUtils.SQLDatabaseExists(this.ConnectionString, "TRAFFIC"))
            {
                frmProgress.UpdateMessage(ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_CREATEDATABASE_PROGRESS"));

                if (!SQLUtils.CreateSQLDatabase(this.ConnectionString, MiscUtils.StripBackslash(RegUtils.GetPPString("ReportPath")) + @"\pp4_reportdbs.sql", out sError))
                {
                    frmProgress.CloseIt();
                    MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_CREATEDATABASE_ERROR", sError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!SQLUtils.EnsureReportLog10DaysLength(this.ConnectionString, out sError))
                {
                    frmProgress.CloseIt();
                    MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_CREATEDATABASE_ERROR", sError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Checked on its own and after the base script, so a database that already has TRAFFIC
            // but lacks SPAMCATEGORIES runs only the v5 script.
            if (!SQLUtils.SQLDatabaseExists(this.ConnectionString, "SPAMCATEGORIES")) 
            {
                frmProgress.UpdateMessage(ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_CREATEDATABASE_PROGRESS"));

                if (!SQLUtils.CreateSQLDatabase(this.ConnectionString, MiscUtils.StripBackslash(RegUtils.GetPPString("ReportPath")) + @"\pp4_reportdbs_v5.sql", out sError))
                {
                    frmProgress.CloseIt();
                    MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_CREATEDATABASE_ERROR", sError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

                // Reached only when every check and script above succeeded.
                frmProgress.CloseIt();

			DialogResult = DialogResult.OK;
			Close();	// Must not use "this." as it crashes .NET 2.0 on Windows XP (not enough context)
		}

		/// <summary>
		/// True when the dialog chooses the database of this component (e.g. "PPE_BACKUP.DLL")
		/// </summary>
		private bool IsComponent(string Filename)
		{
			// The comparison ignores case, so "ppe_backup.dll" matches "PPE_BACKUP.DLL". A null
			// Folder gives false before Component is touched.
			return Folder != null && string.Equals(Folder.Component.ComponentDescriptor.Filename, Filename, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// The mail archive: creates its tables in the database if needed, stores the settings and
		/// restarts the archiving service. Closes the dialog with OK unless the tables fail.
		/// </summary>
		private void SaveArchiveDatabase(ProgressFormEx ProgressForm)
		{
			string strErrorMessage = "";

			// The full script runs first, and the no-text-search script runs only if that fails.
			// The error shown is from the second attempt, because strErrorMessage is overwritten.
			if (!SQLUtils.SQLDatabaseExists(ConnectionString, "PP4_MAILBACKUP"))
			{
				ProgressForm.UpdateMessage(ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_CREATEDATABASE_PROGRESS"));
				bool result            = SQLUtils.CreateSQLDatabase(ConnectionString, MiscUtils.StripBackslash(RegUtils.GetPPString("MailBackupPath")) + @"\pp4b_dbs.sql", out strErrorMessage);
				bool result_notextsrch = false;
				if (!result)
				{
					result_notextsrch = SQLUtils.CreateSQLDatabase(ConnectionString, MiscUtils.StripBackslash(RegUtils.GetPPString("MailBackupPath")) + @"\pp4b_dbs_notxtsrch.sql", out strErrorMessage);
				}
				if (!result && !result_notextsrch)
				{
					ProgressForm.CloseIt();
					MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_CREATEDATABASE_ERROR", strErrorMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			// The parameters are written to the Codebase of the folder's computer only after the
			// tables exist or were created. The stored connection string is the same one built
			// from the boxes.
			DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "$SYS_BACKUP_SERVER", this.SQLServer);
			DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "$SYS_BACKUP_CONNECTION", this.ConnectionString);
			DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BACKUP_ENABLE", "1");
			DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BACKUP_USINGMSDE", "0");

			ProgressForm.UpdateMessage(ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_RESTARTSERVICE_PROGRESS"));
			try
			{
				Monitoring Mon = new Monitoring();
				// The restart is skipped when the service is not found; the settings are still
				// saved and the dialog still closes with OK.
				if (Mon.ServiceExists("PP4_BKSRV"))
				{
					ServiceController SC = new ServiceController();
					SC.ServiceName = "PP4_BKSRV";
					// A remote computer is addressed by its IP; "." means the local machine.
					if (!Folder.Component.Computer.IsLocal)
						SC.MachineName = Folder.Component.Computer.IP;
					else
						SC.MachineName = ".";
					// ServiceController caches its status, so Refresh is called before Status is
					// read and again after the stop.
					SC.Refresh();
					if (SC.Status == ServiceControllerStatus.Running)
					{
						SC.Stop();
						// Each wait allows one minute. If the status is not reached in time,
						// WaitForStatus throws, and the catch below handles it.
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
				ProgressForm.CloseIt();
				MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_RESTARTSERVICE_ERROR", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			ProgressForm.CloseIt();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Greylisting: creates its table in the database if needed and stores the settings, as
		/// the configuration wizard does. Closes the dialog with OK unless the table fails.
		/// </summary>
		private void SaveGreylistDatabase(ProgressFormEx ProgressForm)
		{
			string sError = "";
			// Unlike the archive path, this path has a single script with no fallback and restarts
			// no service.
			if (!SQLUtils.SQLDatabaseExists(this.ConnectionString, "greylistm"))
			{
				ProgressForm.UpdateMessage(ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_CREATEDATABASE_PROGRESS"));
				if (!SQLUtils.CreateSQLDatabase(this.ConnectionString, MiscUtils.StripBackslash(RegUtils.GetPPString("GreylistPath")) + "\\pp4_greylist.sql", out sError))
				{
					ProgressForm.CloseIt();
					MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMNEWSQLSERVER_CREATEDATABASE_ERROR", sError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_GREYLIST_SERVER", this.SQLServer);
			DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_GREYLIST_CONNECTION", this.ConnectionString);
			DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_GREYLIST_ENABLE", "1");

			ProgressForm.CloseIt();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnServer_Click(object sender, System.EventArgs e)
		{
			// The progress form covers only the FillComputerList call and is closed before the
			// picker is shown.
			frmSelectComputer frmNew = new frmSelectComputer();
			ProgressFormEx frmProgress = new ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			frmNew.FillComputerList();
			frmProgress.CloseIt();

			if(frmNew.ShowDialog(base.FindForm()) == DialogResult.OK)
			{
				// The picked name replaces the server box only on OK. The picker is disposed
				// whatever the result.
				this.txtServer.Text = frmNew.ComputerName;
			}

			frmNew.Dispose();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Every variant opens the same help page.
			HelpUtils.ShowHelp(this, "ReportingDB.htm");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QuariTo.PolicyPatrol.Email.Administration.Components.frmSQLServer));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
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
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).BeginInit();
			this.txtServer.SuspendLayout();
			this.panelButtons.SuspendLayout();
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
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(360, 20);
			this.lblTitle.TabIndex = 9;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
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
			((System.Windows.Forms.TextBox) this.txtPassword.TextBoxArea).PasswordChar = '*';
			this.txtPassword.TextBoxArea.SelectOnFocus = true;
			this.txtPassword.TextBoxArea.TabIndex = 0;
			this.txtPassword.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.txtUser.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.txtDB.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.txtServer.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).EndInit();
			this.txtServer.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
