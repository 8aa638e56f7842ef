/*
 * Shows one folder's web manager settings as a taskpad: the folder's caption and description, a
 * web manager link text box, and four checkboxes that give non-admin users whitelist and blacklist
 * rights. UpdateInformation reads these values from system parameters on the folder component's
 * computer codebase. Each checkbox writes its own parameter as soon as it changes. Leaving writes
 * the link back. UpdateSecurity caches the folder rights, and the toolbar, context menu and
 * properties handlers then read them. The hidden toolbar and menu bar declared here only hold
 * items that the host copies into its own toolbar and context menu.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Reflection;
	using System.Resources;
	using System.Windows.Forms;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;

	using Xceed.SmartUI.Controls.MenuBar;
	using Xceed.SmartUI.Controls.ToolBar;

	/// <summary>
	/// Overrides the ucBaseTaskpad hooks that the host calls, and uses the base's Folder, Rights,
	/// Loading and StatusBarEvent members.
	/// </summary>
	public class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Never shown (Visible is false); it only holds the tool items that UpdateToolbar hands to
		/// the host toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolHelp;
		/// <summary>
		/// Hidden as well; contextMenuParent's items are the entries that UpdateContextMenu moves
		/// into the host's popup menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinPanel panelOptionsMain;
		private Xceed.Editors.WinPanel panelOrder;
		private System.Windows.Forms.Label lblGroupOptions;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblLink;
		private System.Windows.Forms.Panel panel13;
		private Xceed.Editors.WinTextBox txtLink;
		private Xceed.Editors.WinCheckBox chkUserBlacklistEmail;
		private Xceed.Editors.WinCheckBox chkUserWhitelistEmail;
		private System.Windows.Forms.Label lblWhitelist;
		private Xceed.Editors.WinPanel winPanel3;
		private Xceed.Editors.WinCheckBox chkUserWhitelistDomain;
		private Xceed.Editors.WinPanel winPanel4;
		private Xceed.Editors.WinCheckBox chkUserBlacklistDomain;
		private System.Windows.Forms.Label lblBlacklist;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Holds the link box and all four checkboxes, so disabling it in UpdateSecurity makes
		/// every option read-only at once.
		/// </summary>
		private Xceed.Editors.WinPanel panelGroupWebManOptions2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuHelp;

		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			// An error in any step below is shown in a dialog instead of being thrown, so the
			// control is still created even if it is only partly set up.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Fonts
				ResourceUtils.UpdateFont(this);
				// Restores the size stored for this control; Dispose saves it again with
				// SaveControlSize, so the two calls must stay paired.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// Update StatusBar
				StatusBarEvent = StatusbarEventHandler;

				// Strings
				lblCaption.Text = ResourceUtils.GetString("PP4_WEBOPTIONS_TASKPAD_LBLCAPTION");
				// These resource strings are placeholders; UpdateInformation later overwrites the
				// caption and description with the folder's own name and description.
				lblDesc.Text = ResourceUtils.GetString("PP4_WEBOPTIONS_TASKPAD_LBLDESC");
				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				contextMenuHelp.Text = ResourceUtils.GetString("ALLFORMS_MENU_HELP");
				lblGroupOptions.Text = ResourceUtils.GetString("PP4_WEBOPTIONS_TASKPAD_LBLGROUPLISTOPTIONS");
				lblLink.Text = ResourceUtils.GetString("PP4_WEBOPTIONS_TASKPAD_LBLLINK");
				lblWhitelist.Text = ResourceUtils.GetString("PP4_WEBOPTIONS_TASKPAD_LBLWHITELIST_RIGHTS");
				chkUserWhitelistEmail.Text = ResourceUtils.GetString("PP4_WEBOPTIONS_TASKPAD_CHKUSERWHITELIST");
				chkUserWhitelistDomain.Text = ResourceUtils.GetString("PP4_WEBOPTIONS_TASKPAD_CHKUSERWHITELISTDOMAIN");
				lblBlacklist.Text = ResourceUtils.GetString("PP4_WEBOPTIONS_TASKPAD_LBLBLACKLIST_RIGHTS");
				chkUserBlacklistEmail.Text = ResourceUtils.GetString("PP4_WEBOPTIONS_TASKPAD_CHKUSERBLACKLIST");
				chkUserBlacklistDomain.Text = ResourceUtils.GetString("PP4_WEBOPTIONS_TASKPAD_CHKUSERBLACKLISTDOMAIN");

				// Tool Tips
				toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Runs before the child components are disposed, while the control still has
					// its current size to save.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override void Leaving()
		{
			try
			{
				// Stores the raw text box contents with no checks, so an empty box stores an empty
				// link.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_WEBMAN_PATH", txtLink.Text);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override void UpdateSecurity()
		{
			try
			{
				// The rights are cached in Rights, and PoppingContextMenu and the properties click
				// handler read this cached value, so they reflect the last call to this method.
				Rights = Folder.GetFolderRights();

				// Toolbar
				toolFolderProperties.Visible = Rights.Owner;
				// The separator is hidden together with the properties tool so that no separator
				// is left dangling when the user is not the owner.
				toolSep1.Visible = Rights.Owner;

				// Right hand panel
				this.panelGroupWebManOptions2.Enabled = Rights.Edit;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				// Adds the same tool objects from the hidden bar to the host toolbar, not copies;
				// smartToolBar1 holds only toolFolderProperties, so toolSep1 and toolHelp are not
				// passed on.
				for (int i = 0; i < smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				// Clearing first stops items from piling up when the host calls this again for the
				// same popup.
				contextMenu.Items.Clear();
				for (int i = 0; i < contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override void PoppingContextMenu()
		{
			try
			{
				// Evaluated each time the menu pops, using the Rights cached by UpdateSecurity.
				contextMenuComponentProperties.Visible = Rights.Owner;
				contextMenuSep1.Visible = Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override void UpdateInformation()
		{
			try
			{
				lblCaption.Text = Folder.Name;
				lblDesc.Text = Folder.Description;

				// When the parameter is missing, the empty default leaves the link box blank.
				txtLink.Text = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_WEBMAN_PATH", "");
				// A checkbox is ticked when its block flag is 0. The defaults differ: with no
				// stored values, the two email boxes read 0 and show ticked, and the two domain
				// boxes read 1 and show unticked.
				chkUserWhitelistEmail.Checked = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "WEB_NONADMIN_BLOCK_WHITELIST_EMAIL", 0) == 0;
				chkUserWhitelistDomain.Checked = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "WEB_NONADMIN_BLOCK_WHITELIST_DOMAIN", 1) == 0;
				chkUserBlacklistEmail.Checked = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "WEB_NONADMIN_BLOCK_BLACKLIST_EMAIL", 0) == 0;
				chkUserBlacklistDomain.Checked = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "WEB_NONADMIN_BLOCK_BLACKLIST_DOMAIN", 1) == 0;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		
		private void chkUserWhitelistEmail_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!Loading)
			{
				// Stores the inverse of the tick: ticked writes 0 (not blocked) and unticked
				// writes 1. The guard on Loading keeps values from being written back while the
				// base reports that it is loading.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "WEB_NONADMIN_BLOCK_WHITELIST_EMAIL", chkUserWhitelistEmail.Checked ? 0 : 1);
			}
		}

		private void chkUserWhitelistDomain_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!Loading)
			{
				// For example, with no stored value this box first shows unticked (default 1);
				// ticking it writes 0, and the next UpdateInformation reads 0 and shows it ticked.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "WEB_NONADMIN_BLOCK_WHITELIST_DOMAIN", chkUserWhitelistDomain.Checked ? 0 : 1);
			}
		}

		private void chkUserBlacklistEmail_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!Loading)
			{
				// Same inverted mapping as the whitelist boxes: ticked stores 0 and unticked
				// stores 1.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "WEB_NONADMIN_BLOCK_BLACKLIST_EMAIL", chkUserBlacklistEmail.Checked ? 0 : 1);
			}
		}

		private void chkUserBlacklistDomain_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!Loading)
			{
				// Same inverted 0/1 mapping for the blacklist domain flag.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "WEB_NONADMIN_BLOCK_BLACKLIST_DOMAIN", chkUserBlacklistDomain.Checked ? 0 : 1);
			}
		}

		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Checks the rights again because toolFolderProperties also calls this handler,
				// and that tool is only hidden, not disabled.
				if (Rights.Owner)
				{
					// The labels are refreshed only when the properties dialog returns true, so a
					// cancelled dialog leaves the caption and description unchanged.
					if (Folder.Component.ComponentProperties(this.FindForm()))
					{
						lblCaption.Text = Folder.Name;
						lblDesc.Text = Folder.Description;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolHelp = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuHelp = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuHelp");
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelGroupWebManOptions2 = new Xceed.Editors.WinPanel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panelOptionsMain = new Xceed.Editors.WinPanel();
			this.winPanel4 = new Xceed.Editors.WinPanel();
			this.chkUserBlacklistDomain = new Xceed.Editors.WinCheckBox();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.chkUserBlacklistEmail = new Xceed.Editors.WinCheckBox();
			this.lblBlacklist = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.winPanel3 = new Xceed.Editors.WinPanel();
			this.chkUserWhitelistDomain = new Xceed.Editors.WinCheckBox();
			this.panelOrder = new Xceed.Editors.WinPanel();
			this.chkUserWhitelistEmail = new Xceed.Editors.WinCheckBox();
			this.lblWhitelist = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel13 = new System.Windows.Forms.Panel();
			this.txtLink = new Xceed.Editors.WinTextBox();
			this.lblLink = new System.Windows.Forms.Label();
			this.lblGroupOptions = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.panelTopLine.SuspendLayout();
			this.panelGroupWebManOptions2.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.panelOptionsMain.SuspendLayout();
			this.winPanel4.SuspendLayout();
			this.winPanel2.SuspendLayout();
			this.winPanel3.SuspendLayout();
			this.panelOrder.SuspendLayout();
			this.panel13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtLink)).BeginInit();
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
			this.panelTop.Size = new System.Drawing.Size(568, 40);
			this.panelTop.TabIndex = 12;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Location = new System.Drawing.Point(40, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(528, 40);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "PP30_FILTERS_TASKPAD_LBLCAPTION";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCaption.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(40, 40);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new object[] {
															   this.toolFolderProperties});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(568, 26);
			this.smartToolBar1.TabIndex = 28;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// toolHelp
			// 
			this.toolHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolHelp.Image")));
			this.toolHelp.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolHelp_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBar.Items.AddRange(new object[] {
																 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(568, 24);
			this.contextMenuBar.TabIndex = 31;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new object[] {
																   this.contextMenuComponentProperties,
																   this.contextMenuSep1,
																   this.contextMenuHelp});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuComponentProperties
			// 
			this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
			this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
			this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// contextMenuHelp
			// 
			this.contextMenuHelp.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuHelp.Image")));
			this.contextMenuHelp.Text = "contextMenuHelp";
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 90);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 318);
			this.panelLeft2.TabIndex = 68;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(560, 90);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 318);
			this.panelRight.TabIndex = 94;
			// 
			// panelTopLine
			// 
			this.panelTopLine.Controls.Add(this.lblDesc);
			this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopLine.DockPadding.All = 5;
			this.panelTopLine.Location = new System.Drawing.Point(8, 90);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(552, 52);
			this.panelTopLine.TabIndex = 95;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(5, 5);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(542, 42);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panelGroupWebManOptions2
			// 
			this.panelGroupWebManOptions2.Controls.Add(this.winPanel1);
			this.panelGroupWebManOptions2.Controls.Add(this.panel1);
			this.panelGroupWebManOptions2.Controls.Add(this.pictureBox1);
			this.panelGroupWebManOptions2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGroupWebManOptions2.DockPadding.All = 5;
			this.panelGroupWebManOptions2.Location = new System.Drawing.Point(8, 142);
			this.panelGroupWebManOptions2.Name = "panelGroupWebManOptions2";
			this.panelGroupWebManOptions2.Size = new System.Drawing.Size(552, 202);
			this.panelGroupWebManOptions2.TabIndex = 96;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.panelOptionsMain);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(5, 12);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(542, 185);
			this.winPanel1.TabIndex = 88;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panelOptionsMain
			// 
			this.panelOptionsMain.Controls.Add(this.winPanel4);
			this.panelOptionsMain.Controls.Add(this.winPanel2);
			this.panelOptionsMain.Controls.Add(this.lblBlacklist);
			this.panelOptionsMain.Controls.Add(this.panel3);
			this.panelOptionsMain.Controls.Add(this.winPanel3);
			this.panelOptionsMain.Controls.Add(this.panelOrder);
			this.panelOptionsMain.Controls.Add(this.lblWhitelist);
			this.panelOptionsMain.Controls.Add(this.panel2);
			this.panelOptionsMain.Controls.Add(this.panel13);
			this.panelOptionsMain.Controls.Add(this.lblLink);
			this.panelOptionsMain.Controls.Add(this.lblGroupOptions);
			this.panelOptionsMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOptionsMain.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsMain.Name = "panelOptionsMain";
			this.panelOptionsMain.Size = new System.Drawing.Size(542, 185);
			this.panelOptionsMain.TabIndex = 88;
			// 
			// winPanel4
			// 
			this.winPanel4.Controls.Add(this.chkUserBlacklistDomain);
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel4.DockPadding.All = 2;
			this.winPanel4.Location = new System.Drawing.Point(0, 157);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(542, 20);
			this.winPanel4.TabIndex = 4;
			// 
			// chkUserBlacklistDomain
			// 
			this.chkUserBlacklistDomain.Checked = false;
			this.chkUserBlacklistDomain.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkUserBlacklistDomain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkUserBlacklistDomain.Location = new System.Drawing.Point(2, 2);
			this.chkUserBlacklistDomain.Name = "chkUserBlacklistDomain";
			this.chkUserBlacklistDomain.Size = new System.Drawing.Size(538, 16);
			this.chkUserBlacklistDomain.TabIndex = 0;
			this.chkUserBlacklistDomain.Text = "blacklist domain";
			this.chkUserBlacklistDomain.CheckedChanged += new System.EventHandler(this.chkUserBlacklistDomain_CheckedChanged);
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.chkUserBlacklistEmail);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.DockPadding.All = 2;
			this.winPanel2.Location = new System.Drawing.Point(0, 137);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(542, 20);
			this.winPanel2.TabIndex = 3;
			// 
			// chkUserBlacklistEmail
			// 
			this.chkUserBlacklistEmail.Checked = false;
			this.chkUserBlacklistEmail.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkUserBlacklistEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkUserBlacklistEmail.Location = new System.Drawing.Point(2, 2);
			this.chkUserBlacklistEmail.Name = "chkUserBlacklistEmail";
			this.chkUserBlacklistEmail.Size = new System.Drawing.Size(538, 16);
			this.chkUserBlacklistEmail.TabIndex = 0;
			this.chkUserBlacklistEmail.Text = "blacklist email";
			this.chkUserBlacklistEmail.CheckedChanged += new System.EventHandler(this.chkUserBlacklistEmail_CheckedChanged);
			// 
			// lblBlacklist
			// 
			this.lblBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBlacklist.Location = new System.Drawing.Point(0, 121);
			this.lblBlacklist.Name = "lblBlacklist";
			this.lblBlacklist.Size = new System.Drawing.Size(542, 16);
			this.lblBlacklist.TabIndex = 12;
			this.lblBlacklist.Text = "lblBlacklist";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 117);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(542, 4);
			this.panel3.TabIndex = 13;
			// 
			// winPanel3
			// 
			this.winPanel3.Controls.Add(this.chkUserWhitelistDomain);
			this.winPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel3.DockPadding.All = 2;
			this.winPanel3.Location = new System.Drawing.Point(0, 97);
			this.winPanel3.Name = "winPanel3";
			this.winPanel3.Size = new System.Drawing.Size(542, 20);
			this.winPanel3.TabIndex = 2;
			// 
			// chkUserWhitelistDomain
			// 
			this.chkUserWhitelistDomain.Checked = false;
			this.chkUserWhitelistDomain.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkUserWhitelistDomain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkUserWhitelistDomain.Location = new System.Drawing.Point(2, 2);
			this.chkUserWhitelistDomain.Name = "chkUserWhitelistDomain";
			this.chkUserWhitelistDomain.Size = new System.Drawing.Size(538, 16);
			this.chkUserWhitelistDomain.TabIndex = 0;
			this.chkUserWhitelistDomain.Text = "whitelist domain";
			this.chkUserWhitelistDomain.CheckedChanged += new System.EventHandler(this.chkUserWhitelistDomain_CheckedChanged);
			// 
			// panelOrder
			// 
			this.panelOrder.Controls.Add(this.chkUserWhitelistEmail);
			this.panelOrder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOrder.DockPadding.All = 2;
			this.panelOrder.Location = new System.Drawing.Point(0, 77);
			this.panelOrder.Name = "panelOrder";
			this.panelOrder.Size = new System.Drawing.Size(542, 20);
			this.panelOrder.TabIndex = 1;
			// 
			// chkUserWhitelistEmail
			// 
			this.chkUserWhitelistEmail.Checked = false;
			this.chkUserWhitelistEmail.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkUserWhitelistEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkUserWhitelistEmail.Location = new System.Drawing.Point(2, 2);
			this.chkUserWhitelistEmail.Name = "chkUserWhitelistEmail";
			this.chkUserWhitelistEmail.Size = new System.Drawing.Size(538, 16);
			this.chkUserWhitelistEmail.TabIndex = 0;
			this.chkUserWhitelistEmail.Text = "whitelist email";
			this.chkUserWhitelistEmail.CheckedChanged += new System.EventHandler(this.chkUserWhitelistEmail_CheckedChanged);
			// 
			// lblWhitelist
			// 
			this.lblWhitelist.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblWhitelist.Location = new System.Drawing.Point(0, 61);
			this.lblWhitelist.Name = "lblWhitelist";
			this.lblWhitelist.Size = new System.Drawing.Size(542, 16);
			this.lblWhitelist.TabIndex = 11;
			this.lblWhitelist.Text = "lblWhitelist";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 57);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(542, 4);
			this.panel2.TabIndex = 9;
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.txtLink);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel13.Location = new System.Drawing.Point(0, 36);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(542, 21);
			this.panel13.TabIndex = 0;
			// 
			// txtLink
			// 
			this.txtLink.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.txtLink.TextBoxArea});
			this.txtLink.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtLink.DropDownButton = null;
			this.txtLink.Location = new System.Drawing.Point(0, 0);
			this.txtLink.Name = "txtLink";
			this.txtLink.Size = new System.Drawing.Size(336, 21);
			this.txtLink.TabIndex = 0;
			// 
			// txtLink.TextBoxArea
			// 
			this.txtLink.TextBoxArea.Name = "";
			this.txtLink.TextBoxArea.SelectOnFocus = true;
			this.txtLink.TextBoxArea.TabIndex = 0;
			// 
			// lblLink
			// 
			this.lblLink.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLink.Location = new System.Drawing.Point(0, 16);
			this.lblLink.Name = "lblLink";
			this.lblLink.Size = new System.Drawing.Size(542, 20);
			this.lblLink.TabIndex = 10;
			this.lblLink.Text = "web manager link:";
			this.lblLink.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblGroupOptions
			// 
			this.lblGroupOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblGroupOptions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGroupOptions.Location = new System.Drawing.Point(0, 0);
			this.lblGroupOptions.Name = "lblGroupOptions";
			this.lblGroupOptions.Size = new System.Drawing.Size(542, 16);
			this.lblGroupOptions.TabIndex = 0;
			this.lblGroupOptions.Text = "options";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(5, 7);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(542, 5);
			this.panel1.TabIndex = 90;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(5, 5);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(600, 2);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 89;
			this.pictureBox1.TabStop = false;
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelGroupWebManOptions2);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(568, 408);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.panelTopLine.ResumeLayout(false);
			this.panelGroupWebManOptions2.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.panelOptionsMain.ResumeLayout(false);
			this.winPanel4.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.winPanel3.ResumeLayout(false);
			this.panelOrder.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtLink)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
