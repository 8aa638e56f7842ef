/*
 * Shows a fixed-size modal dialog of three anti-spam choices: email blacklist, IP blacklist and
 * the Bayesian spam database. The constructor builds the controls, swaps their placeholder texts
 * for resource strings, then seeds the three checkboxes from per-user registry values, where only
 * a stored 1 counts as checked. The public properties read and write the checkbox state directly.
 * Pressing OK writes the three choices back as "1" or "0" before the dialog closes with OK, while
 * Cancel closes without writing anything.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	///	This class is used to create a  dialog with the buttons OK, Cancel and Help.
	/// </summary>
	public class frmDeleteOptions : System.Windows.Forms.Form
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
		private System.Windows.Forms.Label lblAntispam;
		private Xceed.Editors.WinCheckBox chkIPBlacklist;
		private Xceed.Editors.WinCheckBox chkEmailBlacklist;
		private Xceed.Editors.WinCheckBox chkBayesianAdd;
		/// <summary>
		/// Holds only designer components, and stays null unless something assigns it, in which
		/// case Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		///	Constructor.
		/// </summary>
		public frmDeleteOptions()
		{
			// InitializeComponent must run first, because the resource and registry steps below
			// set properties on controls it creates, which are null until then.
			InitializeComponent();
			// Apply resource strings
			ResourceUtils.UpdateFont(this);
			this.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELETEOPTIONS_CAPTION");
			this.lblTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELETEOPTIONS_LBLTITLE");
			this.lblTitleDesc.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELETEOPTIONS_LBLTITLEDESC");
			this.lblAntispam.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELETEOPTIONS_LBLANTISPAM");
			this.chkEmailBlacklist.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELETEOPTIONS_CHKEMAILBLACKLIST");
			this.chkIPBlacklist.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELETEOPTIONS_CHKIPBLACKLIST");
			this.chkBayesianAdd.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELETEOPTIONS_CHKBAYESIANSPAM");
			this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
			this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
			// load settings
			AddToEmailBlacklist		= RegUtils.GetPPCurrentUserInt("FldOptAddEmailBlacklist", 0) == 1;
			// Any stored value other than 1, including the fallback 0 passed here, leaves the box
			// unchecked; a stored 2, for example, gives false.
			AddToIPBlacklist		= RegUtils.GetPPCurrentUserInt("FldOptAddIPBlacklist", 0) == 1;
			// The Bayesian checkbox is created with Visible set to false, so the user cannot
			// change it, yet its stored value is still loaded here and saved again on OK.
			AddToBayesianSpam		= RegUtils.GetPPCurrentUserInt("FldOptAddBayesianSpam", 0) == 1;
		}

		// EVENT PROCS ******************************************************************

		/// <summary>
		///	See Dispose in MSDN.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit dispose and only when it exists;
			// base.Dispose still runs in every case.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// PROPERTIES *******************************************************************
		
		/// <summary>Gets or sets whether to add the email address to the blacklist.</summary>
		public bool AddToEmailBlacklist
		{
			// This reads the live checkbox, so after ShowDialog it reports the user's last choice
			// whether OK or Cancel closed the dialog.
			get { return this.chkEmailBlacklist.Checked; }
			set { this.chkEmailBlacklist.Checked = value; }
		}

		/// <summary>Gets or sets whether to add the IP to the blacklist.</summary>
		public bool AddToIPBlacklist
		{
			get { return this.chkIPBlacklist.Checked; }
			set { this.chkIPBlacklist.Checked = value; }
		}

		/// <summary>Gets or sets whether to add the message to the bayesian spam database.</summary>
		public bool AddToBayesianSpam
		{
			get { return this.chkBayesianAdd.Checked; }
			set { this.chkBayesianAdd.Checked = value; }
		}

		// OTHER CONTROL PROCS **********************************************************

		/// <summary>
		/// Stores selected options.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// This runs from the Click handler of btnOK, whose DialogResult is OK, so the form
			// closes after it returns; the "1" and "0" written here match the == 1 test in the
			// constructor.
			RegUtils.SetPPCurrentUserString("FldOptAddEmailBlacklist", AddToEmailBlacklist ? "1" : "0");
			RegUtils.SetPPCurrentUserString("FldOptAddIPBlacklist", AddToIPBlacklist ? "1" : "0");
			RegUtils.SetPPCurrentUserString("FldOptAddBayesianSpam", AddToBayesianSpam ? "1" : "0");
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDeleteOptions));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkBayesianAdd = new Xceed.Editors.WinCheckBox();
			this.chkIPBlacklist = new Xceed.Editors.WinCheckBox();
			this.chkEmailBlacklist = new Xceed.Editors.WinCheckBox();
			this.lblAntispam = new System.Windows.Forms.Label();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panel1.SuspendLayout();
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
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.panel1.Controls.Add(this.chkBayesianAdd);
			this.panel1.Controls.Add(this.chkIPBlacklist);
			this.panel1.Controls.Add(this.chkEmailBlacklist);
			this.panel1.Controls.Add(this.lblAntispam);
			this.panel1.Controls.Add(this.panelButtons);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.Left = 10;
			this.panel1.DockPadding.Right = 10;
			this.panel1.DockPadding.Top = 10;
			this.panel1.Location = new System.Drawing.Point(0, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(364, 129);
			this.panel1.TabIndex = 6;
			// 
			// chkBayesianAdd
			// 
			this.chkBayesianAdd.Checked = false;
			this.chkBayesianAdd.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkBayesianAdd.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBayesianAdd.Location = new System.Drawing.Point(10, 66);
			this.chkBayesianAdd.Name = "chkBayesianAdd";
			this.chkBayesianAdd.Size = new System.Drawing.Size(344, 20);
			this.chkBayesianAdd.TabIndex = 104;
			this.chkBayesianAdd.Text = "add message to bayesian spam database";
			this.chkBayesianAdd.UIStyle = Xceed.UI.UIStyle.VS2005;
			this.chkBayesianAdd.Visible = false;
			// 
			// chkIPBlacklist
			// 
			this.chkIPBlacklist.Checked = false;
			this.chkIPBlacklist.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkIPBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkIPBlacklist.Location = new System.Drawing.Point(10, 46);
			this.chkIPBlacklist.Name = "chkIPBlacklist";
			this.chkIPBlacklist.Size = new System.Drawing.Size(344, 20);
			this.chkIPBlacklist.TabIndex = 1;
			this.chkIPBlacklist.Text = "add ip to blacklist";
			this.chkIPBlacklist.UIStyle = Xceed.UI.UIStyle.VS2005;
			// 
			// chkEmailBlacklist
			// 
			this.chkEmailBlacklist.Checked = false;
			this.chkEmailBlacklist.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkEmailBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEmailBlacklist.Location = new System.Drawing.Point(10, 26);
			this.chkEmailBlacklist.Name = "chkEmailBlacklist";
			this.chkEmailBlacklist.Size = new System.Drawing.Size(344, 20);
			this.chkEmailBlacklist.TabIndex = 0;
			this.chkEmailBlacklist.Text = "add email to blacklist";
			this.chkEmailBlacklist.UIStyle = Xceed.UI.UIStyle.VS2005;
			// 
			// lblAntispam
			// 
			this.lblAntispam.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAntispam.Font = new System.Drawing.Font("Verdana", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAntispam.Location = new System.Drawing.Point(10, 10);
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
			this.panelButtons.Location = new System.Drawing.Point(10, 100);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(344, 29);
			this.panelButtons.TabIndex = 3;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.VS2005;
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
			// frmDeleteOptions
			//
			
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(364, 184);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(370, 190);
			this.Name = "frmDeleteOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "delete options";
			this.panelCaption.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
