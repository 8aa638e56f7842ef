/*
 * Shows the IP range filter actions stored in the PP4_IP_ACTIONS table as rows in a grid, and lets
 * the user create, edit, rename, enable or disable, and delete them. UpdateInformation reads each
 * undeleted record into a hidden grid row and keeps the record's IPACT_ID in the row's Tag. Later
 * seeks and deletes use that key against the TAG_PK tag. The host calls UpdateSecurity,
 * UpdateToolbar, UpdateContextMenu and PoppingContextMenu, which fill the cached Rights and place
 * this control's tools and menu items into the host's own toolbar and menu. Every item command
 * acts on the first selected row and checks the cached Rights. The shared Loading flag blocks the
 * new, delete and properties commands while a load or dialog is running, and turns off rename
 * checks during a load.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Security;
using Xceed.SmartUI.Controls.MenuBar;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Represents the IP Range Filtering Action Folder form
	/// </summary>
	/// 
	public class ucIPTasklist : ucBaseTasklist
	{
		#region Child control & component declarations

		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hidden holder for the toolbar tools; UpdateToolbar moves them onto the host's toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Image source for the IMAGE column; a row's IMAGE value is 0 when its item is enabled and
		/// 1 when it is disabled.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		/// <summary>
		/// Hidden menu bar whose popup holds the per-item commands; ShowItemContextMenu opens it at
		/// the click point.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		/// <summary>
		/// Hidden menu bar whose top item holds the folder-level commands; UpdateContextMenu moves
		/// them into the host's context menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemEnable;
		private Xceed.Grid.Column colEnable;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnDel;
		private System.Windows.Forms.Panel panel3;
		private Xceed.Editors.WinButton btnProperties;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		/// <summary>
		/// Images for the enable menu item: index 0 goes with the "Enable" text and index 1 with
		/// "Disable".
		/// </summary>
		private System.Windows.Forms.ImageList imagelistEnable;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep3;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;

		#endregion
        
		#region Constructor, dispose

		/// <summary>
		/// Constructor
		/// </summary>
		/// 
		public ucIPTasklist(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			// Any exception during construction is shown in a dialog instead of being thrown, so
			// the control is still created, though perhaps not fully set up.
			try
			{
				//Required designer variable.
				InitializeComponent();

				//Update language
				ResourceUtils.UpdateFont(this);

                // Rebuilds this item's font from the control's font after UpdateFont has run. This
                // replaces the bold Tahoma font that InitializeComponent gives it.
                contextMenuItemProperties.Font = new System.Drawing.Font(Font.Name, Font.Size, Font.Style);

				// Restores the saved size. Dispose saves it again with SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Stores the caller's handler in StatusBarEvent.
				StatusBarEvent = StatusbarEventHandler;

				#region Language Updates

				// Replaces the placeholder caption text set by the designer with the localized
				// string.
				this.lblCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_IPRANGE_LBLCAPTION");
				this.lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_IPRANGE_LBLDESC");

				//Columns
				this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems); ;
				this.colName.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_IPRANGE_COLNAME");
				this.colDesc.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_IPRANGE_COLDESC");

				//Context menu items
				this.contextMenuNewItem.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_IPRANGE_MENU_NEWITEM");
				// The remaining menu, tooltip and button texts use the shared ALLFORMS_ and BTN_
				// keys, not the IP-range-specific ones.
				this.contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				this.contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				this.contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				this.contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_ENABLE");
				this.contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				//Toolbar items tooltips
				this.toolNewItem.ToolTipText = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_IPRANGE_TOOLTIP_NEWITEM");
				this.toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_FOLDERPROPERTIES");
				this.toolRefresh.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");

				//Buttons
				this.btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				this.btnDel.Text = ResourceUtils.GetString("BTN_DELETE");
				this.btnProperties.Text = ResourceUtils.GetString("BTN_EDIT");

				#endregion

			}
			catch (Exception ex)
			{
				// Uses the one-argument frmException, unlike the later handlers, which also pass
				// Folder.Component.
				frmException de = new frmException(ex);
				de.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// The size is saved only on an explicit dispose, and before the components
					// container is torn down.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					
					if (components != null)
					{
						components.Dispose();
					}
				}
				// base.Dispose is inside the try, so a failure there also ends in the exception
				// dialog instead of being thrown.
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucIPTasklist));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colEnable = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemEnable = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemEnable");
			this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep3 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnDel = new Xceed.Editors.WinButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnNew = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.imagelistEnable = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			this.panel1.SuspendLayout();
			this.winPanel2.SuspendLayout();
			this.panelButtons.SuspendLayout();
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
																this.toolFolderProperties,
																this.toolSep1,
																this.toolNewItem,
																this.separatorTool1,
																this.toolRefresh});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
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
			// toolNewItem
			// 
			this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
			this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			// 
			// toolRefresh
			// 
			this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.Columns.Add(this.colEnable);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(620, 257);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			   this.colName});
			this.gridItems.TabIndex = 57;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.System;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colName
			// 
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colDesc
			// 
			this.colDesc.SortDirection = Xceed.Grid.SortDirection.None;
			this.colDesc.VisibleIndex = 2;
			this.colDesc.Width = 200;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colEnable
			// 
			this.colEnable.SortDirection = Xceed.Grid.SortDirection.None;
			this.colEnable.Visible = false;
			this.colEnable.VisibleIndex = 3;
			this.colEnable.Initialize("ENABLE", typeof(bool));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.Initialize("NAME");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column12.Initialize("DESC");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.Initialize("ENABLE");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("DESC");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("ENABLE");
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new object[] {
																	  this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBarItems.TabIndex = 61;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.System;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new object[] {
																		this.contextMenuItemProperties,
																		this.contextMenuItemSep1,
																		this.contextMenuItemEnable,
																		this.contextMenuItemSep2,
																		this.contextMenuItemRename,
																		this.contextMenuItemDelete,
																		this.contextMenuItemSep3,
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
			// contextMenuItemEnable
			// 
			this.contextMenuItemEnable.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemEnable.Image")));
			this.contextMenuItemEnable.Text = "contextMenuItemEnable";
			this.contextMenuItemEnable.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemEnable_Click);
			// 
			// contextMenuItemRename
			// 
			this.contextMenuItemRename.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRename.Image")));
			this.contextMenuItemRename.Text = "contextMenuItemRename";
			this.contextMenuItemRename.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRename_Click);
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
			// contextMenuBar
			// 
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBar.Items.AddRange(new object[] {
																 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBar.TabIndex = 62;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.System;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new object[] {
																	this.contextMenuNewItem,
																	this.contextMenuSep1,
																	this.contextMenuFolderProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuNewItem
			// 
			this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
			this.contextMenuNewItem.Text = "contextMenuNewItem";
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			// 
			// contextMenuFolderProperties
			// 
			this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
			this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
			this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(5, 5);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(622, 259);
			this.winPanel1.TabIndex = 63;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// numericEditor1
			// 
			this.numericEditor1.TemplateControl.AllowDropDown = false;
			this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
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
			this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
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
			this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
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
			// checkBoxEditor1
			// 
			this.checkBoxEditor1.TemplateControl.Checked = false;
			this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor1.TemplateControl.Name = "";
			this.checkBoxEditor1.TemplateControl.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(8, 464);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(632, 8);
			this.panel2.TabIndex = 78;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(640, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 358);
			this.panelRight.TabIndex = 77;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 114);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 358);
			this.panelLeft2.TabIndex = 76;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblDesc);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.DockPadding.All = 5;
			this.panel1.Location = new System.Drawing.Point(8, 114);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(632, 52);
			this.panel1.TabIndex = 105;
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
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.winPanel1);
			this.winPanel2.Controls.Add(this.panelButtons);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.DockPadding.All = 5;
			this.winPanel2.Location = new System.Drawing.Point(8, 166);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(632, 298);
			this.winPanel2.TabIndex = 106;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnDel);
			this.panelButtons.Controls.Add(this.panel3);
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnNew);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(5, 264);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(622, 29);
			this.panelButtons.TabIndex = 103;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.System;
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
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(188, 4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(4, 25);
			this.panel3.TabIndex = 5;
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
			this.panelButtonsTop1.Size = new System.Drawing.Size(622, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// imagelistEnable
			// 
			this.imagelistEnable.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistEnable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistEnable.ImageStream")));
			this.imagelistEnable.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ucIPTasklist
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucIPTasklist";
			this.Size = new System.Drawing.Size(648, 472);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			this.panel1.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
        
		#region Initialisation

		/// <summary>
		/// Clears the interface for an update, usually called after a rebuild button is clicked
		/// </summary>
		public override void ClearInformation()
		{
			// Removes only the grid rows. The table is untouched, and UpdateInformation fills the
			// grid again.
			try
			{
				//IP Filters
				this.gridItems.DataRows.Clear();
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}

		/// <summary>
		/// Sets the interface according to what rights the logged in user has for the folder
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				// Rights is cached here. The menu, button and cell handlers all read this cached
				// value and do not query the folder again.
				Rights = Folder.GetFolderRights();
				this.btnNew.Enabled = Rights.Create;
				// Delete and Edit need both a selected row and the right.
				// gridItems_SelectedRowsChanged repeats these two lines whenever the selection
				// changes.
				this.btnDel.Enabled = this.gridItems.SelectedRows.Count > 0 && Rights.Delete;
				this.btnProperties.Enabled = this.gridItems.SelectedRows.Count > 0 && Rights.Edit;
				this.toolNewItem.Visible = Rights.Create;
				this.toolSep1.Visible = Rights.Create;
				// Only the folder owner sees the folder-properties tool.
				// contextMenuFolderProperties_Click checks Owner again.
				this.toolFolderProperties.Visible = Rights.Owner;
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}

		/// <summary>
		/// Updates a button bar at the top of the form with component specific commands
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				//Copy the tools into one toolbar
				for(int i=0; i<this.smartToolBar1.Items.Count; i++)
				{
					// Tools are appended to whatever the host toolbar already holds. The host
					// toolbar is not cleared first, unlike the menu in UpdateContextMenu.
					toolbar.Items.Add(this.smartToolBar1.Items[i]);
				}
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}

		/// <summary>
		/// Updates a context menu to be popped up when the form is right clicked
		/// </summary>
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				//Need to add all our context menu items into the main form's context menu
				contextMenu.Items.Clear();
				// The host menu was cleared above, so after this loop it holds exactly the
				// folder-level items: new item, separator, folder properties.
				for(int i=0; i<contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[i]);
				}
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}

		/// <summary>
		/// Called just before the context menu is shown
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				//Update the context menu only when it's about to popup
				try
				{
					this.contextMenuNewItem.Visible = Rights.Create;
					// The separator only makes sense between the two items around it, so it is
					// shown only when both Create and Owner hold.
					this.contextMenuSep1.Visible = Rights.Create && Rights.Owner;
					this.contextMenuFolderProperties.Visible = Rights.Owner;
				}
				catch(Exception ex)
				{
					frmException de = new frmException(ex, Folder.Component);
					de.ShowDialog();
				}
                
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}

		/// <summary>
		/// Called when the control is first set up and after any rebuilds have finished
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				// While Loading is true, the new, delete and properties buttons return at once,
				// and DataCellName_LeavingEdit skips its checks.
				Loading = true;

				// Counts every record visited, deleted ones included, so the progress numerator
				// can reach recCount at the last record.
				DummyCtr1 = 0;

				// The selection is saved before the table is opened, but the early return on a
				// data error skips RestoreGridSelection.
				SaveAndClearGridSelection(this.gridItems);
                
				CodeBase.Data4 dt = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_ACTIONS");
				// CodeBase reports open failures through errorCode instead of an exception, so the
				// code checks it right after constructing Data4.
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError fde = new frmDataError(Folder.Component.Computer.Codebase);
					fde.ShowDialog();
					fde.Dispose();
					Loading = false;
					return;
				}

				// Field4 objects are bound to the open table. Each read below returns the value of
				// the current record.
				CodeBase.Field4 TAG_PK = new CodeBase.Field4(dt, "IPACT_ID");
				CodeBase.Field4 ENABLE = new CodeBase.Field4(dt, "ENABLE");
				CodeBase.Field4 NAME = new CodeBase.Field4(dt, "NAME");
				CodeBase.Field4 DESC = new CodeBase.Field4(dt, "DESC");

				// Standard CodeBase scan: go to the first record, loop while eof() is 0, and
				// advance with skip(1).
				dt.top();
				while(dt.eof() == 0)
				{
					// Records marked deleted are skipped but still counted in the progress.
					if(dt.deleted() == 0)
					{
						Xceed.Grid.DataRow dr = gridItems.DataRows.AddNew();
						// An ENABLE value of 1 gives image 0 and any other value gives image 1.
						// The same test also fills the hidden ENABLE column.
						dr.Cells["IMAGE"].Value = (ENABLE.getInt() == 1 ? 0 : 1);
						dr.Cells["NAME"].Value = NAME.str();
						dr.Cells["DESC"].Value = DESC.str();
						dr.Cells["ENABLE"].Value = (ENABLE.getInt() == 1);
						// The primary key travels in the row's Tag. The rename, enable, properties
						// and delete handlers all read it back with Convert.ToInt32 or ToString.
						dr.Tag = TAG_PK.getInt();
						dr.Visible = false;	//don't show the grid until it's all added
						dr.EndEdit();
					}
					// The progress is the count so far over the table's record count. With 4
					// records the call receives (1,4), (2,4), (3,4) and then (4,4).
					UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), "", MiscUtils.GetPercentage(++DummyCtr1, Convert.ToInt32(dt.recCount())));
					dt.skip(1);
				}
				// The table is closed after the scan. Each handler that writes opens its own Data4
				// again.
				dt.close();

				RestoreGridSelection(this.gridItems);

				// The final status shows the number of grid rows and resets the progress to 0.
				UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);
			
				Loading = false;
	
			}
			catch(Exception ex)
			{
				// Loading is cleared in the catch as well, so the buttons do not stay blocked
				// after a failed load.
				Loading = false;
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
            
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Checks whether an item name has already been used
		/// </summary>
		/// <param name="Name">The name to check for</param>
		/// <param name="ExcludeRow">A row in the list to exclude from the search</param>
		private bool NameExistsInGrid(string Name, Xceed.Grid.DataRow ExcludeRow)
		{
			// Compares names without regard to case by upper-casing both sides, and skips
			// ExcludeRow so a row never matches itself. An exception shows the dialog and the
			// method returns false.
			try
			{
				foreach(Xceed.Grid.DataRow dr in this.gridItems.DataRows)
				{
					if(!dr.Equals(ExcludeRow) && dr.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()))
					{
						return true;
					}
				}
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
			return false;
		}

		/// <summary>
		/// Shows the context menu for a clicked item 
		/// </summary>
		/// <param name="sender">The object shown on screen that was clicked (DataCell or Grid)</param>
		/// <param name="pt">
		/// The point on screen that was right clicked. This may not be the point to show
		/// the context menu at as it will remain roughly the same if the right click was
		/// repeated in different areas of the screen, so use it only if sender is the grid
		/// </param>
		private void ShowItemContextMenu(object sender, System.Drawing.Point pt)
		{
			try
			{
				// A right click or Apps key on a cell gives the click point in that cell's
				// coordinates. It also makes that cell's row the single selected and current row.
				if(sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell dc = (Xceed.Grid.DataCell)sender;
					this.gridItems.SelectedRows.Clear();
					this.gridItems.SelectedRows.Add(dc.ParentRow);
					gridItems.CurrentRow = dc.ParentRow;
					//Convert pt to a coordinate relative to the grid control containing this cell
					pt = dc.PointToScreen(pt);
					pt = PointToClient(pt);
				}
				else
				{
					//Convert pt to a coordinate relative to the form
					pt = this.gridItems.PointToScreen(pt);
					// For the grid itself, pt is in grid coordinates. gridItems_KeyUp passes the
					// grid's own Left and Top as that point.
					pt = PointToClient(pt);
				}

				//Update the context menu only when it's about to popup
				this.contextMenuItemProperties.Visible = this.gridItems.SelectedRows.Count > 0 && Rights.Edit;
				// Every item-level entry needs a selection. Edit-type entries need Rights.Edit,
				// and Sep2 and Delete need Rights.Delete.
				this.contextMenuItemSep1.Visible = this.gridItems.SelectedRows.Count > 0 && Rights.Edit;
				this.contextMenuItemRename.Visible =this.gridItems.SelectedRows.Count > 0 && Rights.Edit;
				this.contextMenuItemSep2.Visible = this.gridItems.SelectedRows.Count > 0 && Rights.Delete;
				this.contextMenuItemEnable.Visible = this.gridItems.SelectedRows.Count > 0 && Rights.Edit;
				this.contextMenuItemDelete.Visible = this.gridItems.SelectedRows.Count > 0 && Rights.Delete;
				// The last separator sits above Refresh, so it is shown when any entry above it
				// can be visible.
				this.contextMenuItemSep3.Visible = this.gridItems.SelectedRows.Count > 0 && (Rights.Edit || Rights.Delete);

				//Update the context menu
				if(this.gridItems.SelectedRows.Count > 0)
				{
					//Disable/Enable
					if((bool)((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["ENABLE"].Value)
					{
						// The first selected row's ENABLE value decides the label: an enabled item
						// offers "Disable" with image 1, and a disabled one offers "Enable" with
						// image 0.
						this.contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_DISABLE");
						this.contextMenuItemEnable.Image = this.imagelistEnable.Images[1];
					}
					else
					{
						this.contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_ENABLE");
						this.contextMenuItemEnable.Image = this.imagelistEnable.Images[0];
					}
				}

				// The bar is reparented to this control and shrunk to zero size. It is then moved
				// to pt, so only the dropdown appears, opening at the click point.
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				// Hides the popup's own top-level entry on the zero-size bar. OpenDropDown still
				// shows its child items.
				this.contextMenuItemParent.Visible = false;
				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;
				this.contextMenuItemParent.OpenDropDown();
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex);
				de.ShowDialog();
			}
		}
		#endregion
		
		#region Actions menu, context menu and toolbar clicks

		private void contextMenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Routes through btnNew_Click, so the Loading and Rights.Create checks there also
			// apply to the menu and toolbar.
			this.btnNew_Click(sender, new EventArgs());
		}

		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(Rights.Owner)
				{
					// When the folder dialog returns true, the caption and description are
					// reloaded from Folder. Until then they show the localized resource strings.
					if(Folder.FolderProperties(FindForm(), false, false))
					{
						this.lblCaption.Text = Folder.Name;
						this.lblDesc.Text = Folder.Description;
					}
				}
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}
        
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Routes through btnProperties_Click, which holds the checks and the reload.
			this.btnProperties_Click(sender, new System.EventArgs());
		}

		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Rename edits the NAME cell in place. DataCellName_LeavingEdit checks the new
				// value and writes it, and celldataRowTemplate1column11_EditLeft turns cell
				// navigation back off.
				if(Rights.Edit && this.gridItems.SelectedRows.Count > 0)
				{
					//needed for us to be able to tab out of the grid, we then turn it back off in the grid details
					gridItems.AllowCellNavigation = true;
					Xceed.Grid.DataRow dr = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					((Xceed.Grid.DataCell)(dr.Cells["NAME"])).ReadOnly = false;
					dr.Cells["NAME"].EnterEdit();
				}
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Routes through btnDel_Click, which asks for confirmation and checks Rights.Delete.
			this.btnDel_Click(sender, new System.EventArgs());
		}

		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Reloads the grid from the table with the same code used at first setup.
				UpdateInformation();
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}

		private void contextMenuItemEnable_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Toggles the first selected item. For example, an enabled row with IMAGE 0 is written
			// as ENABLE 0, and its cells become ENABLE false and IMAGE 1.
			if(gridItems.SelectedRows.Count > 0 && Rights.Edit)
			{
				bool Enabled = (bool)((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["ENABLE"].Value;
				int ID = Convert.ToInt32(((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Tag);

				//Update database, set enable to flag
				CodeBase.Data4 dt = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_ACTIONS");
				CodeBase.Field4 ENABLE = new CodeBase.Field4(dt, "ENABLE");
				CodeBase.Tag4 TAG_PK = new CodeBase.Tag4(dt, "TAG_PK");
				// Looks up the record by the primary key kept in the row's Tag. A seek result of 0
				// means an exact match.
				dt.select(TAG_PK);
				if(dt.seek(ID) == 0)
				{
					dt.lockAll();
					// Writes the inverse of the grid's current state, so the grid must reflect the
					// stored value before the click.
					ENABLE.assignInt(Enabled ? 0 : 1);
					dt.unlock();
					((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["ENABLE"].Value = !Enabled;
					//Update image
					if(Convert.ToInt32(((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 0)
					{
						((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value = 1;
					}
					else
					{
						((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value = 0;
					}
				}
				// The grid cells change only when the seek found the record. The table is closed
				// in either case.
				dt.close();
			}
		}

		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				// Keeps the two row-dependent buttons matched to the selection, using the same
				// rules as UpdateSecurity.
				this.btnDel.Enabled = this.gridItems.SelectedRows.Count > 0 && Rights.Delete;
				this.btnProperties.Enabled = this.gridItems.SelectedRows.Count > 0 && Rights.Edit;
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}

		/// <summary>
		/// Pops up the context menu when the right click key is pressed
		/// </summary>
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Keys.Apps is the keyboard's context-menu key.
				if(e.KeyCode != System.Windows.Forms.Keys.Apps)
					return;

				// ShowItemContextMenu treats this point as relative to the sender. For a cell
				// sender, the grid's position is measured from that cell.
				this.ShowItemContextMenu(sender, new System.Drawing.Point(this.gridItems.Left, this.gridItems.Top));
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex);
				de.ShowDialog();
			}
		}

		/// <summary>
		/// Pops up the context menu when the right mouse button is clicked
		/// </summary>
		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only the right button opens the menu; other buttons are ignored here.
				if(e.Button != System.Windows.Forms.MouseButtons.Right)
					return;

				this.ShowItemContextMenu(sender, new System.Drawing.Point(e.X, e.Y));
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex);
				de.ShowDialog();
			}
		}
		#endregion

		#region Grid cell detail events

		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				// Skipped while Loading, so rows added during a load are not checked or written
				// back.
				if(!Loading)
				{
					Xceed.Grid.DataCell dc = (Xceed.Grid.DataCell)sender;

					// When the value is unchanged, e.Cancel is set and nothing is written.
					if(e.NewValue == dc.Value)
					{
						e.Cancel = true;
						return;
					}

					// A name of only whitespace counts as empty and is rejected. Cancelling keeps
					// the cell's old value.
					if(e.NewValue.ToString().Trim().Length == 0)
					{
						MessageBox.Show(FindForm(), 
							ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_IPRANGE_RENAME_ITEM_NAME_NONAMESPECIFIED"), 
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}
					// The limit of 100 is checked on the untrimmed text, so leading and trailing
					// spaces count toward it.
					if(e.NewValue.ToString().Length > 100)
					{
						MessageBox.Show(FindForm(), 
							ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_IPRANGE_RENAME_ITEM_NAME_TOOLONG"), 
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}
					// Same case-insensitive rule as NameExistsInGrid. The edited row is skipped by
					// comparing its NAME cell object with sender.
					foreach(Xceed.Grid.DataRow dr in this.gridItems.DataRows)
					{
						if(!dr.Cells["NAME"].Equals(sender) && dr.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
						{
							//Oops already exists
							MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_IPRANGE_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), 
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							e.Cancel = true;
							return;
						}
					}

					//Update database
					CodeBase.Data4 dt = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_ACTIONS");
					// On an open error the handler returns without setting e.Cancel.
					if(Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError fde = new frmDataError(Folder.Component.Computer.Codebase);
						fde.ShowDialog();
						fde.Dispose();
						return;
					}
					CodeBase.Field4 NAME = new CodeBase.Field4(dt, "NAME");
					// Selects the index by tag name here, while contextMenuItemEnable_Click builds
					// a Tag4 object; both end up using TAG_PK.
					dt.select("TAG_PK");
					if(dt.seek(Convert.ToInt32(dc.ParentRow.Tag)) == 0)
					{
						dt.lockAll();
						// The record is locked only around the single field write.
						NAME.assignUnicode(e.NewValue.ToString());
						dt.unlock();
					}
					else
					{
						// The message quotes the cell's value at this point, which is the name
						// before the edit is accepted.
						MessageBox.Show(FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", dc.ParentRow.Cells["NAME"].Value.ToString()), 
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					dt.close();
				}
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}

		/// <summary>
		/// Undoes the AllowCellNavigation = true set in contextMenuItemRename_Click once the edit
		/// ends.
		/// </summary>
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			//Turning it off again :)
			gridItems.AllowCellNavigation = false;
		}

		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The search helper is built on the first key press for the NAME column. Each later
			// key press reuses it.
			if(gridSearch == null)
			{
				gridSearch = new GridSearch(this.gridItems, "NAME");
			}
			gridSearch.DoSearch(e.KeyChar);
		}

		#endregion

		#region Tasklist Bottom buttons

		/// <summary>
		/// Creates a new IP range filter item
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Loading blocks a second wizard from opening while one is running. It is set
				// before the wizard and cleared at the end or in the catch.
				if(Loading)
					return;
				Loading = true;
				if(Rights.Create)
				{
					BaseUCWizard NewWelcomeScreen = null;
					// When SkipWelcomStepInWizard returns true, the wizard starts at
					// ucStep1_IPRNG, skipping ucStep0_IPRNG. The key is the component's file name
					// with "_IPRNG" appended.
					if(RegUtils.SkipWelcomStepInWizard(Folder.Component.ComponentDescriptor.Filename + "_IPRNG"))
					{
						NewWelcomeScreen = new ucStep1_IPRNG();
					}
					else
					{
						NewWelcomeScreen = new ucStep0_IPRNG();
					}
	
					// A true result means an item was created. UpdateInformation reloads the grid
					// and clears Loading itself, and the line below clears it again.
					if(Folder.NewItemWizard(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_CAPTION"), "", NewWelcomeScreen, "", false))
					{
						//New item added, update the list
						UpdateInformation();
					}
				}
				Loading = false;
			}
			catch(Exception ex)
			{
				Loading = false;
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}

		/// <summary>
		/// Deletes an IP range filter item
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(Loading)
					return;

				// Only the first selected row is deleted; the grid's SelectionMode is One.
				if(gridItems.SelectedRows.Count > 0 && Rights.Delete)
				{
					//where we delete any objects
					Xceed.Grid.DataRow dr = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					if(MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_IPRANGE_DELETE_CONFIRM", 
						dr.Cells["NAME"].Value.ToString()),
						ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The row's key is removed from PP4_IP_ACTIONS and, with the same value
						// and tag name, from PP4_IP_RANGES. The grid row is removed and the count
						// updated only after both calls return.
						DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_IP_ACTIONS", "TAG_PK", Convert.ToInt32(dr.Tag));
						DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_IP_RANGES", "TAG_PK", Convert.ToInt32(dr.Tag));
						dr.Remove();
						UpdateStatusbar("",  ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);
					}
				}
			}
			catch(Exception ex)
			{
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}
		
		/// <summary>
		/// Shows properties for the selected IP range filter action
		/// </summary>
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(Loading)
					return;
				Loading = true;
				// Double-clicking any visible cell also arrives here, so the Loading, selection
				// and Rights.Edit checks cover that path.
				if(gridItems.SelectedRows.Count > 0 && Rights.Edit)
				{
					Xceed.Grid.DataRow dr = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					// Gets the property pages registered for "IPRNG". When none are returned,
					// nothing is shown.
					System.Windows.Forms.Control[] oSections = Folder.Component.ComponentDescriptor.GetItemPropertyPages("IPRNG");
					if(oSections != null)
					{
						// The row's key is passed as text. A true result means the properties
						// changed, and the grid is reloaded.
						if(Folder.ItemProperties(FindForm(), oSections, dr.Tag.ToString(),
							ResourceUtils.GetString("PP4_ANTISPAM_IPRANGE_PROPERTIES_CAPTION", dr.Cells["NAME"].Value.ToString()),
							ResourceUtils.GetString("PP4_ANTISPAM_IPRANGE_PROPERTIES_LBLTITLE"), 
							ResourceUtils.GetString("PP4_ANTISPAM_IPRANGE_PROPERTIES_LBLTITLEDESC"), "","",false))
						{
							//Props changed, update the list
							UpdateInformation();
						}
						// Brings the hosting form back to the front after the properties dialog
						// closes.
						FindForm().BringToFront();
					}
				}
				// Cleared on every path that passes the early return, so later clicks are not
				// blocked.
				Loading = false;
			}
			catch(Exception ex)
			{
				Loading = false;
				frmException de = new frmException(ex, Folder.Component);
				de.ShowDialog();
			}
		}

		#endregion

		#region Help Menu
		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		private void menuHelp_Click(object sender, EventArgs e)
		{
		}

		private void menuItemHelp_Click(object sender, EventArgs e)
		{
		}
		#endregion

	}
}
