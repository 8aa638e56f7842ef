/*
 * Lists the user records of the current computer's CodeBase database (table PP4_USERS) in an Xceed
 * grid and lets an administrator add, edit, delete and re-verify them. The host first calls
 * UpdateSecurity, which stores the folder rights and empties the grid, and then UpdateInformation,
 * which reloads the rows, sets the auto-license box and posts a licensed-user count to the status
 * bar. The toolbar and menu items built in InitializeComponent stay hidden here and are handed to
 * the host through UpdateToolbar and UpdateContextMenu. Buttons, menu items, cell double-clicks,
 * right-clicks and the Apps key share a few handlers, which read Rights and use the USER_ID kept
 * in each row's Tag. Deleting users and enabling junk mail go through a Monitoring object, either
 * created locally or obtained by remoting, and the verify pass re-checks directory-linked users
 * against the directory and resynchronises their proxy addresses.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed;
using Grid = Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Taskpad that lists the configured users.
	/// </summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		/// <summary>
		/// Container given to the toolbar, both menu bars and the image list when they are created,
		/// so Dispose can release them all through this one field.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.PictureBox picCaption;
		internal System.Windows.Forms.Label lblCaption;
		/// <summary>
		/// Never shown in this control; it only holds tools that UpdateToolbar adds to the host's
		/// toolbar, whose click handlers stay wired to this class.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		/// <summary>
		/// Hidden menu bar whose parent item lends its entries (new item, separator, component
		/// properties) to the host's context menu through UpdateContextMenu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		/// <summary>
		/// Holds one row per undeleted PP4_USERS record, sorted by NAME, with multi-row selection.
		/// Each row's Tag carries the record's USER_ID, and the TYPE cell's Tag carries the raw
		/// type number used by GetLicensedUsersCount.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextmenuNewItem;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.Column colEmail;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.Grid.Column colJunkEnable;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
		private Xceed.Grid.Column colAccName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Grid.Column colMbxServer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		private Xceed.Grid.Editors.TextEditor textEditor5;
		private Xceed.Grid.Editors.TextEditor textEditor6;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer2;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor2;
		/// <summary>
		/// Hidden menu bar that ShowItemContextMenu re-parents, shrinks and moves to the click
		/// point so that its popup item can open as a row context menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemJunkEnable;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private Xceed.Grid.Column colJunkConfig;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private Xceed.Grid.DataCell celldataRowTemplate1column17;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer3;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor3;
		/// <summary>
		/// 16 by 16 images with magenta as the transparent color; the constructor attaches them to
		/// the IMAGE column through an ImageViewer.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panel7;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnDel;
		private System.Windows.Forms.Panel panel6;
		private Xceed.Editors.WinButton btnProperties;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private Xceed.Editors.WinButton btnRefreshLinks;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Reflects the SYS_USERS_AUTOLICENSE system parameter; UpdateInformation sets it and the
		/// CheckedChanged handler writes it back.
		/// </summary>
		private Xceed.Editors.WinCheckBox chkAutoLicense;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor7;
		private Xceed.Grid.Editors.TextEditor textEditor8;
		private Xceed.Grid.Editors.TextEditor textEditor9;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer4;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor4;
		private Xceed.Grid.Editors.TextEditor textEditor10;
		private Xceed.Grid.Editors.TextEditor textEditor11;
		private Xceed.Grid.Editors.TextEditor textEditor12;

		/// <summary>
		/// Set once the MAPI probe in ShowItemContextMenu has run, so the probe happens at most
		/// once for each instance of this control.
		/// </summary>
		private bool MapiLogonCheck = false;
		/// <summary>
		/// Cached result of the MAPI probe; while false, the junk-mail menu item is hidden and
		/// disabled.
		/// </summary>
		private bool MapiLogonCan = false;

		/// <summary>
		/// Builds the controls, applies the shared font and saved size, stores the status bar
		/// callback and swaps designer placeholder text for resource strings. Any exception is
		/// shown in an exception dialog and the control is still returned.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			try {
				// Must run first, because every following line reads or changes controls that
				// InitializeComponent creates.
				InitializeComponent();
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);
				// The designer gave this menu item its own bold font; here it is replaced with one
				// built from the control's current font name, size and style, read after
				// UpdateFont has run.
				this.contextMenuItemProperties.Font = new Font(this.Font.Name, this.Font.Size, this.Font.Style);
				// Restores the size saved for this control by SaveControlSize in Dispose.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				//Save evencallback
				StatusBarEvent = StatusbarEventHandler;

				// The designer left a placeholder key as the caption; the localized text is set
				// here, and UpdateInformation later replaces it with the folder name.
				this.lblCaption.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_LBLCAPTION");
				this.chkAutoLicense.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_CHKAUTOLICENSE");

				// The IMAGE cell holds the user's type number, which this viewer draws using the
				// images in imagelistItems.
				colImage.CellViewer = new Grid.ImageViewer(imagelistItems);
				colName.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_COLNAME");
				colType.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_COLTYPE");
				colEmail.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_COLEMAIL");
				colJunkConfig.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_COLJUNKCONFIG");

				this.btnNew.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_ADD");
				this.btnDel.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_REMOVE");
				this.btnProperties.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_EDIT");
				this.btnRefreshLinks.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_VERIFYUSERS");

				this.contextmenuNewItem.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_MENU_NEWITEM");
				this.contextMenuComponentProperties.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				this.contextMenuItemProperties.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				this.contextMenuItemJunkEnable.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_JUNKENABLE");
				this.contextMenuItemDelete.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemRefresh.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				this.toolNewItem.ToolTipText = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_TOOLTIP_NEWITEM");
				this.toolFolderProperties.ToolTipText = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
				this.toolRefresh.ToolTipText = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");
			} catch (System.Exception ex) {
				// Unlike the other handlers, this dialog is opened without Folder.Component.
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			try {
				if( disposing ) {
					// Saves the current size before the children are disposed, so the next
					// constructor call can restore it through LoadControlSize.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) 
						components.Dispose();
				}
				// Runs inside the try, so an exception from base disposal also ends in the
				// exception dialog rather than leaving Dispose.
				base.Dispose(disposing);
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextmenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextmenuNewItem");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colEmail = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.colJunkEnable = new Xceed.Grid.Column();
			this.colAccName = new Xceed.Grid.Column();
			this.colMbxServer = new Xceed.Grid.Column();
			this.colJunkConfig = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column17 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemJunkEnable = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemJunkEnable");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor5 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor6 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer2 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor2 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.checkBoxViewer3 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor3 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnRefreshLinks = new Xceed.Editors.WinButton();
			this.btnDel = new Xceed.Editors.WinButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnNew = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkAutoLicense = new Xceed.Editors.WinCheckBox();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor7 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor8 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor9 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer4 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor4 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.textEditor10 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor11 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor12 = new Xceed.Grid.Editors.TextEditor();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).BeginInit();
			this.panelTopLine.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.winPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor7.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor8.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor9.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor10.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor11.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor12.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 74);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(736, 40);
			this.panelTop.TabIndex = 12;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Location = new System.Drawing.Point(40, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(696, 40);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "PP30_FILTERS_TASKPAD_LBLCAPTION";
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
															   this.toolFolderProperties,
															   this.toolSep1,
															   this.toolNewItem,
															   this.separatorTool1,
															   this.toolRefresh});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(736, 26);
			this.smartToolBar1.TabIndex = 28;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// toolNewItem
			// 
			this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
			this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextmenuNewItem_Click);
			// 
			// toolRefresh
			// 
			this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBar.Items.AddRange(new object[] {
																this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(736, 24);
			this.contextMenuBar.TabIndex = 30;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = ((Xceed.SmartUI.UIStyle.UIStyle)(2));
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new object[] {
																   this.contextmenuNewItem,
																   this.contextMenuSep1,
																   this.contextMenuComponentProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextmenuNewItem
			// 
			this.contextmenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextmenuNewItem.Image")));
			this.contextmenuNewItem.Text = "contextmenuNewItem";
			this.contextmenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextmenuNewItem_Click);
			// 
			// contextMenuComponentProperties
			// 
			this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
			this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
			this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colEmail);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colJunkEnable);
			this.gridItems.Columns.Add(this.colAccName);
			this.gridItems.Columns.Add(this.colMbxServer);
			this.gridItems.Columns.Add(this.colJunkConfig);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size(708, 169);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.TabIndex = 59;
			this.gridItems.UIStyle = ((Xceed.UI.UIStyle)(2));
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.SortDirection = ((Xceed.Grid.SortDirection)(0));
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colName
			// 
			this.colName.SortDirection = ((Xceed.Grid.SortDirection)(1));
			this.colName.VisibleIndex = 1;
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colEmail
			// 
			this.colEmail.SortDirection = ((Xceed.Grid.SortDirection)(0));
			this.colEmail.VisibleIndex = 3;
			this.colEmail.Width = 200;
			this.colEmail.Initialize("EMAIL", typeof(string));
			// 
			// colType
			// 
			this.colType.SortDirection = ((Xceed.Grid.SortDirection)(0));
			this.colType.VisibleIndex = 2;
			this.colType.Initialize("TYPE", typeof(string));
			// 
			// colJunkEnable
			// 
			this.colJunkEnable.SortDirection = ((Xceed.Grid.SortDirection)(0));
			this.colJunkEnable.Visible = false;
			this.colJunkEnable.VisibleIndex = 6;
			this.colJunkEnable.Initialize("JUNKENABLE", typeof(bool));
			// 
			// colAccName
			// 
			this.colAccName.SortDirection = ((Xceed.Grid.SortDirection)(0));
			this.colAccName.Visible = false;
			this.colAccName.VisibleIndex = 4;
			this.colAccName.Initialize("ACC_NAME", typeof(string));
			// 
			// colMbxServer
			// 
			this.colMbxServer.SortDirection = ((Xceed.Grid.SortDirection)(0));
			this.colMbxServer.Visible = false;
			this.colMbxServer.VisibleIndex = 5;
			this.colMbxServer.Initialize("MBX_SERVER", typeof(string));
			// 
			// colJunkConfig
			// 
			this.colJunkConfig.SortDirection = ((Xceed.Grid.SortDirection)(0));
			this.colJunkConfig.VisibleIndex = 7;
			this.colJunkConfig.Width = 150;
			this.colJunkConfig.Initialize("JUNKCONFIG", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column16);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column17);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.Initialize("NAME");
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column12.Initialize("EMAIL");
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column13.Initialize("TYPE");
			this.celldataRowTemplate1column14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column14.Initialize("JUNKENABLE");
			this.celldataRowTemplate1column15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column15.Initialize("ACC_NAME");
			this.celldataRowTemplate1column16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column16.Initialize("MBX_SERVER");
			this.celldataRowTemplate1column17.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column17.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column17.Initialize("JUNKCONFIG");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column17);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			this.cellcolumnManagerRow1column12.Initialize("EMAIL");
			this.cellcolumnManagerRow1column13.Initialize("TYPE");
			this.cellcolumnManagerRow1column14.Initialize("JUNKENABLE");
			this.cellcolumnManagerRow1column15.Initialize("ACC_NAME");
			this.cellcolumnManagerRow1column16.Initialize("MBX_SERVER");
			this.cellcolumnManagerRow1column17.Initialize("JUNKCONFIG");
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new object[] {
																	 this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(736, 24);
			this.contextMenuBarItems.TabIndex = 64;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = ((Xceed.SmartUI.UIStyle.UIStyle)(2));
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new object[] {
																	   this.contextMenuItemProperties,
																	   this.contextMenuItemSep1,
																	   this.contextMenuItemJunkEnable,
																	   this.contextMenuItemDelete,
																	   this.contextMenuItemSep2,
																	   this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuItemProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemProperties.Image")));
			this.contextMenuItemProperties.Text = "contextMenuItemProperties";
			this.contextMenuItemProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemProperties_Click);
			// 
			// contextMenuItemJunkEnable
			// 
			this.contextMenuItemJunkEnable.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemJunkEnable.Image")));
			this.contextMenuItemJunkEnable.Text = "contextMenuItemJunkEnable";
			this.contextMenuItemJunkEnable.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemJunkEnable_Click);
			// 
			// contextMenuItemDelete
			// 
			this.contextMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDelete.Image")));
			this.contextMenuItemDelete.Text = "contextMenuItemDelete";
			this.contextMenuItemDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDelete_Click);
			// 
			// contextMenuItemRefresh
			// 
			this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
			this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(3));
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(5, 29);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(710, 171);
			this.winPanel1.TabIndex = 65;
			this.winPanel1.UIStyle = ((Xceed.UI.UIStyle)(2));
			// 
			// numericEditor1
			// 
			this.numericEditor1.TemplateControl.AllowDropDown = false;
			this.numericEditor1.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.numericEditor1.TemplateControl.Controls.Add(this.numericEditor1.TemplateControl.TextBoxArea);
			this.numericEditor1.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor1.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor1.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor1.TemplateControl.Name = "";
			this.numericEditor1.TemplateControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor1
			// 
			this.textEditor1.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.textEditor1.TemplateControl.Controls.Add(this.textEditor1.TemplateControl.TextBoxArea);
			this.textEditor1.TemplateControl.DropDownButton = null;
			this.textEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor1.TemplateControl.Name = "";
			this.textEditor1.TemplateControl.TabIndex = 0;
			this.textEditor1.TemplateControl.TextBoxArea.Name = "";
			this.textEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor2
			// 
			this.textEditor2.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.textEditor2.TemplateControl.Controls.Add(this.textEditor2.TemplateControl.TextBoxArea);
			this.textEditor2.TemplateControl.DropDownButton = null;
			this.textEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor2.TemplateControl.Name = "";
			this.textEditor2.TemplateControl.TabIndex = 0;
			this.textEditor2.TemplateControl.TextBoxArea.Name = "";
			this.textEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor3
			// 
			this.textEditor3.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.textEditor3.TemplateControl.Controls.Add(this.textEditor3.TemplateControl.TextBoxArea);
			this.textEditor3.TemplateControl.DropDownButton = null;
			this.textEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor3.TemplateControl.Name = "";
			this.textEditor3.TemplateControl.TabIndex = 0;
			this.textEditor3.TemplateControl.TextBoxArea.Name = "";
			this.textEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// checkBoxEditor1
			// 
			this.checkBoxEditor1.TemplateControl.Checked = false;
			this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor1.TemplateControl.Name = "";
			this.checkBoxEditor1.TemplateControl.TabIndex = 0;
			// 
			// textEditor4
			// 
			this.textEditor4.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.textEditor4.TemplateControl.Controls.Add(this.textEditor4.TemplateControl.TextBoxArea);
			this.textEditor4.TemplateControl.DropDownButton = null;
			this.textEditor4.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor4.TemplateControl.Name = "";
			this.textEditor4.TemplateControl.TabIndex = 0;
			this.textEditor4.TemplateControl.TextBoxArea.Name = "";
			this.textEditor4.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor4.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor5
			// 
			this.textEditor5.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.textEditor5.TemplateControl.Controls.Add(this.textEditor5.TemplateControl.TextBoxArea);
			this.textEditor5.TemplateControl.DropDownButton = null;
			this.textEditor5.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor5.TemplateControl.Name = "";
			this.textEditor5.TemplateControl.TabIndex = 0;
			this.textEditor5.TemplateControl.TextBoxArea.Name = "";
			this.textEditor5.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor5.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor5.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor6
			// 
			this.textEditor6.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.textEditor6.TemplateControl.Controls.Add(this.textEditor6.TemplateControl.TextBoxArea);
			this.textEditor6.TemplateControl.DropDownButton = null;
			this.textEditor6.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor6.TemplateControl.Name = "";
			this.textEditor6.TemplateControl.TabIndex = 0;
			this.textEditor6.TemplateControl.TextBoxArea.Name = "";
			this.textEditor6.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor6.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor6.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// checkBoxEditor2
			// 
			this.checkBoxEditor2.TemplateControl.Checked = false;
			this.checkBoxEditor2.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor2.TemplateControl.Name = "";
			this.checkBoxEditor2.TemplateControl.TabIndex = 0;
			// 
			// checkBoxEditor3
			// 
			this.checkBoxEditor3.TemplateControl.Checked = false;
			this.checkBoxEditor3.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor3.TemplateControl.Name = "";
			this.checkBoxEditor3.TemplateControl.TabIndex = 0;
			// 
			// panelTopLine
			// 
			this.panelTopLine.Controls.Add(this.lblDesc);
			this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopLine.DockPadding.All = 5;
			this.panelTopLine.Location = new System.Drawing.Point(8, 114);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(720, 52);
			this.panelTopLine.TabIndex = 96;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(5, 5);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(710, 42);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 114);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 294);
			this.panelLeft2.TabIndex = 97;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(728, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 294);
			this.panelRight.TabIndex = 98;
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(8, 400);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(720, 8);
			this.panel7.TabIndex = 107;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRefreshLinks);
			this.panelButtons.Controls.Add(this.btnDel);
			this.panelButtons.Controls.Add(this.panel6);
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnNew);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(5, 200);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(710, 29);
			this.panelButtons.TabIndex = 108;
			this.panelButtons.UIStyle = ((Xceed.UI.UIStyle)(2));
			// 
			// btnRefreshLinks
			// 
			this.btnRefreshLinks.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRefreshLinks.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshLinks.Image")));
			this.btnRefreshLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRefreshLinks.Location = new System.Drawing.Point(542, 4);
			this.btnRefreshLinks.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnRefreshLinks.Name = "btnRefreshLinks";
			this.btnRefreshLinks.Size = new System.Drawing.Size(230, 25);
			this.btnRefreshLinks.TabIndex = 7;
			this.btnRefreshLinks.Text = "refresh";
			this.btnRefreshLinks.Click += new System.EventHandler(this.btnRefreshLinks_Click);
			// 
			// btnDel
			// 
			this.btnDel.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
			this.btnDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDel.Location = new System.Drawing.Point(192, 4);
			this.btnDel.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(100, 25);
			this.btnDel.TabIndex = 6;
			this.btnDel.Text = "DELETE";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(188, 4);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(4, 25);
			this.panel6.TabIndex = 5;
			// 
			// btnProperties
			// 
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnProperties.Image = ((System.Drawing.Image)(resources.GetObject("btnProperties.Image")));
			this.btnProperties.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnProperties.Location = new System.Drawing.Point(96, 4);
			this.btnProperties.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(100, 25);
			this.btnProperties.TabIndex = 1;
			this.btnProperties.Text = "EDIT";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonsSep1.Location = new System.Drawing.Point(92, 4);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 25);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(0, 4);
			this.btnNew.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(100, 25);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "NEW";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(710, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.winPanel1);
			this.winPanel2.Controls.Add(this.panel2);
			this.winPanel2.Controls.Add(this.chkAutoLicense);
			this.winPanel2.Controls.Add(this.panelButtons);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.DockPadding.All = 5;
			this.winPanel2.Location = new System.Drawing.Point(8, 166);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(720, 234);
			this.winPanel2.TabIndex = 109;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(5, 25);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(710, 4);
			this.panel2.TabIndex = 110;
			// 
			// chkAutoLicense
			// 
			this.chkAutoLicense.Checked = false;
			this.chkAutoLicense.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkAutoLicense.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkAutoLicense.Location = new System.Drawing.Point(5, 5);
			this.chkAutoLicense.Name = "chkAutoLicense";
			this.chkAutoLicense.Size = new System.Drawing.Size(710, 20);
			this.chkAutoLicense.TabIndex = 111;
			this.chkAutoLicense.Text = "auto-license";
			this.chkAutoLicense.UIStyle = ((Xceed.UI.UIStyle)(2));
			this.chkAutoLicense.CheckedChanged += new System.EventHandler(this.chkAutoLicense_CheckedChanged);
			// 
			// numericEditor2
			// 
			this.numericEditor2.TemplateControl.AllowDropDown = false;
			this.numericEditor2.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.numericEditor2.TemplateControl.Controls.Add(this.numericEditor2.TemplateControl.TextBoxArea);
			this.numericEditor2.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor2.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor2.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor2.TemplateControl.Name = "";
			this.numericEditor2.TemplateControl.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor7
			// 
			this.textEditor7.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.textEditor7.TemplateControl.Controls.Add(this.textEditor7.TemplateControl.TextBoxArea);
			this.textEditor7.TemplateControl.DropDownButton = null;
			this.textEditor7.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor7.TemplateControl.Name = "";
			this.textEditor7.TemplateControl.TabIndex = 0;
			this.textEditor7.TemplateControl.TextBoxArea.Name = "";
			this.textEditor7.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor7.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor7.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor8
			// 
			this.textEditor8.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.textEditor8.TemplateControl.Controls.Add(this.textEditor8.TemplateControl.TextBoxArea);
			this.textEditor8.TemplateControl.DropDownButton = null;
			this.textEditor8.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor8.TemplateControl.Name = "";
			this.textEditor8.TemplateControl.TabIndex = 0;
			this.textEditor8.TemplateControl.TextBoxArea.Name = "";
			this.textEditor8.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor8.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor8.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor9
			// 
			this.textEditor9.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.textEditor9.TemplateControl.Controls.Add(this.textEditor9.TemplateControl.TextBoxArea);
			this.textEditor9.TemplateControl.DropDownButton = null;
			this.textEditor9.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor9.TemplateControl.Name = "";
			this.textEditor9.TemplateControl.TabIndex = 0;
			this.textEditor9.TemplateControl.TextBoxArea.Name = "";
			this.textEditor9.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor9.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor9.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// checkBoxEditor4
			// 
			this.checkBoxEditor4.TemplateControl.Checked = false;
			this.checkBoxEditor4.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor4.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor4.TemplateControl.Name = "";
			this.checkBoxEditor4.TemplateControl.TabIndex = 0;
			// 
			// textEditor10
			// 
			this.textEditor10.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.textEditor10.TemplateControl.Controls.Add(this.textEditor10.TemplateControl.TextBoxArea);
			this.textEditor10.TemplateControl.DropDownButton = null;
			this.textEditor10.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor10.TemplateControl.Name = "";
			this.textEditor10.TemplateControl.TabIndex = 0;
			this.textEditor10.TemplateControl.TextBoxArea.Name = "";
			this.textEditor10.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor10.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor10.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor11
			// 
			this.textEditor11.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.textEditor11.TemplateControl.Controls.Add(this.textEditor11.TemplateControl.TextBoxArea);
			this.textEditor11.TemplateControl.DropDownButton = null;
			this.textEditor11.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor11.TemplateControl.Name = "";
			this.textEditor11.TemplateControl.TabIndex = 0;
			this.textEditor11.TemplateControl.TextBoxArea.Name = "";
			this.textEditor11.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor11.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor11.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor12
			// 
			this.textEditor12.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
			this.textEditor12.TemplateControl.Controls.Add(this.textEditor12.TemplateControl.TextBoxArea);
			this.textEditor12.TemplateControl.DropDownButton = null;
			this.textEditor12.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor12.TemplateControl.Name = "";
			this.textEditor12.TemplateControl.TabIndex = 0;
			this.textEditor12.TemplateControl.TextBoxArea.Name = "";
			this.textEditor12.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor12.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor12.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(736, 408);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).EndInit();
			this.panelTopLine.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor7.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor8.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor9.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor10.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor11.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor12.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Implementation of ucBaseTaskpad

		public override void UpdateSecurity()
		{
			try {
				// Every handler below reads Rights, so this call has to come before the user can
				// act on the grid or on the menus.
				Rights = Folder.GetFolderRights();
				this.toolNewItem.Visible = Rights.Create;
				this.toolSep1.Visible = Rights.Create;
				// Only owners see the component-properties tool; the new-item tool and its
				// separator follow the Create right.
				this.toolFolderProperties.Visible = Rights.Owner; 

				// Edit and delete need both the right and at least one selected row;
				// gridItems_SelectedRowsChanged re-evaluates the same two conditions whenever the
				// selection changes.
				this.btnProperties.Enabled = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				this.btnDel.Enabled = (gridItems.SelectedRows.Count > 0) && Rights.Delete;

				// Toggling auto-license and verifying the user list both need the Edit right,
				// whatever the selection.
				this.chkAutoLicense.Enabled = Rights.Edit;
				this.btnRefreshLinks.Enabled = Rights.Edit;

                //Refresh
                gridItems.DataRows.Clear();
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try {
                // Adds each tool of the hidden local toolbar, separators included and in order, to
                // the toolbar the host supplies.
                for (int ctr = 0; ctr < smartToolBar1.Items.Count; ctr++)
                {
                    toolbar.Items.Add(smartToolBar1.Items[ctr]);
                }
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try {
                // The shared context menu is cleared first, so items left by the previous taskpad
                // do not stay beside this taskpad's items.
                contextMenu.Items.Clear();
                for (int ctr = 0; ctr < contextMenuParent.Items.Count; ctr++)
                {
                    contextMenu.Items.Add(contextMenuParent.Items[ctr]);
                }
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override void PoppingContextMenu()
		{
			try {
				// Runs just before the host's context menu opens and uses the Rights stored by
				// UpdateSecurity to hide entries the user may not use.
				this.contextmenuNewItem.Visible = Rights.Create;
				this.contextMenuSep1.Visible = Rights.Create;
				this.contextMenuComponentProperties.Visible = Rights.Owner;
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		#endregion

		#region Implementation of ucDefTaskpad

		public override void UpdateInformation()
		{
			try {
				// Caption and description come from the current folder, replacing the resource
				// text set in the constructor.
				this.lblCaption.Text = Folder.Name;
				this.lblDesc.Text = Folder.Description;

				//Save selection if any
				SaveAndClearGridSelection(gridItems);

				// While Loading is true, setting chkAutoLicense below does not write the parameter
				// back, and the new-item and properties handlers return at once.
				Loading = true;

				//Dummy ctr for statusbar progress
				DummyCtr1 = 0;

				// Only the exact string "1" checks the box; any other stored value leaves it
				// unchecked.
				this.chkAutoLicense.Checked = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_USERS_AUTOLICENSE", "0").Equals("1");

				//Retrieve items
				CodeBase.Data4 tblItems = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
				// A failed open shows the data error dialog and returns before Loading is reset or
				// the saved selection is restored.
				if (Folder.Component.Computer.Codebase.errorCode != 0) {
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();
					return;
				}
				// Field objects are bound to the open table and read the current record, so each
				// call inside the loop returns the values of the record the cursor is on.
				CodeBase.Field4 fldID = new CodeBase.Field4(tblItems, "USER_ID");
				CodeBase.Field4 fldZName = new CodeBase.Field4(tblItems, "NAME");
				CodeBase.Field4 fldAddress = new CodeBase.Field4(tblItems, "EMAIL");
				CodeBase.Field4 fldType = new CodeBase.Field4(tblItems, "TYPE");
				CodeBase.Field4 fldAccName = new CodeBase.Field4(tblItems, "ACC_NAME");
				CodeBase.Field4 fldMBXServer = new CodeBase.Field4(tblItems, "MBX_SERVER");
				CodeBase.Field4 fldJunkEnable = new CodeBase.Field4(tblItems, "JUNKENABLE");
				// Walks the table in physical order from the first record; records marked deleted
				// get no row but still advance the progress counter.
				tblItems.top();
				while (tblItems.eof() == 0) {
					if (tblItems.deleted() == 0) {
						Grid.DataRow rowItem = gridItems.DataRows.AddNew();
						// The type number is stored twice below: as the image index here and as
						// the TYPE cell's Tag, while the cell value shows the readable type
						// string.
						rowItem.Cells["IMAGE"].Value = fldType.getInt();

						rowItem.Cells["TYPE"].Value = PP_SelectedUserItem.GetTypeString((PP_UserTypeEnum)fldType.getInt());
						rowItem.Cells["TYPE"].Tag = fldType.getInt();

						rowItem.Cells["NAME"].Value = fldZName.str();
						rowItem.Cells["EMAIL"].Value = fldAddress.str();
						rowItem.Cells["ACC_NAME"].Value = fldAccName.str();
						rowItem.Cells["MBX_SERVER"].Value = fldMBXServer.str();
						// Any JUNKENABLE value other than 1 is shown as unchecked.
						rowItem.Cells["JUNKENABLE"].Value = (fldJunkEnable.getInt() == 1);
						// A user shows as configured or not configured only when it is of type
						// User and has an account name, mailbox server and address. Every
						// other record shows the not-applicable text.
						if (fldJunkEnable.getInt() == 1 && fldAccName.str().Length > 0 && 
							fldMBXServer.str().Length > 0 && fldAddress.str().Length > 0 &&
							fldType.getInt() == (int)PP_UserTypeEnum.User) {
							// For example, a record of type User with JUNKENABLE 1, account
							// "acc1", mailbox server "mb1" and a non-empty address gets the
							// configured text; the same record with JUNKENABLE 0 gets the
							// not-configured text; with an empty server it gets the not-applicable
							// text.
							rowItem.Cells["JUNKCONFIG"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_DESC_JUNKCONFIG");
						} else if (fldJunkEnable.getInt() != 1 && fldAccName.str().Length > 0 && 
							fldMBXServer.str().Length > 0 && fldAddress.str().Length > 0 &&
							fldType.getInt() == (int)PP_UserTypeEnum.User) {
							rowItem.Cells["JUNKCONFIG"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_DESC_JUNKNOTCONFIG");
						} else {
							rowItem.Cells["JUNKCONFIG"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_DESC_JUNKNA");
						}

						//Store tag
						rowItem.Tag = fldID.getInt();
						rowItem.Visible = false;
						rowItem.EndEdit();
					}

					//Update statusbar
					UpdateStatusbar(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), "",
						MiscUtils.GetPercentage(++DummyCtr1, System.Convert.ToInt32(tblItems.recCount())));

					tblItems.skip(1);
				}
				// The table is closed once the loop reaches end of file, before the selection
				// saved at the start is re-applied to the new rows.
				tblItems.close();

				// Re-applies the selection that SaveAndClearGridSelection took before the rows
				// were rebuilt.
				RestoreGridSelection(gridItems);

				// The message gets two values: the licensed count from GetLicensedUsersCount and
				// the licence limit. For example, 12 licensed users and a limit of 50 give "12"
				// and "50"; a limit of -1 puts the unlimited text in place of the number.
				UpdateStatusbar("",QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_STATUSBAR_USERCOUNT",GetLicensedUsersCount().ToString(), Folder.Component.Computer.LicenseUserCount == -1 ? QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_STATUSBAR_USERCOUNT_DESC_UNLIMITED") : Folder.Component.Computer.LicenseUserCount.ToString()), 0);
				// Reset only on the normal path; the early return after a data error and the catch
				// block both skip this line.
				Loading = false;
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}			
		}

		private void ShowItemContextMenu(object sender, System.Drawing.Point pt)
		{
			try {
				// Cell events pass the DataCell as sender, while grid-level events pass the grid,
				// so the click point has to be converted from a different origin in each branch.
				if (sender is Grid.DataCell) {
					Grid.DataCell cellIP = sender as Grid.DataCell;
					// Right-clicking an unselected row replaces the selection with that row;
					// right-clicking a row that is already selected keeps the whole multi-row
					// selection.
					if (!cellIP.ParentRow.IsSelected) {
						this.gridItems.SelectedRows.Clear();
					}
					if (this.gridItems.SelectedRows.Count == 0) {
						this.gridItems.SelectedRows.Add(cellIP.ParentRow);
					}

					// The point arrives relative to the cell, is converted to screen coordinates
					// and then to this control's client coordinates, because the menu bar is
					// placed inside this control.
					this.gridItems.CurrentRow = cellIP.ParentRow;
					pt = cellIP.PointToScreen(pt);
					pt = PointToClient(pt);
				} else {
					pt = this.gridItems.PointToScreen(pt);
					pt = PointToClient(pt);
				}

				// Edit and its separator need both a selection and the Edit right.
				this.contextMenuItemProperties.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				this.contextMenuItemSep1.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;

				bool JunkFolderOkay = false;
				// Junk mail can be offered if at least one selected row has junk mail off and a
				// non-empty account name, mailbox server and address; the scan stops at the first
				// such row.
				if (this.gridItems.SelectedRows.Count > 0 && Rights.Edit) {
					foreach (Grid.DataRow row in this.gridItems.SelectedRows) {
						if (!((bool)row.Cells["JUNKENABLE"].Value) && 
							row.Cells["ACC_NAME"].Value.ToString().Length > 0 && 
							row.Cells["MBX_SERVER"].Value.ToString().Length > 0 && 
							row.Cells["EMAIL"].Value.ToString().Length > 0) {
							//Row selected can be enabled
							JunkFolderOkay = true;
							break;
						}
					}
				}

				// Creates a local Monitoring object only to ask whether MAPI is installed; the
				// answer is cached in MapiLogonCan for the life of this control.
				if (!MapiLogonCheck) {
					Email.Administration.Remoting.Monitoring MonitorObj = new Email.Administration.Remoting.Monitoring();
					MapiLogonCan = MonitorObj.MapiInstalled();
					MapiLogonCheck = true;
				}
				//Mapi not installed, junk email is hidden
				this.contextMenuItemJunkEnable.Enabled = (!MapiLogonCan ? false : JunkFolderOkay);
				// Without MAPI the junk item is hidden; with MAPI it is shown for any selection
				// the user may edit, but enabled only when a qualifying row was found above.
				this.contextMenuItemJunkEnable.Visible = (MapiLogonCan && (gridItems.SelectedRows.Count > 0) && Rights.Edit);
				
				this.contextMenuItemDelete.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Delete;
				this.contextMenuItemSep2.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Delete;

				// The hidden bar is moved into this control and undocked at zero size, so that
				// only the popup opened below is visible.
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;

				// The parent item is hidden and not fitted to the layout, so the zero-size bar
				// draws nothing of its own.
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				this.contextMenuItemParent.Visible = false;

				// Places the bar at the converted click point; OpenDropDown then shows the item
				// list there.
				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;
				this.contextMenuItemParent.OpenDropDown();
				
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Counts rows that take a license: type User, with a non-empty address that contains no
		/// "*". Wildcard entries are never counted.
		/// </summary>
		private int GetLicensedUsersCount()
		{
			int ctr = 0;
			foreach (Grid.DataRow row in gridItems.DataRows) {
				if ((PP_UserTypeEnum)row.Cells["TYPE"].Tag == PP_UserTypeEnum.User)
				{
					//Check to see that the item is an email user
					if (row.Cells["EMAIL"].Value.ToString().Length > 0 && row.Cells["EMAIL"].Value.ToString().IndexOf("*") == -1) {
						ctr++;
					}
				}
			}
			return ctr;
		}

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try {
				// Keeps the Delete and Edit buttons in step with the selection, using the same
				// rules as UpdateSecurity.
				this.btnDel.Enabled = (gridItems.SelectedRows.Count > 0) && Rights.Delete;
				this.btnProperties.Enabled = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				// Also wired to each data cell's KeyUp, so the Apps key opens the row menu, placed
				// at the grid's own Left and Top values.
				if (e.KeyCode == Keys.Apps) {
					ShowItemContextMenu(sender, new System.Drawing.Point(this.gridItems.Left, this.gridItems.Top));
				}
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				// Only the right button opens the menu; the event comes from the grid or from any
				// data cell.
				if (e.Button == MouseButtons.Right) {
					ShowItemContextMenu(sender, new System.Drawing.Point(e.X, e.Y));
				}
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The searcher is created on the first key press and then reused; each typed character
			// is passed to it to search the NAME column.
			if (this.gridSearch == null) {
				this.gridSearch = new GridSearch(gridItems, "NAME");
			}
			this.gridSearch.DoSearch(e.KeyChar);
		}

		private void contextMenuNewFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try {
				// Only owners may create a subfolder; the new folder gets focus only when
				// CreateSubFolder reports success.
				if (Rights.Owner) {
					PP_Folder newFolder = null;
					if (Folder.CreateSubFolder(out newFolder)) {
						newFolder.Focus();
					}
				}
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try {
				if (Rights.Owner) {
					// Caption and description are refreshed only when the properties dialog
					// reports a change.
					if (Folder.Component.ComponentProperties(FindForm())) {
						this.lblCaption.Text = Folder.Name;
						this.lblDesc.Text = Folder.Description;
					}
				}
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		private void contextmenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// The toolbar tool and the menu item both forward here, so the Loading guard and
			// rights check in btnNew_Click apply to them too.
			btnNew_Click(sender, new EventArgs());
		}

		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnProperties_Click(sender, new EventArgs());
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnDel_Click(sender, new EventArgs());
		}

		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Refresh reloads the grid from the database.
			UpdateInformation();
		}

		private void contextMenuItemJunkEnable_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			//Enable junk email on selected users
			if (gridItems.SelectedRows.Count > 0 && Rights.Edit) {
				// The progress form is sized to the number of selected rows, although rows that do
				// not qualify below never step it.
				Email.Administration.Utils.ProgressFormEx frmProg = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(FindForm(),"",gridItems.SelectedRows.Count, true);

				try {
					CodeBase.Data4 tblUsers = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
					if (Folder.Component.Computer.Codebase.errorCode != 0) {
						QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDataErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
						frmDataErr.ShowDialog();
						frmDataErr.Dispose();
						return;
					}
					CodeBase.Field4 fldJunkEnabled = new CodeBase.Field4(tblUsers, "JUNKENABLE");
					// Selecting the TAG_PK tag lets seek below find a user record by the USER_ID
					// stored in the row's Tag.
					CodeBase.Tag4 ActiveTag = new CodeBase.Tag4(tblUsers, "TAG_PK");
					tblUsers.select(ActiveTag);

					try {
                        Email.Administration.Remoting.Monitoring RemoteMonitoringObj = null;

                        System.Runtime.Remoting.Channels.IChannel DisposableChannel = null;
                        string error = "";

                        // A local Monitoring object is used when the computer is local or when the
                        // SYS_JUNKEMAIL_LOGON_REMOTLEY parameter is 1, which is also the value
                        // passed when nothing else applies; otherwise one is requested through
                        // remoting.
                        if (Folder.Component.Computer.IsLocal || DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_JUNKEMAIL_LOGON_REMOTLEY", 1) == 1)
                        {
                            RemoteMonitoringObj = new Email.Administration.Remoting.Monitoring();
                        }
                        else if (!Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out RemoteMonitoringObj, out DisposableChannel, out error))
                        {
                            // On a remoting failure, OK carries on with the loop, while Cancel
                            // closes the progress form and leaves the handler.
                            if (MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, error),
                                                 QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                                 MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                            {
                                frmProg.CloseIt();
                                return;
                            }
                        }

                        // A row qualifies when junk mail is off and both the account name and
                        // mailbox server are non-empty; the other rows are skipped without a
                        // progress step.
                        foreach (Grid.DataRow row in this.gridItems.SelectedRows)
						{
							if (!((bool)row.Cells["JUNKENABLE"].Value) && 
								row.Cells["ACC_NAME"].Value.ToString().Length > 0 && 
								row.Cells["MBX_SERVER"].Value.ToString().Length > 0) {
								frmProg.UpdateMessage(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_ENABLEJUNKMAIL_ENABLING", row.Cells["EMAIL"].Value.ToString()));
								
								// The first attempt passes empty credentials; the login dialog
								// reached through Retry fills these in for later attempts on the
								// same row.
								string mailboxUser = "";
								string mailboxPassword = "";
								bool Good = false;
								while (!Good) {
									//Delete the old junk mail rule
									QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("Junk folder: User:" + row.Cells["EMAIL"].Value.ToString());
									QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("Junk folder: Server:" + row.Cells["MBX_SERVER"].Value.ToString());
									// The existing rule is removed before each attempt, so a retry
									// starts clean; the rule and folder names come from system
									// parameters, with fallback values passed in.
									RemoteMonitoringObj.DeleteJunkMailFolder(row.Cells["MBX_SERVER"].Value.ToString(), mailboxUser, mailboxPassword, row.Cells["EMAIL"].Value.ToString(), DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_JUNKMAIL_RULE_NAME", "Policy Patrol Anti-Spam"), out error);

									//Create the full policy patrol junk mail access
									if (RemoteMonitoringObj.EnableJunkMailFolder(row.Cells["MBX_SERVER"].Value.ToString(), mailboxUser, mailboxPassword, row.Cells["EMAIL"].Value.ToString(),
										DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_JUNKFOLDER_NAME", "Junk E-mail"),
										DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_JUNKMAIL_RULE_NAME", "Policy Patrol Anti-Spam"),
										DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_JUNKMAIL_RULE_CONDITION", "X-PPSPAM"), out error)) {
										//Success

										if (tblUsers.seek(row.Tag.ToString()) == 0) { //OK
											// The flag is written only when the seek finds the
											// user's record; the row counts as done either way.
											tblUsers.lockAll();
											fldJunkEnabled.assignInt(1);
											tblUsers.unlock();
										}
										Good = true;
									} else {

										//Failed
                                        LogUtils.LogToFile(Email.Administration.Utils.PP_LogTypeEnum.Error, "Junk folder: Failed to enable. Error:" + error);

										// The progress form is hidden so that the error box and
										// any login dialog are not covered by it.
										frmProg.Hide();
										Application.DoEvents();
										
										DialogResult answer = MessageBox.Show(this.FindForm(), 
											QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_ENABLEJUNKMAIL_ERR_FAILEDTOENABLE", row.Cells["EMAIL"].Value.ToString(), error),
											QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
											MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
										// Retry opens the mailbox login dialog with the last user
										// name filled in; OK loops again with the new credentials,
										// and cancelling the login skips this row. Abort marks the
										// whole run cancelled, and Ignore skips this row.
										if (answer == DialogResult.Retry) {

											//Retry with credentials
											QuariTo.PolicyPatrol.Email.Administration.Utils.MailBoxLogin frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.MailBoxLogin();
											frm.UserName = mailboxUser;
											if (frm.ShowDialog(this.FindForm()) == DialogResult.OK) {
												//User provided new credentials, retry
												mailboxUser = frm.UserName;
												mailboxPassword = frm.Password;
											} else {
												//User cancels login, single item skipped
												Good = true;
											}
										} else if (answer == DialogResult.Abort) {
											//User cancels all
											frmProg.Cancel = true;
											Good = true;
										} else {
											//User skips single item only
											Good = true;
										}

										frmProg.Show();
										Application.DoEvents();
									}
								}
								// Each qualifying row advances the progress once, whatever its
								// outcome; after an Abort, the loop stops here.
								frmProg.StepStatus();

								if (frmProg.Cancel) {
									break;
								}
							}
						}
						// Only a remoting connection opens a channel, so the local path has
						// nothing to close.
						if (DisposableChannel != null) Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(DisposableChannel, out error);
					} catch (System.Exception ex) {
						MessageBox.Show(this.FindForm(), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_ENABLEJUNKMAIL_ERR_FAILEDTOENABLE_OTHER", ex.Message),
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// Closed on both the normal path and after the inner catch has shown its
					// message.
					tblUsers.close();
				} catch (System.Exception ex) {
					frmException frm = new frmException(ex, Folder.Component);
					frm.ShowDialog();
				}

				// Reloads the grid so that the JUNKENABLE and junk-config cells reflect the
				// records just updated.
				frmProg.CloseIt();
				UpdateInformation();
			}
		}

		#endregion

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try {
				// Blocks a second wizard while a load or another wizard is running.
				if (Loading) return;
				Loading = true;
				if (Rights.Create && Folder.NewItemWizard(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_CAPTION"),"","",false)) {
					UpdateInformation();
				}
				Loading = false;
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try {
				// Nothing happens unless rows are selected, the Delete right is held and the user
				// answers Yes.
				if (gridItems.SelectedRows.Count > 0 && Rights.Delete && MessageBox.Show(this.FindForm(),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_DELETE_CONFIRM"),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)  {
					//Create Progress form
					Email.Administration.Utils.ProgressFormEx frmProg = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(FindForm(),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"),gridItems.SelectedRows.Count, false);

                    Email.Administration.Remoting.Monitoring RemoteMonitoringObj =null;
                    System.Runtime.Remoting.Channels.IChannel DisposableChannel =null;
                    string error ="";

                    // Unlike the junk-mail handler, this chooses the local object only when the
                    // computer is local, without reading the logon parameter.
                    if (Folder.Component.Computer.IsLocal)
                    {
                        RemoteMonitoringObj = new Email.Administration.Remoting.Monitoring();
                    }
                    else if (!Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out RemoteMonitoringObj, out DisposableChannel, out error))
                    {
                        if (MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, error),
                             QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                             MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                        {
                            frmProg.CloseIt();
                            return;
                        }
                    }


					// Both the user table and the proxy-address table must open; a failure on
					// either shows the data error dialog and returns.
					CodeBase.Data4 tblUsers = new CodeBase.Data4(Folder.Component.Computer.Codebase,"PP4_USERS");
					if (Folder.Component.Computer.Codebase.errorCode != 0) {
						QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDataErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
						frmDataErr.ShowDialog();
						frmDataErr.Dispose();
						return;
					}

					CodeBase.Data4 tblUsersProxy = new CodeBase.Data4(Folder.Component.Computer.Codebase,"PP4_USERS_PROXY");
					if (Folder.Component.Computer.Codebase.errorCode != 0) {
						QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDataErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
						frmDataErr.ShowDialog();
						frmDataErr.Dispose();
						return;
					}

					// For each selected row, a junk-mail rule is removed first if the row has junk
					// mail on, then the user record and every proxy record sharing its USER_ID are
					// deleted through the TAG_PK tag.
					foreach (Grid.DataRow row in gridItems.SelectedRows) {
						if ((bool)row.Cells["JUNKENABLE"].Value) {
							//Delete the junk mail access
							try {
								// A failure to remove the junk-mail folder is swallowed, so the
								// user is still deleted.
								RemoteMonitoringObj.DeleteJunkMailFolder(row.Cells["MBX_SERVER"].Value.ToString(), row.Cells["EMAIL"].Value.ToString(), DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_JUNKMAIL_RULE_NAME", "Policy Patrol Anti-Spam"), out error);
							} catch {}
						}

						//Delete user and its proxy addresses
						DataUtils.DeleteFromTable(tblUsers, "TAG_PK", System.Convert.ToInt32(row.Tag));
						DataUtils.DeleteFromTable(tblUsersProxy, "TAG_PK", System.Convert.ToInt32(row.Tag));

						frmProg.StepStatus();
					}
                    tblUsers.close();
					tblUsersProxy.close();

					//Delete from grid
					try {
						// Removing a row drops it from SelectedRows, so index 0 always refers to
						// the next selected row until none are left.
						while (gridItems.SelectedRows.Count > 0) {
							gridItems.SelectedRows[0].Remove();
						}
					} catch {}

					// When the last user is gone, the PP4_AUTOLICENSE table is emptied and packed
					// under a full lock.
					if (gridItems.DataRows.Count == 0) {
                        //Zap the current policy patrol autolicense user list
                        CodeBase.Data4 tblUsers2 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_AUTOLICENSE");
						if (Folder.Component.Computer.Codebase.errorCode != 0) {
							QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDataErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
							frmDataErr.ShowDialog();
							frmDataErr.Dispose();
							return;
						}
						tblUsers2.lockAll();
						tblUsers2.zap();
						tblUsers2.pack();
						tblUsers2.unlock();
						tblUsers2.close();
					}

                    if (DisposableChannel != null)
                    {
                        Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(DisposableChannel, out error);
                    }

					// The licensed-user count is refreshed from the rows that remain, using the
					// same message as UpdateInformation.
					UpdateStatusbar("",QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_STATUSBAR_USERCOUNT",GetLicensedUsersCount().ToString(), Folder.Component.Computer.LicenseUserCount == -1 ? QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_STATUSBAR_USERCOUNT_DESC_UNLIMITED") : Folder.Component.Computer.LicenseUserCount.ToString()), 0);
			
					//Close Progress form
					frmProg.CloseIt();
				}
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}			
		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			// Also reached by double-clicking any of the four visible cells; nothing happens
			// without a selection and the Edit right, or while Loading is set.
			if (gridItems.SelectedRows.Count > 0 && Rights.Edit) {
				if (Loading) return;
				Loading = true;
				// Collects the USER_ID and name of each selected row; GetIDString turns them into
				// the ID list the properties dialog receives.
				PP_SelectedItems tmpItems = new PP_SelectedItems();
				foreach (Grid.DataRow SelectedRow in this.gridItems.SelectedRows) {
					tmpItems.Add(System.Convert.ToInt32(SelectedRow.Tag), SelectedRow.Cells["NAME"].Value.ToString(), "");
				}
				// One selected row opens the single-user page with that row's name as the caption;
				// several rows open the bulk page with a caption built from the count, for example
				// "3".
				if (Folder.ItemProperties(FindForm(), new BaseUCWizard[] {gridItems.SelectedRows.Count == 1 ? (BaseUCWizard)new ucStep_User() : new ucImportStep2_Manual()} , tmpItems.GetIDString(), gridItems.SelectedRows.Count == 1 ? (gridItems.SelectedRows[0] as Grid.DataRow).Cells["NAME"].Value.ToString() : QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_PROPERTIES_MULTIPLESELECTION_CAPTION", gridItems.SelectedRows.Count.ToString()), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_PROPERTIES_LBLTITLE"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_PROPERTIES_LBLTITLEDESC"), "", "USERPROPERTIES", false)) {
					UpdateInformation();
				}
				Loading = false;
			}
		}

		private void chkAutoLicense_CheckedChanged(object sender, System.EventArgs e)
		{
			// Skipped while UpdateInformation is setting the box, so only a change made by the
			// user writes the parameter.
			if (!Loading) {
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_USERS_AUTOLICENSE", chkAutoLicense.Checked ? 1 : 0);
			}
		}

		private void btnRefreshLinks_Click(object sender, System.EventArgs e)
		{
			try {
                // Verification asks for confirmation, then disables the whole control until the
                // finally block turns it back on, even after an early return.
                if (Loading) return;
                if (MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_UPDATEUSERLIST_CONFIRM"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Enabled = false;

                    Email.Administration.Utils.ProgressFormEx frmProg = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_UPDATEUSERLIST_PROGRESS"), true);

                    // The user, proxy, rule-user and rule-exclude tables are opened in that order;
                    // a failure on any of them shows the data error dialog and returns, leaving
                    // the tables already opened as they are.
                    CodeBase.Data4 tblNode = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDataErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmDataErr.ShowDialog();
                        frmDataErr.Dispose();
                        return;
                    }
                    CodeBase.Field4 fldId = new CodeBase.Field4(tblNode, "USER_ID");
                    CodeBase.Field4 fldDescription = new CodeBase.Field4(tblNode, "NAME");
                    CodeBase.Field4 fldEmail = new CodeBase.Field4(tblNode, "EMAIL");
                    CodeBase.Field4 fldType = new CodeBase.Field4(tblNode, "TYPE");
                    CodeBase.Field4 fldPathType = new CodeBase.Field4(tblNode, "PATH_TYPE");
                    CodeBase.Field4 fldPath = new CodeBase.Field4(tblNode, "PATH");
                    CodeBase.Field4 fldPathHash = new CodeBase.Field4(tblNode, "PATH_HASH");
                    CodeBase.Field4 fldPathAHash = new CodeBase.Field4(tblNode, "PATH_AHASH");

                    CodeBase.Data4 tblNodeProxy = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS_PROXY");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDataErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmDataErr.ShowDialog();
                        frmDataErr.Dispose();
                        return;
                    }

                    CodeBase.Field4 fldProxyId = new CodeBase.Field4(tblNodeProxy, "USER_ID");
                    CodeBase.Field4 fldProxyType = new CodeBase.Field4(tblNodeProxy, "EMAIL_TYPE");
                    CodeBase.Field4 fldProxyAddress = new CodeBase.Field4(tblNodeProxy, "EMAIL");
                    CodeBase.Field4 fldProxyAddressHash = new CodeBase.Field4(tblNodeProxy, "EMAIL_HASH");
                    CodeBase.Field4 fldProxyAddressAHash = new CodeBase.Field4(tblNodeProxy, "EMAIL_AHSH");
                    // The TAG_PK tag lets seek and seekNext below visit every proxy record that
                    // shares a user's ID.
                    tblNodeProxy.select("TAG_PK");

                    CodeBase.Data4 tblNodeRules = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_RULE_USERS");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDataErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmDataErr.ShowDialog();
                        frmDataErr.Dispose();
                        return;
                    }
                    CodeBase.Field4 fldRuleId = new CodeBase.Field4(tblNodeRules, "USER_ID");
                    CodeBase.Field4 fldRulePath = new CodeBase.Field4(tblNodeRules, "USER_PATH");

                    CodeBase.Data4 tblNodeRulesExclude = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_RULE_EXCLUDE");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDataErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmDataErr.ShowDialog();
                        frmDataErr.Dispose();
                        return;
                    }
                    CodeBase.Field4 fldRuleExcludeId = new CodeBase.Field4(tblNodeRulesExclude, "USER_ID");
                    CodeBase.Field4 fldRuleExcludePath = new CodeBase.Field4(tblNodeRulesExclude, "USER_PATH");

                    // isModified records whether any user was removed, so the grid is reloaded
                    // only then. The two answers remember an "apply to all" choice across records
                    // and start as None, meaning "ask".
                    bool isModified = false;
                    DialogResult UserAnswerForPathUpdate = DialogResult.None;
                    DialogResult UserAnswerForNonExistantUsers = DialogResult.None;

                    // The progress total is the table's record count, deleted records included,
                    // and each loop pass steps it once.
                    frmProg.ShowStatus(tblNode.recCount());
                    tblNode.top();
                    while (tblNode.eof() == 0)
                    {
                        // Only undeleted records whose PATH_TYPE is 1 are checked; all others just
                        // advance the progress.
                        if (tblNode.deleted() == 0 && fldPathType.getInt() == 1)
                        {
                            string update_name = fldDescription.str();

                            //Update AD path to match local AD info
                            string update_user_path = fldPath.str();
                            string update_user_email = fldEmail.str();

                            // A record with an empty path gets neither the existence check nor the
                            // proxy synchronisation.
                            if (update_user_path.Length > 0)
                            {
                                bool isdeleted = false;
                                //Check for existance
                                if (!Email.Administration.Utils.ADUtils.ADObjectExists(update_user_path))
                                {
                                    //User not found by common name, look for a matching email address when the object is a ad user object
                                    //lookup the current ad object to check if the object has a email address
                                    string curObjNoCN = update_user_path.Substring(0, update_user_path.ToUpper().IndexOf("CN="));

                                    string contName = curObjNoCN.Substring("LDAP://".Length);
                                    if (contName.EndsWith("/")) contName = contName.Substring(0, contName.Length-1);

                                    // new_path stays empty when neither search finds a matching
                                    // object, which leads to the removal branch below.
                                    string new_path = "";
                                    if (update_user_email.Length > 0)
                                    {
                                        //User and groups have email addresses
                                        Email.Administration.Utils.ADUtils.FindNewADObjectPath(contName, update_user_email, out new_path);

                                    }
                                    else
                                    {
                                        //Some non email groups will not have a email address
                                        string ObjectCN = update_user_path.Substring(curObjNoCN.Length, update_user_path.IndexOf(",") - curObjNoCN.Length+1);

                                        Email.Administration.Utils.ADUtils.FindNewNonEmailADGroupPath(contName, ObjectCN, update_name, out new_path);

                                    }

                                    if (new_path.Length > 0)
                                    {
                                        //New object entry found
                                        frmProg.Hide();
                                        // Once the user answers OK, later records take the new
                                        // path without a dialog; any other answer is asked again
                                        // for the next record.
                                        DialogResult userAnswer = UserAnswerForPathUpdate;
                                        if (UserAnswerForPathUpdate == DialogResult.None)
                                        {
                                            frmUpdatePathMessageBox msgbox = new frmUpdatePathMessageBox(update_name, update_user_path, new_path);
                                            userAnswer = msgbox.ShowDialog(this.FindForm());

                                            if (userAnswer == DialogResult.OK)
                                                UserAnswerForPathUpdate = DialogResult.OK;
                                        }

                                        // OK and Yes move the user to the new path, No offers
                                        // removal instead, and Cancel ends the pass after this
                                        // record; any other answer changes nothing.
                                        switch (userAnswer)
                                        {
                                            case DialogResult.OK:
                                            case DialogResult.Yes:
                                                {
                                                    //Update it
                                                    update_user_path = new_path;
                                                    // The record gets the new path plus its lower-cased
                                                    // hash and alternate hash under a full table lock,
                                                    // and the local variable is updated so the proxy
                                                    // check below reads the new object.
                                                    tblNode.lockAll();
                                                    fldPath.assignUnicode(new_path);
                                                    fldPathHash.assignInt(new_path.ToLower().GetHashCode());
                                                    fldPathAHash.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GetAltHashCode(new_path.ToLower()) + "\0" );
                                                    tblNode.unlock();

                                                    //Update rule users
                                                    tblNodeRules.top();
                                                    // Every rule-user record with this user's ID gets
                                                    // the new path; the table is scanned from the top
                                                    // for each moved user.
                                                    while (tblNodeRules.eof() == 0)
                                                    {
                                                        if (fldRuleId.getInt() == fldId.getInt())
                                                        {
                                                            //Update
                                                            tblNodeRules.lockAll();
                                                            fldRulePath.assignUnicode(new_path);
                                                            tblNodeRules.unlock();
                                                        }
                                                        tblNodeRules.skip(1);
                                                    }

                                                    //Update rule exclude
                                                    tblNodeRulesExclude.top();
                                                    // Exclusion entries for this user are repointed in
                                                    // the same way.
                                                    while (tblNodeRulesExclude.eof() == 0)
                                                    {
                                                        if (fldRuleExcludeId.getInt() == fldId.getInt())
                                                        {
                                                            //Update
                                                            tblNodeRulesExclude.lockAll();
                                                            fldRuleExcludePath.assignUnicode(new_path);
                                                            tblNodeRulesExclude.unlock();
                                                        }
                                                        tblNodeRulesExclude.skip(1);
                                                    }
                                                }
                                                break;
                                            // Declining the new path still asks whether to delete
                                            // the record; only Yes deletes it and marks it for the
                                            // cascade below.
                                            case DialogResult.No:
                                                {
                                                    //Don't update but remove
                                                    if (MessageBox.Show(this.FindForm(),
                                                        QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_UPDATEUSERLIST_NOUPDATEREMOVEQUESTION", update_name),
                                                        QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        //Remove the item
                                                        tblNode.lockAll();
                                                        tblNode.deleteRec();
                                                        tblNode.unlock();
                                                        isdeleted = true;
                                                    }
                                                }
                                                break;
                                            // Cancel only sets the flag; the loop checks it after
                                            // this record's progress step.
                                            case DialogResult.Cancel:
                                                frmProg.Cancel = true;
                                                break;
                                        }
                                        frmProg.Show();
                                    }
                                    else
                                    {
                                        //Should not exist message
                                        frmProg.Hide();
                                        Application.DoEvents();

                                        // OK and Ignore are remembered for the following missing
                                        // users; Yes applies only to this one. Yes and OK delete
                                        // the record, Cancel stops the pass, and Ignore or No
                                        // keeps it.
                                        DialogResult userAnswer = UserAnswerForNonExistantUsers;
                                        if (UserAnswerForNonExistantUsers == DialogResult.None)
                                        {
                                            frmDeleteUserMessageBox msgbox = new frmDeleteUserMessageBox(update_name);
                                            userAnswer = msgbox.ShowDialog(this.FindForm());

                                            if (userAnswer == DialogResult.OK)
                                                UserAnswerForNonExistantUsers = DialogResult.OK;
                                            else if (userAnswer == DialogResult.Ignore)
                                                UserAnswerForNonExistantUsers = DialogResult.Ignore;
                                        }

                                        switch (userAnswer)
                                        {
                                            case DialogResult.Yes:
                                            case DialogResult.OK:
                                                {
                                                    //Remove
                                                    tblNode.lockAll();
                                                    tblNode.deleteRec();
                                                    tblNode.unlock();
                                                    isdeleted = true;
                                                }
                                                break;
                                            case DialogResult.Cancel:
                                                frmProg.Cancel = true;
                                                break;
                                        }
                                        frmProg.Show();
                                        Application.DoEvents();
                                    }
                                }

                                //Update address substitutions
                                if (!isdeleted)
                                {
                                    try
                                    {
                                        //Check for submitions
                                        System.Collections.Hashtable found = new System.Collections.Hashtable();
                                        // Maps each stored proxy address of this user,
                                        // lower-cased, to its record number; the first record seen
                                        // for a duplicate address wins.
                                        if (tblNodeProxy.seek((double)fldId.getInt()) == 0)
                                        {
                                            do
                                            {
                                                if (tblNodeProxy.deleted() == 0 &&
                                                    !found.ContainsKey(fldProxyAddress.str().ToLower()))
                                                {
                                                    found.Add(fldProxyAddress.str().ToLower(), tblNodeProxy.recNo());
                                                }
                                            } while (tblNodeProxy.seekNext((double)fldId.getInt()) == 0);
                                        }
                                        // Reads the proxyAddresses attribute of the directory
                                        // object; only values starting with "smtp", case ignored,
                                        // are formatted and compared with the stored ones.
                                        System.DirectoryServices.DirectoryEntry objNode = new System.DirectoryServices.DirectoryEntry(update_user_path);
                                        if (objNode.Properties.Contains("proxyAddresses"))
                                        {
                                            foreach (string strAddress in objNode.Properties["proxyAddresses"])
                                            {
                                                if (strAddress.ToLower().StartsWith(@"smtp"))
                                                {
                                                    string tmpAddress = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.FormatProxyAddressString(strAddress.ToLower());

                                                    // An address still in the directory is marked -1 so
                                                    // that it survives the deletion pass; an address new
                                                    // to the table is appended with type 0 and its
                                                    // hashes.
                                                    if (found.ContainsKey(tmpAddress))
                                                    {
                                                        //Proxy address found
                                                        found[tmpAddress] = -1;
                                                    }
                                                    else
                                                    {
                                                        //Add new
                                                        tblNodeProxy.lockAll();
                                                        tblNodeProxy.appendStart();
                                                        tblNodeProxy.blank();
                                                        fldProxyId.assignInt(fldId.getInt());
                                                        fldProxyType.assignInt(0);
                                                        fldProxyAddress.assign(tmpAddress + "\0");
                                                        fldProxyAddressHash.assignInt(tmpAddress.GetHashCode());
                                                        fldProxyAddressAHash.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GetAltHashCode(tmpAddress.ToLower()) + "\0" );
                                                        tblNodeProxy.append();
                                                        tblNodeProxy.unlock();
                                                    }
                                                }
                                            }
                                        }

                                        //Delete some...
                                        foreach (int tmprecno in found.Values)
                                        {
                                            // Every stored address left unmarked is no longer in
                                            // the directory and is deleted. For example, stored a
                                            // and b against directory a and c: c is appended, a is
                                            // kept and b is deleted.
                                            if (tmprecno != -1)
                                            {
                                                tblNodeProxy.go(tmprecno);
                                                if (Folder.Component.Computer.Codebase.errorCode == 0)
                                                {
                                                    tblNodeProxy.lockAll();
                                                    tblNodeProxy.deleteRec();
                                                    tblNodeProxy.unlock();
                                                }
                                                else
                                                {
                                                    // A failed go leaves the record in place and resets
                                                    // the shared error code, so that later errorCode
                                                    // checks on this database do not see the stale
                                                    // error.
                                                    Folder.Component.Computer.Codebase.errorCode = 0;
                                                }
                                            }
                                        }
                                    }
                                    catch { }
                                }

                                // A removed user also loses every proxy address, rule-user entry
                                // and exclusion entry that carries its ID.
                                if (isdeleted)
                                {
                                    isModified = true;

                                    //Actual deletion
                                    DataUtils.DeleteFromTable(tblNodeProxy, "TAG_PK", fldId.getInt());
                                    DataUtils.DeleteFromTable(tblNodeRules, "TAG_USER", fldId.getInt());
                                    DataUtils.DeleteFromTable(tblNodeRulesExclude, "TAG_USER", fldId.getInt());
                                }
                            }
                        }
                        // Each record of the user table steps the progress once, and the detail
                        // line shows the current record number over the total.
                        frmProg.StepStatus();
                        frmProg.UpdateDetailMessage(tblNode.recNo().ToString() + "/" + tblNode.recCount().ToString());
                        if (frmProg.Cancel) break;
                        tblNode.skip(1);
                    }
                    tblNode.close();
                    tblNodeProxy.close();
                    tblNodeRules.close();
                    tblNodeRulesExclude.close();

                    frmProg.CloseIt();
                    // Only removals trigger a reload; path changes alone do not alter the grid's
                    // columns.
                    if (isModified) UpdateInformation();

                    // Set at the end of every confirmed pass, including one ended by Cancel.
                    DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "MP_GROUP_MEMBERS_CACHE_REFRESH_NOW", 1);
                }
			} catch (System.Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			} finally {
			    // Re-enables the control on every exit path, including the early returns after a
			    // data error and any exception.
			    this.Enabled = true;
			}			
		}

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		}
	}
}
