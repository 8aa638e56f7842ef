/*
 * Wizard page that turns mail archiving on or off and points it at a SQL Server database. Init
 * reads the stored enable flag and connection string from the system parameters and fills the
 * fields. ValidateData checks the fields, tests the connection, offers to create the database and
 * its schema, saves the parameters and restarts the archive service. GetNextStep then picks the
 * following page from the computer's license type. The radio buttons gate the connection fields
 * through radioEnable_CheckedChanged, and the browse button fills the server box from a computer
 * list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using System.ServiceProcess;
using Xceed.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Configuration wizard step for the archiving database.
	/// </summary>
	public class ucStep_Config_Archiving : BaseUCWizard
	{
		private System.Windows.Forms.RadioButton radioDisable;
		private System.Windows.Forms.RadioButton radioEnable;
		/// <summary>
		/// 16-pixel-wide panel docked left inside panelOptions, giving the connection fields their
		/// left indent.
		/// </summary>
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Label lblServer;
		private Xceed.Editors.WinTextBox txtServer;
		private Xceed.Editors.WinButton btnServer;
		/// <summary>
		/// 4-pixel spacer between the server box and the database label; panel2 and panel3 do the
		/// same below the database and user boxes.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblUser;
		private Xceed.Editors.WinTextBox txtUser;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblPassword;
		/// <summary>
		/// Its inner text area masks input with '*'.
		/// </summary>
		private Xceed.Editors.WinTextBox txtPassword;
		/// <summary>
		/// Holds the four connection fields; it starts disabled in the designer and follows
		/// radioEnable, so the fields are editable only while archiving is enabled.
		/// </summary>
		private Xceed.Editors.WinPanel panelOptions;
		private System.Windows.Forms.Label lblDB;
		private Xceed.Editors.WinTextBox txtDB;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblInfoBottom;
		/// <summary>
		/// Kept hidden; it only carries the image that Init hands back as both the wizard and
		/// properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep_Config_Archiving()
		{
			try
			{
				// Resource texts must be set after InitializeComponent, which writes the
				// placeholder texts these replace.
				InitializeComponent();

				ResourceUtils.UpdateFont(this);

				lblInfo.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_LBLINFO");
				lblInfoBottom.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_LBLINFOBOTTOM");
				radioDisable.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_CHKDISABLE");
				radioEnable.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_CHKENABLE");
				lblServer.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_LBLSQLSERVER");
				btnServer.Text = ResourceUtils.GetString("BTN_BROWSE");
				lblDB.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_LBLDATABASE");
				lblUser.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_LBLUSERNAME");
				lblPassword.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_LBLPASSWORD");
			}
			catch(Exception ex)
			{
				// Errors here are shown without the Folder.Component argument that the other
				// handlers pass.
				frmException frm = new frmException(ex);
				frm.ShowDialog();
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
					if(components != null)
					{
						components.Dispose();
					}
				}
				// base.Dispose runs for both values of disposing; only the designer container is
				// released explicitly.
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// All out parameters are assigned before the try block so they are definitely assigned
			// even when the catch below swallows an exception.
			StepIndex = -1;
			StepCount = 0;
			Title = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try
			{

				// Only a stored value of exactly 1 loads the saved settings; a missing parameter
				// defaults to 0, leaving Disable checked and the fields empty and disabled.
				if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BACKUP_ENABLE", 0) == 1)
				{
					// Setting this raises radioEnable_CheckedChanged, which enables panelOptions.
					radioEnable.Checked = true;

					string connectionString = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_BACKUP_CONNECTION", "");
					// Each segment is matched by a lower-cased prefix, so keys are
					// case-insensitive while values keep their case; other keys such as provider
					// and connect timeout are skipped. Example:
					// "server=SQL1;database=Arch;uid=u;pwd=p" fills SQL1, Arch, u and p.
					string[] seg = connectionString.Split(";".ToCharArray());

					foreach(string s in seg)
					{
						if (s.ToLower().StartsWith("server="))
						{
							// 7, 9 and 4 are the lengths of "server=", "database=", "uid=" and
							// "pwd=", so Substring keeps just the value.
							txtServer.Text = s.Substring(7).Trim();
						}
						else if (s.ToLower().StartsWith("database="))
						{
							txtDB.Text = s.Substring(9).Trim();
						}
						else if (s.ToLower().StartsWith("uid="))
						{
							txtUser.Text = s.Substring(4).Trim();
						}
						else if (s.ToLower().StartsWith("pwd="))
						{
							txtPassword.Text = s.Substring(4).Trim();
						}
					}
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Returns false whenever the step must stay on screen. The enabled path runs in order:
		/// field checks, connection test, database creation, schema creation, saving, service
		/// restart.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Handle radio Enable
				if (radioEnable.Checked)
				{
					// Validate SQL server entry
					if (txtServer.Text.Trim().Length == 0)
					{
						// Fields are checked in on-screen order and only the first empty one is
						// reported; whitespace-only text counts as empty.
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_VALIDATION_ERR_NOSQLSERVER"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}

					// Validate database entry
					if (txtDB.Text.Trim().Length == 0)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_VALIDATION_ERR_NODATABASE"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
					
					// Validate user entry
					if (txtUser.Text.Trim().Length == 0)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_VALIDATION_ERR_NOUSERNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}

					// Validate password entry
					if (txtPassword.Text.Trim().Length == 0)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_VALIDATION_ERR_NOPASSWORD"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}

					// This string is what Init later parses back, so its key names must keep
					// matching the prefixes Init looks for.
					string connectionString = "";
					connectionString += "provider=SQLOLEDB;";
					connectionString += "server=" + txtServer.Text + ";";
					connectionString += "database=" + txtDB.Text + ";";
					connectionString += "uid=" + txtUser.Text + ";";
					connectionString += "pwd=" + txtPassword.Text + ";";
					connectionString += "connect timeout=30";

					// Same credentials against master, usable even when the target database does
					// not exist yet.
					string connectionString2 = "";
					connectionString2 += "provider=SQLOLEDB;";
					connectionString2 += "server=" + txtServer.Text + ";";
					connectionString2 += "database=master;";
					connectionString2 += "uid=" + txtUser.Text + ";";
					connectionString2 += "pwd=" + txtPassword.Text + ";";
					connectionString2 += "connect timeout=30";

					// Initialize progress dialog
					ProgressFormEx prg = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_VERIFYDATABASE_PROGRESS"), false);

					// Check connection
					string lastError = "";
					// A failure on the target database is not final: if master accepts the
					// credentials the database may just be missing, which the next check handles.
					// lastError then holds the master attempt's error.
					if (!SQLUtils.CheckSQLConnection(connectionString, out lastError))
					{
						if (!SQLUtils.CheckSQLConnection(connectionString2, out lastError))
						{
							// Finish
							prg.CloseIt();
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_SQLSERVER_ERR_CONNECT", lastError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);

							return false;
						}
					}
					// Existence is checked through the master connection using the name typed in
					// the database box.
					if (!SQLUtils.SQLDatabaseInstanceExists(connectionString2, ((TextBoxArea)(this.txtDB.TextBoxArea)).Text))
					{
						// Finish
						prg.Visible = false;
						// Hiding the progress form and pumping messages lets it disappear before
						// the modal prompt appears.
						Application.DoEvents();
						DialogResult ret = MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_DATABASENOTFOUND_CREATECONFIRM", ((TextBoxArea)(this.txtDB.TextBoxArea)).Text, ((TextBoxArea)(this.txtServer.TextBoxArea)).Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if ((ret == DialogResult.No) || (ret == DialogResult.Cancel))
						{
							// Finish
							prg.CloseIt();
							return false;
						}
						else
						{
							prg.Visible = true;
							prg.UpdateMessage(ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_CREATEDATABASE_PROGRESS"));
							
							// The script path is the registry MailBackupPath with any trailing
							// backslash stripped, plus the file name.
							if (!SQLUtils.CreateSQLDatabaseInstance(connectionString2, MiscUtils.StripBackslash(RegUtils.GetPPString("MailBackupPath")) + @"\ppe_dbcreate.sql", ((TextBoxArea)(this.txtDB.TextBoxArea)).Text, out lastError))
							{
								// Finish
								prg.CloseIt();
								MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_CREATEDATABASE_ERROR", lastError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);

								return false;
							}
						}
					}
					
					// Check database exists
					if (!SQLUtils.SQLDatabaseExists(connectionString, "PP4_MAILBACKUP"))
					{
						// PP4_MAILBACKUP is looked up inside the target database; when absent,
						// pp4b_dbs.sql runs first and pp4b_dbs_notxtsrch.sql only if that fails,
						// so when both fail lastError reports the second failure.
						prg.UpdateMessage(ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_CREATEDATABASE_PROGRESS"));
						bool success2 = false;
						bool success = SQLUtils.CreateSQLDatabase(connectionString, MiscUtils.StripBackslash(RegUtils.GetPPString("MailBackupPath")) + @"\pp4b_dbs.sql", out lastError);
						if (!success)
						{
							success2 = SQLUtils.CreateSQLDatabase(connectionString, MiscUtils.StripBackslash(RegUtils.GetPPString("MailBackupPath")) + @"\pp4b_dbs_notxtsrch.sql", out lastError);
						}
						if ((!success) && (!success2))
						{
							// Finish
							prg.CloseIt();
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_CREATEDATABASE_ERROR", lastError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);

							return false;
						}
					}
					
					// Save Parameters 
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_BACKUP_SERVER", ((TextBoxArea)(this.txtServer.TextBoxArea)).Text);
					// Parameters are written only after the connection and schema steps succeed
					// and before the service restart, so a restart failure below still leaves them
					// saved.
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_BACKUP_CONNECTION", connectionString);
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_ENABLE", "1");
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_USINGMSDE", "0");

					// Restart Backup service
					prg.UpdateMessage(ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_RESTARTSERVICE_PROGRESS"));
					try
					{
						Monitoring mon = new Monitoring();
						// The restart is skipped when the service is not installed.
						if (mon.ServiceExists("PP4_BKSRV"))
						{
							ServiceController serviceController = new ServiceController("PP4_BKSRV");
							serviceController.Refresh();
							if (serviceController.Status == ServiceControllerStatus.Running)
							{
								serviceController.Stop();
								// Each wait is capped at one minute; a timeout throws and lands in
								// the catch below.
								serviceController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 1, 0));
								serviceController.Refresh();
							}
	
							serviceController.Start();
							serviceController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 1, 0));
							serviceController.Close();
							serviceController.Dispose();
						}
					}
					catch(Exception ex)
					{
						// Finish
						prg.CloseIt();
						// A restart failure is reported but does not block: execution continues to
						// the final CloseIt and ValidateData returns true.
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_RESTARTSERVICE_ERROR", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}

					// Finish
					prg.CloseIt();
				}
					// Handle disable
				else
				{
					// Disabling only clears the flag; the stored connection string stays, and Init
					// ignores it while the flag is 0.
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_ENABLE", "0");
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
				// Any unexpected exception keeps the user on this step.
				return false;
			}
		
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// The Archiving and DisclaimersAndArchiving licenses go straight to
				// ucStep_Config_Complete; every other license type goes through
				// ucStep_Config_Reporting first.
				switch(Folder.Component.Computer.LicenseType)
				{
					case PP_LicenseTypeEnum.Archiving:
					case PP_LicenseTypeEnum.DisclaimersAndArchiving:
						return new ucStep_Config_Complete();
					default:
						return new ucStep_Config_Reporting();
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		
			// Reached only after an exception has been shown.
			return null;
		}
		private void radioEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only radioEnable is wired, but since both radios share the same parent, checking
			// radioDisable unchecks radioEnable and also raises this handler.
			panelOptions.Enabled = radioEnable.Checked;
		}

		private void btnServer_Click(object sender, System.EventArgs e)
		{
			frmSelectComputer frm = new frmSelectComputer();
				
			// Progress Form
			ProgressFormEx prg = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			// The progress form stays up only while FillComputerList builds the list, and closes
			// before the selection dialog opens.
			frm.FillComputerList();
			prg.CloseIt();
				
			if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				// Cancel leaves the server box unchanged.
				this.txtServer.Text = frm.ComputerName;
			}
			
			// Disposed on both outcomes because a form shown with ShowDialog is not disposed on
			// close.
			frm.Dispose();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Config_Archiving));
			this.radioDisable = new System.Windows.Forms.RadioButton();
			this.radioEnable = new System.Windows.Forms.RadioButton();
			this.panelOptions = new Xceed.Editors.WinPanel();
			this.txtPassword = new Xceed.Editors.WinTextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtUser = new Xceed.Editors.WinTextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtDB = new Xceed.Editors.WinTextBox();
			this.lblDB = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtServer = new Xceed.Editors.WinTextBox();
			this.btnServer = new Xceed.Editors.WinButton();
			this.lblServer = new System.Windows.Forms.Label();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblInfoBottom = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).BeginInit();
			this.txtServer.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioDisable
			// 
			this.radioDisable.Checked = true;
			this.radioDisable.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDisable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDisable.Location = new System.Drawing.Point(0, 32);
			this.radioDisable.Name = "radioDisable";
			this.radioDisable.Size = new System.Drawing.Size(576, 20);
			this.radioDisable.TabIndex = 0;
			this.radioDisable.TabStop = true;
			this.radioDisable.Text = "disable";
			// 
			// radioEnable
			// 
			this.radioEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEnable.Location = new System.Drawing.Point(0, 52);
			this.radioEnable.Name = "radioEnable";
			this.radioEnable.Size = new System.Drawing.Size(576, 20);
			this.radioEnable.TabIndex = 1;
			this.radioEnable.Text = "enable";
			this.radioEnable.CheckedChanged += new System.EventHandler(this.radioEnable_CheckedChanged);
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.txtPassword);
			this.panelOptions.Controls.Add(this.lblPassword);
			this.panelOptions.Controls.Add(this.panel3);
			this.panelOptions.Controls.Add(this.txtUser);
			this.panelOptions.Controls.Add(this.lblUser);
			this.panelOptions.Controls.Add(this.panel2);
			this.panelOptions.Controls.Add(this.txtDB);
			this.panelOptions.Controls.Add(this.lblDB);
			this.panelOptions.Controls.Add(this.panel1);
			this.panelOptions.Controls.Add(this.txtServer);
			this.panelOptions.Controls.Add(this.lblServer);
			this.panelOptions.Controls.Add(this.winPanel2);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Enabled = false;
			this.panelOptions.Location = new System.Drawing.Point(0, 72);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(576, 180);
			this.panelOptions.TabIndex = 2;
			this.panelOptions.UIStyle = Xceed.UI.UIStyle.List;
			// 
			// txtPassword
			// 
			this.txtPassword.Controls.Add(this.txtPassword.TextBoxArea);
			// 
			// txtPassword.TextBoxArea
			// 
			this.txtPassword.TextBoxArea.Name = "";
			this.txtPassword.TextBoxArea.PasswordChar = '*';
			this.txtPassword.TextBoxArea.SelectOnFocus = true;
			this.txtPassword.TextBoxArea.TabIndex = 0;
			this.txtPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPassword.DropDownButton = null;
			this.txtPassword.Location = new System.Drawing.Point(16, 136);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(560, 20);
			this.txtPassword.TabIndex = 3;
			this.txtPassword.UIStyle = Xceed.UI.UIStyle.List;
			// 
			// lblPassword
			// 
			this.lblPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPassword.Location = new System.Drawing.Point(16, 120);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(560, 16);
			this.lblPassword.TabIndex = 111;
			this.lblPassword.Text = "password:";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(16, 116);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(560, 4);
			this.panel3.TabIndex = 110;
			// 
			// txtUser
			// 
			this.txtUser.Controls.Add(this.txtUser.TextBoxArea);
			// 
			// txtUser.TextBoxArea
			// 
			this.txtUser.TextBoxArea.Name = "";
			this.txtUser.TextBoxArea.SelectOnFocus = true;
			this.txtUser.TextBoxArea.TabIndex = 0;
			this.txtUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtUser.DropDownButton = null;
			this.txtUser.Location = new System.Drawing.Point(16, 96);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(560, 20);
			this.txtUser.TabIndex = 2;
			this.txtUser.UIStyle = Xceed.UI.UIStyle.List;
			// 
			// lblUser
			// 
			this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblUser.Location = new System.Drawing.Point(16, 80);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(560, 16);
			this.lblUser.TabIndex = 108;
			this.lblUser.Text = "username:";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(16, 76);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(560, 4);
			this.panel2.TabIndex = 113;
			// 
			// txtDB
			// 
			this.txtDB.Controls.Add(this.txtDB.TextBoxArea);
			// 
			// txtDB.TextBoxArea
			// 
			this.txtDB.TextBoxArea.Name = "";
			this.txtDB.TextBoxArea.SelectOnFocus = true;
			this.txtDB.TextBoxArea.TabIndex = 0;
			this.txtDB.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDB.DropDownButton = null;
			this.txtDB.Location = new System.Drawing.Point(16, 56);
			this.txtDB.Name = "txtDB";
			this.txtDB.Size = new System.Drawing.Size(560, 20);
			this.txtDB.TabIndex = 1;
			this.txtDB.UIStyle = Xceed.UI.UIStyle.List;
			// 
			// lblDB
			// 
			this.lblDB.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDB.Location = new System.Drawing.Point(16, 40);
			this.lblDB.Name = "lblDB";
			this.lblDB.Size = new System.Drawing.Size(560, 16);
			this.lblDB.TabIndex = 112;
			this.lblDB.Text = "database:";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(16, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(560, 4);
			this.panel1.TabIndex = 107;
			// 
			// txtServer
			// 
			this.txtServer.Controls.Add(this.txtServer.TextBoxArea);
			this.txtServer.Controls.Add(this.btnServer);
			// 
			// txtServer.TextBoxArea
			// 
			this.txtServer.TextBoxArea.Name = "";
			this.txtServer.TextBoxArea.SelectOnFocus = true;
			this.txtServer.TextBoxArea.TabIndex = 0;
			this.txtServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtServer.DropDownButton = null;
			this.txtServer.Location = new System.Drawing.Point(16, 16);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(560, 20);
			this.txtServer.TabIndex = 0;
			this.txtServer.UIStyle = Xceed.UI.UIStyle.List;
			// 
			// btnServer
			// 
			this.btnServer.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnServer.Location = new System.Drawing.Point(534, 0);
			this.btnServer.Name = "btnServer";
			this.btnServer.Size = new System.Drawing.Size(24, 18);
			this.btnServer.TabIndex = 1;
			this.btnServer.Text = "...";
			this.btnServer.Click += new System.EventHandler(this.btnServer_Click);
			// 
			// lblServer
			// 
			this.lblServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblServer.Location = new System.Drawing.Point(16, 0);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(560, 16);
			this.lblServer.TabIndex = 102;
			this.lblServer.Text = "sql server:";
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel2.Location = new System.Drawing.Point(0, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(16, 180);
			this.winPanel2.TabIndex = 0;
			// 
			// lblInfo
			// 
			this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInfo.Location = new System.Drawing.Point(0, 0);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(576, 32);
			this.lblInfo.TabIndex = 10;
			this.lblInfo.Text = "enable?";
			// 
			// lblInfoBottom
			// 
			this.lblInfoBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblInfoBottom.Location = new System.Drawing.Point(0, 312);
			this.lblInfoBottom.Name = "lblInfoBottom";
			this.lblInfoBottom.Size = new System.Drawing.Size(576, 32);
			this.lblInfoBottom.TabIndex = 11;
			this.lblInfoBottom.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(20, 264);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 12;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep_Config_Archiving
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.lblInfoBottom);
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.radioEnable);
			this.Controls.Add(this.radioDisable);
			this.Controls.Add(this.lblInfo);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_Config_Archiving";
			this.Size = new System.Drawing.Size(576, 344);
			this.panelOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).EndInit();
			this.txtServer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
