#pragma warning disable 1591

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    partial class ucActEmailNotification
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActEmailNotification));
            this.panelAccept_3Ex = new System.Windows.Forms.Panel();
            this.panelAcceptOther = new System.Windows.Forms.Panel();
            this.txtAcceptOther = new Xceed.Editors.WinTextBox();
            this.btnAcceptOther = new Xceed.Editors.WinButton();
            this.panelAcceptOtherRight2 = new System.Windows.Forms.Panel();
            this.panelAcceptOther_Sep1Ex = new System.Windows.Forms.Panel();
            this.panelAcceptOtherAddressEx = new System.Windows.Forms.Panel();
            this.txtAcceptOtherAddress = new Xceed.Editors.WinTextBox();
            this.btnAcceptOtherAddress = new Xceed.Editors.WinButton();
            this.panelAcceptOtherRight1 = new System.Windows.Forms.Panel();
            this.chkAcceptOther = new Xceed.Editors.WinCheckBox();
            this.panelAccept_Left_3 = new System.Windows.Forms.Panel();
            this.panelAcceptAdministrator = new System.Windows.Forms.Panel();
            this.txtAcceptAdministrator = new Xceed.Editors.WinTextBox();
            this.btnAcceptAdministrator = new Xceed.Editors.WinButton();
            this.panelAcceptAdministratorRight = new System.Windows.Forms.Panel();
            this.chkAcceptAdministrator = new Xceed.Editors.WinCheckBox();
            this.panelAccept_Left3_Sep1 = new System.Windows.Forms.Panel();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.panelAccept_1Ex = new System.Windows.Forms.Panel();
            this.panelAcceptRecipient = new System.Windows.Forms.Panel();
            this.txtAcceptRecipient = new Xceed.Editors.WinTextBox();
            this.btnAcceptRecipient = new Xceed.Editors.WinButton();
            this.panelAcceptRecipientRight = new System.Windows.Forms.Panel();
            this.chkAcceptRecipient = new Xceed.Editors.WinCheckBox();
            this.panelAccept_Left_1 = new System.Windows.Forms.Panel();
            this.panelAcceptSender = new System.Windows.Forms.Panel();
            this.txtAcceptSender = new Xceed.Editors.WinTextBox();
            this.btnAcceptSender = new Xceed.Editors.WinButton();
            this.panelAcceptSenderRight = new System.Windows.Forms.Panel();
            this.chkAcceptSender = new Xceed.Editors.WinCheckBox();
            this.panelAccept_Left1_Sep1 = new System.Windows.Forms.Panel();
            this.panelAcceptSep1 = new System.Windows.Forms.Panel();
            this.panelAccept_2Ex = new System.Windows.Forms.Panel();
            this.panelAcceptRecipientManager = new System.Windows.Forms.Panel();
            this.txtAcceptRecipientManager = new Xceed.Editors.WinTextBox();
            this.btnAcceptRecipientManager = new Xceed.Editors.WinButton();
            this.panelAcceptRecipientManagerRight = new System.Windows.Forms.Panel();
            this.chkAcceptRecipientManager = new Xceed.Editors.WinCheckBox();
            this.panelAccept_Left_2 = new System.Windows.Forms.Panel();
            this.panelAcceptSenderManager = new System.Windows.Forms.Panel();
            this.txtAcceptSenderManager = new Xceed.Editors.WinTextBox();
            this.btnAcceptSenderManager = new Xceed.Editors.WinButton();
            this.panelAcceptSenderManagerRight = new System.Windows.Forms.Panel();
            this.chkAcceptSenderManager = new Xceed.Editors.WinCheckBox();
            this.panelAccept_Left2_Sep1 = new System.Windows.Forms.Panel();
            this.panelFrom_Sep1 = new System.Windows.Forms.Panel();
            this.panelAcceptSep2 = new System.Windows.Forms.Panel();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.txtFrom = new Xceed.Editors.WinTextBox();
            this.btnFrom = new Xceed.Editors.WinButton();
            this.lblTo = new System.Windows.Forms.Label();
            this.panelAccept_3Ex.SuspendLayout();
            this.panelAcceptOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptOther)).BeginInit();
            this.txtAcceptOther.SuspendLayout();
            this.panelAcceptOtherAddressEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptOtherAddress)).BeginInit();
            this.txtAcceptOtherAddress.SuspendLayout();
            this.panelAcceptOtherRight1.SuspendLayout();
            this.panelAccept_Left_3.SuspendLayout();
            this.panelAcceptAdministrator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptAdministrator)).BeginInit();
            this.txtAcceptAdministrator.SuspendLayout();
            this.panelAccept_1Ex.SuspendLayout();
            this.panelAcceptRecipient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptRecipient)).BeginInit();
            this.txtAcceptRecipient.SuspendLayout();
            this.panelAccept_Left_1.SuspendLayout();
            this.panelAcceptSender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptSender)).BeginInit();
            this.txtAcceptSender.SuspendLayout();
            this.panelAccept_2Ex.SuspendLayout();
            this.panelAcceptRecipientManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptRecipientManager)).BeginInit();
            this.txtAcceptRecipientManager.SuspendLayout();
            this.panelAccept_Left_2.SuspendLayout();
            this.panelAcceptSenderManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptSenderManager)).BeginInit();
            this.txtAcceptSenderManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrom)).BeginInit();
            this.txtFrom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAccept_3Ex
            // 
            this.panelAccept_3Ex.Controls.Add(this.panelAcceptOther);
            this.panelAccept_3Ex.Controls.Add(this.panelAcceptOther_Sep1Ex);
            this.panelAccept_3Ex.Controls.Add(this.panelAcceptOtherAddressEx);
            this.panelAccept_3Ex.Controls.Add(this.panelAccept_Left_3);
            this.panelAccept_3Ex.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccept_3Ex.Location = new System.Drawing.Point(0, 164);
            this.panelAccept_3Ex.Name = "panelAccept_3Ex";
            this.panelAccept_3Ex.Size = new System.Drawing.Size(600, 48);
            this.panelAccept_3Ex.TabIndex = 58;
            // 
            // panelAcceptOther
            // 
            this.panelAcceptOther.Controls.Add(this.txtAcceptOther);
            this.panelAcceptOther.Controls.Add(this.panelAcceptOtherRight2);
            this.panelAcceptOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAcceptOther.Enabled = false;
            this.panelAcceptOther.Location = new System.Drawing.Point(300, 22);
            this.panelAcceptOther.Name = "panelAcceptOther";
            this.panelAcceptOther.Size = new System.Drawing.Size(300, 20);
            this.panelAcceptOther.TabIndex = 45;
            // 
            // txtAcceptOther
            // 
            // 
            // txtAcceptOther.TextBoxArea
            // 
            this.txtAcceptOther.TextBoxArea.Name = "";
            this.txtAcceptOther.TextBoxArea.ReadOnly = true;
            this.txtAcceptOther.TextBoxArea.TabIndex = 0;
            this.txtAcceptOther.TextBoxArea.TabStop = false;
            this.txtAcceptOther.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.txtAcceptOther.Controls.Add(this.txtAcceptOther.TextBoxArea);
            this.txtAcceptOther.Controls.Add(this.btnAcceptOther);
            this.txtAcceptOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptOther.DropDownButton = null;
            this.txtAcceptOther.Location = new System.Drawing.Point(16, 0);
            this.txtAcceptOther.Name = "txtAcceptOther";
            this.txtAcceptOther.Size = new System.Drawing.Size(284, 20);
            this.txtAcceptOther.TabIndex = 67;
            // 
            // btnAcceptOther
            // 
            this.btnAcceptOther.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptOther.Location = new System.Drawing.Point(258, 0);
            this.btnAcceptOther.Name = "btnAcceptOther";
            this.btnAcceptOther.Size = new System.Drawing.Size(24, 18);
            this.btnAcceptOther.TabIndex = 1;
            this.btnAcceptOther.Text = "...";
            this.btnAcceptOther.Click += new System.EventHandler(this.btnAcceptOther_Click);
            // 
            // panelAcceptOtherRight2
            // 
            this.panelAcceptOtherRight2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptOtherRight2.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptOtherRight2.Name = "panelAcceptOtherRight2";
            this.panelAcceptOtherRight2.Size = new System.Drawing.Size(16, 20);
            this.panelAcceptOtherRight2.TabIndex = 9;
            // 
            // panelAcceptOther_Sep1Ex
            // 
            this.panelAcceptOther_Sep1Ex.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAcceptOther_Sep1Ex.Location = new System.Drawing.Point(300, 20);
            this.panelAcceptOther_Sep1Ex.Name = "panelAcceptOther_Sep1Ex";
            this.panelAcceptOther_Sep1Ex.Size = new System.Drawing.Size(300, 2);
            this.panelAcceptOther_Sep1Ex.TabIndex = 46;
            // 
            // panelAcceptOtherAddressEx
            // 
            this.panelAcceptOtherAddressEx.Controls.Add(this.txtAcceptOtherAddress);
            this.panelAcceptOtherAddressEx.Controls.Add(this.panelAcceptOtherRight1);
            this.panelAcceptOtherAddressEx.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAcceptOtherAddressEx.Location = new System.Drawing.Point(300, 0);
            this.panelAcceptOtherAddressEx.Name = "panelAcceptOtherAddressEx";
            this.panelAcceptOtherAddressEx.Size = new System.Drawing.Size(300, 20);
            this.panelAcceptOtherAddressEx.TabIndex = 44;
            // 
            // txtAcceptOtherAddress
            // 
            // 
            // txtAcceptOtherAddress.TextBoxArea
            // 
            this.txtAcceptOtherAddress.TextBoxArea.Name = "";
            this.txtAcceptOtherAddress.TextBoxArea.SelectOnFocus = true;
            this.txtAcceptOtherAddress.TextBoxArea.TabIndex = 0;
            this.txtAcceptOtherAddress.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.txtAcceptOtherAddress.Controls.Add(this.txtAcceptOtherAddress.TextBoxArea);
            this.txtAcceptOtherAddress.Controls.Add(this.btnAcceptOtherAddress);
            this.txtAcceptOtherAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtAcceptOtherAddress.DropDownButton = null;
            this.txtAcceptOtherAddress.Enabled = false;
            this.txtAcceptOtherAddress.Location = new System.Drawing.Point(80, 0);
            this.txtAcceptOtherAddress.Name = "txtAcceptOtherAddress";
            this.txtAcceptOtherAddress.Size = new System.Drawing.Size(220, 20);
            this.txtAcceptOtherAddress.TabIndex = 61;
            // 
            // btnAcceptOtherAddress
            // 
            this.btnAcceptOtherAddress.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptOtherAddress.Location = new System.Drawing.Point(194, 0);
            this.btnAcceptOtherAddress.Name = "btnAcceptOtherAddress";
            this.btnAcceptOtherAddress.Size = new System.Drawing.Size(24, 18);
            this.btnAcceptOtherAddress.TabIndex = 1;
            this.btnAcceptOtherAddress.Text = "...";
            this.btnAcceptOtherAddress.Click += new System.EventHandler(this.btnAcceptOtherAddress_Click);
            // 
            // panelAcceptOtherRight1
            // 
            this.panelAcceptOtherRight1.Controls.Add(this.chkAcceptOther);
            this.panelAcceptOtherRight1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptOtherRight1.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptOtherRight1.Name = "panelAcceptOtherRight1";
            this.panelAcceptOtherRight1.Size = new System.Drawing.Size(80, 20);
            this.panelAcceptOtherRight1.TabIndex = 10;
            // 
            // chkAcceptOther
            // 
            this.chkAcceptOther.Checked = false;
            this.chkAcceptOther.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAcceptOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAcceptOther.Location = new System.Drawing.Point(0, 0);
            this.chkAcceptOther.Name = "chkAcceptOther";
            this.chkAcceptOther.Size = new System.Drawing.Size(80, 20);
            this.chkAcceptOther.TabIndex = 44;
            this.chkAcceptOther.Text = "Other(s):";
            this.chkAcceptOther.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.chkAcceptOther.CheckedChanged += new System.EventHandler(this.chkAcceptOther_CheckedChanged);
            // 
            // panelAccept_Left_3
            // 
            this.panelAccept_Left_3.Controls.Add(this.panelAcceptAdministrator);
            this.panelAccept_Left_3.Controls.Add(this.chkAcceptAdministrator);
            this.panelAccept_Left_3.Controls.Add(this.panelAccept_Left3_Sep1);
            this.panelAccept_Left_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAccept_Left_3.Location = new System.Drawing.Point(0, 0);
            this.panelAccept_Left_3.Name = "panelAccept_Left_3";
            this.panelAccept_Left_3.Size = new System.Drawing.Size(300, 48);
            this.panelAccept_Left_3.TabIndex = 0;
            // 
            // panelAcceptAdministrator
            // 
            this.panelAcceptAdministrator.Controls.Add(this.txtAcceptAdministrator);
            this.panelAcceptAdministrator.Controls.Add(this.panelAcceptAdministratorRight);
            this.panelAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAcceptAdministrator.Enabled = false;
            this.panelAcceptAdministrator.Location = new System.Drawing.Point(0, 22);
            this.panelAcceptAdministrator.Name = "panelAcceptAdministrator";
            this.panelAcceptAdministrator.Size = new System.Drawing.Size(292, 20);
            this.panelAcceptAdministrator.TabIndex = 43;
            // 
            // txtAcceptAdministrator
            // 
            // 
            // txtAcceptAdministrator.TextBoxArea
            // 
            this.txtAcceptAdministrator.TextBoxArea.Name = "";
            this.txtAcceptAdministrator.TextBoxArea.ReadOnly = true;
            this.txtAcceptAdministrator.TextBoxArea.TabIndex = 0;
            this.txtAcceptAdministrator.TextBoxArea.TabStop = false;
            this.txtAcceptAdministrator.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.txtAcceptAdministrator.Controls.Add(this.txtAcceptAdministrator.TextBoxArea);
            this.txtAcceptAdministrator.Controls.Add(this.btnAcceptAdministrator);
            this.txtAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptAdministrator.DropDownButton = null;
            this.txtAcceptAdministrator.Location = new System.Drawing.Point(16, 0);
            this.txtAcceptAdministrator.Name = "txtAcceptAdministrator";
            this.txtAcceptAdministrator.Size = new System.Drawing.Size(276, 20);
            this.txtAcceptAdministrator.TabIndex = 63;
            // 
            // btnAcceptAdministrator
            // 
            this.btnAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptAdministrator.Location = new System.Drawing.Point(250, 0);
            this.btnAcceptAdministrator.Name = "btnAcceptAdministrator";
            this.btnAcceptAdministrator.Size = new System.Drawing.Size(24, 18);
            this.btnAcceptAdministrator.TabIndex = 1;
            this.btnAcceptAdministrator.Text = "...";
            this.btnAcceptAdministrator.Click += new System.EventHandler(this.btnAcceptAdministrator_Click);
            // 
            // panelAcceptAdministratorRight
            // 
            this.panelAcceptAdministratorRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptAdministratorRight.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptAdministratorRight.Name = "panelAcceptAdministratorRight";
            this.panelAcceptAdministratorRight.Size = new System.Drawing.Size(16, 20);
            this.panelAcceptAdministratorRight.TabIndex = 9;
            // 
            // chkAcceptAdministrator
            // 
            this.chkAcceptAdministrator.Checked = false;
            this.chkAcceptAdministrator.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAcceptAdministrator.Location = new System.Drawing.Point(0, 0);
            this.chkAcceptAdministrator.Name = "chkAcceptAdministrator";
            this.chkAcceptAdministrator.Size = new System.Drawing.Size(292, 22);
            this.chkAcceptAdministrator.TabIndex = 42;
            this.chkAcceptAdministrator.Text = "administrators";
            this.chkAcceptAdministrator.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.chkAcceptAdministrator.CheckedChanged += new System.EventHandler(this.chkAcceptAdministrator_CheckedChanged);
            // 
            // panelAccept_Left3_Sep1
            // 
            this.panelAccept_Left3_Sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAccept_Left3_Sep1.Location = new System.Drawing.Point(292, 0);
            this.panelAccept_Left3_Sep1.Name = "panelAccept_Left3_Sep1";
            this.panelAccept_Left3_Sep1.Size = new System.Drawing.Size(8, 48);
            this.panelAccept_Left3_Sep1.TabIndex = 44;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(36, 256);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(16, 24);
            this.picCaption.TabIndex = 1;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(8, 256);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 0;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // lblFrom
            // 
            this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFrom.Location = new System.Drawing.Point(0, 16);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(600, 16);
            this.lblFrom.TabIndex = 51;
            this.lblFrom.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_LBLFROM";
            // 
            // panelAccept_1Ex
            // 
            this.panelAccept_1Ex.Controls.Add(this.panelAcceptRecipient);
            this.panelAccept_1Ex.Controls.Add(this.chkAcceptRecipient);
            this.panelAccept_1Ex.Controls.Add(this.panelAccept_Left_1);
            this.panelAccept_1Ex.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccept_1Ex.Location = new System.Drawing.Point(0, 72);
            this.panelAccept_1Ex.Name = "panelAccept_1Ex";
            this.panelAccept_1Ex.Size = new System.Drawing.Size(600, 42);
            this.panelAccept_1Ex.TabIndex = 54;
            // 
            // panelAcceptRecipient
            // 
            this.panelAcceptRecipient.Controls.Add(this.txtAcceptRecipient);
            this.panelAcceptRecipient.Controls.Add(this.panelAcceptRecipientRight);
            this.panelAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAcceptRecipient.Enabled = false;
            this.panelAcceptRecipient.Location = new System.Drawing.Point(300, 22);
            this.panelAcceptRecipient.Name = "panelAcceptRecipient";
            this.panelAcceptRecipient.Size = new System.Drawing.Size(300, 20);
            this.panelAcceptRecipient.TabIndex = 44;
            // 
            // txtAcceptRecipient
            // 
            // 
            // txtAcceptRecipient.TextBoxArea
            // 
            this.txtAcceptRecipient.TextBoxArea.Name = "";
            this.txtAcceptRecipient.TextBoxArea.ReadOnly = true;
            this.txtAcceptRecipient.TextBoxArea.TabIndex = 0;
            this.txtAcceptRecipient.TextBoxArea.TabStop = false;
            this.txtAcceptRecipient.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.txtAcceptRecipient.Controls.Add(this.txtAcceptRecipient.TextBoxArea);
            this.txtAcceptRecipient.Controls.Add(this.btnAcceptRecipient);
            this.txtAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptRecipient.DropDownButton = null;
            this.txtAcceptRecipient.Location = new System.Drawing.Point(16, 0);
            this.txtAcceptRecipient.Name = "txtAcceptRecipient";
            this.txtAcceptRecipient.Size = new System.Drawing.Size(284, 20);
            this.txtAcceptRecipient.TabIndex = 65;
            // 
            // btnAcceptRecipient
            // 
            this.btnAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptRecipient.Location = new System.Drawing.Point(258, 0);
            this.btnAcceptRecipient.Name = "btnAcceptRecipient";
            this.btnAcceptRecipient.Size = new System.Drawing.Size(24, 18);
            this.btnAcceptRecipient.TabIndex = 1;
            this.btnAcceptRecipient.Text = "...";
            this.btnAcceptRecipient.Click += new System.EventHandler(this.btnAcceptRecipient_Click);
            // 
            // panelAcceptRecipientRight
            // 
            this.panelAcceptRecipientRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptRecipientRight.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptRecipientRight.Name = "panelAcceptRecipientRight";
            this.panelAcceptRecipientRight.Size = new System.Drawing.Size(16, 20);
            this.panelAcceptRecipientRight.TabIndex = 9;
            // 
            // chkAcceptRecipient
            // 
            this.chkAcceptRecipient.Checked = false;
            this.chkAcceptRecipient.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAcceptRecipient.Location = new System.Drawing.Point(300, 0);
            this.chkAcceptRecipient.Name = "chkAcceptRecipient";
            this.chkAcceptRecipient.Size = new System.Drawing.Size(300, 22);
            this.chkAcceptRecipient.TabIndex = 43;
            this.chkAcceptRecipient.Text = "recipient";
            this.chkAcceptRecipient.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.chkAcceptRecipient.CheckedChanged += new System.EventHandler(this.chkAcceptRecipient_CheckedChanged);
            // 
            // panelAccept_Left_1
            // 
            this.panelAccept_Left_1.Controls.Add(this.panelAcceptSender);
            this.panelAccept_Left_1.Controls.Add(this.chkAcceptSender);
            this.panelAccept_Left_1.Controls.Add(this.panelAccept_Left1_Sep1);
            this.panelAccept_Left_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAccept_Left_1.Location = new System.Drawing.Point(0, 0);
            this.panelAccept_Left_1.Name = "panelAccept_Left_1";
            this.panelAccept_Left_1.Size = new System.Drawing.Size(300, 42);
            this.panelAccept_Left_1.TabIndex = 0;
            // 
            // panelAcceptSender
            // 
            this.panelAcceptSender.Controls.Add(this.txtAcceptSender);
            this.panelAcceptSender.Controls.Add(this.panelAcceptSenderRight);
            this.panelAcceptSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAcceptSender.Enabled = false;
            this.panelAcceptSender.Location = new System.Drawing.Point(0, 22);
            this.panelAcceptSender.Name = "panelAcceptSender";
            this.panelAcceptSender.Size = new System.Drawing.Size(292, 20);
            this.panelAcceptSender.TabIndex = 43;
            // 
            // txtAcceptSender
            // 
            // 
            // txtAcceptSender.TextBoxArea
            // 
            this.txtAcceptSender.TextBoxArea.Name = "";
            this.txtAcceptSender.TextBoxArea.ReadOnly = true;
            this.txtAcceptSender.TextBoxArea.TabIndex = 0;
            this.txtAcceptSender.TextBoxArea.TabStop = false;
            this.txtAcceptSender.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.txtAcceptSender.Controls.Add(this.txtAcceptSender.TextBoxArea);
            this.txtAcceptSender.Controls.Add(this.btnAcceptSender);
            this.txtAcceptSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptSender.DropDownButton = null;
            this.txtAcceptSender.Location = new System.Drawing.Point(16, 0);
            this.txtAcceptSender.Name = "txtAcceptSender";
            this.txtAcceptSender.Size = new System.Drawing.Size(276, 20);
            this.txtAcceptSender.TabIndex = 61;
            // 
            // btnAcceptSender
            // 
            this.btnAcceptSender.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptSender.Location = new System.Drawing.Point(250, 0);
            this.btnAcceptSender.Name = "btnAcceptSender";
            this.btnAcceptSender.Size = new System.Drawing.Size(24, 18);
            this.btnAcceptSender.TabIndex = 1;
            this.btnAcceptSender.Text = "...";
            this.btnAcceptSender.Click += new System.EventHandler(this.btnAcceptSender_Click);
            // 
            // panelAcceptSenderRight
            // 
            this.panelAcceptSenderRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptSenderRight.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptSenderRight.Name = "panelAcceptSenderRight";
            this.panelAcceptSenderRight.Size = new System.Drawing.Size(16, 20);
            this.panelAcceptSenderRight.TabIndex = 9;
            // 
            // chkAcceptSender
            // 
            this.chkAcceptSender.Checked = false;
            this.chkAcceptSender.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAcceptSender.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAcceptSender.Location = new System.Drawing.Point(0, 0);
            this.chkAcceptSender.Name = "chkAcceptSender";
            this.chkAcceptSender.Size = new System.Drawing.Size(292, 22);
            this.chkAcceptSender.TabIndex = 0;
            this.chkAcceptSender.Text = "sender";
            this.chkAcceptSender.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.chkAcceptSender.CheckedChanged += new System.EventHandler(this.chkAcceptSender_CheckedChanged);
            // 
            // panelAccept_Left1_Sep1
            // 
            this.panelAccept_Left1_Sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAccept_Left1_Sep1.Location = new System.Drawing.Point(292, 0);
            this.panelAccept_Left1_Sep1.Name = "panelAccept_Left1_Sep1";
            this.panelAccept_Left1_Sep1.Size = new System.Drawing.Size(8, 42);
            this.panelAccept_Left1_Sep1.TabIndex = 44;
            // 
            // panelAcceptSep1
            // 
            this.panelAcceptSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAcceptSep1.Location = new System.Drawing.Point(0, 160);
            this.panelAcceptSep1.Name = "panelAcceptSep1";
            this.panelAcceptSep1.Size = new System.Drawing.Size(600, 4);
            this.panelAcceptSep1.TabIndex = 55;
            // 
            // panelAccept_2Ex
            // 
            this.panelAccept_2Ex.Controls.Add(this.panelAcceptRecipientManager);
            this.panelAccept_2Ex.Controls.Add(this.chkAcceptRecipientManager);
            this.panelAccept_2Ex.Controls.Add(this.panelAccept_Left_2);
            this.panelAccept_2Ex.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccept_2Ex.Location = new System.Drawing.Point(0, 118);
            this.panelAccept_2Ex.Name = "panelAccept_2Ex";
            this.panelAccept_2Ex.Size = new System.Drawing.Size(600, 42);
            this.panelAccept_2Ex.TabIndex = 56;
            // 
            // panelAcceptRecipientManager
            // 
            this.panelAcceptRecipientManager.Controls.Add(this.txtAcceptRecipientManager);
            this.panelAcceptRecipientManager.Controls.Add(this.panelAcceptRecipientManagerRight);
            this.panelAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAcceptRecipientManager.Enabled = false;
            this.panelAcceptRecipientManager.Location = new System.Drawing.Point(300, 22);
            this.panelAcceptRecipientManager.Name = "panelAcceptRecipientManager";
            this.panelAcceptRecipientManager.Size = new System.Drawing.Size(300, 20);
            this.panelAcceptRecipientManager.TabIndex = 45;
            // 
            // txtAcceptRecipientManager
            // 
            // 
            // txtAcceptRecipientManager.TextBoxArea
            // 
            this.txtAcceptRecipientManager.TextBoxArea.Name = "";
            this.txtAcceptRecipientManager.TextBoxArea.ReadOnly = true;
            this.txtAcceptRecipientManager.TextBoxArea.TabIndex = 0;
            this.txtAcceptRecipientManager.TextBoxArea.TabStop = false;
            this.txtAcceptRecipientManager.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.txtAcceptRecipientManager.Controls.Add(this.txtAcceptRecipientManager.TextBoxArea);
            this.txtAcceptRecipientManager.Controls.Add(this.btnAcceptRecipientManager);
            this.txtAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptRecipientManager.DropDownButton = null;
            this.txtAcceptRecipientManager.Location = new System.Drawing.Point(16, 0);
            this.txtAcceptRecipientManager.Name = "txtAcceptRecipientManager";
            this.txtAcceptRecipientManager.Size = new System.Drawing.Size(284, 20);
            this.txtAcceptRecipientManager.TabIndex = 66;
            // 
            // btnAcceptRecipientManager
            // 
            this.btnAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptRecipientManager.Location = new System.Drawing.Point(258, 0);
            this.btnAcceptRecipientManager.Name = "btnAcceptRecipientManager";
            this.btnAcceptRecipientManager.Size = new System.Drawing.Size(24, 18);
            this.btnAcceptRecipientManager.TabIndex = 1;
            this.btnAcceptRecipientManager.Text = "...";
            this.btnAcceptRecipientManager.Click += new System.EventHandler(this.btnAcceptRecipientManager_Click);
            // 
            // panelAcceptRecipientManagerRight
            // 
            this.panelAcceptRecipientManagerRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptRecipientManagerRight.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptRecipientManagerRight.Name = "panelAcceptRecipientManagerRight";
            this.panelAcceptRecipientManagerRight.Size = new System.Drawing.Size(16, 20);
            this.panelAcceptRecipientManagerRight.TabIndex = 9;
            // 
            // chkAcceptRecipientManager
            // 
            this.chkAcceptRecipientManager.Checked = false;
            this.chkAcceptRecipientManager.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAcceptRecipientManager.Location = new System.Drawing.Point(300, 0);
            this.chkAcceptRecipientManager.Name = "chkAcceptRecipientManager";
            this.chkAcceptRecipientManager.Size = new System.Drawing.Size(300, 22);
            this.chkAcceptRecipientManager.TabIndex = 44;
            this.chkAcceptRecipientManager.Text = "recipient manager";
            this.chkAcceptRecipientManager.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.chkAcceptRecipientManager.CheckedChanged += new System.EventHandler(this.chkAcceptRecipientManager_CheckedChanged);
            // 
            // panelAccept_Left_2
            // 
            this.panelAccept_Left_2.Controls.Add(this.panelAcceptSenderManager);
            this.panelAccept_Left_2.Controls.Add(this.chkAcceptSenderManager);
            this.panelAccept_Left_2.Controls.Add(this.panelAccept_Left2_Sep1);
            this.panelAccept_Left_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAccept_Left_2.Location = new System.Drawing.Point(0, 0);
            this.panelAccept_Left_2.Name = "panelAccept_Left_2";
            this.panelAccept_Left_2.Size = new System.Drawing.Size(300, 42);
            this.panelAccept_Left_2.TabIndex = 0;
            // 
            // panelAcceptSenderManager
            // 
            this.panelAcceptSenderManager.Controls.Add(this.txtAcceptSenderManager);
            this.panelAcceptSenderManager.Controls.Add(this.panelAcceptSenderManagerRight);
            this.panelAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAcceptSenderManager.Enabled = false;
            this.panelAcceptSenderManager.Location = new System.Drawing.Point(0, 22);
            this.panelAcceptSenderManager.Name = "panelAcceptSenderManager";
            this.panelAcceptSenderManager.Size = new System.Drawing.Size(292, 20);
            this.panelAcceptSenderManager.TabIndex = 43;
            // 
            // txtAcceptSenderManager
            // 
            // 
            // txtAcceptSenderManager.TextBoxArea
            // 
            this.txtAcceptSenderManager.TextBoxArea.Name = "";
            this.txtAcceptSenderManager.TextBoxArea.ReadOnly = true;
            this.txtAcceptSenderManager.TextBoxArea.TabIndex = 0;
            this.txtAcceptSenderManager.TextBoxArea.TabStop = false;
            this.txtAcceptSenderManager.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.txtAcceptSenderManager.Controls.Add(this.txtAcceptSenderManager.TextBoxArea);
            this.txtAcceptSenderManager.Controls.Add(this.btnAcceptSenderManager);
            this.txtAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptSenderManager.DropDownButton = null;
            this.txtAcceptSenderManager.Location = new System.Drawing.Point(16, 0);
            this.txtAcceptSenderManager.Name = "txtAcceptSenderManager";
            this.txtAcceptSenderManager.Size = new System.Drawing.Size(276, 20);
            this.txtAcceptSenderManager.TabIndex = 62;
            // 
            // btnAcceptSenderManager
            // 
            this.btnAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptSenderManager.Location = new System.Drawing.Point(250, 0);
            this.btnAcceptSenderManager.Name = "btnAcceptSenderManager";
            this.btnAcceptSenderManager.Size = new System.Drawing.Size(24, 18);
            this.btnAcceptSenderManager.TabIndex = 1;
            this.btnAcceptSenderManager.Text = "...";
            this.btnAcceptSenderManager.Click += new System.EventHandler(this.btnAcceptSenderManager_Click);
            // 
            // panelAcceptSenderManagerRight
            // 
            this.panelAcceptSenderManagerRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptSenderManagerRight.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptSenderManagerRight.Name = "panelAcceptSenderManagerRight";
            this.panelAcceptSenderManagerRight.Size = new System.Drawing.Size(16, 20);
            this.panelAcceptSenderManagerRight.TabIndex = 9;
            // 
            // chkAcceptSenderManager
            // 
            this.chkAcceptSenderManager.Checked = false;
            this.chkAcceptSenderManager.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAcceptSenderManager.Location = new System.Drawing.Point(0, 0);
            this.chkAcceptSenderManager.Name = "chkAcceptSenderManager";
            this.chkAcceptSenderManager.Size = new System.Drawing.Size(292, 22);
            this.chkAcceptSenderManager.TabIndex = 42;
            this.chkAcceptSenderManager.Text = "sender manager";
            this.chkAcceptSenderManager.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.chkAcceptSenderManager.CheckedChanged += new System.EventHandler(this.chkAcceptSenderManager_CheckedChanged);
            // 
            // panelAccept_Left2_Sep1
            // 
            this.panelAccept_Left2_Sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAccept_Left2_Sep1.Location = new System.Drawing.Point(292, 0);
            this.panelAccept_Left2_Sep1.Name = "panelAccept_Left2_Sep1";
            this.panelAccept_Left2_Sep1.Size = new System.Drawing.Size(8, 42);
            this.panelAccept_Left2_Sep1.TabIndex = 44;
            // 
            // panelFrom_Sep1
            // 
            this.panelFrom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFrom_Sep1.Location = new System.Drawing.Point(0, 52);
            this.panelFrom_Sep1.Name = "panelFrom_Sep1";
            this.panelFrom_Sep1.Size = new System.Drawing.Size(600, 4);
            this.panelFrom_Sep1.TabIndex = 53;
            // 
            // panelAcceptSep2
            // 
            this.panelAcceptSep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAcceptSep2.Location = new System.Drawing.Point(0, 114);
            this.panelAcceptSep2.Name = "panelAcceptSep2";
            this.panelAcceptSep2.Size = new System.Drawing.Size(600, 4);
            this.panelAcceptSep2.TabIndex = 57;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(600, 16);
            this.panelOptionsTop.TabIndex = 59;
            // 
            // txtFrom
            // 
            // 
            // txtFrom.TextBoxArea
            // 
            this.txtFrom.TextBoxArea.Name = "";
            this.txtFrom.TextBoxArea.SelectOnFocus = true;
            this.txtFrom.TextBoxArea.TabIndex = 0;
            this.txtFrom.UIStyle = Xceed.UI.UIStyle.OfficeXP;
            this.txtFrom.Controls.Add(this.txtFrom.TextBoxArea);
            this.txtFrom.Controls.Add(this.btnFrom);
            this.txtFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFrom.DropDownButton = null;
            this.txtFrom.Location = new System.Drawing.Point(0, 32);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(600, 20);
            this.txtFrom.TabIndex = 0;
            // 
            // btnFrom
            // 
            this.btnFrom.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFrom.Location = new System.Drawing.Point(574, 0);
            this.btnFrom.Name = "btnFrom";
            this.btnFrom.Size = new System.Drawing.Size(24, 18);
            this.btnFrom.TabIndex = 1;
            this.btnFrom.Text = "...";
            this.btnFrom.Click += new System.EventHandler(this.btnFromBrowse_Click);
            // 
            // lblTo
            // 
            this.lblTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTo.Location = new System.Drawing.Point(0, 56);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(600, 16);
            this.lblTo.TabIndex = 60;
            this.lblTo.Text = "to";
            // 
            // ucActEmailNotification
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelAccept_3Ex);
            this.Controls.Add(this.panelAcceptSep1);
            this.Controls.Add(this.panelAccept_2Ex);
            this.Controls.Add(this.panelAcceptSep2);
            this.Controls.Add(this.panelAccept_1Ex);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.panelFrom_Sep1);
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.panelOptionsTop);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "ucActEmailNotification";
            this.Size = new System.Drawing.Size(600, 296);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            this.panelAccept_3Ex.ResumeLayout(false);
            this.panelAcceptOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptOther)).EndInit();
            this.txtAcceptOther.ResumeLayout(false);
            this.panelAcceptOtherAddressEx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptOtherAddress)).EndInit();
            this.txtAcceptOtherAddress.ResumeLayout(false);
            this.panelAcceptOtherRight1.ResumeLayout(false);
            this.panelAccept_Left_3.ResumeLayout(false);
            this.panelAcceptAdministrator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptAdministrator)).EndInit();
            this.txtAcceptAdministrator.ResumeLayout(false);
            this.panelAccept_1Ex.ResumeLayout(false);
            this.panelAcceptRecipient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptRecipient)).EndInit();
            this.txtAcceptRecipient.ResumeLayout(false);
            this.panelAccept_Left_1.ResumeLayout(false);
            this.panelAcceptSender.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptSender)).EndInit();
            this.txtAcceptSender.ResumeLayout(false);
            this.panelAccept_2Ex.ResumeLayout(false);
            this.panelAcceptRecipientManager.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptRecipientManager)).EndInit();
            this.txtAcceptRecipientManager.ResumeLayout(false);
            this.panelAccept_Left_2.ResumeLayout(false);
            this.panelAcceptSenderManager.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptSenderManager)).EndInit();
            this.txtAcceptSenderManager.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFrom)).EndInit();
            this.txtFrom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
#pragma warning disable 1591
