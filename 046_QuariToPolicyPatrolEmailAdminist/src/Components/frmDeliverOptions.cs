/*
 * Shows a small dialog of delivery options, with two anti-spam whitelist checkboxes and one
 * rule-processing checkbox. The constructor fills in localized captions and restores each checkbox
 * from a per-user registry flag. ShowAntiSpamOptions and ShowRuleOptions hide or show whole groups
 * of controls. The three bool properties read and set the checkboxes directly. Only the OK click
 * writes the flags back, so closing any other way leaves the registry unchanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Xceed.UI;
using Xceed.Grid;
using Xceed.Grid.Editors;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ButtonView;

using Xceed.Editors;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  public class frmDeliverOptions : Form
  {
    private Panel panelCaption;
    private PictureBox pictureBox1;
    private Panel panelCaption_Sep1;
    private Panel panelCaption_Sep2;
    private Panel panel1;
    private Label lblTitleDesc;
    private Label lblTitle;
    private WinPanel panelButtons;
    private WinButton btnOK;
    private Panel panelButtonsSep1;
    private WinButton btnCancel;
    private WinButton btnHelp;
    private WinPanel panelButtonsTop1;
    private Panel panelButtonsTop2;
    private WinCheckBox chkEmailWhitelist;
    private WinCheckBox chkIPWhitelist;
    private Label lblAntispam;
    private Panel panelSep1;
    private Label lblRule;
    private WinCheckBox chkProcessFollowing;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public frmDeliverOptions()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      ResourceUtils.UpdateFont ( this );

      Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_CAPTION");

      lblTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_LBLTITLE");
      lblTitleDesc.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_LBLTITLEDESC");

      lblAntispam.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_LBLANTISPAM");
      chkEmailWhitelist.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_CHKEMAILWHITELIST");
      chkIPWhitelist.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_CHKIPWHITELIST");

      lblRule.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_LBRULE");
      chkProcessFollowing.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROPTIONS_CHKPROCESSFOLLOWING");

      btnOK.Text     = ResourceUtils.GetString("BTN_OK");
      btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
      btnHelp.Text   = ResourceUtils.GetString("BTN_HELP");

      // Only a stored 1 checks a box. A missing value falls back to 0 and any other number, such
      // as 2, also gives unchecked. This has to run after InitializeComponent, because the setters
      // write straight into the checkboxes.
      AddToEmailWhitelist = ( RegUtils.GetPPCurrentUserInt ( "FldOptAddEmailWhitelist", 0 ) == 1 );
      AddToIPWhitelist    = ( RegUtils.GetPPCurrentUserInt ( "FldOptAddIPWhitelist", 0 ) == 1 );

      ProcessFollowingRules = ( RegUtils.GetPPCurrentUserInt ( "FldOptProcRules", 0 ) == 1 );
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

    public bool ShowAntiSpamOptions
    {
      // Control.Visible reads false while the form itself is not shown. Reading this before the
      // dialog opens therefore returns false, even if the group was never hidden.
      get { return ( lblAntispam.Visible ); }
      set 
      { 
        lblAntispam.Visible = value; 
        chkEmailWhitelist.Visible = value;
        chkIPWhitelist.Visible    = value;
      }
    }

    public bool ShowRuleOptions
    {
      get { return ( lblRule.Visible ); }
      set 
      { 
        // The spacer panel is docked at the top above the rule label. Hiding it together with the
        // rule controls keeps an empty gap from being left behind.
        panelSep1.Visible         = value;
        
        lblRule.Visible           = value; 
        chkProcessFollowing.Visible   = value;
      }
    }

    /// <summary>
    /// Reads and writes the checkbox state live, so after the dialog closes it reflects whatever
    /// the user last chose.
    /// </summary>
    public bool AddToEmailWhitelist
    {
      get { return ( chkEmailWhitelist.Checked ); }
      set { chkEmailWhitelist.Checked = value; }
    }

    public bool AddToIPWhitelist
    {
      get { return ( chkIPWhitelist.Checked ); }
      set { chkIPWhitelist.Checked = value; }
    }
    
    public bool ProcessFollowingRules
    {
      get { return ( chkProcessFollowing.Checked ); }
      set { chkProcessFollowing.Checked = value; }
    }

    /// <summary>
    /// btnOK has DialogResult OK, so the form closes after this handler returns. Cancel, including
    /// Esc through CancelButton, skips it and the registry keeps its earlier values. Each flag is
    /// saved as the string "1" or "0" and read back as an integer by the constructor. The state of
    /// hidden checkboxes is saved too.
    /// </summary>
    private void btnOK_Click(object sender, System.EventArgs e)
    {
      RegUtils.SetPPCurrentUserString ( "FldOptAddEmailWhitelist", ( AddToEmailWhitelist ? "1" : "0" ) );
      RegUtils.SetPPCurrentUserString ( "FldOptAddIPWhitelist", ( AddToIPWhitelist ? "1" : "0" ) );

      RegUtils.SetPPCurrentUserString ( "FldOptProcRules", ( ProcessFollowingRules ? "1" : "0" ) );
    }

    #region Designer

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDeliverOptions));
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
      this.panel1.Controls.Add(this.chkProcessFollowing);
      this.panel1.Controls.Add(this.lblRule);
      this.panel1.Controls.Add(this.panelSep1);
      this.panel1.Controls.Add(this.chkIPWhitelist);
      this.panel1.Controls.Add(this.chkEmailWhitelist);
      this.panel1.Controls.Add(this.lblAntispam);
      this.panel1.Controls.Add(this.panelButtons);
      this.panel1.DockPadding.Left = 10;
      this.panel1.DockPadding.Right = 10;
      this.panel1.DockPadding.Top = 10;
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 40);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(364, 169);
      this.panel1.TabIndex = 6;
      // 
      // chkProcessFollowing
      // 
      this.chkProcessFollowing.Checked = false;
      this.chkProcessFollowing.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkProcessFollowing.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkProcessFollowing.Location = new System.Drawing.Point(10, 86);
      this.chkProcessFollowing.Name = "chkProcessFollowing";
      this.chkProcessFollowing.Size = new System.Drawing.Size(344, 20);
      this.chkProcessFollowing.TabIndex = 2;
      this.chkProcessFollowing.Text = "process following rules";
      this.chkProcessFollowing.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // lblRule
      // 
      this.lblRule.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblRule.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblRule.Location = new System.Drawing.Point(10, 70);
      this.lblRule.Name = "lblRule";
      this.lblRule.Size = new System.Drawing.Size(344, 16);
      this.lblRule.TabIndex = 105;
      this.lblRule.Text = "rule options";
      // 
      // panelSep1
      // 
      this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelSep1.Location = new System.Drawing.Point(10, 66);
      this.panelSep1.Name = "panelSep1";
      this.panelSep1.Size = new System.Drawing.Size(344, 4);
      this.panelSep1.TabIndex = 104;
      // 
      // chkIPWhitelist
      // 
      this.chkIPWhitelist.Checked = false;
      this.chkIPWhitelist.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkIPWhitelist.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkIPWhitelist.Location = new System.Drawing.Point(10, 46);
      this.chkIPWhitelist.Name = "chkIPWhitelist";
      this.chkIPWhitelist.Size = new System.Drawing.Size(344, 20);
      this.chkIPWhitelist.TabIndex = 1;
      this.chkIPWhitelist.Text = "add ip to whitelist";
      this.chkIPWhitelist.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // chkEmailWhitelist
      // 
      this.chkEmailWhitelist.Checked = false;
      this.chkEmailWhitelist.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkEmailWhitelist.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkEmailWhitelist.Location = new System.Drawing.Point(10, 26);
      this.chkEmailWhitelist.Name = "chkEmailWhitelist";
      this.chkEmailWhitelist.Size = new System.Drawing.Size(344, 20);
      this.chkEmailWhitelist.TabIndex = 0;
      this.chkEmailWhitelist.Text = "add email to whitelist";
      this.chkEmailWhitelist.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // lblAntispam
      // 
      this.lblAntispam.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblAntispam.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
      this.panelButtons.Location = new System.Drawing.Point(10, 140);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(344, 29);
      this.panelButtons.TabIndex = 3;
      this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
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
      // frmDeliverOptions
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
      this.BackColor = System.Drawing.SystemColors.Window;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(364, 224);
      this.ControlBox = false;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panelCaption);
      this.DockPadding.Bottom = 15;
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(370, 230);
      this.Name = "frmDeliverOptions";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "deliver options";
      this.panelCaption.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
