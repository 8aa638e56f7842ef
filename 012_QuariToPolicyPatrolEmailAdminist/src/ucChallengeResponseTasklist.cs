/*
 * A settings panel for challenge/response requests. It reads the system parameters
 * SYS_CR_ALLMESSAGES and SYS_CR_LINK into two radio buttons and a text box, and writes them back.
 * The radio choice is saved as soon as it changes, but the link text is saved only when Leaving
 * runs. Its folder-properties tool and menu item are handed to the host through UpdateToolbar and
 * UpdateContextMenu. The click handlers read Rights, which UpdateSecurity fills from the folder.
 * Most members catch exceptions and show them in an frmException dialog instead of rethrowing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;
using System.Data;
using Xceed.Data;
using Xceed.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucChallengeResponseTasklist.
	/// </summary>
	public class ucChallengeResponseTasklist : ucBaseTasklist
	{
    private System.Windows.Forms.Panel panelTop;
    internal System.Windows.Forms.Label lblCaption;
    internal System.Windows.Forms.PictureBox picCaption;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Hidden holder toolbar whose items UpdateToolbar copies into the host toolbar.
    /// </summary>
    private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
    private Tool toolFolderProperties;
    private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
    /// <summary>
    /// Hidden menu parent whose child items UpdateContextMenu copies into the host context menu.
    /// </summary>
    private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
    private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
    private SeparatorTool toolSep1;
    private Xceed.Editors.WinPanel winPanel18;
    private Xceed.Editors.WinPanel winPanel19;
    private System.Windows.Forms.Panel panel9;
    private System.Windows.Forms.PictureBox pictureBox4;
    private System.Windows.Forms.Panel panel15;
    private System.Windows.Forms.Panel panelLeft2;
    private Xceed.Editors.WinPanel panelGroupCR;
    private System.Windows.Forms.Label lblGroupCR;
    private System.Windows.Forms.Panel panelTopLine;
    private System.Windows.Forms.Label lblDesc;
    private System.Windows.Forms.RadioButton radioCROnly;
    private System.Windows.Forms.RadioButton radioCRAll;
    private System.Windows.Forms.Label lblLink;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel13;
    private Xceed.Editors.WinPanel panelTemplate;
    private System.Windows.Forms.LinkLabel linkTemplate;
    private Xceed.Editors.WinButton btnTemplate;
    /// <summary>
    /// Holds the challenge/response link, loaded from SYS_CR_LINK and stored back only by Leaving.
    /// </summary>
    private Xceed.Editors.WinTextBox txtLink;

		public ucChallengeResponseTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			try
			{
				InitializeComponent();
        // Runs after InitializeComponent because both calls walk the controls it creates.
        ResourceUtils.UpdateFont(this);
        LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				this.StatusBarEvent = StatusbarEventHandler;

        // These resource strings replace the designer placeholder texts, such as the key-like
        // caption set in InitializeComponent.
        this.lblCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_LBLCAPTION");
        this.lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_LBLDESC");
        this.lblGroupCR.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_GROUPCR");
        this.radioCRAll.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_RADIOCRALL");
        this.radioCROnly.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_RADIOCRONLY");
        this.lblLink.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_LBLLINK");
        this.linkTemplate.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_LINKTEMPLATE");

        this.contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
        this.toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_FOLDERPROPERTIES");
			}
			catch(Exception ex)
			{
				// A failure here is shown but not rethrown, so the caller still gets a control
				// that may be only partly set up.
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
        if (disposing) 
          {
            // Stores the size that the constructor restored with LoadControlSize.
            LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
            if(components != null)
              {
                components.Dispose();
              }
          }
        base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}
		}

    public override void Leaving()
    {
      try
      {
        // This is the only place in this class that writes SYS_CR_LINK, because txtLink has no
        // change handler.
        DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_CR_LINK", this.txtLink.Text);
      }
      catch(Exception ex)
      {
        frmException frmEx = new frmException(ex, this.Folder.Component);
        frmEx.ShowDialog();			
      }
    }

    public override void ClearInformation()
    {
    }

    public override void UpdateSecurity()
    {
      try
      {
        // Rights is read later by the click handlers, so it must be set before they run.
        this.Rights = this.Folder.GetFolderRights();

        // Only folder owners see the folder-properties tool and its separator.
        this.toolFolderProperties.Visible = this.Rights.Owner;
        this.toolSep1.Visible = this.Rights.Owner;
      }
      catch(Exception ex)
      {
        frmException frmEx = new frmException(ex, this.Folder.Component);
        frmEx.ShowDialog();			
      }
    }

    public override void UpdateToolbar(SmartToolBar toolbar)
    {
      try
      {
        // Copies each item of the hidden toolbar into the host toolbar, which is not cleared
        // first.
        for(int i=0; i<this.smartToolBar1.Items.Count; i++)
        {
          toolbar.Items.Add(this.smartToolBar1.Items[i]);
        }
      }
      catch(Exception ex)
      {
        frmException frmEx = new frmException(ex, this.Folder.Component);
        frmEx.ShowDialog();			
      }
    }

    public override void UpdateContextMenu(PopupMenuItem contextMenu)
    {
      try
      {
        // Unlike UpdateToolbar, this clears the host menu first, so only this panel's items
        // remain.
        contextMenu.Items.Clear();
        for(int i=0; i<this.contextMenuParent.Items.Count; i++)
        {
          contextMenu.Items.Add(this.contextMenuParent.Items[i]);
        }
      }
      catch(Exception ex)
      {
        frmException frmEx = new frmException(ex, this.Folder.Component);
        frmEx.ShowDialog();			
      }
    }

    public override bool ValidateInformation(bool ShowMessages)
    {
      // Nothing on this panel is checked, so validation always passes.
      return true;  
    }

    public override void UpdateInformation()
    {
      try
      {
        // Loading makes btnTemplate_Click return early while the fields are filled.
        this.Loading = true;

        // Only the exact value "1" selects radioCRAll. A missing parameter defaults to "0", and
        // any other value selects radioCROnly.
        if (DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_CR_ALLMESSAGES", "0").Equals("1")) 
        {
          // Setting Checked fires radioCRAll_CheckedChanged, which does not test Loading, so it
          // runs its folder check and writes SYS_CR_ALLMESSAGES.
          this.radioCRAll.Checked = true;
        }
        else 
          this.radioCROnly.Checked = true;

        this.txtLink.Text = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_CR_LINK", "");

        this.UpdateStatusbar("", "", 0);

        this.Loading = false;
      }
      catch(Exception ex)
      {
        // Resetting Loading here keeps a failed load from blocking later template clicks.
        this.Loading = false;
        frmException frmEx = new frmException(ex, this.Folder.Component);
        frmEx.ShowDialog();			
      }
    }

    private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
    {
      try
      {
        // Shared by the toolbar tool and the menu item. The labels are refreshed from the folder
        // only for an owner and only when FolderProperties returns true.
        if (this.Rights.Owner && Folder.FolderProperties(FindForm(), false, false))
        {
          this.lblCaption.Text = this.Folder.Name;
          this.lblDesc.Text = this.Folder.Description;
        }

      }
      catch(Exception ex)
      {
        frmException frmEx = new frmException(ex, this.Folder.Component);
        frmEx.ShowDialog();			
      }
    }

    /// <summary>
    /// Both radio buttons are wired to this handler, so it runs for each one whose state changes.
    /// It always reads radioCRAll.Checked, so both calls decide the same way.
    /// </summary>
    private void radioCRAll_CheckedChanged(object sender, System.EventArgs e)
    {
      // Choosing "all" requires SYS_CR_ALLMESSAGES_FOLDER to be non-empty.
      if (this.radioCRAll.Checked && DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_CR_ALLMESSAGES_FOLDER", "").Length == 0)
      {
        MessageBox.Show(FindForm(), "System message: You must set system parameter 'SYS_CR_ALLMESSAGES_FOLDER' to a folder ID.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        // This reverts the choice and re-enters this handler with radioCRAll unchecked, which then
        // stores "0".
        this.radioCROnly.Checked = true;
        return;
      }

      // Writes the same "1"/"0" values that UpdateInformation tests.
      DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_CR_ALLMESSAGES", this.radioCRAll.Checked ? "1" : "0");
    }

    private void linkTemplate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      // The link and the button open the same dialog.
      this.btnTemplate_Click(sender, new EventArgs());
    }

    private void btnTemplate_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Loading also blocks re-entry while a load or this dialog is in progress.
        if(this.Loading)
          return;
        this.Loading = true;

        // Without the Edit right, the click does nothing.
        if (this.Rights.Edit)
        {
          // If the templates component is not found, no dialog opens and no message is shown.
          PP_Component component = this.Folder.Component.Computer.FindComponent("PPE_TEMPLATES.DLL");
          if (component != null)
          {
            // The dialog shows the templates component's "EMAIL_CR" property page followed by a
            // ucStepModified page.
            Control[] pages = new Control[] {
                                              component.ComponentDescriptor.GetItemPropertyPage("EMAIL_CR"),
                                              new ucStepModified()
                                            };
            this.Folder.ItemProperties(this.FindForm(),
                                       pages,
                                       "1000001",
                                       ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_CHALLENGERESPONSE_PROPERTIES_TEMPLATE_CAPTION"), 
                                       ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_CHALLENGERESPONSE_PROPERTIES_TEMPLATE_TITLE"), 
                                       ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_CHALLENGERESPONSE_PROPERTIES_TEMPLATE_TITLEDESC"),
                                       "",
                                       "CR",
                                       false);
            // Returns focus to the host form once the properties dialog closes.
            this.FindForm().BringToFront();
          }
        }

        // Cleared on the normal path; the catch below clears it on failure.
        this.Loading = false;
      }
      catch(Exception ex)
      {
        this.Loading = false;
        frmException frmEx = new frmException(ex, this.Folder.Component);
        frmEx.ShowDialog();				
      }
    }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucChallengeResponseTasklist));
      this.panelTop = new System.Windows.Forms.Panel();
      this.lblCaption = new System.Windows.Forms.Label();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
      this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
      this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
      this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
      this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
      this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
      this.panelGroupCR = new Xceed.Editors.WinPanel();
      this.winPanel18 = new Xceed.Editors.WinPanel();
      this.winPanel19 = new Xceed.Editors.WinPanel();
      this.panel13 = new System.Windows.Forms.Panel();
      this.txtLink = new Xceed.Editors.WinTextBox();
      this.lblLink = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panelTemplate = new Xceed.Editors.WinPanel();
      this.linkTemplate = new System.Windows.Forms.LinkLabel();
      this.btnTemplate = new Xceed.Editors.WinButton();
      this.radioCROnly = new System.Windows.Forms.RadioButton();
      this.radioCRAll = new System.Windows.Forms.RadioButton();
      this.lblGroupCR = new System.Windows.Forms.Label();
      this.panel9 = new System.Windows.Forms.Panel();
      this.pictureBox4 = new System.Windows.Forms.PictureBox();
      this.panel15 = new System.Windows.Forms.Panel();
      this.panelLeft2 = new System.Windows.Forms.Panel();
      this.panelTopLine = new System.Windows.Forms.Panel();
      this.lblDesc = new System.Windows.Forms.Label();
      this.panelTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
      this.panelGroupCR.SuspendLayout();
      this.winPanel18.SuspendLayout();
      this.winPanel19.SuspendLayout();
      this.panel13.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtLink)).BeginInit();
      this.panelTemplate.SuspendLayout();
      this.panelTopLine.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelTop
      // 
      this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
      this.panelTop.Controls.Add(this.lblCaption);
      this.panelTop.Controls.Add(this.picCaption);
      this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTop.Location = new System.Drawing.Point(0, 50);
      this.panelTop.Name = "panelTop";
      this.panelTop.Size = new System.Drawing.Size(648, 40);
      this.panelTop.TabIndex = 26;
      // 
      // lblCaption
      // 
      this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblCaption.ForeColor = System.Drawing.Color.White;
      this.lblCaption.Location = new System.Drawing.Point(40, 0);
      this.lblCaption.Name = "lblCaption";
      this.lblCaption.Size = new System.Drawing.Size(608, 40);
      this.lblCaption.TabIndex = 1;
      this.lblCaption.Text = "PP30_FILTERS_TASKLIST_LBLCAPTION";
      this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCaption.UseMnemonic = false;
      // 
      // picCaption
      // 
      this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(0, 0);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(40, 40);
      this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.picCaption.TabIndex = 0;
      this.picCaption.TabStop = false;
      // 
      // smartToolBar1
      // 
      this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                        this.toolFolderProperties});
      this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
      this.smartToolBar1.Name = "smartToolBar1";
      this.smartToolBar1.Size = new System.Drawing.Size(648, 26);
      this.smartToolBar1.TabIndex = 50;
      this.smartToolBar1.Text = "smartToolBar1";
      this.smartToolBar1.Visible = false;
      // 
      // toolFolderProperties
      // 
      this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
      this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
      // 
      // contextMenuBar
      // 
      this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                         this.contextMenuParent});
      this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
      this.contextMenuBar.Name = "contextMenuBar";
      this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
      this.contextMenuBar.TabIndex = 62;
      this.contextMenuBar.Text = "contextMenuBar";
      this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2000;
      this.contextMenuBar.Visible = false;
      // 
      // contextMenuParent
      // 
      this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                       this.contextMenuFolderProperties});
      this.contextMenuParent.Text = "contextMenuParent";
      // 
      // contextMenuFolderProperties
      // 
      this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
      this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
      this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
      // 
      // toolSep1
      // 
      this.toolSep1.Cursor = System.Windows.Forms.Cursors.Default;
      // 
      // panelGroupCR
      // 
      this.panelGroupCR.Controls.Add(this.winPanel18);
      this.panelGroupCR.Controls.Add(this.panel9);
      this.panelGroupCR.Controls.Add(this.pictureBox4);
      this.panelGroupCR.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelGroupCR.DockPadding.All = 5;
      this.panelGroupCR.Location = new System.Drawing.Point(8, 142);
      this.panelGroupCR.Name = "panelGroupCR";
      this.panelGroupCR.Size = new System.Drawing.Size(632, 154);
      this.panelGroupCR.TabIndex = 102;
      // 
      // winPanel18
      // 
      this.winPanel18.Controls.Add(this.winPanel19);
      this.winPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel18.Location = new System.Drawing.Point(5, 12);
      this.winPanel18.Name = "winPanel18";
      this.winPanel18.Size = new System.Drawing.Size(622, 137);
      this.winPanel18.TabIndex = 88;
      this.winPanel18.UIStyle = Xceed.UI.UIStyle.OpenSilver;
      // 
      // winPanel19
      // 
      this.winPanel19.Controls.Add(this.panel13);
      this.winPanel19.Controls.Add(this.lblLink);
      this.winPanel19.Controls.Add(this.panel1);
      this.winPanel19.Controls.Add(this.panelTemplate);
      this.winPanel19.Controls.Add(this.radioCROnly);
      this.winPanel19.Controls.Add(this.radioCRAll);
      this.winPanel19.Controls.Add(this.lblGroupCR);
      this.winPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel19.Location = new System.Drawing.Point(0, 0);
      this.winPanel19.Name = "winPanel19";
      this.winPanel19.Size = new System.Drawing.Size(622, 137);
      this.winPanel19.TabIndex = 88;
      // 
      // panel13
      // 
      this.panel13.Controls.Add(this.txtLink);
      this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel13.Location = new System.Drawing.Point(0, 102);
      this.panel13.Name = "panel13";
      this.panel13.Size = new System.Drawing.Size(622, 21);
      this.panel13.TabIndex = 3;
      // 
      // txtLink
      // 
      this.txtLink.Controls.Add(this.txtLink.TextBoxArea);
      this.txtLink.Dock = System.Windows.Forms.DockStyle.Left;
      this.txtLink.DropDownButton = null;
      this.txtLink.Location = new System.Drawing.Point(0, 0);
      this.txtLink.Name = "txtLink";
      this.txtLink.Size = new System.Drawing.Size(336, 21);
      this.txtLink.TabIndex = 0;
      this.txtLink.TextBoxArea.Name = "";
      this.txtLink.TextBoxArea.SelectOnFocus = true;
      this.txtLink.TextBoxArea.TabIndex = 0;
      // 
      // lblLink
      // 
      this.lblLink.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblLink.Location = new System.Drawing.Point(0, 86);
      this.lblLink.Name = "lblLink";
      this.lblLink.Size = new System.Drawing.Size(622, 16);
      this.lblLink.TabIndex = 4;
      this.lblLink.Text = "challenge/response link:";
      this.lblLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel1
      // 
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 82);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(622, 4);
      this.panel1.TabIndex = 5;
      // 
      // panelTemplate
      // 
      this.panelTemplate.Controls.Add(this.linkTemplate);
      this.panelTemplate.Controls.Add(this.btnTemplate);
      this.panelTemplate.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTemplate.DockPadding.Bottom = 2;
      this.panelTemplate.DockPadding.Right = 2;
      this.panelTemplate.DockPadding.Top = 2;
      this.panelTemplate.Location = new System.Drawing.Point(0, 56);
      this.panelTemplate.Name = "panelTemplate";
      this.panelTemplate.Size = new System.Drawing.Size(622, 26);
      this.panelTemplate.TabIndex = 2;
      // 
      // linkTemplate
      // 
      this.linkTemplate.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkTemplate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkTemplate.LinkColor = System.Drawing.SystemColors.ControlText;
      this.linkTemplate.Location = new System.Drawing.Point(30, 2);
      this.linkTemplate.Name = "linkTemplate";
      this.linkTemplate.Size = new System.Drawing.Size(590, 22);
      this.linkTemplate.TabIndex = 94;
      this.linkTemplate.TabStop = true;
      this.linkTemplate.Text = "configure actions";
      this.linkTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkTemplate.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkTemplate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTemplate_LinkClicked);
      // 
      // btnTemplate
      // 
      this.btnTemplate.CanSelect = false;
      this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnTemplate.Image = ((System.Drawing.Image)(resources.GetObject("btnTemplate.Image")));
      this.btnTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnTemplate.Location = new System.Drawing.Point(0, 2);
      this.btnTemplate.Margins = new Xceed.Editors.Margins(7, 0, 1, 0);
      this.btnTemplate.Name = "btnTemplate";
      this.btnTemplate.Size = new System.Drawing.Size(30, 22);
      this.btnTemplate.TabIndex = 6;
      this.btnTemplate.TabStop = false;
      this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
      // 
      // radioCROnly
      // 
      this.radioCROnly.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioCROnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioCROnly.Location = new System.Drawing.Point(0, 36);
      this.radioCROnly.Name = "radioCROnly";
      this.radioCROnly.Size = new System.Drawing.Size(622, 20);
      this.radioCROnly.TabIndex = 1;
      this.radioCROnly.Text = "only send challenge/response request when specified in action";
      this.radioCROnly.CheckedChanged += new System.EventHandler(this.radioCRAll_CheckedChanged);
      // 
      // radioCRAll
      // 
      this.radioCRAll.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioCRAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioCRAll.Location = new System.Drawing.Point(0, 16);
      this.radioCRAll.Name = "radioCRAll";
      this.radioCRAll.Size = new System.Drawing.Size(622, 20);
      this.radioCRAll.TabIndex = 0;
      this.radioCRAll.Text = "send challenge/response request to all email addresses not in whitelist";
      this.radioCRAll.CheckedChanged += new System.EventHandler(this.radioCRAll_CheckedChanged);
      // 
      // lblGroupCR
      // 
      this.lblGroupCR.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblGroupCR.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblGroupCR.Location = new System.Drawing.Point(0, 0);
      this.lblGroupCR.Name = "lblGroupCR";
      this.lblGroupCR.Size = new System.Drawing.Size(622, 16);
      this.lblGroupCR.TabIndex = 0;
      this.lblGroupCR.Text = "challenge/response";
      this.lblGroupCR.UseMnemonic = false;
      // 
      // panel9
      // 
      this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel9.Location = new System.Drawing.Point(5, 7);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(622, 5);
      this.panel9.TabIndex = 90;
      // 
      // pictureBox4
      // 
      this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Top;
      this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
      this.pictureBox4.Location = new System.Drawing.Point(5, 5);
      this.pictureBox4.Name = "pictureBox4";
      this.pictureBox4.Size = new System.Drawing.Size(600, 2);
      this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox4.TabIndex = 89;
      this.pictureBox4.TabStop = false;
      // 
      // panel15
      // 
      this.panel15.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel15.Location = new System.Drawing.Point(640, 90);
      this.panel15.Name = "panel15";
      this.panel15.Size = new System.Drawing.Size(8, 410);
      this.panel15.TabIndex = 104;
      // 
      // panelLeft2
      // 
      this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelLeft2.Location = new System.Drawing.Point(0, 90);
      this.panelLeft2.Name = "panelLeft2";
      this.panelLeft2.Size = new System.Drawing.Size(8, 410);
      this.panelLeft2.TabIndex = 103;
      // 
      // panelTopLine
      // 
      this.panelTopLine.Controls.Add(this.lblDesc);
      this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTopLine.DockPadding.All = 5;
      this.panelTopLine.Location = new System.Drawing.Point(8, 90);
      this.panelTopLine.Name = "panelTopLine";
      this.panelTopLine.Size = new System.Drawing.Size(632, 52);
      this.panelTopLine.TabIndex = 105;
      // 
      // lblDesc
      // 
      this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDesc.Location = new System.Drawing.Point(5, 5);
      this.lblDesc.Name = "lblDesc";
      this.lblDesc.Size = new System.Drawing.Size(622, 42);
      this.lblDesc.TabIndex = 0;
      this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // ucChallengeResponseTasklist
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.panelGroupCR,
                                                                  this.panelTopLine,
                                                                  this.panel15,
                                                                  this.panelLeft2,
                                                                  this.panelTop,
                                                                  this.smartToolBar1,
                                                                  this.contextMenuBar});
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucChallengeResponseTasklist";
      this.Size = new System.Drawing.Size(648, 500);
      this.panelTop.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
      this.panelGroupCR.ResumeLayout(false);
      this.winPanel18.ResumeLayout(false);
      this.winPanel19.ResumeLayout(false);
      this.panel13.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtLink)).EndInit();
      this.panelTemplate.ResumeLayout(false);
      this.panelTopLine.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion
	}
}
