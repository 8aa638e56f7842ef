/*
 * The main administration window and the program's entry point. Main reads the first command-line
 * argument as a run mode, installs global exception handlers and runs the form. The constructor
 * localizes the menus, restores the saved layout, builds the computer tree and auto-connects. From
 * then on, selecting a tree node drives the window: it swaps the task view inside panelClient,
 * hands the shared toolbar, menu bar and context popup to NodeUtils.SwitchTaskView, and decides
 * which menus are shown. Each menu handler resolves the computer behind the selected node's Tag (a
 * computer, a component or a folder) and acts on it; closing disconnects the connected computers
 * and releases their component descriptors.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;



namespace QuariTo.PolicyPatrol.Email.Administration
{
	/// <summary>
	/// The node tree sits on the left, the current task view in panelClient on the right, with the
	/// menu bar, toolbar and a three-panel status bar (message, item count, progress) around them.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar smartMenuBar1;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem menuItemFile;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemExit;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem menuItemHelp;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemContents;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem menuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemAbout;
		private System.Windows.Forms.Panel panelLeft;
		/// <summary>
		/// Created once in the constructor and passed to the computer, component and folder task
		/// views, so their progress reports all arrive in StatusBarUpdateEx. The root taskpad does
		/// not receive it.
		/// </summary>
		private PP_StatusBarUpdateExEventHandler StatusbarExEventHandler = null;
		private System.Windows.Forms.ImageList imagelistMain;
		/// <summary>
		/// Handed to NodeUtils.SwitchTaskView on every selection together with the menu bar and the
		/// context popup.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar tbMain;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Splitter splitterMain;
		private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar sbMain;
		private Xceed.SmartUI.Controls.StatusBar.SpringPanel sbMessage;
		private Xceed.SmartUI.Controls.StatusBar.ProgressPanel sbProgress;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView tvMain;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelClientParent;
		/// <summary>
		/// Kept invisible and collapsed to zero size. ShowContextMenu reparents it onto the tree
		/// and positions it only so that contextMenuPopup can drop down at a chosen point.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuNew;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuPopup;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem menuItemSecurity;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemUsers;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemLicenses;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem menuItemAdvanced;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemConfig;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSysParams;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem menuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSupport;
		private Xceed.SmartUI.Controls.StatusBar.Panel sbItemCount;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemImport;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemExport;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem menuItemFileSep1;
		private System.Windows.Forms.ImageList imagelistLogo;
		private System.Windows.Forms.Panel panelMenuBar;
		private System.Windows.Forms.PictureBox picLogo;
		private Xceed.SmartUI.Controls.StatusBar.Panel panel1;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem mainMenuItem1;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem mainMenuItem2;

		/// <summary>
		/// RunWizard is passed straight through to NodeUtils.AutoConnect. Any exception during
		/// setup is shown in frmException and the constructor still returns, so the window opens
		/// even if the tree or the menu texts are incomplete.
		/// </summary>
		public frmMain(PP_RunConfigEnum RunWizard)
		{
			try
			{
				System.Windows.Forms.Application.EnableVisualStyles();
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				//
				// Update Control's font
				//
				ResourceUtils.UpdateFont(this);
				// -----------------------------------------------------------------------------------------------
				// Initialize context menu
				// -----------------------------------------------------------------------------------------------
				this.contextMenuNew.Visible = false;
				// This bar only anchors the popup, so it is undocked and collapsed to nothing
				// here; ShowContextMenu repeats the same reset before each use.
				this.contextMenuNew.Dock = DockStyle.None;
				this.contextMenuNew.Left = 0;
				this.contextMenuNew.Top = 0;
				this.contextMenuNew.Width = 0;
				this.contextMenuNew.Height = 0;
				this.contextMenuPopup.FitHeightToLayout = false;
				this.contextMenuPopup.FitWidthToLayout = false;
				this.contextMenuPopup.Visible = false;
				// -----------------------------------------------------------------------------------------------
				// load control size information from registry
				// -----------------------------------------------------------------------------------------------
				LayoutUtils.CheckLayoutKeyExists();
				// Runs after InitializeComponent and the font update, so the restored sizes
				// replace the designer sizes. Dispose writes them back through SaveControlSize
				// with the same assembly.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				// -----------------------------------------------------------------------------------------------
				// set text from resource
				// -----------------------------------------------------------------------------------------------
				this.Text = ResourceUtils.GetString("FRM_MAINFORM_CAPTION");
				menuItemFile.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_FILE");
				menuItemImport.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_IMPORTCONFIG");
				menuItemExport.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_EXPORTCONFIG");
				menuItemExit.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_FILE_EXIT");
				menuItemHelp.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_HELP");
				menuItemContents.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_HELP_CONTENTS");
				menuItemSupport.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_SUPPORT");
				menuItemAbout.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_HELP_ABOUT");
				menuItemSecurity.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_SECURITY");
				menuItemUsers.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_USERSECURITY");
				menuItemLicenses.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_LICENSES");
				menuItemAdvanced.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_ADVANCED");
				menuItemConfig.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_CONFIG");
				menuItemSysParams.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_SYSPARAMS");
				// -----------------------------------------------------------------------------------------------
      
				// Check class info in the registry
				CheckClassInfo();

				//create the statusbar eventhandler
				StatusbarExEventHandler = new PP_StatusBarUpdateExEventHandler(StatusBarUpdateEx);

				//create the treeview
				Node root = NodeUtils.CreateRootNode();
				// The root must be in the tree before computer nodes are created under it and
				// before AutoConnect, which both start from this node.
				this.tvMain.Items.Add(root);

				NodeUtils.CreateComputerNodes(root);

				NodeUtils.AutoConnect(root, RunWizard);

				// Selecting the root goes through tvMain_SelectedItemChanged. Because the root has
				// a null Tag, the main taskpad is shown and the Security and Advanced menus are
				// hidden.
				this.tvMain.SelectedItem = root;

				// Only the exact value "1" counts as installed. Any other value hides both the
				// support item and the separator above it.
				bool bInstalled = RegUtils.GetPPString("ProcessorInstalled").Equals("1");
				this.menuItemSep1.Visible = bInstalled;
				this.menuItemSupport.Visible = bInstalled;

			}
			catch (System.Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The layout is saved only on an explicit dispose, before the designer-created
			// components are torn down.
			if (disposing) 
			{
				// save main form's size info to registry
				LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.smartMenuBar1 = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.menuItemFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("FILE");
			this.menuItemImport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemImport");
			this.menuItemExport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemExport");
			this.menuItemFileSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemExit = new Xceed.SmartUI.Controls.MenuBar.MenuItem("EXIT");
			this.menuItemSecurity = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("menuItemSecurity");
			this.menuItemUsers = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemUsers");
			this.menuItemLicenses = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemLicenses");
			this.menuItemAdvanced = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("menuItemAdvanced");
			this.menuItemConfig = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemConfig");
			this.menuItemSysParams = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemSysParams");
			this.menuItemHelp = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("HELP");
			this.menuItemContents = new Xceed.SmartUI.Controls.MenuBar.MenuItem("CONTENTS");
			this.menuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemSupport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemSupport");
			this.menuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemAbout = new Xceed.SmartUI.Controls.MenuBar.MenuItem("ABOUT");
			this.mainMenuItem1 = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("mainMenuItem1");
			this.panelLeft = new System.Windows.Forms.Panel();
			this.tvMain = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.imagelistMain = new System.Windows.Forms.ImageList(this.components);
			this.tbMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.splitterMain = new System.Windows.Forms.Splitter();
			this.sbMain = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
			this.sbMessage = new Xceed.SmartUI.Controls.StatusBar.SpringPanel();
			this.sbItemCount = new Xceed.SmartUI.Controls.StatusBar.Panel();
			this.sbProgress = new Xceed.SmartUI.Controls.StatusBar.ProgressPanel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelClientParent = new System.Windows.Forms.Panel();
			this.contextMenuNew = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuPopup = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextmenu");
			this.imagelistLogo = new System.Windows.Forms.ImageList(this.components);
			this.panelMenuBar = new System.Windows.Forms.Panel();
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.panel1 = new Xceed.SmartUI.Controls.StatusBar.Panel();
			this.mainMenuItem2 = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("mainMenuItem2");
			((System.ComponentModel.ISupportInitialize)(this.smartMenuBar1)).BeginInit();
			this.panelLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tvMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbMain)).BeginInit();
			this.panelClientParent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuNew)).BeginInit();
			this.panelMenuBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// smartMenuBar1
			// 
			this.smartMenuBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.smartMenuBar1.Items.AddRange(new object[] {
																															 this.menuItemFile,
																															 this.menuItemSecurity,
																															 this.menuItemAdvanced,
																															 this.menuItemHelp});
			this.smartMenuBar1.Location = new System.Drawing.Point(0, 0);
			this.smartMenuBar1.Name = "smartMenuBar1";
			this.smartMenuBar1.Size = new System.Drawing.Size(683, 24);
			this.smartMenuBar1.TabIndex = 0;
			this.smartMenuBar1.Text = "smartMenuBar1";
			this.smartMenuBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			// 
			// menuItemFile
			// 
			this.menuItemFile.Items.AddRange(new object[] {
																												this.menuItemImport,
																												this.menuItemExport,
																												this.menuItemFileSep1,
																												this.menuItemExit});
			this.menuItemFile.Text = "FILE";
			// 
			// menuItemImport
			// 
			this.menuItemImport.Image = ((System.Drawing.Image)(resources.GetObject("menuItemImport.Image")));
			this.menuItemImport.Text = "menuItemImport";
			this.menuItemImport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemImport_Click);
			// 
			// menuItemExport
			// 
			this.menuItemExport.Image = ((System.Drawing.Image)(resources.GetObject("menuItemExport.Image")));
			this.menuItemExport.Text = "menuItemExport";
			this.menuItemExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemExport_Click);
			// 
			// menuItemExit
			// 
			this.menuItemExit.Text = "EXIT";
			this.menuItemExit.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemExit_Click);
			// 
			// menuItemSecurity
			// 
			this.menuItemSecurity.Items.AddRange(new object[] {
																													this.menuItemUsers,
																													this.menuItemLicenses});
			this.menuItemSecurity.Text = "menuItemSecurity";
			// 
			// menuItemUsers
			// 
			this.menuItemUsers.Image = ((System.Drawing.Image)(resources.GetObject("menuItemUsers.Image")));
			this.menuItemUsers.Text = "menuItemUsers";
			this.menuItemUsers.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemUsers_Click);
			// 
			// menuItemLicenses
			// 
			this.menuItemLicenses.Image = ((System.Drawing.Image)(resources.GetObject("menuItemLicenses.Image")));
			this.menuItemLicenses.Text = "menuItemLicenses";
			this.menuItemLicenses.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemLicenses_Click);
			// 
			// menuItemAdvanced
			// 
			this.menuItemAdvanced.Items.AddRange(new object[] {
																														this.menuItemConfig,
																														this.menuItemSysParams});
			this.menuItemAdvanced.Text = "menuItemAdvanced";
			// 
			// menuItemConfig
			// 
			this.menuItemConfig.Image = ((System.Drawing.Image)(resources.GetObject("menuItemConfig.Image")));
			this.menuItemConfig.Text = "menuItemConfig";
			this.menuItemConfig.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemConfig_Click);
			// 
			// menuItemSysParams
			// 
			this.menuItemSysParams.Image = ((System.Drawing.Image)(resources.GetObject("menuItemSysParams.Image")));
			this.menuItemSysParams.Text = "menuItemSysParams";
			this.menuItemSysParams.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSysParams_Click);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Items.AddRange(new object[] {
																											this.menuItemContents,
																											this.menuItemSep1,
																											this.menuItemSupport,
																											this.menuItemSep2,
																											this.menuItemAbout});
			this.menuItemHelp.Text = "HELP";
			// 
			// menuItemContents
			// 
			this.menuItemContents.Image = ((System.Drawing.Image)(resources.GetObject("menuItemContents.Image")));
			this.menuItemContents.Text = "CONTENTS";
			this.menuItemContents.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemContents_Click);
			// 
			// menuItemSupport
			// 
			this.menuItemSupport.Image = ((System.Drawing.Image)(resources.GetObject("menuItemSupport.Image")));
			this.menuItemSupport.Text = "menuItemSupport";
			this.menuItemSupport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSupport_Click);
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Image = ((System.Drawing.Image)(resources.GetObject("menuItemAbout.Image")));
			this.menuItemAbout.Text = "ABOUT";
			this.menuItemAbout.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemAbout_Click);
			// 
			// mainMenuItem1
			// 
			this.mainMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("mainMenuItem1.Image")));
			this.mainMenuItem1.Text = "mainMenuItem1";
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.tvMain);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 74);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(212, 426);
			this.panelLeft.TabIndex = 1;
			// 
			// tvMain
			// 
			this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvMain.ItemsImageList = this.imagelistMain;
			this.tvMain.Location = new System.Drawing.Point(0, 0);
			this.tvMain.Name = "tvMain";
			this.tvMain.Size = new System.Drawing.Size(212, 426);
			this.tvMain.TabIndex = 1;
			this.tvMain.Text = "tvMain";
			this.tvMain.SelectedItemChanged += new System.EventHandler(this.tvMain_SelectedItemChanged);
			this.tvMain.ItemDoubleClick += new Xceed.SmartUI.SmartItemEventHandler(this.tvMain_ItemDoubleClick);
			this.tvMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvMain_MouseUp);
			this.tvMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tvMain_KeyUp);
			// 
			// imagelistMain
			// 
			this.imagelistMain.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistMain.ImageStream")));
			this.imagelistMain.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// tbMain
			// 
			this.tbMain.Location = new System.Drawing.Point(0, 48);
			this.tbMain.Name = "tbMain";
			this.tbMain.Size = new System.Drawing.Size(742, 26);
			this.tbMain.TabIndex = 2;
			this.tbMain.Text = "tbMain";
			// 
			// splitterMain
			// 
			this.splitterMain.Location = new System.Drawing.Point(212, 74);
			this.splitterMain.MinSize = 100;
			this.splitterMain.Name = "splitterMain";
			this.splitterMain.Size = new System.Drawing.Size(2, 426);
			this.splitterMain.TabIndex = 4;
			this.splitterMain.TabStop = false;
			// 
			// sbMain
			// 
			this.sbMain.Items.AddRange(new object[] {
																								this.sbMessage,
																								this.sbItemCount,
																								this.sbProgress});
			this.sbMain.Location = new System.Drawing.Point(0, 500);
			this.sbMain.Name = "sbMain";
			this.sbMain.Size = new System.Drawing.Size(742, 23);
			this.sbMain.TabIndex = 5;
			this.sbMain.Text = "sbMain";
			// 
			// panelClient
			// 
			this.panelClient.BackColor = System.Drawing.SystemColors.Window;
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.All = 1;
			this.panelClient.Location = new System.Drawing.Point(1, 1);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(526, 424);
			this.panelClient.TabIndex = 6;
			// 
			// panelClientParent
			// 
			this.panelClientParent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(123)), ((System.Byte)(158)), ((System.Byte)(189)));
			this.panelClientParent.Controls.Add(this.panelClient);
			this.panelClientParent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClientParent.DockPadding.All = 1;
			this.panelClientParent.Location = new System.Drawing.Point(214, 74);
			this.panelClientParent.Name = "panelClientParent";
			this.panelClientParent.Size = new System.Drawing.Size(528, 426);
			this.panelClientParent.TabIndex = 7;
			// 
			// contextMenuNew
			// 
			this.contextMenuNew.Items.AddRange(new object[] {
																													 this.contextMenuPopup});
			this.contextMenuNew.Location = new System.Drawing.Point(0, 24);
			this.contextMenuNew.Name = "contextMenuNew";
			this.contextMenuNew.Size = new System.Drawing.Size(742, 24);
			this.contextMenuNew.TabIndex = 8;
			this.contextMenuNew.Text = "contextMenuNew";
			this.contextMenuNew.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.contextMenuPopup.Text = "contextmenu";
			// 
			// imagelistLogo
			// 
			this.imagelistLogo.ImageSize = new System.Drawing.Size(203, 71);
			this.imagelistLogo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistLogo.ImageStream")));
			this.imagelistLogo.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panelMenuBar
			// 
			this.panelMenuBar.Controls.Add(this.smartMenuBar1);
			this.panelMenuBar.Controls.Add(this.picLogo);
			this.panelMenuBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMenuBar.Location = new System.Drawing.Point(0, 0);
			this.panelMenuBar.Name = "panelMenuBar";
			this.panelMenuBar.Size = new System.Drawing.Size(742, 24);
			this.panelMenuBar.TabIndex = 9;
			// 
			// picLogo
			// 
			this.picLogo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picLogo.Dock = System.Windows.Forms.DockStyle.Right;
			this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
			this.picLogo.Location = new System.Drawing.Point(683, 0);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(59, 24);
			this.picLogo.TabIndex = 1;
			this.picLogo.TabStop = false;
			this.picLogo.Click += new System.EventHandler(this.picLogo_Click);
			this.picLogo.Paint += new System.Windows.Forms.PaintEventHandler(this.picLogo_Paint);
			// 
			// panel1
			// 
			this.panel1.FitHeightToLayout = false;
			this.panel1.Image = ((System.Drawing.Image)(resources.GetObject("panel1.Image")));
			// 
			// mainMenuItem2
			// 
			this.mainMenuItem2.Text = "mainMenuItem2";
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(742, 523);
			this.Controls.Add(this.panelClientParent);
			this.Controls.Add(this.splitterMain);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.tbMain);
			this.Controls.Add(this.sbMain);
			this.Controls.Add(this.contextMenuNew);
			this.Controls.Add(this.panelMenuBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(700, 550);
			this.Name = "frmMain";
			this.Text = "POLICY PATROL";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.smartMenuBar1)).EndInit();
			this.panelLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tvMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbMain)).EndInit();
			this.panelClientParent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuNew)).EndInit();
			this.panelMenuBar.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// If the class info is not written in the registry then adjust the registry-entry
		/// </summary>
		private void CheckClassInfo()
		{
			// Acts only when the PPE_Administration key under HKEY_CLASSES_ROOT is missing. If the
			// key exists, it is closed and the method returns at once, so the CLSID value below is
			// created on the first run only.
			Microsoft.Win32.RegistryKey kRegistry = Microsoft.Win32.Registry.ClassesRoot;
			Microsoft.Win32.RegistryKey kSubkey = kRegistry.OpenSubKey("PPE_Administration");
			// -----------------------------------------------------------------------------------------------
			// create registry-entry if it doesn't exist
			// -----------------------------------------------------------------------------------------------
			if (kSubkey == null) 
			{
				kSubkey = kRegistry.CreateSubKey("PPE_Administration");
			}
			else 
			{
				kSubkey.Close();
				return;
			}
			// -----------------------------------------------------------------------------------------------
			// create CLSID if it doesn't exist
			// -----------------------------------------------------------------------------------------------
			Microsoft.Win32.RegistryKey kSubkey1 = kSubkey.OpenSubKey("CLSID");
			// A fresh key has no CLSID subkey, so one is created and closed, then reopened
			// writable below.
			if (kSubkey1 == null) 
			{
				kSubkey1 = kSubkey.CreateSubKey("CLSID");
				kSubkey1.Close();
			}
			// -----------------------------------------------------------------------------------------------
			// create media-dependent class id
			// -----------------------------------------------------------------------------------------------
			kSubkey1 = kSubkey.OpenSubKey("CLSID", true);
			// An existing default value is never replaced. Otherwise i becomes the number of whole
			// days from a fixed start date to today, counted one AddDays step at a time, and its
			// digits are written into a new braced GUID string.
			if (kSubkey1.GetValue(null) == null) 
			{
				// class id
				string CLASSID = "{" + System.Guid.NewGuid().ToString() + "}";
				// start date of formula
				DateTime d = new DateTime(2001, 12, 11);
				// counter
				int i = 0;
				// number of days between media-release date and now
				string s = "";
				// count the days between media-release date and now
				while (d.Date.CompareTo(System.DateTime.Now.Date) != 0)
				{
					// increase start date by 1 day
					d = d.AddDays(1);
					// increase counter
					i++;
				}
				// convert counter to string
				s = i.ToString();
				// count of digits is 4 or more
				if (i > 999) 
				{
					// Four or more digits: the first four digits go into characters 8, 6, 4 and 2,
					// all inside the GUID's first hex group (index 0 is the brace). For i = 1234,
					// '1' lands at 8, '2' at 6, '3' at 4 and '4' at 2, so the group reads a4c3e2g1
					// with its other characters random. Any digits after the fourth are dropped.
					char[] classid = CLASSID.ToCharArray();
					char[] count = s.ToCharArray();
					classid[8] = count[0];
					classid[6] = count[1];
					classid[4] = count[2];
					classid[2] = count[3];
					CLASSID = new String(classid);
				}
				// count of digits is 3
				else if (i > 99)
				{
					// one leading zero
					char[] classid = CLASSID.ToCharArray();
					char[] count = s.ToCharArray();
					// Three digits are padded with one '0' at index 8. For example, i = 305 gives
					// '0' at 8, '3' at 6, '0' at 4 and '5' at 2.
					classid[8] = '0';
					classid[6] = count[0];
					classid[4] = count[1];
					classid[2] = count[2];
					CLASSID = new String(classid);
				}

					// count of digits is 2
				else if (i > 9)
				{
					// two leading zeros
					char[] classid = CLASSID.ToCharArray();
					char[] count = s.ToCharArray();
					// Two digits: '0' goes at 8 and 6. For example, i = 57 puts '5' at 4 and '7'
					// at 2.
					classid[8] = '0';
					classid[6] = '0';
					classid[4] = count[0];
					classid[2] = count[1];
					CLASSID = new String(classid);
				}				
				// count of digits is 1
                else
				{
					// three leading zeros
					char[] classid = CLASSID.ToCharArray();
					char[] count = s.ToCharArray();
					// A single digit, including 0 on the start day itself, goes at index 2, behind
					// three zeros.
					classid[8] = '0';
					classid[6] = '0';
					classid[4] = '0';
					classid[2] = count[0];
					CLASSID = new String(classid);
				}
				// Stored as the default, unnamed value of the CLSID subkey.
				kSubkey1.SetValue(null, CLASSID);
				kSubkey1.Close();
			}
			kSubkey.Close();
			kRegistry.Close();           
		}

		#region Application entry and exception handling

		[STAThread]
		private static void Main(string[] args)
		{
			Xceed.Editors.Licenser.LicenseKey = "<XCEED_EDITORS_LICENSE_KEY>";
			Xceed.Grid.Licenser.LicenseKey = "<XCEED_GRID_LICENSE_KEY>";
			Xceed.SmartUI.Licenser.LicenseKey = "<XCEED_SMARTUI_LICENSE_KEY>";
			// The forms are laid out in pixels for Verdana/Tahoma (AutoScaleBaseSize 6x14, 5x14). Mono
			// draws them in a substitute font and would scale every form by its own factor on load,
			// on top of a size restored from the Layout key, so a wizard grows at each opening.
			Environment.SetEnvironmentVariable("MONO_MWF_SCALING", "disable");

			// Only the first argument is read, and it is compared case-insensitively. Anything
			// other than /INITCONFIG or /UPGRADECONFIG, and no argument at all, leaves the mode as
			// None.
			PP_RunConfigEnum runConfig = PP_RunConfigEnum.None;
			if (args.Length > 0)
			{
				switch (args[0].ToUpper())
				{
					case "/INITCONFIG":
						runConfig = PP_RunConfigEnum.InitConfig;
						break;
					case "/UPGRADECONFIG":
						runConfig = PP_RunConfigEnum.UpgradeConfig;
						break;
				}
			}

			// Both handlers are hooked before Run. ThreadException catches exceptions escaping UI
			// event handlers on the message loop; UnhandledException catches those from any other
			// thread.
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);
			System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			System.Windows.Forms.Application.Run(new frmMain(runConfig));
		}

		protected override void WndProc(ref Message m)
		{
			try
			{
				// An exception thrown while processing a window message is reported here;
				// ArgumentException is not, as in the thread exception handler.
				base.WndProc(ref m);
			}
			catch (System.Exception ex)
			{
				if (!(ex is ArgumentException))
				{
					frmException frm = new frmException(ex);
					frm.ShowDialog();
				}
			}
		}

		private static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// Only terminating exceptions that are not ArgumentException are shown; everything
			// else is passed over silently.
			if (!(e.ExceptionObject is ArgumentException) && e.IsTerminating)
			{
				System.Exception ex = (System.Exception) e.ExceptionObject;
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			// ArgumentException is ignored here, as in WndProc. The other exceptions are shown and
			// the message loop keeps running.
			if (!(e.Exception is ArgumentException))
			{
				frmException frm = new frmException(e.Exception);
				frm.ShowDialog();
			}
		}

		#endregion

		#region StatusBar

		/// <summary>
		/// Receives the task views' progress through StatusbarExEventHandler. Progress above 100 is
		/// capped, so 130 shows as 100.
		/// </summary>
		private void StatusBarUpdateEx(object sender, PP_StatusBarUpdateExEventArgs e)
		{
			try
			{
				this.sbMessage.Text = e.Action;
				this.sbItemCount.Text = e.ItemCount;
				this.sbProgress.Value = (e.Progress > 100)?100:e.Progress;
				// DoEvents lets the status bar repaint while the caller is still busy on the UI
				// thread. It also lets other queued messages, including user input, run in
				// between.
				System.Windows.Forms.Application.DoEvents();
			}
			catch (System.Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}


		#endregion


		#region TreeView

		/// <summary>
		/// Clears all three status panels, then chooses the task view from the selected node's Tag:
		/// null means the root, otherwise a computer, a component or a folder. Component and folder
		/// views also pass the folder they belong to, which is the component's parent folder or the
		/// folder itself.
		/// </summary>
		private void tvMain_SelectedItemChanged(object sender, System.EventArgs e)
		{
			try
			{
				sbMessage.Text = "";
				sbItemCount.Text = "";
				sbProgress.Value = 0;

				if (tvMain.SelectedItem != null)
				{

					#region Populate the TaskView

					if (tvMain.SelectedItem.Tag == null)
					{
						// ROOT node
						NodeUtils.SwitchTaskView(panelClient, tvMain, tbMain, contextMenuPopup, smartMenuBar1,	
							new ucMainTaskpad(tvMain),
							null);
					}
					else if (tvMain.SelectedItem.Tag is PP_Computer)
					{
						// COMPUTER node
						NodeUtils.SwitchTaskView(panelClient, tvMain, tbMain, contextMenuPopup, smartMenuBar1,
							new ucComputerTaskpad((PP_Computer)tvMain.SelectedItem.Tag, StatusbarExEventHandler),
							null);
					}
					else if (tvMain.SelectedItem.Tag is PP_Component)
					{
						// COMPONENT node
						PP_Component comp = (PP_Component)tvMain.SelectedItem.Tag;
						NodeUtils.SwitchTaskView(panelClient, tvMain, tbMain, contextMenuPopup, smartMenuBar1, 
							comp.ComponentDescriptor.GetDefaultTaskpad(StatusbarExEventHandler, comp),
							comp.ParentFolder);
					}
					else if (tvMain.SelectedItem.Tag is PP_Folder)
					{
						// FOLDER node
						PP_Folder folder = (PP_Folder) tvMain.SelectedItem.Tag;
						NodeUtils.SwitchTaskView(panelClient, tvMain, tbMain, contextMenuPopup, smartMenuBar1, 
							folder.Component.ComponentDescriptor.GetDefaultTasklist(StatusbarExEventHandler, folder),
							folder);
					}

					#endregion

					#region Update the menu

					// Security and Advanced show only when the node's computer is connected and
					// its user is an admin. Licenses, Import and Export also need that computer to
					// be local. A connected admin on a remote computer therefore sees Security,
					// but Licenses is disabled and Import and Export are hidden. The root leaves
					// all of them off.
					bool bShowSecurity = false;
					bool bHasRights = false;

					if (tvMain.SelectedItem.Tag is PP_Computer)
					{
						// COMPUTER node
						if ((tvMain.SelectedItem.Tag as PP_Computer).IsConnected && 
							(tvMain.SelectedItem.Tag as PP_Computer).User.IsAdmin)
						{
							bShowSecurity = true;
							bHasRights = (tvMain.SelectedItem.Tag as PP_Computer).IsLocal;
						}
					}
					else if (tvMain.SelectedItem.Tag is PP_Component)
					{
						// COMPONENT node
						if ((tvMain.SelectedItem.Tag as PP_Component).Computer.IsConnected &&
							(tvMain.SelectedItem.Tag as PP_Component).Computer.User.IsAdmin)
						{
							bShowSecurity = true;
							bHasRights = (tvMain.SelectedItem.Tag as PP_Component).Computer.IsLocal;
						}
					}
					else if (tvMain.SelectedItem.Tag is PP_Folder)
					{
						// FOLDER node
						if ((tvMain.SelectedItem.Tag as PP_Folder).Component.Computer.IsConnected &&
							(tvMain.SelectedItem.Tag as PP_Folder).Component.Computer.User.IsAdmin)
						{
							bShowSecurity = true;
							bHasRights = (tvMain.SelectedItem.Tag as PP_Folder).Component.Computer.IsLocal;
						}
					}
					
					this.menuItemSecurity.Visible = bShowSecurity;
					this.menuItemAdvanced.Visible = bShowSecurity;
					// The expression !bShowSecurity ? false : bHasRights gives the same result as
					// bShowSecurity && bHasRights.
					this.menuItemLicenses.Enabled = !bShowSecurity?false:bHasRights;
					this.menuItemImport.Visible = !bShowSecurity?false:bHasRights;
					this.menuItemExport.Visible = !bShowSecurity?false:bHasRights;
					this.menuItemFileSep1.Visible = !bShowSecurity?false:bHasRights;

					#endregion
				}
			}
			catch (System.Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Only right clicks act, and clicks on empty space do nothing. The node under the pointer
		/// is selected first, so the selection handler rebuilds the task view and the popup for it
		/// before the menu opens.
		/// </summary>
		private void tvMain_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.Button != System.Windows.Forms.MouseButtons.Right) 
					return;
				System.Drawing.Point pt = new Point (e.X, e.Y);
				Node item = (Node)tvMain.GetItemAtPoint(pt);
 
				if (item != null) 
				{
					tvMain.SelectedItem = item;
					this.ShowContextMenu(pt);
				}
			}
			catch (System.Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}		
		}

		private void tvMain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// The Apps (context-menu) key opens the menu at the bottom-left corner of the
				// selected node's bounds, used in place of a mouse point.
				if (e.KeyCode == System.Windows.Forms.Keys.Apps && tvMain.SelectedItem != null)
				{
					Point pt = new Point(tvMain.SelectedItem.Bounds.Left, tvMain.SelectedItem.Bounds.Bottom);
					this.ShowContextMenu(pt);
				}
			}
			catch (System.Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		private void tvMain_ItemDoubleClick(object sender, Xceed.SmartUI.SmartItemEventArgs e)
		{
			// Expansion is toggled only for nodes that have children; double-clicking a leaf
			// changes nothing.
			if (e.Item is Node && (e.Item as Node).Items.Count > 0)
			{
				(e.Item as Node).Expanded = !(e.Item as Node).Expanded;
			}
		}

		#endregion


		#region Menu and menu action events

		private void menuItemUsers_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// The root has a null Tag and resolves no computer, so nothing opens; every other
				// tag type is mapped to its owning computer.
				if (tvMain.SelectedItem.Tag != null)
				{
					PP_Computer computer = null;

					if (tvMain.SelectedItem.Tag is PP_Computer ) 
					{
						computer = (PP_Computer) tvMain.SelectedItem.Tag;
					}
					else if (tvMain.SelectedItem.Tag is PP_Component) 
					{
						computer = (tvMain.SelectedItem.Tag as PP_Component).Computer;
					}
					else if (tvMain.SelectedItem.Tag is PP_Folder) 
					{
						computer = (tvMain.SelectedItem.Tag as PP_Folder).Component.Computer;
					}	
				
					if (computer != null)
					{
						frmSecurity frm = new frmSecurity(computer);
						frm.ShowDialog(this);
						frm.Dispose();
					}
				}
			}
			catch (System.Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		private void menuItemLicenses_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (tvMain.SelectedItem.Tag != null)
				{
					PP_Computer computer = null;

					if(tvMain.SelectedItem.Tag is PP_Computer) 
					{
						computer = (PP_Computer) tvMain.SelectedItem.Tag;
					}
					else if (tvMain.SelectedItem.Tag is PP_Component) 
					{
						computer = (tvMain.SelectedItem.Tag as PP_Component).Computer;
					}
					else if (tvMain.SelectedItem.Tag is PP_Folder) 
					{
						computer = (tvMain.SelectedItem.Tag as PP_Folder).Component.Computer;
					}	
				
					if (computer != null)
					{
						frmLicenses frm = new frmLicenses(computer);
						// The licence list is filled with this form as owner before the dialog is
						// shown.
						frm.FillList(this);
						frm.ShowDialog(this);
						// After a licence change the computer is disconnected and reconnected with
						// the same user name and admin flag. The user details are copied first, so
						// the reconnect does not read them from the computer after Disconnect.
						if (frm.HasChanged)
						{
							// UPDATE ALL USERS IN  COMPUTER
							PP_AdminUser adminUser = new PP_AdminUser(computer.User.Username, computer.User.IsAdmin, computer.User.UserID, computer.User.EmailAddress);
							computer.Disconnect();
							computer.Connect(adminUser.Username, adminUser.IsAdmin, false, false, false, PP_RunConfigEnum.None);
						}
						frm.Dispose();
					}
				}
			}
			catch (System.Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		private void menuItemConfig_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (tvMain.SelectedItem.Tag != null)
				{
					PP_Computer computer = null;

					if(tvMain.SelectedItem.Tag is PP_Computer) 
					{
						computer = (PP_Computer) tvMain.SelectedItem.Tag;
					}
					else if (tvMain.SelectedItem.Tag is PP_Component) 
					{
						computer = (tvMain.SelectedItem.Tag as PP_Component).Computer;
					}
					else if (tvMain.SelectedItem.Tag is PP_Folder) 
					{
						computer = (tvMain.SelectedItem.Tag as PP_Folder).Component.Computer;
					}	
				
					if (computer != null)
					{
						// The configuration dialog is opened by the computer itself, with this
						// form as owner.
						computer.ConfigProperties(this.FindForm());
					}
				}
			}
			catch (System.Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		private void menuItemSysParams_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (tvMain.SelectedItem.Tag != null)
				{
					PP_Computer computer = null;

					if(tvMain.SelectedItem.Tag is PP_Computer) 
					{
						computer = (PP_Computer) tvMain.SelectedItem.Tag;
					}
					else if (tvMain.SelectedItem.Tag is PP_Component) 
					{
						computer = (tvMain.SelectedItem.Tag as PP_Component).Computer;
					}
					else if (tvMain.SelectedItem.Tag is PP_Folder) 
					{
						computer = (tvMain.SelectedItem.Tag as PP_Folder).Component.Computer;
					}	
				
					if (computer != null)
					{
						frmSysParam frm = new frmSysParam(computer);
						frm.ShowDialog(this.FindForm());
						frm.Dispose();
					}
				}
			}
			catch (System.Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		private void menuItemAbout_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			frmAbout objAbout = new frmAbout();
			objAbout.ShowDialog(this);
			objAbout.Dispose();
		}

		private void menuItemContents_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			HelpUtils.ShowHelpIndex(this);
		}

		private void menuItemExit_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.Close();
		}

		private void menuItemSupport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			frmSupport frm = new frmSupport();
			frm.ShowDialog(this);
			frm.Dispose();
		}

		/// <summary>
		/// Unlike the other menu handlers, this one has no try/catch, so any failure reaches the
		/// global ThreadException handler. Only a Yes answer proceeds; No and Cancel both do
		/// nothing.
		/// </summary>
		private void menuItemImport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (tvMain.SelectedItem.Tag != null)
			{
				PP_Computer computer = null;

				if(tvMain.SelectedItem.Tag is PP_Computer) 
				{
					computer = (PP_Computer) tvMain.SelectedItem.Tag;
				}
				else if (tvMain.SelectedItem.Tag is PP_Component) 
				{
					computer = (tvMain.SelectedItem.Tag as PP_Component).Computer;
				}
				else if (tvMain.SelectedItem.Tag is PP_Folder) 
				{
					computer = (tvMain.SelectedItem.Tag as PP_Folder).Component.Computer;
				}

				if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_IMPORT_CONFIRMATION"),
					ResourceUtils.GetString("MXGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					OpenFileDialog ofd = new OpenFileDialog();

					ofd.CheckPathExists = true;
					ofd.Filter = ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_FILTER");
					ofd.Multiselect = false;
					ofd.ShowReadOnly = false;
					ofd.Title = ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_TITLE");

					if (ofd.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						string szResult = "";
						// The progress form opens with the stopping message before any work
						// starts. Each exit path below closes it with CloseIt.
						ProgressFormEx frmProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("FRPPSTATUS_PROGRESS_STOPPING"), false);
						// only stop PolicyPatrol if 
						// no other process is using this functionality
						if (DataUtils.GetSystemParameterInt(computer.Codebase, "SYS_EXPIMP_NO_PP_STOPSTART", 0) == 0)
						{
							// Reached only when the system parameter SYS_EXPIMP_NO_PP_STOPSTART is
							// 0, which is also its default when absent. Any nonzero value skips
							// both this stop and the start after the import. A failed stop aborts
							// before anything is imported.
							if (! computer.StopPolicyPatrol(false, true, true, out szResult))
							{
								frmProgress.CloseIt();
								MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_IMPORT_FAILEDTOSTOP", computer.DisplayName, szResult),
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								// -------------------
								return;
							}
						}
						frmProgress.UpdateMessage(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_IMPORTING"));
						if (!computer.ImportConfiguration(ofd.FileName, out szResult)) 
						{
							// The progress form is hidden while the error box is up and shown
							// again afterwards. A failed import still falls through to the restart
							// and reconnect below.
							frmProgress.Hide();
							// -------------------
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_FAILEDTOIMPORT", szResult),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							frmProgress.Show();
						}
						frmProgress.UpdateMessage(ResourceUtils.GetString("FRPPSTATUS_PROGRESS_STARTING"));
						// only start PolicyPatrol if 
						// no other process is using this functionality
						if (DataUtils.GetSystemParameterInt(computer.Codebase, "SYS_EXPIMP_NO_PP_STOPSTART", 0) == 0)
						{
							// A failed start leaves the computer stopped. The method returns
							// without the reconnect and without disposing the dialog.
							if (! computer.StartPolicyPatrol(false, true, true, out szResult))
							{
								frmProgress.CloseIt();
								MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_IMPORT_FAILEDTOSTART", computer.DisplayName, szResult),
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								// -------------------
								return;
							}
						}
						frmProgress.CloseIt();
						// -------------------
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_RECONNECT"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						// UPDATE ALL USERS IN  COMPUTER
						PP_AdminUser adminUser = new PP_AdminUser(computer.User.Username, computer.User.IsAdmin, computer.User.UserID, computer.User.EmailAddress);
						// The computer is reconnected with the user name and admin flag copied
						// just before Disconnect, the same sequence as after a licence change.
						computer.Disconnect();
						computer.Connect(adminUser.Username, adminUser.IsAdmin, false, false, false, PP_RunConfigEnum.None);
					}
					ofd.Dispose();
				}
			}
		}

		/// <summary>
		/// Follows the same stop, work and start flow as the import. The differences are that the
		/// suggested file name is built from the computer's display name, overwriting an existing
		/// file asks first, and no reconnect follows.
		/// </summary>
		private void menuItemExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (tvMain.SelectedItem.Tag != null)
			{
				PP_Computer computer = null;

				if(tvMain.SelectedItem.Tag is PP_Computer) 
				{
					computer = (PP_Computer) tvMain.SelectedItem.Tag;
				}
				else if (tvMain.SelectedItem.Tag is PP_Component) 
				{
					computer = (tvMain.SelectedItem.Tag as PP_Component).Computer;
				}
				else if (tvMain.SelectedItem.Tag is PP_Folder) 
				{
					computer = (tvMain.SelectedItem.Tag as PP_Folder).Component.Computer;
				}

				if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_EXPORT_CONFIRMATION"), 
					ResourceUtils.GetString("MXGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					SaveFileDialog sfd = new SaveFileDialog();

					sfd.CheckPathExists = true;
					sfd.FileName = ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_FILENAME", computer.DisplayName);
					sfd.Filter = ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_FILTER");
					sfd.OverwritePrompt = true;
					sfd.Title = ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_TITLE");

					if (sfd.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						string szResult = "";
						ProgressFormEx frmProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("FRPPSTATUS_PROGRESS_STOPPING"), false);
						// only stop PolicyPatrol if 
						// no other process is using this functionality
						if (DataUtils.GetSystemParameterInt(computer.Codebase, "SYS_EXPIMP_NO_PP_STOPSTART", 0) == 0)
						{
							if (! computer.StopPolicyPatrol(false, true, true, out szResult))
							{
								frmProgress.CloseIt();
								MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_EXPORT_FAILEDTOSTOP", computer.DisplayName, szResult),
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								// -------------------
								return;
							}
						}
						frmProgress.UpdateMessage(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_EXPORTING"));
						// As with import, a failed export still continues to the restart step
						// below.
						if (!computer.ExportConfiguration(sfd.FileName, out szResult)) 
						{
							frmProgress.Hide();
							// -------------------
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_FAILEDTOEXPORT", szResult),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							frmProgress.Show();
						}
						frmProgress.UpdateMessage(ResourceUtils.GetString("FRPPSTATUS_PROGRESS_STARTING"));
						// only start PolicyPatrol if 
						// no other process is using this functionality
						if (DataUtils.GetSystemParameterInt(computer.Codebase, "SYS_EXPIMP_NO_PP_STOPSTART", 0) == 0)
						{
							if (! computer.StartPolicyPatrol(false, true, true, out szResult))
							{
								frmProgress.CloseIt();
								MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_EXPORT_FAILEDTOSTART", computer.DisplayName, szResult),
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								// -------------------
								return;
							}
						}
						frmProgress.CloseIt();
					}
					sfd.Dispose();
				}
			}
		}

		#endregion


		#region UI events

		private void frmMain_SizeChanged(object sender, System.EventArgs e)
		{
			// Keeps the host panel exactly as tall as the menu bar, so the docked controls below
			// start right under it.
			panelMenuBar.Height = smartMenuBar1.Height;
		}

		/// <summary>
		/// Black doubles as the "not sampled yet" marker for the line colour.
		/// </summary>
		private Color LogoLineColor = Color.Black;
		private void picLogo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (LogoLineColor == Color.Black)
			{
				// The colour is sampled from the menu bar's bottom row at (1, height - 1) on the
				// first paint. If that pixel is itself black, the sample is taken again on every
				// paint.
				LogoLineColor = MiscUtils.GetColor(smartMenuBar1,
					new Point(1, smartMenuBar1.Size.Height - 1));
			}
			// Draws a one-pixel line across the logo's bottom row in the sampled colour, so it
			// matches the bottom edge of the menu bar beside it.
			e.Graphics.DrawLine(new Pen(LogoLineColor, 1), 0,
				picLogo.Height - 1, picLogo.Width, picLogo.Height - 1);
		}

		private void picLogo_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Starts an external browser process at a fixed address. Any failure, such as the
				// program not being found, is swallowed without a message.
				System.Diagnostics.Process prcExternal = new System.Diagnostics.Process();
				prcExternal.StartInfo.FileName = "iexplore.exe";
				prcExternal.StartInfo.Arguments = "http://www.vendor.example";
				prcExternal.Start();
			}
			catch {}
		}

		/// <summary>
		/// Show or hide the security and advanced menus
		/// </summary>
		public void UpdateMenuBar(bool ShowMenuItems)
		{
			// Changes only the visibility of these two top-level menus. Licenses, Import and
			// Export keep the state set by the last selection change.
			this.menuItemSecurity.Visible = ShowMenuItems;
			this.menuItemAdvanced.Visible = ShowMenuItems;
		}

		/// <summary>
		/// Show own context menu
		/// </summary>
		/// <param name="pt"></param>
		private void ShowContextMenu(System.Drawing.Point pt)
		{
			try
			{
				// Does nothing while the shared popup has no items. Otherwise panelClient's first
				// control is taken as the current task view and given to
				// NodeUtils.PoppingContextMenu before the menu opens.
				if (contextMenuPopup.Items.Count > 0)
				{
					Control ctlParent = this.panelClient.Controls[0];
					// remove dynamic menu
					// during editing contol
					NodeUtils.PoppingContextMenu(ctlParent);
					// attach menu
					this.contextMenuNew.Parent = tvMain;
					// Update left menu bar with current menu items
					this.contextMenuNew.Left = 0;
					// The hidden bar is reset to zero size on the tree, then moved to pt. pt is in
					// tree coordinates, so the drop-down opens where the click or the node was.
					this.contextMenuNew.Top = 0;
					this.contextMenuNew.Width = 0;
					this.contextMenuNew.Height = 0;
					this.contextMenuPopup.FitHeightToLayout = false;
					this.contextMenuPopup.FitWidthToLayout = false;
					this.contextMenuPopup.Visible = false;
					// set new position
					this.contextMenuNew.Left = pt.X;
					this.contextMenuNew.Top = pt.Y;
					// Open context menu
					foreach (Xceed.SmartUI.SmartItem itm in this.contextMenuPopup.Items)
					{
						if (itm.Visible)
						{
							// The popup opens once, and only if at least one item is visible. A
							// menu whose items are all hidden shows nothing.
							this.contextMenuPopup.OpenDropDown();
							break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// disconnect from all components an do cleanup on closing of main window
		/// </summary>
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // The confirmation is skipped once the runtime has begun shutting down, so the close
            // then goes ahead unasked. Answering No cancels the close.
            if (!Environment.HasShutdownStarted && MessageBox.Show(this, ResourceUtils.GetString("FRM_MAINFORM_EXIT_QUESTION"),
				ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				e.Cancel = true;
				return;
			}

			// disconnect from all computers
			foreach (Node child in tvMain.Items[0].Items)
			{
				// Only the root's direct children are visited. Each connected computer is
				// disconnected, and then every component with a descriptor has that descriptor
				// released through DisposeEx; computers that are not connected are left as they
				// are.
				if (child.Tag is PP_Computer)
				{
					PP_Computer comp = (PP_Computer) child.Tag;
					if (comp.IsConnected)
					{
						comp.Disconnect();

						foreach (PP_Component component in comp.Components)
						{
							if (component.ComponentDescriptor != null)
							{
								component.ComponentDescriptor.DisposeEx();
							}
						}
					}
				}
			}
		}

		#endregion

	}
}
