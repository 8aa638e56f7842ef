/*
 * This wizard step lets the user switch reporting off, or switch it on and give a SQL Server,
 * database, user name and password for it. Init reads the stored enable flag and connection string
 * and splits that string back into the text boxes. ValidateData checks the fields and tests the
 * connection, creates the database and its tables if they are missing, then saves the settings.
 * GetNextStep then moves on to the completion step. The enable radio button enables or disables
 * the options panel, and the browse button fills the server box from a computer picker. Exceptions
 * in the constructor, Dispose, Init, ValidateData and GetNextStep are caught and shown in an
 * exception dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep_Config_Reporting.
	/// </summary>
	public class ucStep_Config_Reporting : BaseUCWizard
	{
		private System.Windows.Forms.RadioButton radioDisable;
		private System.Windows.Forms.RadioButton radioEnable;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Label lblServer;
		private Xceed.Editors.WinTextBox txtServer;
		private Xceed.Editors.WinButton btnServer;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblDB;
		private Xceed.Editors.WinTextBox txtDB;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblUser;
		private Xceed.Editors.WinTextBox txtUser;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblPassword;
		/// <summary>
		/// Masked input: the designer sets the inner text area's PasswordChar to '*'.
		/// </summary>
		private Xceed.Editors.WinTextBox txtPassword;
		/// <summary>
		/// Container for the four connection fields; the designer creates it disabled, and
		/// radioEnable_CheckedChanged keeps its Enabled state equal to radioEnable.Checked.
		/// </summary>
		private Xceed.Editors.WinPanel panelOptions;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblInfoBottom;
		/// <summary>
		/// Hidden picture box used only as the source of the image that Init hands to the wizard
		/// host.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls, then replaces the designer's placeholder texts with localized
		/// strings; if any of this throws, the dialog is shown and the control may be left partly
		/// set up.
		/// </summary>
		public ucStep_Config_Reporting()
		{
			// This call is required by the Windows.Forms Designer.
            try
            {

            	InitializeComponent();

                // translate
                Resources.ResourceUtils.UpdateFont(this);
                // These lookups must run after InitializeComponent, because the labels and buttons
                // are null before it.
                lblInfo.Text = Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_LBLINFO");
                lblInfoBottom.Text = Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_LBLINFOBOTTOM");
                radioDisable.Text = Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_CHKDISABLE");
                radioEnable.Text = Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_CHKENABLE");
                lblServer.Text = Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_LBLSQLSERVER");
                btnServer.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");
                lblDB.Text = Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_LBLDATABASE");
                lblUser.Text = Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_LBLUSERNAME");
                lblPassword.Text = Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_LBLPASSWORD");
            }
            catch (Exception Exc)
            {
                // Unlike the other handlers in this class, this one passes no component to the
                // exception dialog.
                Utils.frmException eForm = new Utils.frmException(Exc);
                eForm.ShowDialog();
            }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            try
            {
                // Child components are released only on an explicit dispose, not when disposing is
                // false.
                if (disposing)
                {
                    if (components != null)
                        components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception Exc)
            {
                Utils.frmException eForm = new Utils.frmException(Exc, Folder.Component);
                eForm.ShowDialog();
            }
		}

		#region IWizard Members


		/// <summary>
		/// Fills the wizard host's outputs: Back is disabled, Next is enabled, and both images come
		/// from picCaption. The form fields are filled only when the stored flag equals 1;
		/// otherwise the designer defaults stay (disable checked, fields empty).
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex	= -1;
			StepCount	= 0;

			Title = Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_TITLE");
			TitleDesc = Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_TITLEDESC");
			InformationText = "";
			
			WizardImage		= this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;

			EnableBack	= false;
			EnableNext	= true;

            try
            {
                // A missing parameter reads as 0, so reporting then shows as disabled.
                if (Utils.DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", 0) == 1)
                {
                    // Checking this raises CheckedChanged, which enables panelOptions;
                    // radioDisable unchecks because both buttons share this control as their
                    // parent.
                    this.radioEnable.Checked = true;

                    string strConn = Utils.DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_REPORT_CONNECTION", "");
                    // Example: "provider=SQLOLEDB;server=SQL1;database=Rep;uid=u1;pwd=p;connect
                    // timeout=30" splits into six parts. The provider and timeout parts match no
                    // prefix below and are ignored.
                    string[] strSettings = strConn.Split(";".ToCharArray());

                    foreach (string strSetting in strSettings)
                    {
                        // The match ignores case through ToLower, but the substring is cut from
                        // the original text, so "Server=SQL1" still yields "SQL1". A part with
                        // leading spaces, such as " server=x", matches nothing.
                        if (strSetting.ToLower().StartsWith("server="))
                        {
                            // 7 is the length of "server="; likewise 9 for "database=" and 4 for
                            // "uid=" and "pwd=".
                            this.txtServer.Text = strSetting.Substring(7).Trim();
                        }
                        else if (strSetting.ToLower().StartsWith("database="))
                        {
                            this.txtDB.Text = strSetting.Substring(9).Trim();
                        }
                        else if (strSetting.ToLower().StartsWith("uid="))
                        {
                            this.txtUser.Text = strSetting.Substring(4).Trim();
                        }
                        else if (strSetting.ToLower().StartsWith("pwd="))
                        {
                            this.txtPassword.Text = strSetting.Substring(4).Trim();
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                Utils.frmException eForm = new Utils.frmException(Exc, Folder.Component);
                eForm.ShowDialog();
            }
		}

		/// <summary>
		/// Returns true when the step's data is accepted and stored, and false to keep the wizard
		/// on this step. With reporting disabled, it only writes the flag 0 and accepts.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
            try
            {
                if (radioEnable.Checked)
                {
                    // Fields are checked in the order server, database, user, password. The first
                    // one that is empty after trimming shows its message and stops validation, so
                    // whitespace-only input counts as empty.
                    if (this.txtServer.Text.Trim().Length == 0)
                    {
                        MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_VALIDATION_ERR_NOSQLSERVER"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    if (this.txtDB.Text.Trim().Length == 0)
                    {
                        MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_VALIDATION_ERR_NODATABASE"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    if (this.txtUser.Text.Trim().Length == 0)
                    {
                        MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_VALIDATION_ERR_NOUSERNAME"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    if (this.txtPassword.Text.Trim().Length == 0)
                    {
                        MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_VALIDATION_ERR_NOPASSWORD"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    // test connection
                    string ConnectionStr = "";
                    // Built from the untrimmed box texts. This exact string is stored at the end
                    // and parsed back by Init next time.
                    ConnectionStr += "provider=SQLOLEDB;";
                    ConnectionStr += "server=" + this.txtServer.Text + ";";
                    ConnectionStr += "database=" + this.txtDB.Text + ";";
                    ConnectionStr += "uid=" + this.txtUser.Text + ";";
                    ConnectionStr += "pwd=" + this.txtPassword.Text + ";";
                    ConnectionStr += "connect timeout=30";

                    // Same server and credentials against master, which is used to check whether
                    // the target database exists and to create it.
                    string MasterConnStr = "";
                    MasterConnStr += "provider=SQLOLEDB;";
                    MasterConnStr += "server=" + this.txtServer.Text + ";";
                    MasterConnStr += "database=master;";
                    MasterConnStr += "uid=" + this.txtUser.Text + ";";
                    MasterConnStr += "pwd=" + this.txtPassword.Text + ";";
                    MasterConnStr += "connect timeout=30";

                    // Every return path below closes this progress form before showing an error or
                    // returning.
                    Utils.ProgressFormEx progressForm = new Utils.ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_VERIFYDATABASE_PROGRESS"), false);

                    string ConnError = "";
                    // Validation fails only if both connections fail. Because of &&, master is
                    // tried only after the target fails, so ConnError then holds master's error.
                    if (Utils.SQLUtils.CheckSQLConnection(ConnectionStr, out ConnError) == false
                        && Utils.SQLUtils.CheckSQLConnection(MasterConnStr, out ConnError) == false)
                    {
                        progressForm.CloseIt();

                        MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_SQLSERVER_ERR_CONNECT", ConnError), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // check if database exists
                    if (Utils.SQLUtils.SQLDatabaseInstanceExists(MasterConnStr, this.txtDB.TextBoxArea.Text) == false)
                    {
                        // The progress form is hidden and DoEvents lets the window repaint before
                        // the confirmation box appears on top.
                        progressForm.Visible = false;
                        Application.DoEvents();

                        DialogResult res = MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_DATABASENOTFOUND_CREATECONFIRM", this.txtDB.TextBoxArea.Text, this.txtServer.TextBoxArea.Text), Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                        // Both No and Cancel abort without creating anything.
                        if (res == DialogResult.No || res == DialogResult.Cancel)
                        {
                            progressForm.CloseIt();

                            return false;
                        }
                        else
                        {
                            progressForm.Visible = true;

                            // create the database
                            progressForm.UpdateMessage(Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_CREATEDATABASE_PROGRESS"));

                            // The creation script name is appended to the path read from the
                            // MailBackupPath setting, and the new database gets the name typed in
                            // txtDB.
                            if (Utils.SQLUtils.CreateSQLDatabaseInstance(MasterConnStr, Utils.MiscUtils.StripBackslash(Utils.RegUtils.GetPPString("MailBackupPath")) + "\\ppe_dbcreate.sql", this.txtDB.TextBoxArea.Text, out ConnError) == false)
                            {
                                progressForm.CloseIt();
                                MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_CREATEDATABASE_ERROR", ConnError), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }

                    // verify traffic database exists
                    if (Utils.SQLUtils.SQLDatabaseExists(ConnectionStr, "TRAFFIC") == false)
                    {
                        // create the database
                        progressForm.UpdateMessage(Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_CREATEDATABASE_PROGRESS"));

                        // Runs over ConnectionStr, so the target database must exist by now,
                        // either found or just created above. The script comes from the ReportPath
                        // setting.
                        if (Utils.SQLUtils.CreateSQLDatabase(ConnectionStr, Utils.MiscUtils.StripBackslash(Utils.RegUtils.GetPPString("ReportPath")) + "\\pp4_reportdbs.sql", out ConnError) == false)
                        {
                            progressForm.CloseIt();
                            MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_CREATEDATABASE_ERROR", ConnError), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }


                    // verify spam categories table exists
                    if (Utils.SQLUtils.SQLDatabaseExists(ConnectionStr, "SPAMCATEGORIES") == false)
                    {
                        // create the database
                        progressForm.UpdateMessage(Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_CREATEDATABASE_PROGRESS"));

                        // Checked separately with the _v5 script, so a database that already has
                        // TRAFFIC but lacks SPAMCATEGORIES gets only this second script.
                        if (Utils.SQLUtils.CreateSQLDatabase(ConnectionStr, Utils.MiscUtils.StripBackslash(Utils.RegUtils.GetPPString("ReportPath")) + "\\pp4_reportdbs_v5.sql", out ConnError) == false)
                        {
                            progressForm.CloseIt();
                            MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP2_CREATEDATABASE_ERROR", ConnError), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    // save settings
                    Utils.DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_REPORT_SERVER", this.txtServer.TextBoxArea.Text);
                    // Settings are written only after every check and creation step has succeeded,
                    // so a failed step leaves the earlier stored values untouched.
                    Utils.DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_REPORT_CONNECTION", ConnectionStr);

                    // Stored as the string "1"; Init reads the same parameter back as an int.
                    Utils.DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "1");

                    progressForm.CloseIt();
                }
                else
                {
                    // Disabling clears only the flag; the saved server and connection string stay
                    // in place.
                    Utils.DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "0");
                }
            }
            catch (Exception Exc)
            {
                Utils.frmException eForm = new Utils.frmException(Exc, Folder.Component);
                eForm.ShowDialog();
                // Any exception counts as a failed validation, so the wizard stays on this step.
                return false;
            }

			return true;
		}

		/// <summary>
		/// The step after this one is always the completion step; null comes back only if building
		/// it throws.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
            try
            {
                return new ucStep_Config_Complete();
            }
            catch (Exception Exc)
            {
                Utils.frmException eForm = new Utils.frmException(Exc, Folder.Component);
                eForm.ShowDialog();
            }

            return null;
		}

		#endregion

        /// <summary>
        /// Fires on both checking and unchecking, so the panel follows the enable button either
        /// way.
        /// </summary>
        private void radioEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            this.panelOptions.Enabled = this.radioEnable.Checked;

        }

        /// <summary>
        /// Shows a progress form while FillComputerList runs and closes it before the picker opens.
        /// The server box changes only when the picker returns OK, and the picker is disposed
        /// afterwards in both cases.
        /// </summary>
        private void btnServer_Click(object sender, System.EventArgs e)
        {
            Utils.frmSelectComputer frmComp = new Utils.frmSelectComputer();

            Utils.ProgressFormEx progressForm = new Utils.ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
            frmComp.FillComputerList();
            progressForm.CloseIt();

            if (frmComp.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                this.txtServer.Text = frmComp.ComputerName;
            }

            frmComp.Dispose();
        }




		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Config_Reporting));
			this.radioDisable = new System.Windows.Forms.RadioButton();
			this.radioEnable = new System.Windows.Forms.RadioButton();
			this.panelOptions = new Xceed.Editors.WinPanel();
			this.txtPassword = new Xceed.Editors.WinTextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtUser = new Xceed.Editors.WinTextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtDB = new Xceed.Editors.WinTextBox();
			this.lblDB = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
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
			this.panelOptions.Controls.Add(this.panel1);
			this.panelOptions.Controls.Add(this.txtDB);
			this.panelOptions.Controls.Add(this.lblDB);
			this.panelOptions.Controls.Add(this.panel2);
			this.panelOptions.Controls.Add(this.txtServer);
			this.panelOptions.Controls.Add(this.lblServer);
			this.panelOptions.Controls.Add(this.winPanel2);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Enabled = false;
			this.panelOptions.Location = new System.Drawing.Point(0, 72);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(576, 176);
			this.panelOptions.TabIndex = 2;
			this.panelOptions.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// txtPassword
			// 
			this.txtPassword.Controls.Add(this.txtPassword.TextBoxArea);
			this.txtPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPassword.DropDownButton = null;
			this.txtPassword.Location = new System.Drawing.Point(16, 136);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(560, 20);
			this.txtPassword.TabIndex = 112;
			this.txtPassword.TextBoxArea.Name = "";
			this.txtPassword.TextBoxArea.PasswordChar = '*';
			this.txtPassword.TextBoxArea.SelectOnFocus = true;
			this.txtPassword.TextBoxArea.TabIndex = 0;
			this.txtPassword.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.txtUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtUser.DropDownButton = null;
			this.txtUser.Location = new System.Drawing.Point(16, 96);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(560, 20);
			this.txtUser.TabIndex = 109;
			this.txtUser.TextBoxArea.Name = "";
			this.txtUser.TextBoxArea.SelectOnFocus = true;
			this.txtUser.TextBoxArea.TabIndex = 0;
			this.txtUser.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(16, 76);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(560, 4);
			this.panel1.TabIndex = 107;
			// 
			// txtDB
			// 
			this.txtDB.Controls.Add(this.txtDB.TextBoxArea);
			this.txtDB.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDB.DropDownButton = null;
			this.txtDB.Location = new System.Drawing.Point(16, 56);
			this.txtDB.Name = "txtDB";
			this.txtDB.Size = new System.Drawing.Size(560, 20);
			this.txtDB.TabIndex = 106;
			this.txtDB.TextBoxArea.Name = "";
			this.txtDB.TextBoxArea.SelectOnFocus = true;
			this.txtDB.TextBoxArea.TabIndex = 0;
			this.txtDB.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblDB
			// 
			this.lblDB.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDB.Location = new System.Drawing.Point(16, 40);
			this.lblDB.Name = "lblDB";
			this.lblDB.Size = new System.Drawing.Size(560, 16);
			this.lblDB.TabIndex = 105;
			this.lblDB.Text = "database:";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(16, 36);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(560, 4);
			this.panel2.TabIndex = 104;
			// 
			// txtServer
			// 
			this.txtServer.Controls.Add(this.txtServer.TextBoxArea);
			this.txtServer.Controls.Add(this.btnServer);
			this.txtServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtServer.DropDownButton = null;
			this.txtServer.Location = new System.Drawing.Point(16, 16);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(560, 20);
			this.txtServer.TabIndex = 103;
			this.txtServer.TextBoxArea.Name = "";
			this.txtServer.TextBoxArea.SelectOnFocus = true;
			this.txtServer.TextBoxArea.TabIndex = 0;
			this.txtServer.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.winPanel2.Size = new System.Drawing.Size(16, 176);
			this.winPanel2.TabIndex = 0;
			// 
			// lblInfo
			// 
			this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInfo.Location = new System.Drawing.Point(0, 0);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(576, 32);
			this.lblInfo.TabIndex = 9;
			this.lblInfo.Text = "enable?";
			// 
			// lblInfoBottom
			// 
			this.lblInfoBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblInfoBottom.Location = new System.Drawing.Point(0, 324);
			this.lblInfoBottom.Name = "lblInfoBottom";
			this.lblInfoBottom.Size = new System.Drawing.Size(576, 32);
			this.lblInfoBottom.TabIndex = 10;
			this.lblInfoBottom.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(16, 276);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 11;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep_Config_Reporting
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.lblInfoBottom);
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.radioEnable);
			this.Controls.Add(this.radioDisable);
			this.Controls.Add(this.lblInfo);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_Config_Reporting";
			this.Size = new System.Drawing.Size(576, 356);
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
