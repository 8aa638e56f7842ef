/*
 * A task-list page for spam characteristics with two entries, components and languages, each
 * reachable by a link or a small button. The constructor builds the designer layout, applies the
 * font, restores the saved control size and loads localized texts. The host calls UpdateSecurity
 * to cache the folder rights and apply them. It calls UpdateToolbar and UpdateContextMenu to take
 * items from the hidden designer toolbar and menu bar. Each entry opens a three-page item
 * properties dialog through Folder.ItemProperties, guarded by the shared Loading flag. Dispose
 * saves the control size for the next construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LayoutUtils = QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils;
using  ResUtils = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	public class ucSpamcharTasklist : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTasklist {
    private System.Windows.Forms.Panel panelTop;
    internal System.Windows.Forms.Label lblCaption;
    internal System.Windows.Forms.PictureBox picCaption;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Hidden toolbar (Visible = false) that exists only to hold the items UpdateToolbar copies
    /// into the host's toolbar.
    /// </summary>
    private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
    private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
    /// <summary>
    /// Hidden menu bar whose contextMenuParent items are copied into the host's context menu by
    /// UpdateContextMenu.
    /// </summary>
    private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
    private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
    private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
    private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
    private Xceed.Editors.WinPanel winPanel18;
    private Xceed.Editors.WinPanel winPanel19;
    private System.Windows.Forms.Panel panel12;
    private System.Windows.Forms.PictureBox pictureBox4;
    private System.Windows.Forms.Panel panelLeft2;
    private System.Windows.Forms.Panel panel9;
    private Xceed.Editors.WinPanel panelGroupSpamChar;
    private Xceed.Editors.WinPanel panelSpamComponents;
    private System.Windows.Forms.LinkLabel linkSpamComponents;
    private Xceed.Editors.WinButton btnSpamComponents;
    private Xceed.Editors.WinPanel panelSpamLanguages;
    private System.Windows.Forms.LinkLabel linkSpamLanguages;
    private Xceed.Editors.WinButton btnSpamLanguages;
    private System.Windows.Forms.Panel panelTopLine;
    private System.Windows.Forms.Label lblDesc;
    private System.Windows.Forms.Label lblGroupSpamChar;
			
		/// <summary>
		/// InitializeComponent must run first, because every later step reads controls it creates.
		/// An exception here is shown in a dialog rather than thrown, so the control can still be
		/// returned only partly set up.
		/// </summary>
		public ucSpamcharTasklist (QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler) {
      try {
			  InitializeComponent();

        Resources.ResourceUtils.UpdateFont(this);
        // Restores the size that Dispose stored through SaveControlSize, with the executing
        // assembly passed to both calls.
        LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

  			StatusBarEvent = StatusbarEventHandler;

        lblCaption.Text = ResUtils.GetString("PP4_ANTISPAM_TASKLIST_SPAMCHAR_LBLCAPTION");
        lblDesc.Text = ResUtils.GetString("PP4_ANTISPAM_TASKLIST_SPAMCHAR_LBLDESC");
        lblGroupSpamChar.Text = ResUtils.GetString("PP4_ANTISPAM_TASKLIST_SPAMCHAR_GROUPSPAMCHAR");
        linkSpamComponents.Text = ResUtils.GetString("PP4_ANTISPAM_TASKLIST_SPAMCHAR_LBLCOMPONENTS");
        linkSpamLanguages.Text = ResUtils.GetString("PP4_ANTISPAM_TASKLIST_SPAMCHAR_LBLLANGUAGE");

  	    contextMenuFolderProperties.Text = ResUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");

        toolFolderProperties.ToolTipText = ResUtils.GetString("ALLFORMS_TOOLTIP_FOLDERPROPERTIES");
      }
      catch(Exception ex) {
        QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
 			  f.ShowDialog();
			}
		}

		/// <summary>
		/// The size is saved only when disposing is true, and before components are released.
		/// </summary>
		protected override void Dispose( bool disposing ) {
      try {
			  if (disposing) {
          LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

          if (components != null)
          {
            components.Dispose();
          }
	  	  }

        base.Dispose (disposing);
      } catch(Exception ex) {
 			  QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, this.Folder.Component);
 			  f.ShowDialog();
 		  }
		}

    /// <summary>
    /// UpdateInformation fills no data fields on this page, so there is nothing to reset.
    /// </summary>
    public override void ClearInformation () {
    }

    public override void UpdateSecurity () {
      try {
        // Rights is cached here and read later by every click handler, so this must run before
        // those handlers act on current rights.
        this.Rights = this.Folder.GetFolderRights();

        // Owner rights show the folder-properties tool and its separator together. Edit rights
        // enable the whole group panel, which disables both links and both buttons at once.
        toolFolderProperties.Visible = Rights.Owner;
        toolSep1.Visible = Rights.Owner;

        panelGroupSpamChar.Enabled = Rights.Edit;

  		} catch(Exception ex) {
 			  QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, this.Folder.Component);
 			  f.ShowDialog();
 		  }
    }

		/// <summary>
		/// The items are appended to the host toolbar without clearing it first, unlike
		/// UpdateContextMenu.
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar) {
      try {
				for (int i=0; i < smartToolBar1.Items.Count; ++i)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
      } catch(Exception ex) {
 			  QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, this.Folder.Component);
 			  f.ShowDialog();
 		  }
    }

		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu) {
      try {
        // The menu is cleared first, so repeated calls do not stack copies of the items.
        contextMenu.Items.Clear();

				for (int i=0; i < contextMenuParent.Items.Count; ++i)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
      } catch(Exception ex) {
 			  QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, this.Folder.Component);
 			  f.ShowDialog();
 		  }
    }

		/// <summary>
		/// The status bar is only reset with empty texts and zero. Loading is cleared at the end,
		/// which also releases the button handlers' guard when they call this method.
		/// </summary>
		public override void UpdateInformation () {
      try	{
        this.Loading = true;

        UpdateStatusbar("", "", 0);

        this.Loading = false;
			} catch(Exception ex) 	{
 			  QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, this.Folder.Component);
 			  f.ShowDialog();
 		  }
    }

		#region Eventhandler
    private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
      try	{
        // Owner is checked again because this handler is wired to both the toolbar tool and the
        // menu item. When FolderProperties returns true, the labels take the folder's name and
        // description in place of the resource texts set in the constructor.
        if (Rights.Owner && Folder.FolderProperties(this.FindForm(), false, false)) {
          lblCaption.Text = Folder.Name;
          lblDesc.Text = Folder.Description;
				}
      } catch(Exception ex) {
 			  QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, this.Folder.Component);
 			  f.ShowDialog();
 		  }
    }

    private void linkSpamComponents_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
      // Passing a new EventArgs routes link clicks through the button handler, so both share one
      // Loading guard.
      btnSpamComponents_Click(sender, new EventArgs());
    }

    private void btnSpamComponents_Click(object sender, System.EventArgs e) {
      try	{
        // Loading doubles as a re-entry guard: a second click while the editor dialog is open
        // returns at once. It is also reset by UpdateInformation on success, and is cleared by
        // the catch if ItemProperties throws.
        if (this.Loading) return;
        this.Loading = true;

        // Without Edit rights no dialog opens, but Loading is still set and then cleared.
        if (Rights.Edit) {
          // The dialog pages appear in this array order: the components step, then the category
          // step, then the modified step.
          Control[] TaskPage = new Control[] {
            new ucStep_SpamComp(),
            new ucStep_Category(),
            new ucStepModified()
          };

          // The id string, the type key and the resource keys are the only arguments that differ
          // from the languages handler. UpdateInformation runs only when the call returns true.
          if (Folder.ItemProperties(this.FindForm(),
            TaskPage,
            "1000020",
            Resources.ResourceUtils.GetString("PP4_ANTISPAM_SPAMCHARCOMPONENTS_PROPERTIES_CAPTION"),
            Resources.ResourceUtils.GetString("PP4_ANTISPAM_SPAMCHARCOMPONENTS_PROPERTIES_LBLTITLE"),
            Resources.ResourceUtils.GetString("PP4_ANTISPAM_SPAMCHARCOMPONENTS_PROPERTIES_LBLTITLEDESC"),
            "", "SPAMCHAR", false)) {

            UpdateInformation();
          }
        }

        this.Loading = false;
      } catch(Exception ex) {
        // Cleared here too, so a failed dialog does not leave every later click returning early.
        this.Loading = false;
 			  QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, this.Folder.Component);
 			  f.ShowDialog();
 		  }
    }

    private void linkSpamLanguages_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
      btnSpamLanguages_Click(sender, new EventArgs());
    }

    /// <summary>
    /// Mirrors the components handler with a languages first page. Because both handlers use one
    /// Loading flag, only one of the two dialogs can be open at a time.
    /// </summary>
    private void btnSpamLanguages_Click(object sender, System.EventArgs e) {
      try	{
        if (this.Loading) return;
        this.Loading = true;

        if (Rights.Edit) {
          Control[] TaskPage = new Control[] {
            new ucStep_SpamLanguages(),
            new ucStep_Category(),
            new ucStepModified()
          };

          if (Folder.ItemProperties(this.FindForm(),
            TaskPage,
            "1000022",
            Resources.ResourceUtils.GetString("PP4_ANTISPAM_SPAMCHARLANGUAGES_PROPERTIES_CAPTION"),
            Resources.ResourceUtils.GetString("PP4_ANTISPAM_SPAMCHARLANGUAGES_PROPERTIES_LBLTITLE"),
            Resources.ResourceUtils.GetString("PP4_ANTISPAM_SPAMCHARLANGUAGES_PROPERTIES_LBLTITLEDESC"),
            "", "SPAMCHARLANG", false)) {

            UpdateInformation();
          }
        }

        this.Loading = false;
      } catch(Exception ex) {
        this.Loading = false;
 			  QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, this.Folder.Component);
 			  f.ShowDialog();
 		  }
    }
    #endregion

    #region Code for windows form designer only
    /// <summary>
    /// Controls added later in this.Controls dock first. So contextMenuBar takes y 0, smartToolBar1
    /// y 24, panelTop y 50, the side strips y 90, panelTopLine y 90 and panelGroupSpamChar y 142
    /// (90 + 52).
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucSpamcharTasklist));
      this.panelTop = new System.Windows.Forms.Panel();
      this.lblCaption = new System.Windows.Forms.Label();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
      this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
      this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
      this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
      this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
      this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
      this.panelGroupSpamChar = new Xceed.Editors.WinPanel();
      this.winPanel18 = new Xceed.Editors.WinPanel();
      this.winPanel19 = new Xceed.Editors.WinPanel();
      this.panelSpamLanguages = new Xceed.Editors.WinPanel();
      this.linkSpamLanguages = new System.Windows.Forms.LinkLabel();
      this.btnSpamLanguages = new Xceed.Editors.WinButton();
      this.panelSpamComponents = new Xceed.Editors.WinPanel();
      this.linkSpamComponents = new System.Windows.Forms.LinkLabel();
      this.btnSpamComponents = new Xceed.Editors.WinButton();
      this.lblGroupSpamChar = new System.Windows.Forms.Label();
      this.panel12 = new System.Windows.Forms.Panel();
      this.pictureBox4 = new System.Windows.Forms.PictureBox();
      this.panelLeft2 = new System.Windows.Forms.Panel();
      this.panel9 = new System.Windows.Forms.Panel();
      this.panelTopLine = new System.Windows.Forms.Panel();
      this.lblDesc = new System.Windows.Forms.Label();
      this.panelTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
      this.panelGroupSpamChar.SuspendLayout();
      this.winPanel18.SuspendLayout();
      this.winPanel19.SuspendLayout();
      this.panelSpamLanguages.SuspendLayout();
      this.panelSpamComponents.SuspendLayout();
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
      this.smartToolBar1.Items.AddRange(new object[] {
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
      this.contextMenuBar.Items.AddRange(new object[] {
                                                        this.contextMenuParent});
      this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
      this.contextMenuBar.Name = "contextMenuBar";
      this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
      this.contextMenuBar.TabIndex = 62;
      this.contextMenuBar.Text = "contextMenuBar";
      this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OfficeXP;
      this.contextMenuBar.Visible = false;
      // 
      // contextMenuParent
      // 
      contextMenuParent.Items.AddRange(new object[] {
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
      // panelGroupSpamChar
      // 
      this.panelGroupSpamChar.Controls.Add(this.winPanel18);
      this.panelGroupSpamChar.Controls.Add(this.panel12);
      this.panelGroupSpamChar.Controls.Add(this.pictureBox4);
      this.panelGroupSpamChar.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelGroupSpamChar.DockPadding.All = 5;
      this.panelGroupSpamChar.Location = new System.Drawing.Point(8, 142);
      this.panelGroupSpamChar.Name = "panelGroupSpamChar";
      this.panelGroupSpamChar.Size = new System.Drawing.Size(632, 102);
      this.panelGroupSpamChar.TabIndex = 102;
      // 
      // winPanel18
      // 
      this.winPanel18.Controls.Add(this.winPanel19);
      this.winPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel18.Location = new System.Drawing.Point(5, 12);
      this.winPanel18.Name = "winPanel18";
      this.winPanel18.Size = new System.Drawing.Size(622, 85);
      this.winPanel18.TabIndex = 88;
      this.winPanel18.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      // 
      // winPanel19
      // 
      this.winPanel19.Controls.Add(this.panelSpamLanguages);
      this.winPanel19.Controls.Add(this.panelSpamComponents);
      this.winPanel19.Controls.Add(this.lblGroupSpamChar);
      this.winPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel19.Location = new System.Drawing.Point(0, 0);
      this.winPanel19.Name = "winPanel19";
      this.winPanel19.Size = new System.Drawing.Size(622, 85);
      this.winPanel19.TabIndex = 88;
      // 
      // panelSpamLanguages
      // 
      this.panelSpamLanguages.Controls.Add(this.linkSpamLanguages);
      this.panelSpamLanguages.Controls.Add(this.btnSpamLanguages);
      this.panelSpamLanguages.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelSpamLanguages.DockPadding.Bottom = 2;
      this.panelSpamLanguages.DockPadding.Right = 2;
      this.panelSpamLanguages.DockPadding.Top = 2;
      this.panelSpamLanguages.Location = new System.Drawing.Point(0, 42);
      this.panelSpamLanguages.Name = "panelSpamLanguages";
      this.panelSpamLanguages.Size = new System.Drawing.Size(622, 26);
      this.panelSpamLanguages.TabIndex = 3;
      // 
      // linkSpamLanguages
      // 
      this.linkSpamLanguages.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkSpamLanguages.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkSpamLanguages.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkSpamLanguages.LinkColor = System.Drawing.SystemColors.ControlText;
      this.linkSpamLanguages.Location = new System.Drawing.Point(30, 2);
      this.linkSpamLanguages.Name = "linkSpamLanguages";
      this.linkSpamLanguages.Size = new System.Drawing.Size(590, 22);
      this.linkSpamLanguages.TabIndex = 94;
      this.linkSpamLanguages.TabStop = true;
      this.linkSpamLanguages.Text = "languages";
      this.linkSpamLanguages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkSpamLanguages.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkSpamLanguages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSpamLanguages_LinkClicked);
      // 
      // btnSpamLanguages
      // 
      this.btnSpamLanguages.CanSelect = false;
      this.btnSpamLanguages.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnSpamLanguages.Image = ((System.Drawing.Image)(resources.GetObject("btnSpamLanguages.Image")));
      this.btnSpamLanguages.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSpamLanguages.Location = new System.Drawing.Point(0, 2);
      this.btnSpamLanguages.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
      this.btnSpamLanguages.Name = "btnSpamLanguages";
      this.btnSpamLanguages.Size = new System.Drawing.Size(30, 22);
      this.btnSpamLanguages.TabIndex = 6;
      this.btnSpamLanguages.TabStop = false;
      this.btnSpamLanguages.Click += new System.EventHandler(this.btnSpamLanguages_Click);
      // 
      // panelSpamComponents
      // 
      this.panelSpamComponents.Controls.Add(this.linkSpamComponents);
      this.panelSpamComponents.Controls.Add(this.btnSpamComponents);
      this.panelSpamComponents.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelSpamComponents.DockPadding.Bottom = 2;
      this.panelSpamComponents.DockPadding.Right = 2;
      this.panelSpamComponents.DockPadding.Top = 2;
      this.panelSpamComponents.Location = new System.Drawing.Point(0, 16);
      this.panelSpamComponents.Name = "panelSpamComponents";
      this.panelSpamComponents.Size = new System.Drawing.Size(622, 26);
      this.panelSpamComponents.TabIndex = 2;
      // 
      // linkSpamComponents
      // 
      this.linkSpamComponents.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkSpamComponents.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkSpamComponents.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkSpamComponents.LinkColor = System.Drawing.SystemColors.ControlText;
      this.linkSpamComponents.Location = new System.Drawing.Point(30, 2);
      this.linkSpamComponents.Name = "linkSpamComponents";
      this.linkSpamComponents.Size = new System.Drawing.Size(590, 22);
      this.linkSpamComponents.TabIndex = 94;
      this.linkSpamComponents.TabStop = true;
      this.linkSpamComponents.Text = "components";
      this.linkSpamComponents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkSpamComponents.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkSpamComponents.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSpamComponents_LinkClicked);
      // 
      // btnSpamComponents
      // 
      this.btnSpamComponents.CanSelect = false;
      this.btnSpamComponents.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnSpamComponents.Image = ((System.Drawing.Image)(resources.GetObject("btnSpamComponents.Image")));
      this.btnSpamComponents.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSpamComponents.Location = new System.Drawing.Point(0, 2);
      this.btnSpamComponents.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
      this.btnSpamComponents.Name = "btnSpamComponents";
      this.btnSpamComponents.Size = new System.Drawing.Size(30, 22);
      this.btnSpamComponents.TabIndex = 6;
      this.btnSpamComponents.TabStop = false;
      this.btnSpamComponents.Click += new System.EventHandler(this.btnSpamComponents_Click);
      // 
      // lblGroupSpamChar
      // 
      this.lblGroupSpamChar.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblGroupSpamChar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblGroupSpamChar.Location = new System.Drawing.Point(0, 0);
      this.lblGroupSpamChar.Name = "lblGroupSpamChar";
      this.lblGroupSpamChar.Size = new System.Drawing.Size(622, 16);
      this.lblGroupSpamChar.TabIndex = 0;
      this.lblGroupSpamChar.Text = "spam characteristics";
      this.lblGroupSpamChar.UseMnemonic = false;
      // 
      // panel12
      // 
      this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel12.Location = new System.Drawing.Point(5, 7);
      this.panel12.Name = "panel12";
      this.panel12.Size = new System.Drawing.Size(622, 5);
      this.panel12.TabIndex = 90;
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
      // panelLeft2
      // 
      this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelLeft2.Location = new System.Drawing.Point(0, 90);
      this.panelLeft2.Name = "panelLeft2";
      this.panelLeft2.Size = new System.Drawing.Size(8, 382);
      this.panelLeft2.TabIndex = 103;
      // 
      // panel9
      // 
      this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel9.Location = new System.Drawing.Point(640, 90);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(8, 382);
      this.panel9.TabIndex = 104;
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
      // ucSpamcharTasklist
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.panelGroupSpamChar);
      this.Controls.Add(this.panelTopLine);
      this.Controls.Add(this.panel9);
      this.Controls.Add(this.panelLeft2);
      this.Controls.Add(this.panelTop);
      this.Controls.Add(this.smartToolBar1);
      this.Controls.Add(this.contextMenuBar);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucSpamcharTasklist";
      this.Size = new System.Drawing.Size(648, 472);
      this.panelTop.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
      this.panelGroupSpamChar.ResumeLayout(false);
      this.winPanel18.ResumeLayout(false);
      this.winPanel19.ResumeLayout(false);
      this.panelSpamLanguages.ResumeLayout(false);
      this.panelSpamComponents.ResumeLayout(false);
      this.panelTopLine.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion
	}
}
