/*
 * Shows a message's sender and recipients and lets the user choose three delivery options: add the
 * sender to the email whitelist, add the sender's IP to the IP whitelist, and process the
 * following rules. The constructor localizes the texts, loads the three checkbox states from
 * per-user registry values and fills the sender label and recipient list. Callers can hide the
 * anti-spam group or the rule group through the Show properties before displaying the form. OK
 * writes the three choices back to the registry, while Cancel has no handler here and saves
 * nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Web;
using System.Data;
using System.Data.OleDb;
using System.Management;

using Microsoft.Win32;
using Active = System.DirectoryServices.ActiveDirectory;

using Xceed.Editors;
using Xceed.UI;

using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using Redemption;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmDeliverOptionsEx : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private Xceed.Editors.WinCheckBox chkEmailWhitelist;
		private Xceed.Editors.WinCheckBox chkIPWhitelist;
		private System.Windows.Forms.Label lblAntispam;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Label lblRule;
		private Xceed.Editors.WinCheckBox chkProcessFollowing;
		private System.Windows.Forms.Label lblDeliverMessageFrom;
		private System.Windows.Forms.Label lblDeliverTo;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Label lblSender;
		private System.Windows.Forms.ListBox listRecipients;
		private System.Windows.Forms.Panel panelRecipientButtons;
		private Xceed.Editors.WinButton btnAddUser;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinButton btnRemoveUser;
		private System.Windows.Forms.Panel panelUsers_sep1;
		private System.Windows.Forms.Panel panelSep2;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public frmDeliverOptionsEx(string Sender, string[] Recipients)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Localize text
			//
			QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);

			this.Text					= ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_CAPTION");
			lblTitle.Text				= ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_LBLTITLE");
			lblTitleDesc.Text			= ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_LBLTITLEDESC");

			lblAntispam.Text			= ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_LBLANTISPAM");
			chkEmailWhitelist.Text		= ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_CHKEMAILWHITELIST");
			chkIPWhitelist.Text			= ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_CHKIPWHITELIST");

			lblRule.Text				= ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_LBRULE");
			chkProcessFollowing.Text	= ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_CHKPROCESSFOLLOWING");

			btnOK.Text					= ResourceUtils.GetString("BTN_OK");
			btnCancel.Text				= ResourceUtils.GetString("BTN_CANCEL");
			btnHelp.Text				= ResourceUtils.GetString("BTN_HELP");

			// Each value is read as an integer with a default of 0, so an absent value leaves its
			// box unchecked and only an exact 1 checks it. Assigning through the properties sets
			// the checkboxes directly.
			this.AddToEmailWhitelist	= (RegUtils.GetPPCurrentUserInt("FldOptAddEmailWhitelist", 0) == 1);
			this.AddToIPWhitelist		= (RegUtils.GetPPCurrentUserInt("FldOptAddIPWhitelist", 0) == 1);
			this.ProcessFollowingRules	= (RegUtils.GetPPCurrentUserInt("FldOptProcRules", 0) == 1);

			lblSender.Text				= Sender;
			// An empty array leaves the list empty, and a null array throws when the foreach
			// starts. Entries are added in array order, and duplicates are kept.
			foreach (string Recipient in Recipients)
			{
				this.listRecipients.Items.Add(Recipient);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true. The base form disposes
			// its child controls.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		public bool ShowAntiSpamOptions
		{
			// The getter reports only the label's visibility, so it stays accurate only while the
			// setter is the sole way these controls are shown or hidden.
			get { return lblAntispam.Visible; }
			set
			{
				lblAntispam.Visible			= value;
				chkEmailWhitelist.Visible	= value;
				chkIPWhitelist.Visible		= value;
			}
		}

		public bool ShowRuleOptions
		{
			get { return lblRule.Visible; }
			set
			{
				// The spacer panel is hidden with the rule group so that no empty gap is left
				// where the group was.
				panelSep1.Visible			= value;
				lblRule.Visible				= value;
				chkProcessFollowing.Visible	= value;
			}
		}

		/// <summary>
		/// These three properties hold no state of their own and read the checkboxes live. After
		/// ShowDialog returns they reflect the user's final choices for as long as the form is not
		/// disposed.
		/// </summary>
		public bool AddToEmailWhitelist
		{
			get { return chkEmailWhitelist.Checked; }
			set { chkEmailWhitelist.Checked = value; }
		}

		public bool AddToIPWhitelist
		{
			get { return chkIPWhitelist.Checked; }
			set { chkIPWhitelist.Checked = value; }
		}

		public bool ProcessFollowingRules
		{
			get { return chkProcessFollowing.Checked; }
			set { chkProcessFollowing.Checked = value; }
		}

		/// <summary>
		/// Runs on Click; because btnOK.DialogResult is OK, the modal dialog then closes with OK.
		/// The values are written as the strings "1" or "0" under the same names the constructor
		/// reads. A checked email box, for example, stores "1" for FldOptAddEmailWhitelist, and the
		/// next dialog starts with that box checked.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.SetPPCurrentUserString("FldOptAddEmailWhitelist", (this.AddToEmailWhitelist  ? "1" : "0"));
			QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.SetPPCurrentUserString("FldOptAddIPWhitelist", (this.AddToIPWhitelist ? "1" : "0"));
			QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.SetPPCurrentUserString("FldOptProcRules", (this.ProcessFollowingRules ? "1" : "0"));
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDeliverOptionsEx));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkProcessFollowing = new Xceed.Editors.WinCheckBox();
			this.lblRule = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.chkIPWhitelist = new Xceed.Editors.WinCheckBox();
			this.chkEmailWhitelist = new Xceed.Editors.WinCheckBox();
			this.lblAntispam = new System.Windows.Forms.Label();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.lblDeliverMessageFrom = new System.Windows.Forms.Label();
			this.lblSender = new System.Windows.Forms.Label();
			this.lblDeliverTo = new System.Windows.Forms.Label();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.listRecipients = new System.Windows.Forms.ListBox();
			this.panelRecipientButtons = new System.Windows.Forms.Panel();
			this.btnAddUser = new Xceed.Editors.WinButton();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.btnRemoveUser = new Xceed.Editors.WinButton();
			this.panelUsers_sep1 = new System.Windows.Forms.Panel();
			this.panelSep2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.panelRecipientButtons.SuspendLayout();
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
			this.panelCaption.Size = new System.Drawing.Size(364, 40);
			this.panelCaption.TabIndex = 5;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(332, 16);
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
			this.lblTitle.Size = new System.Drawing.Size(332, 20);
			this.lblTitle.TabIndex = 11;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox1.Image")));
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
			this.panelCaption_Sep1.Size = new System.Drawing.Size(364, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(364, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.chkProcessFollowing);
			this.panel1.Controls.Add(this.lblRule);
			this.panel1.Controls.Add(this.panelSep2);
			this.panel1.Controls.Add(this.chkIPWhitelist);
			this.panel1.Controls.Add(this.chkEmailWhitelist);
			this.panel1.Controls.Add(this.lblAntispam);
			this.panel1.Controls.Add(this.panelSep1);
			this.panel1.Controls.Add(this.panelRecipientButtons);
			this.panel1.Controls.Add(this.winPanel1);
			this.panel1.Controls.Add(this.lblDeliverTo);
			this.panel1.Controls.Add(this.lblSender);
			this.panel1.Controls.Add(this.lblDeliverMessageFrom);
			this.panel1.Controls.Add(this.panelButtons);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.Left = 10;
			this.panel1.DockPadding.Right = 10;
			this.panel1.DockPadding.Top = 10;
			this.panel1.Location = new System.Drawing.Point(0, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(364, 310);
			this.panel1.TabIndex = 6;
			// 
			// chkProcessFollowing
			// 
			this.chkProcessFollowing.Checked = false;
			this.chkProcessFollowing.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkProcessFollowing.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkProcessFollowing.Location = new System.Drawing.Point(10, 244);
			this.chkProcessFollowing.Name = "chkProcessFollowing";
			this.chkProcessFollowing.Size = new System.Drawing.Size(344, 20);
			this.chkProcessFollowing.TabIndex = 2;
			this.chkProcessFollowing.Text = "process following rules";
			this.chkProcessFollowing.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// lblRule
			// 
			this.lblRule.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRule.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRule.Location = new System.Drawing.Point(10, 228);
			this.lblRule.Name = "lblRule";
			this.lblRule.Size = new System.Drawing.Size(344, 16);
			this.lblRule.TabIndex = 105;
			this.lblRule.Text = "rule options";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(10, 164);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(344, 4);
			this.panelSep1.TabIndex = 104;
			// 
			// chkIPWhitelist
			// 
			this.chkIPWhitelist.Checked = false;
			this.chkIPWhitelist.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkIPWhitelist.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkIPWhitelist.Location = new System.Drawing.Point(10, 204);
			this.chkIPWhitelist.Name = "chkIPWhitelist";
			this.chkIPWhitelist.Size = new System.Drawing.Size(344, 20);
			this.chkIPWhitelist.TabIndex = 1;
			this.chkIPWhitelist.Text = "add ip to whitelist";
			this.chkIPWhitelist.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// chkEmailWhitelist
			// 
			this.chkEmailWhitelist.Checked = false;
			this.chkEmailWhitelist.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkEmailWhitelist.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEmailWhitelist.Location = new System.Drawing.Point(10, 184);
			this.chkEmailWhitelist.Name = "chkEmailWhitelist";
			this.chkEmailWhitelist.Size = new System.Drawing.Size(344, 20);
			this.chkEmailWhitelist.TabIndex = 0;
			this.chkEmailWhitelist.Text = "add email to whitelist";
			this.chkEmailWhitelist.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// lblAntispam
			// 
			this.lblAntispam.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAntispam.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAntispam.Location = new System.Drawing.Point(10, 168);
			this.lblAntispam.Name = "lblAntispam";
			this.lblAntispam.Size = new System.Drawing.Size(344, 16);
			this.lblAntispam.TabIndex = 103;
			this.lblAntispam.Text = "anti-spam options";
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
			this.panelButtons.Location = new System.Drawing.Point(10, 281);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(344, 29);
			this.panelButtons.TabIndex = 3;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(156, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(248, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(252, 5);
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
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(344, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(344, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// lblDeliverMessageFrom
			// 
			this.lblDeliverMessageFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDeliverMessageFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDeliverMessageFrom.Location = new System.Drawing.Point(10, 10);
			this.lblDeliverMessageFrom.Name = "lblDeliverMessageFrom";
			this.lblDeliverMessageFrom.Size = new System.Drawing.Size(344, 16);
			this.lblDeliverMessageFrom.TabIndex = 106;
			this.lblDeliverMessageFrom.Text = "deliver message from:";
			// 
			// lblSender
			// 
			this.lblSender.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSender.Location = new System.Drawing.Point(10, 26);
			this.lblSender.Name = "lblSender";
			this.lblSender.Size = new System.Drawing.Size(344, 16);
			this.lblSender.TabIndex = 107;
			this.lblSender.Text = "email@company.com";
			// 
			// lblDeliverTo
			// 
			this.lblDeliverTo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDeliverTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDeliverTo.Location = new System.Drawing.Point(10, 42);
			this.lblDeliverTo.Name = "lblDeliverTo";
			this.lblDeliverTo.Size = new System.Drawing.Size(344, 16);
			this.lblDeliverTo.TabIndex = 108;
			this.lblDeliverTo.Text = "to:";
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(3));
			this.winPanel1.Controls.Add(this.listRecipients);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(10, 58);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(344, 80);
			this.winPanel1.TabIndex = 109;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// listRecipients
			// 
			this.listRecipients.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listRecipients.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listRecipients.Location = new System.Drawing.Point(0, 0);
			this.listRecipients.Name = "listRecipients";
			this.listRecipients.Size = new System.Drawing.Size(342, 78);
			this.listRecipients.TabIndex = 0;
			// 
			// panelRecipientButtons
			// 
			this.panelRecipientButtons.Controls.Add(this.btnAddUser);
			this.panelRecipientButtons.Controls.Add(this.winPanel2);
			this.panelRecipientButtons.Controls.Add(this.btnRemoveUser);
			this.panelRecipientButtons.Controls.Add(this.panelUsers_sep1);
			this.panelRecipientButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRecipientButtons.Location = new System.Drawing.Point(10, 138);
			this.panelRecipientButtons.Name = "panelRecipientButtons";
			this.panelRecipientButtons.Size = new System.Drawing.Size(344, 26);
			this.panelRecipientButtons.TabIndex = 110;
			// 
			// btnAddUser
			// 
			this.btnAddUser.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAddUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddUser.Location = new System.Drawing.Point(156, 2);
			this.btnAddUser.Name = "btnAddUser";
			this.btnAddUser.Size = new System.Drawing.Size(92, 24);
			this.btnAddUser.TabIndex = 15;
			this.btnAddUser.Text = "add";
			this.btnAddUser.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.winPanel2.Location = new System.Drawing.Point(248, 2);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(4, 24);
			this.winPanel2.TabIndex = 16;
			// 
			// btnRemoveUser
			// 
			this.btnRemoveUser.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemoveUser.Enabled = false;
			this.btnRemoveUser.Location = new System.Drawing.Point(252, 2);
			this.btnRemoveUser.Name = "btnRemoveUser";
			this.btnRemoveUser.Size = new System.Drawing.Size(92, 24);
			this.btnRemoveUser.TabIndex = 17;
			this.btnRemoveUser.Text = "remove";
			this.btnRemoveUser.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// panelUsers_sep1
			// 
			this.panelUsers_sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUsers_sep1.Location = new System.Drawing.Point(0, 0);
			this.panelUsers_sep1.Name = "panelUsers_sep1";
			this.panelUsers_sep1.Size = new System.Drawing.Size(344, 2);
			this.panelUsers_sep1.TabIndex = 11;
			// 
			// panelSep2
			// 
			this.panelSep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep2.Location = new System.Drawing.Point(10, 224);
			this.panelSep2.Name = "panelSep2";
			this.panelSep2.Size = new System.Drawing.Size(344, 4);
			this.panelSep2.TabIndex = 111;
			// 
			// frmDeliverOptionsEx
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(364, 365);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(370, 390);
			this.Name = "frmDeliverOptionsEx";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "deliver options";
			this.panelCaption.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.panelRecipientButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
