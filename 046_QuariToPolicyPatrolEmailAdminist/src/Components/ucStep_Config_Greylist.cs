/*
 * A wizard step that lets the user switch greylisting off or on and, when it is on, enter the SQL
 * Server, database, user name and password it uses. Init fills the form from stored system
 * parameters by splitting the saved connection string back into its fields. ValidateData checks
 * those fields and tests the connection. It creates the database and its objects from SQL scripts
 * when they are missing, and only then writes the parameters back. GetNextStep picks the following
 * step from the computer's license type and, for some licenses, from whether PP4_USERS has any
 * rows.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using QuariTo.PolicyPatrol.Email.Administration.Resources;
    using QuariTo.PolicyPatrol.Email.Administration.Utils;

    public class ucStep_Config_Greylist : BaseUCWizard
    {
        #region Designer Fields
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
        private Xceed.Editors.WinTextBox txtPassword;
        /// <summary>
        /// Holds every connection input, so enabling or disabling it turns the whole group on or
        /// off; it starts disabled because radioDisable starts checked.
        /// </summary>
        private Xceed.Editors.WinPanel panelOptions;
        /// <summary>
        /// Never shown on screen; it only carries the embedded image that Init hands to the wizard
        /// as both header and properties image.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        #endregion

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Localized texts replace the designer's placeholder texts after InitializeComponent has
        /// created the controls; any failure is shown in an exception dialog instead of being
        /// thrown, so the control is still constructed.
        /// </summary>
        public ucStep_Config_Greylist()
        {
            try
            {
                InitializeComponent();
                ResourceUtils.UpdateFont(this);
                this.radioDisable.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_CHKDISABLE");
                this.radioEnable.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_CHKENABLE");
                this.lblServer.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_LBLSQLSERVER");
                this.btnServer.Text = ResourceUtils.GetString("BTN_BROWSE");
                this.lblDB.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_LBLDATABASE");
                this.lblUser.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_LBLUSERNAME");
                this.lblPassword.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_LBLPASSWORD");
            }
            catch (System.Exception e)
            {
                frmException ex = new frmException(e);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Exceptions during disposal are reported in a dialog rather than propagated, and
        /// base.Dispose runs inside the same try, so a failure in components.Dispose skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (System.Exception e)
            {
                frmException ex = new frmException(e, Folder.Component);
                ex.ShowDialog();
            }
        }
		
        /// <summary>
        /// All out values are assigned before the try block, so the wizard receives a title, images
        /// and button states even if reading the stored parameters fails; Back is disabled and Next
        /// enabled.
        /// </summary>
        public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            StepIndex = -1;
            StepCount = 0;
            Title = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_TITLE");
            TitleDesc = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_TITLEDESC");
            InformationText = "";
            WizardImage = picCaption.Image;
            PropertiesImage = picCaption.Image;
            EnableBack = false;
            EnableNext = true;
		
            try
            {
                // The default of 0 means a missing parameter is treated as disabled, which leaves
                // the designer's default of radioDisable checked and the fields empty.
                if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_GREYLIST_ENABLE", 0) == 1)
                {
                    // Checking radioEnable raises radioEnable_CheckedChanged, which enables
                    // panelOptions; without it the filled fields would stay greyed out.
                    radioEnable.Checked = true;

                    // The saved string is the one built in ValidateData, for example
                    // "provider=SQLOLEDB;server=SQL1;database=pp;uid=u;pwd=p;connect timeout=30",
                    // split on each semicolon into name=value parts.
                    string[] sTemp = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_GREYLIST_CONNECTION", "").Split(";".ToCharArray());
                    foreach (string s in sTemp)
                    {
                        // Prefixes are matched case-insensitively and the value is taken after the
                        // prefix length, so "Server=SQL1" gives Substring(7) = "SQL1"; the
                        // provider and connect timeout parts match no branch and are ignored.
                        if (s.ToLower().StartsWith("server="))
                            txtServer.Text = s.Substring(7).Trim();
                        else if (s.ToLower().StartsWith("database="))
                            txtDB.Text = s.Substring(9).Trim();
                        else if (s.ToLower().StartsWith("uid="))
                            txtUser.Text = s.Substring(4).Trim();
                        else if (s.ToLower().StartsWith("pwd="))
                            txtPassword.Text = s.Substring(4).Trim();
                    }
                }
            }
            catch (System.Exception e)
            {
                frmException ex = new frmException(e, Folder.Component);
                ex.ShowDialog();
            }
        }
		
        /// <summary>
        /// Returns true only when greylisting is disabled, or when every field is filled, a
        /// connection succeeds and any missing database or objects were created; every earlier exit
        /// returns false so the wizard stays on this step.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            string sMailConnCheck, sMasterConnCheck;
            ProgressFormEx f;
            string sMsg;

            try
            {
                if (radioEnable.Checked)
                {
                    // Fields are checked in the order server, database, user, password, and only
                    // the first empty one is reported; text made only of spaces counts as empty.
                    if (txtServer.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_VALIDATION_ERR_NOSQLSERVER"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return false;
                    }

                    if (txtDB.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_VALIDATION_ERR_NODATABASE"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return false;
                    }
                    if (txtUser.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_VALIDATION_ERR_NOUSERNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return false;
                    }
                    if (txtPassword.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_VALIDATION_ERR_NOPASSWORD"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return false;
                    }

                    // The first string targets the chosen database; the second uses the same
                    // server and credentials against master, which can be reached even when the
                    // chosen database does not exist yet.
                    sMailConnCheck = "";
                    sMailConnCheck = sMailConnCheck + "provider=SQLOLEDB;";
                    sMailConnCheck = sMailConnCheck + "server=" + txtServer.Text + ";";
                    sMailConnCheck = sMailConnCheck + "database=" + txtDB.Text + ";";
                    sMailConnCheck = sMailConnCheck + "uid=" + txtUser.Text + ";";
                    sMailConnCheck = sMailConnCheck + "pwd=" + txtPassword.Text + ";";
                    sMailConnCheck = sMailConnCheck + "connect timeout=30";
                    sMasterConnCheck = "";
                    sMasterConnCheck = sMasterConnCheck + "provider=SQLOLEDB;";
                    sMasterConnCheck = sMasterConnCheck + "server=" + txtServer.Text + ";";
                    sMasterConnCheck = sMasterConnCheck + "database=master;";
                    sMasterConnCheck = sMasterConnCheck + "uid=" + txtUser.Text + ";";
                    sMasterConnCheck = sMasterConnCheck + "pwd=" + txtPassword.Text + ";";
                    sMasterConnCheck = sMasterConnCheck + "connect timeout=30";
					
                    f = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_VERIFYDATABASE_PROGRESS"), false);
                    sMsg = "";
                    // Because of &&, the master connection is tried only after the database
                    // connection fails, and the error appears only when both fail; sMsg then holds
                    // the message from the master attempt.
                    if (!SQLUtils.CheckSQLConnection(sMailConnCheck, out sMsg) && !SQLUtils.CheckSQLConnection(sMasterConnCheck, out sMsg))
                    {
                        f.CloseIt();
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_SQLSERVER_ERR_CONNECT", sMsg), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return false;
                    }
                    
                    // Existence of the chosen database is checked through the master connection,
                    // since connecting to a missing database would fail.
                    if (!SQLUtils.SQLDatabaseInstanceExists(sMasterConnCheck, txtDB.TextBoxArea.Text))
                    {
                        // The progress form is hidden and pending messages processed so the
                        // confirmation box is not covered; answering No or Cancel both abort
                        // validation.
                        f.Visible = false;
                        Application.DoEvents();
                        if (System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_DATABASENOTFOUND_CREATECONFIRM", txtDB.TextBoxArea.Text, txtServer.TextBoxArea.Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        {
                            f.CloseIt();
                            return false;
                        }

                        f.Visible = true;
                        f.UpdateMessage(ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_CREATEDATABASE_PROGRESS"));
                        // The creation script path is the registry value MailBackupPath, passed
                        // through MiscUtils.StripBackslash, with "\\ppe_dbcreate.sql" appended;
                        // the new database is named from txtDB.
                        if (!SQLUtils.CreateSQLDatabaseInstance(sMasterConnCheck, MiscUtils.StripBackslash(RegUtils.GetPPString("MailBackupPath")) + "\\ppe_dbcreate.sql", txtDB.TextBoxArea.Text, out sMsg))
                        {
                            f.CloseIt();
                            System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP1_CREATEDATABASE_ERROR", sMsg), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    
                    // This check runs on the database connection with the name "greylistm"; when
                    // it returns false, pp4_greylist.sql from the GreylistPath registry folder is
                    // run against the same connection.
                    if (!SQLUtils.SQLDatabaseExists(sMailConnCheck, "greylistm"))
                    {
                        f.UpdateMessage(ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_CREATEDATABASE_PROGRESS"));
                        if (!SQLUtils.CreateSQLDatabase(sMailConnCheck, MiscUtils.StripBackslash(RegUtils.GetPPString("GreylistPath")) + "\\pp4_greylist.sql", out sMsg))
                        {
                            f.CloseIt();
                            System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP4_CREATEDATABASE_ERROR", sMsg), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    // Parameters are saved only after every check and creation step has succeeded.
                    // The full connection string, including provider and timeout, is stored
                    // because Init parses it back into the fields. The enable flag is written
                    // last.
                    DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_GREYLIST_SERVER", txtServer.TextBoxArea.Text);
                    DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_GREYLIST_CONNECTION", sMailConnCheck);
                    DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_GREYLIST_ENABLE", "1");
                    f.CloseIt();
                }
                else
                {
                    // Disabling writes only the flag; the stored server and connection parameters
                    // are left as they were, so Init does not read them while the flag is 0.
                    DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_GREYLIST_ENABLE", "0");
                }
            }
            catch (System.Exception e)
            {
                // Any exception is reported and turns into a failed validation, keeping the user
                // on this step.
                frmException ex = new frmException(e, Folder.Component);
                ex.ShowDialog();
                return false;
            }
            return true;
        }
		
        /// <summary>
        /// Returns a new step instance on each call, or null after an exception has been shown in a
        /// dialog.
        /// </summary>
        public override BaseUCWizard GetNextStep()
        {
            frmException ex;
            BaseUCWizard tControl;

            try
            {
                // AntiSpam, Enterprise and DisclaimersAndAntiSpam lead to the reporting step.
                // Every other license, including unknown values through default, goes to the first
                // wizard step of the PPE_USERS.DLL component while PP4_USERS is empty, and
                // otherwise to the completion step.
                switch (Folder.Component.Computer.LicenseType)
                {
                    case PP_LicenseTypeEnum.AntiSpam:
                        // if only antispam, then go to reporting
                        tControl = new ucStep_Config_Reporting();
                        break;
                    case PP_LicenseTypeEnum.Enterprise:
                        // if enterprise, then go to reporting
                        tControl = new ucStep_Config_Reporting();
                        break;
                    case PP_LicenseTypeEnum.Disclaimers:
                        // if only disclaimers, then go to address groups (if no address groups found) or complete
                        if (DataUtils.GetTableRowCount(Folder.Component.Computer.Codebase, "PP4_USERS") == 0)
                            tControl = (BaseUCWizard)Folder.Component.Computer.FindComponent("PPE_USERS.DLL").ComponentDescriptor.GetFirstWizardStep();
                        else
                            tControl = new ucStep_Config_Complete();
                        break;
                    case PP_LicenseTypeEnum.Zip:
                        // if only zip, then go to address groups (if no address groups found) or complete
                        if (DataUtils.GetTableRowCount(Folder.Component.Computer.Codebase, "PP4_USERS") == 0)
                            tControl = (BaseUCWizard)Folder.Component.Computer.FindComponent("PPE_USERS.DLL").ComponentDescriptor.GetFirstWizardStep();
                        else
                            tControl = new ucStep_Config_Complete();
                        break;
                    case PP_LicenseTypeEnum.Archiving:
                    case PP_LicenseTypeEnum.DisclaimersAndArchiving:
                        // if archiving/D&C license type, then go to address groups (if no address groups found) or complete
                        if (DataUtils.GetTableRowCount(Folder.Component.Computer.Codebase, "PP4_USERS") == 0)
                            tControl = (BaseUCWizard)Folder.Component.Computer.FindComponent("PPE_USERS.DLL").ComponentDescriptor.GetFirstWizardStep();
                        else
                            tControl = new ucStep_Config_Complete();
                        break;
                    case PP_LicenseTypeEnum.DisclaimersAndAntiSpam:
                        // if both, then go to reporting
                        tControl = new ucStep_Config_Reporting();
                        break;
                    // Unlisted license types follow the same users-or-complete rule as the
                    // disclaimer, zip and archiving cases.
                    default:
                        if (DataUtils.GetTableRowCount(Folder.Component.Computer.Codebase, "PP4_USERS") == 0)
                            tControl = (BaseUCWizard)Folder.Component.Computer.FindComponent("PPE_USERS.DLL").ComponentDescriptor.GetFirstWizardStep();
                        else
                            tControl = new ucStep_Config_Complete();
                        break;
                }
            }
            catch (System.Exception e)
            {
                ex = new frmException(e, Folder.Component);
                ex.ShowDialog();
                return null;
            }
            return tControl;
        }

        /// <summary>
        /// Both radio buttons share one container, so checking either one unchecks the other and
        /// raises this handler, keeping panelOptions in step with the choice.
        /// </summary>
        private void radioEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            panelOptions.Enabled = radioEnable.Checked;
        }

        /// <summary>
        /// A progress form stays open only while FillComputerList runs and is closed before the
        /// selection dialog opens. A chosen name replaces the server text only when the dialog
        /// returns OK. The dialog is disposed afterwards because a form shown with ShowDialog is
        /// not disposed when it closes.
        /// </summary>
        void btnServer_Click(object sender, System.EventArgs e)
        {
            frmSelectComputer f = new frmSelectComputer();

            ProgressFormEx pf = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
            f.FillComputerList();
            pf.CloseIt();

            if (f.ShowDialog(FindForm()) == DialogResult.OK)
            {
                txtServer.Text = f.ComputerName;
            }
            f.Dispose();
        }

        #region Designer generated code

        /// <summary>
        /// Controls docked Top are laid out starting from the last one added, so they are added in
        /// reverse of their screen order: radioDisable, added last, sits at the top, and inside
        /// panelOptions the server row, added late, sits above the password row. winPanel2, docked
        /// left, indents the fields by 16 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Config_Greylist));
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
            this.radioDisable.Location = new System.Drawing.Point(0, 0);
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
            this.radioEnable.Location = new System.Drawing.Point(0, 20);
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
            this.panelOptions.Location = new System.Drawing.Point(0, 40);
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
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(12, 244);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 9;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucStep_Config_Greylist
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelOptions);
            this.Controls.Add(this.radioEnable);
            this.Controls.Add(this.radioDisable);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep_Config_Greylist";
            this.Size = new System.Drawing.Size(576, 288);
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
