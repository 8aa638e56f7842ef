/*
 * Shows a modal dialog where the user picks an import source and a destination database. The
 * source is either a file chosen through a file dialog, or a public or mailbox folder browsed on a
 * server. The destination is the legitimate or the spam messages database. After the caller's
 * ShowDialog returns OK, it reads the read-only properties for the choices and the public fields
 * for the server login details. Those details are filled only by the path browse button once a
 * folder is picked, and they are cleared whenever the folder kind changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Editors;
using System.IO;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmImportOptions : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelCaption_Sep1;
        private System.Windows.Forms.Panel panelCaption_Sep2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelParameters;
        private System.Windows.Forms.Panel panelFile;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton radioSpam;
        private System.Windows.Forms.RadioButton radioLegitimate;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton radioCSV;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.Panel panelIS;
        private System.Windows.Forms.Panel panelCSV;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioPubFolder;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.RadioButton radioIS;
        private System.Windows.Forms.RadioButton radioMailbox;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label lblTitleDesc;
        private System.Windows.Forms.Label lblTitle;
        private WinTextBox txtFile;
        private WinButton btnFile;
        private WinTextBox txtPath;
        private WinButton btnPath;
        private WinPanel panelButtons;
        private WinButton btnOK;
        private System.Windows.Forms.Panel panelButtonsSep1;
        private WinButton btnCancel;
        private WinButton btnHelp;
        private WinPanel panelButtonsTop1;
        private System.Windows.Forms.Panel panelButtonsTop2;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Supplies the computer whose IP and object feed the login and folder browser dialogs; it
        /// is only dereferenced in btnPath_Click, so a null argument fails when the path button is
        /// clicked, not at construction.
        /// </summary>
        private Utils.PP_Folder Folder = null;
        /// <summary>
        /// GotCredentials and the fields below are set together in btnPath_Click only after a
        /// folder is chosen, and reset to false or empty by radioPubFolder_CheckedChanged.
        /// </summary>
        public bool GotCredentials = false;
        public string Server     = "";
        public string Mailbox    = "";
        public string UserName   = "";
        public string UserDomain = "";
        public string UserPassword = "";
        public bool   UseSSL     = false;
        public bool   UseNTLM    = false;

        public frmImportOptions(PP_Folder Folder)
        {
            // Must run first, because the lines below set Text on controls it creates.
            InitializeComponent(); 
            
            ResourceUtils.UpdateFont(this);

            this.Folder = Folder;

            this.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_CAPTION");
            lblTitle.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_LBLTITLE");
            lblTitleDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_LBLTITLEDESC");
            lblSource.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_LBLSOURCE");
            radioCSV.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_RADIOCSV");
            lblFilename.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_LBLFILENAME");
            btnFile.Text = ResourceUtils.GetString("BTN_BROWSE");
            radioIS.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_RADIOIS");
            radioPubFolder.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_PUBFLD"); 
            radioMailbox.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_MAILBOX");
            lblPath.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_LBLPATH");
            btnPath.Text = ResourceUtils.GetString("BTN_BROWSE");
            lblDestination.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_LBLDESTINATIONDB");
            radioLegitimate.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_RADIOLEGITIMATE");
            radioSpam.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_RADIOSPAM");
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
        /// radioCSV and radioIS share panel9, so they form one group; false here means the
        /// information store path is the source.
        /// </summary>
        public bool ImportCSV
        {
            get { return radioCSV.Checked; }
        }

        public string Path
        {
            get { return txtPath.Text; }
        }

        public string Filename
        {
            get { return txtFile.Text; }
        }

        /// <summary>
        /// radioLegitimate and radioSpam share panel7 and radioLegitimate starts checked, so false
        /// normally means the spam database.
        /// </summary>
        public bool Legitimate
        {
            get { return radioLegitimate.Checked; }
        }

        /// <summary>
        /// radioPubFolder and radioMailbox share panelIS, so false means a mailbox folder.
        /// </summary>
        public bool ImportFromPublicFolder
        {
            get { return radioPubFolder.Checked; }
        }

        private void btnFile_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            d.Title = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_IMPORT_TITLE");
            d.Filter = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_IMPORT_FILTER");
            d.Multiselect = false;
            // The dialog refuses names of missing files, but txtFile can still be edited by hand,
            // so Filename may not point to an existing file.
            d.CheckFileExists = true;
            if (d.ShowDialog(this) == DialogResult.OK)
            {
                txtFile.Text = d.FileName;
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Each failed check shows an information box and returns without setting DialogResult,
            // so the dialog stays open for correction.
            if (!radioSpam.Checked && !radioLegitimate.Checked)
            {
                MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_VALIDATION_NODATABASESELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;               
            }
            // Only the field for the selected source is required; text left in the other source's
            // box is not checked.
            if (radioCSV.Checked && txtFile.Text.Length == 0)
            {
                MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_VALIDATION_NOFILESELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;               
            }
            if (radioIS.Checked && txtPath.Text.Length == 0)
            {
                MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_VALIDATION_NOPATHSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;               
            }

            // The caller's ShowDialog returns this value; btnCancel has DialogResult Cancel set in
            // the designer, so cancelling skips these checks.
            DialogResult = DialogResult.OK;      
            Close();
        }

        /// <summary>
        /// Wired only to radioCSV, but that button raises CheckedChanged both when it is checked
        /// and when it is unchecked, so selecting radioIS also runs this and swaps which panel is
        /// enabled.
        /// </summary>
        private void radioCSV_CheckedChanged(object sender, System.EventArgs e)
        {
            panelCSV.Enabled = radioCSV.Checked;
            panelIS.Enabled = radioIS.Checked;
        }

        private void btnPath_Click(object sender, System.EventArgs e)
        {
            // The login dialog's server is prefilled from the folder's computer IP, and the form
            // authentication option is hidden; the entered values are read back from f after OK.
            frmMailBoxLoginEx f = new frmMailBoxLoginEx(true, radioMailbox.Checked);
            f.Server = Folder.Component.Computer.IP;
            f.ShowUseFormAuth = false;

            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // FillList loads the folder list from the server with the login details, the
                // public or mailbox choice, and the SSL and NTLM flags; it returns false and sets
                // errstring on failure.
                frmBrowseForPublicFolderWebDav dlg  = new  frmBrowseForPublicFolderWebDav(Folder.Component.Computer, f.UserName, f.Password);
                // prog is closed with CloseIt in both branches right after FillList returns,
                // before the browser or the error box is shown.
                ProgressFormEx                 prog = new  ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
                string                         errstring = "";

                if (dlg.FillList(f.Server, f.UserDomain, f.UserName, f.Password, f.Mailbox, radioPubFolder.Checked, f.UseSSL, f.UseNTLM, out errstring))
                {
                    prog.CloseIt();

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // Login details are copied only when a folder is picked; cancelling the
                        // browser keeps the earlier values and the earlier txtPath.
                        GotCredentials = true;
                        Server     = f.Server;
                        Mailbox    = f.Mailbox;
                        UserName   = f.UserName;
                        UserDomain = f.UserDomain;
                        UserPassword = f.Password; 
                        UseSSL     = f.UseSSL;
                        UseNTLM    = f.UseNTLM;

                        txtPath.Text = dlg.Path;
                    }
                }
                else
                {
                    prog.CloseIt();

                    // errstring from FillList is passed to the resource string as an argument for
                    // the error message.
                    MessageBox.Show(this, ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_ERR_READLIST", errstring), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the named help topic with this form as the owner.
            HelpUtils.ShowHelp(this, "BayesianFileImport.htm");
        }

        /// <summary>
        /// Both radio buttons in panelIS change radioPubFolder's Checked value, so this runs on
        /// every switch between public folder and mailbox. A path and login details browsed for one
        /// kind are dropped, and btnOK then asks for a new path if the information store is the
        /// source.
        /// </summary>
        private void radioPubFolder_CheckedChanged(object sender, System.EventArgs e)
        {
            GotCredentials = false;
            UserName       = "";
            UserDomain     = "";
            UserPassword   = ""; 
            UseSSL         = false;
            UseNTLM        = false;
            Server         = "";
            Mailbox        = "";

            txtPath.Text = "";
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Sets the start state that the handlers and properties depend on: radioCSV,
        /// radioLegitimate and radioPubFolder start checked, and panelIS starts disabled to match
        /// radioCSV. AcceptButton makes Enter run btnOK_Click and its checks, while CancelButton
        /// makes Escape close the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmImportOptions));
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblTitleDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelParameters = new System.Windows.Forms.Panel();
            this.panelButtons = new Xceed.Editors.WinPanel();
            this.btnOK = new Xceed.Editors.WinButton();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Xceed.Editors.WinButton();
            this.btnHelp = new Xceed.Editors.WinButton();
            this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
            this.panelButtonsTop2 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.radioSpam = new System.Windows.Forms.RadioButton();
            this.radioLegitimate = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblDestination = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panelIS = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.txtPath = new Xceed.Editors.WinTextBox();
            this.btnPath = new Xceed.Editors.WinButton();
            this.lblPath = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioMailbox = new System.Windows.Forms.RadioButton();
            this.radioPubFolder = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioIS = new System.Windows.Forms.RadioButton();
            this.panelCSV = new System.Windows.Forms.Panel();
            this.panelFile = new System.Windows.Forms.Panel();
            this.txtFile = new Xceed.Editors.WinTextBox();
            this.btnFile = new Xceed.Editors.WinButton();
            this.lblFilename = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioCSV = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblSource = new System.Windows.Forms.Label();
            this.panelCaption.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelParameters.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panelIS.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath)).BeginInit();
            this.txtPath.SuspendLayout();
            this.panelCSV.SuspendLayout();
            this.panelFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).BeginInit();
            this.txtFile.SuspendLayout();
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
            this.panelCaption.Size = new System.Drawing.Size(532, 40);
            this.panelCaption.TabIndex = 4;
            // 
            // lblTitleDesc
            // 
            this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
            this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(500, 16);
            this.lblTitleDesc.TabIndex = 16;
            this.lblTitleDesc.Text = "[description]";
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 20);
            this.lblTitle.TabIndex = 17;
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
            this.panelCaption_Sep1.Size = new System.Drawing.Size(532, 1);
            this.panelCaption_Sep1.TabIndex = 2;
            // 
            // panelCaption_Sep2
            // 
            this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
            this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
            this.panelCaption_Sep2.Name = "panelCaption_Sep2";
            this.panelCaption_Sep2.Size = new System.Drawing.Size(532, 1);
            this.panelCaption_Sep2.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelParameters);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.DockPadding.Left = 10;
            this.panel1.DockPadding.Right = 10;
            this.panel1.DockPadding.Top = 10;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(532, 298);
            this.panel1.TabIndex = 5;
            // 
            // panelParameters
            // 
            this.panelParameters.AutoScroll = true;
            this.panelParameters.Controls.Add(this.panelButtons);
            this.panelParameters.Controls.Add(this.panel7);
            this.panelParameters.Controls.Add(this.panel9);
            this.panelParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelParameters.DockPadding.Bottom = 2;
            this.panelParameters.Location = new System.Drawing.Point(10, 10);
            this.panelParameters.Name = "panelParameters";
            this.panelParameters.Size = new System.Drawing.Size(512, 288);
            this.panelParameters.TabIndex = 4;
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
            this.panelButtons.Location = new System.Drawing.Point(0, 257);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(512, 29);
            this.panelButtons.TabIndex = 99;
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(324, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtonsSep1
            // 
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonsSep1.Location = new System.Drawing.Point(416, 5);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
            this.panelButtonsSep1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(420, 5);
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
            this.panelButtonsTop1.Size = new System.Drawing.Size(512, 4);
            this.panelButtonsTop1.TabIndex = 0;
            // 
            // panelButtonsTop2
            // 
            this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop2.Name = "panelButtonsTop2";
            this.panelButtonsTop2.Size = new System.Drawing.Size(512, 1);
            this.panelButtonsTop2.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.radioSpam);
            this.panel7.Controls.Add(this.radioLegitimate);
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.lblDestination);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 184);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(512, 60);
            this.panel7.TabIndex = 15;
            // 
            // radioSpam
            // 
            this.radioSpam.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioSpam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioSpam.Location = new System.Drawing.Point(12, 36);
            this.radioSpam.Name = "radioSpam";
            this.radioSpam.Size = new System.Drawing.Size(500, 20);
            this.radioSpam.TabIndex = 2;
            this.radioSpam.Text = "import spam messages";
            // 
            // radioLegitimate
            // 
            this.radioLegitimate.Checked = true;
            this.radioLegitimate.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioLegitimate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioLegitimate.Location = new System.Drawing.Point(12, 16);
            this.radioLegitimate.Name = "radioLegitimate";
            this.radioLegitimate.Size = new System.Drawing.Size(500, 20);
            this.radioLegitimate.TabIndex = 3;
            this.radioLegitimate.TabStop = true;
            this.radioLegitimate.Text = "import legitimate messages";
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(0, 16);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(12, 44);
            this.panel8.TabIndex = 5;
            // 
            // lblDestination
            // 
            this.lblDestination.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDestination.Location = new System.Drawing.Point(0, 0);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(512, 16);
            this.lblDestination.TabIndex = 4;
            this.lblDestination.Text = "destination:";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panelIS);
            this.panel9.Controls.Add(this.radioIS);
            this.panel9.Controls.Add(this.panelCSV);
            this.panel9.Controls.Add(this.radioCSV);
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Controls.Add(this.lblSource);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(512, 184);
            this.panel9.TabIndex = 0;
            // 
            // panelIS
            // 
            this.panelIS.Controls.Add(this.panel6);
            this.panelIS.Controls.Add(this.panel5);
            this.panelIS.Controls.Add(this.radioMailbox);
            this.panelIS.Controls.Add(this.radioPubFolder);
            this.panelIS.Controls.Add(this.panel3);
            this.panelIS.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelIS.Enabled = false;
            this.panelIS.Location = new System.Drawing.Point(12, 96);
            this.panelIS.Name = "panelIS";
            this.panelIS.Size = new System.Drawing.Size(500, 84);
            this.panelIS.TabIndex = 19;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel12);
            this.panel6.Controls.Add(this.lblPath);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(12, 44);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(488, 40);
            this.panel6.TabIndex = 22;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.txtPath);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 16);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(488, 21);
            this.panel12.TabIndex = 10;
            // 
            // txtPath
            // 
            this.txtPath.Controls.Add(this.txtPath.TextBoxArea);
            this.txtPath.Controls.Add(this.btnPath);
            this.txtPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPath.DropDownButton = null;
            this.txtPath.Location = new System.Drawing.Point(0, 0);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(488, 20);
            this.txtPath.TabIndex = 1;
            this.txtPath.TextBoxArea.Name = "";
            this.txtPath.TextBoxArea.SelectOnFocus = true;
            this.txtPath.TextBoxArea.TabIndex = 0;
            this.txtPath.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            // 
            // btnPath
            // 
            this.btnPath.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPath.Location = new System.Drawing.Point(462, 0);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(24, 18);
            this.btnPath.TabIndex = 1;
            this.btnPath.Text = "...";
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // lblPath
            // 
            this.lblPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPath.Location = new System.Drawing.Point(0, 0);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(488, 16);
            this.lblPath.TabIndex = 18;
            this.lblPath.Text = "specify path:";
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(12, 40);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(488, 4);
            this.panel5.TabIndex = 21;
            // 
            // radioMailbox
            // 
            this.radioMailbox.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioMailbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioMailbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioMailbox.Location = new System.Drawing.Point(12, 20);
            this.radioMailbox.Name = "radioMailbox";
            this.radioMailbox.Size = new System.Drawing.Size(488, 20);
            this.radioMailbox.TabIndex = 20;
            this.radioMailbox.Text = "import from mailbox folder";
            // 
            // radioPubFolder
            // 
            this.radioPubFolder.Checked = true;
            this.radioPubFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioPubFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioPubFolder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioPubFolder.Location = new System.Drawing.Point(12, 0);
            this.radioPubFolder.Name = "radioPubFolder";
            this.radioPubFolder.Size = new System.Drawing.Size(488, 20);
            this.radioPubFolder.TabIndex = 19;
            this.radioPubFolder.TabStop = true;
            this.radioPubFolder.Text = "import from public folder";
            this.radioPubFolder.CheckedChanged += new System.EventHandler(this.radioPubFolder_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(12, 84);
            this.panel3.TabIndex = 18;
            // 
            // radioIS
            // 
            this.radioIS.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioIS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioIS.Location = new System.Drawing.Point(12, 76);
            this.radioIS.Name = "radioIS";
            this.radioIS.Size = new System.Drawing.Size(500, 20);
            this.radioIS.TabIndex = 18;
            this.radioIS.Text = "import from information store";
            // 
            // panelCSV
            // 
            this.panelCSV.Controls.Add(this.panelFile);
            this.panelCSV.Controls.Add(this.lblFilename);
            this.panelCSV.Controls.Add(this.panel4);
            this.panelCSV.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCSV.Location = new System.Drawing.Point(12, 36);
            this.panelCSV.Name = "panelCSV";
            this.panelCSV.Size = new System.Drawing.Size(500, 40);
            this.panelCSV.TabIndex = 17;
            // 
            // panelFile
            // 
            this.panelFile.Controls.Add(this.txtFile);
            this.panelFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFile.Location = new System.Drawing.Point(12, 16);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(488, 21);
            this.panelFile.TabIndex = 10;
            // 
            // txtFile
            // 
            this.txtFile.Controls.Add(this.txtFile.TextBoxArea);
            this.txtFile.Controls.Add(this.btnFile);
            this.txtFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFile.DropDownButton = null;
            this.txtFile.Location = new System.Drawing.Point(0, 0);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(488, 20);
            this.txtFile.TabIndex = 1;
            this.txtFile.TextBoxArea.Name = "";
            this.txtFile.TextBoxArea.SelectOnFocus = true;
            this.txtFile.TextBoxArea.TabIndex = 0;
            this.txtFile.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            // 
            // btnFile
            // 
            this.btnFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFile.Location = new System.Drawing.Point(462, 0);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(24, 18);
            this.btnFile.TabIndex = 1;
            this.btnFile.Text = "...";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // lblFilename
            // 
            this.lblFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFilename.Location = new System.Drawing.Point(12, 0);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(488, 16);
            this.lblFilename.TabIndex = 18;
            this.lblFilename.Text = "select file to import from:";
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(12, 40);
            this.panel4.TabIndex = 17;
            // 
            // radioCSV
            // 
            this.radioCSV.Checked = true;
            this.radioCSV.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioCSV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioCSV.Location = new System.Drawing.Point(12, 16);
            this.radioCSV.Name = "radioCSV";
            this.radioCSV.Size = new System.Drawing.Size(500, 20);
            this.radioCSV.TabIndex = 12;
            this.radioCSV.TabStop = true;
            this.radioCSV.Text = "import from csv file";
            this.radioCSV.CheckedChanged += new System.EventHandler(this.radioCSV_CheckedChanged);
            // 
            // panel10
            // 
            this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel10.Location = new System.Drawing.Point(0, 16);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(12, 168);
            this.panel10.TabIndex = 14;
            // 
            // lblSource
            // 
            this.lblSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSource.Location = new System.Drawing.Point(0, 0);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(512, 16);
            this.lblSource.TabIndex = 13;
            this.lblSource.Text = "source:";
            // 
            // frmImportOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(532, 353);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelCaption);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(540, 380);
            this.Name = "frmImportOptions";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmImportOptions";
            this.panelCaption.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelParameters.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panelIS.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPath)).EndInit();
            this.txtPath.ResumeLayout(false);
            this.panelCSV.ResumeLayout(false);
            this.panelFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).EndInit();
            this.txtFile.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
