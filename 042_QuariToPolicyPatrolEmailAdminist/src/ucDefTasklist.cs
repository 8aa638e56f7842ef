/*
 * Shows the templates of one folder, read from the PP4_TEMPLATES table through CodeBase, in an
 * Xceed grid, and lets the user create, edit, rename, duplicate, move, delete and import them.
 * UpdateInformation seeks the folder's records, fills one grid row per live record and keeps the
 * record's TMPL_ID in the row's Tag. The rename, move, delete, duplicate and properties handlers
 * use that Tag to find the same record again through the TAG_PK index or a TMPL_ID filter. Rights
 * read in UpdateSecurity decide which buttons, tools and menu items are enabled or shown. The host
 * copies this control's hidden toolbar and folder menu into its own bars through UpdateToolbar and
 * UpdateContextMenu. The inherited Loading flag stops a button from starting while another runs
 * and keeps the rename check quiet during reloads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using CodeBase;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Task list for template folders, built on the shared task-list base whose overrides
	/// (ClearInformation, UpdateSecurity, UpdateInformation and the toolbar and menu hooks) the
	/// host calls for the selected folder.
	/// </summary>
	public class ucDefTasklist : ucBaseTasklist
	{
		private Panel panelTop;
		internal Label lblCaption;
		internal PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hidden holder for the folder tools; UpdateToolbar moves its items onto the host's
		/// toolbar instead of showing this bar.
		/// </summary>
		private SmartToolBar smartToolBar1;
		private Tool toolNewItem;
		private SeparatorTool toolSep1;
		private Tool toolNewFolder;
		private Tool toolFolderProperties;
		private ImageList imagelistItems;
		/// <summary>
		/// One row per template, with the template's TMPL_ID in the row Tag; every item action
		/// reads the first selected row.
		/// </summary>
		private GridControl gridItems;
		private ColumnManagerRow columnManagerRow1;
		private DataRow dataRowTemplate1;
		private Column colImage;
		private ColumnManagerCell cellcolumnManagerRow1column1;
		private DataCell celldataRowTemplate1column1;
		private Column colName;
		private ColumnManagerCell cellcolumnManagerRow1column11;
		private DataCell celldataRowTemplate1column11;
		private Column colDesc;
		private ColumnManagerCell cellcolumnManagerRow1column12;
		private DataCell celldataRowTemplate1column12;
		private Column colType;
		private ColumnManagerCell cellcolumnManagerRow1column13;
		private DataCell celldataRowTemplate1column13;
		/// <summary>
		/// Hidden bar whose single popup item is opened at the click point by ShowItemContextMenu
		/// to show the per-template actions.
		/// </summary>
		private SmartMenuBar contextMenuBarItems;
		private PopupMenuItem contextMenuItemParent;
		private MenuItem contextMenuItemProperties;
		private SeparatorMenuItem contextMenuItemSep1;
		private MenuItem contextMenuItemRename;
		private MenuItem contextMenuItemMove;
		private MenuItem contextMenuItemDelete;
		private SeparatorMenuItem contextMenuItemSep2;
		private MenuItem contextMenuItemRefresh;
		/// <summary>
		/// Hidden bar whose folder-level items (new template, new folder, folder properties, delete
		/// folder) are copied into the host's context menu.
		/// </summary>
		private SmartMenuBar contextMenuBar;
		private MainMenuItem contextMenuParent;
		private MenuItem contextMenuNewItem;
		private SeparatorMenuItem contextMenuSep1;
		private MenuItem contextMenuNewFolder;
		private MenuItem contextMenuFolderProperties;
		private MenuItem contextMenuDeleteFolder;
		private MenuItem contextMenuItemImport;
		private SeparatorMenuItem contextMenuItemSepImport;
		private SeparatorTool separatorTool1;
		private Tool toolRefresh;
		private Panel panelLeft2;
		private Panel panelTopLine;
		private Label lblDesc;
		private Panel panel2;
		private Panel panelRight;
		private WinPanel panelButtons;
		private WinButton btnDel;
		private Panel panel3;
		private WinButton btnProperties;
		private Panel panelButtonsSep1;
		private WinButton btnNew;
		private WinPanel panelButtonsTop1;
		private WinPanel winPanel1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private WinPanel winPanel2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Grid.Editors.TextEditor textEditor5;
		private Xceed.Grid.Editors.TextEditor textEditor6;
		private MenuItem contextMenuItemDuplicate;

		/// <summary>
		/// The status-bar handler is stored for UpdateStatusbar. Every caption, column title, menu
		/// text and tooltip is replaced by a localized resource string after the layout is built.
		/// </summary>
		public ucDefTasklist(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			try
			{
				this.InitializeComponent();
				ResourceUtils.UpdateFont(this);
				// UpdateFont has run by now, so the item gets a fresh font built from the
				// control's current name, size and style. This replaces the bold Tahoma font set
				// while the layout was built.
				this.contextMenuItemProperties.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, this.Font.Style);
				// Restores a saved size for this control. It pairs with SaveControlSize in
				// Dispose.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				this.StatusBarEvent = StatusbarEventHandler;
				this.lblCaption.Text = ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_LBLCAPTION");
				// The image list goes to the IMAGE column's viewer. The integer that
				// UpdateInformation writes to that column (0, 1 or 2) then selects a 16×16 icon.
				this.colImage.CellViewer = new ImageViewer(this.imagelistItems);
				this.colName.Title = ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_COLNAME");
				this.colType.Title = ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_COLTYPE");
				this.colDesc.Title = ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_COLDESC");
				this.contextMenuNewItem.Text = ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_MENU_NEWITEM");
				this.contextMenuNewFolder.Text = ResourceUtils.GetString("ALLFORMS_MENU_NEWFOLDER");
				this.contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				this.contextMenuDeleteFolder.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETEFOLDER");
				this.contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				this.contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				this.contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemDuplicate.Text = ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
				this.contextMenuItemMove.Text = ResourceUtils.GetString("ALLFORMS_MENU_MOVE");
				this.contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
				// The separator and the import item are shown only when the registry value
				// ShowPP30ImportOptions is exactly "1". Any other value keeps both hidden, as they
				// were set in the layout.
				this.contextMenuItemSepImport.Visible = RegUtils.GetPPString("ShowPP30ImportOptions").Equals("1") == true;
				this.contextMenuItemImport.Visible = RegUtils.GetPPString("ShowPP30ImportOptions").Equals("1") == true;
				this.btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				this.btnDel.Text = ResourceUtils.GetString("BTN_DELETE");
				this.btnProperties.Text = ResourceUtils.GetString("BTN_EDIT");
				this.toolNewItem.ToolTipText = ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TOOLTIP_NEWITEM");
				this.toolNewFolder.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_NEWFOLDER");
				this.toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_FOLDERPROPERTIES");
				this.toolRefresh.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");
			}
			catch(System.Exception eError)
			{
				// A failure anywhere in setup is shown in the exception dialog. The constructor
				// still finishes, so a partly localized control can appear.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError);
				eShowError.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// The size is saved before components are disposed, while the control still
					// has its final dimensions.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch(System.Exception eError)
			{
				// Exceptions during disposal are shown rather than thrown, so the base Dispose
				// call above may not have run when this dialog appears.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Builds the layout: caption bar, description line, grid and button row. The toolbar and
		/// both menu bars are created hidden, because only their items are used. The grid shows
		/// IMAGE, NAME, TYPE and DESC in that visible order, sorted by name. Double-clicking any
		/// data cell opens properties. A right click or the Apps key on a cell or the grid opens
		/// the item menu. Only the NAME cell is wired for rename validation and for ending the
		/// rename.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTasklist));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolNewFolder = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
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
			this.contextMenuItemProperties = new MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRename = new MenuItem("contextMenuItemRename");
			this.contextMenuItemDuplicate = new MenuItem("contextMenuItemDuplicate");
			this.contextMenuItemMove = new MenuItem("contextMenuItemMove");
			this.contextMenuItemDelete = new MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new MenuItem("contextMenuItemRefresh");
			this.contextMenuItemSepImport = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemImport = new MenuItem("Import Policy Patrol 3.x templates");
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuNewItem = new MenuItem("contextMenuNewItem");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuNewFolder = new MenuItem("contextMenuNewFolder");
			this.contextMenuFolderProperties = new MenuItem("contextMenuFolderProperties");
			this.contextMenuDeleteFolder = new MenuItem("contextMenuDeleteFolder");
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnDel = new Xceed.Editors.WinButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnNew = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor5 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor6 = new Xceed.Grid.Editors.TextEditor();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.panelTopLine.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.winPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(15, 48, 99);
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
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Location = new System.Drawing.Point(40, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(608, 40);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "PP30_TEMPLATES_TASKLIST_LBLCAPTION";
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
																this.toolNewFolder,
																this.toolFolderProperties,
																this.separatorTool1,
																this.toolNewItem,
																this.toolSep1,
																this.toolRefresh});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(648, 26);
			this.smartToolBar1.TabIndex = 50;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolNewFolder
			// 
			this.toolNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolNewFolder.Image")));
			this.toolNewFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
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
			this.gridItems.Columns.Add(this.colType);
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
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size(620, 213);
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
			this.colDesc.VisibleIndex = 3;
			this.colDesc.Width = 200;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colType
			// 
			this.colType.SortDirection = Xceed.Grid.SortDirection.None;
			this.colType.VisibleIndex = 2;
			this.colType.Initialize("TYPE", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.Initialize("NAME");
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column12.Initialize("DESC");
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column13.Initialize("TYPE");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			this.cellcolumnManagerRow1column12.Initialize("DESC");
			this.cellcolumnManagerRow1column13.Initialize("TYPE");
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
																		this.contextMenuItemRename,
																		this.contextMenuItemDuplicate,
																		this.contextMenuItemMove,
																		this.contextMenuItemDelete,
																		this.contextMenuItemSep2,
																		this.contextMenuItemRefresh,
																		this.contextMenuItemSepImport,
																		this.contextMenuItemImport});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenuItemProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemProperties.Image")));
			this.contextMenuItemProperties.Text = "contextMenuItemProperties";
			this.contextMenuItemProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemProperties_Click);
			// 
			// contextMenuItemRename
			// 
			this.contextMenuItemRename.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRename.Image")));
			this.contextMenuItemRename.Text = "contextMenuItemRename";
			this.contextMenuItemRename.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRename_Click);
			// 
			// contextMenuItemDuplicate
			// 
			this.contextMenuItemDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDuplicate.Image")));
			this.contextMenuItemDuplicate.Text = "contextMenuItemDuplicate";
			this.contextMenuItemDuplicate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDuplicate_Click);
			// 
			// contextMenuItemMove
			// 
			this.contextMenuItemMove.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemMove.Image")));
			this.contextMenuItemMove.Text = "contextMenuItemMove";
			this.contextMenuItemMove.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemMove_Click);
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
			// contextMenuItemSepImport
			// 
			this.contextMenuItemSepImport.Visible = false;
			// 
			// contextMenuItemImport
			// 
			this.contextMenuItemImport.Text = "Import Policy Patrol 3.x templates";
			this.contextMenuItemImport.Visible = false;
			this.contextMenuItemImport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemImport_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
																	this.contextMenuNewFolder,
																	this.contextMenuFolderProperties,
																	this.contextMenuDeleteFolder});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuNewItem
			// 
			this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
			this.contextMenuNewItem.Text = "contextMenuNewItem";
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			// 
			// contextMenuNewFolder
			// 
			this.contextMenuNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewFolder.Image")));
			this.contextMenuNewFolder.Text = "contextMenuNewFolder";
			this.contextMenuNewFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
			// 
			// contextMenuFolderProperties
			// 
			this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
			this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
			this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// contextMenuDeleteFolder
			// 
			this.contextMenuDeleteFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDeleteFolder.Image")));
			this.contextMenuDeleteFolder.Text = "contextMenuDeleteFolder";
			this.contextMenuDeleteFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDeleteFolder_Click);
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 114);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 306);
			this.panelLeft2.TabIndex = 67;
			// 
			// panelTopLine
			// 
			this.panelTopLine.Controls.Add(this.lblDesc);
			this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopLine.DockPadding.All = 5;
			this.panelTopLine.Location = new System.Drawing.Point(8, 114);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(632, 52);
			this.panelTopLine.TabIndex = 68;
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
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 420);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(648, 8);
			this.panel2.TabIndex = 69;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(640, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 306);
			this.panelRight.TabIndex = 70;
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
			this.panelButtons.Location = new System.Drawing.Point(5, 220);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(622, 29);
			this.panelButtons.TabIndex = 100;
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
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.winPanel2);
			this.winPanel1.Controls.Add(this.panelButtons);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.DockPadding.All = 5;
			this.winPanel1.Location = new System.Drawing.Point(8, 166);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(632, 254);
			this.winPanel1.TabIndex = 101;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// winPanel2
			// 
			this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
			this.winPanel2.Controls.Add(this.gridItems);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(5, 5);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(622, 215);
			this.winPanel2.TabIndex = 101;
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
			((Xceed.Editors.TextBoxArea)(this.numericEditor1.TemplateControl.TextBoxArea)).SelectOnFocus = true;
			this.numericEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor1
			// 
			this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor1.TemplateControl.Controls.Add(((Xceed.Editors.WinTextBoxBase)(this.textEditor1.TemplateControl)).TextBoxArea);
			this.textEditor1.TemplateControl.DropDownButton = null;
			this.textEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor1.TemplateControl.Name = "";
			this.textEditor1.TemplateControl.TabIndex = 0;
			((Xceed.Editors.WinTextBoxBase)(this.textEditor1.TemplateControl)).TextBoxArea.Name = "";
			((Xceed.Editors.WinTextBoxBase)(this.textEditor1.TemplateControl)).TextBoxArea.SelectOnFocus = true;
			((Xceed.Editors.WinTextBoxBase)(this.textEditor1.TemplateControl)).TextBoxArea.TabIndex = 0;
			this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor2
			// 
			this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor2.TemplateControl.Controls.Add(((Xceed.Editors.WinTextBoxBase)(this.textEditor2.TemplateControl)).TextBoxArea);
			this.textEditor2.TemplateControl.DropDownButton = null;
			this.textEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor2.TemplateControl.Name = "";
			this.textEditor2.TemplateControl.TabIndex = 0;
			((Xceed.Editors.WinTextBoxBase)(this.textEditor2.TemplateControl)).TextBoxArea.Name = "";
			((Xceed.Editors.WinTextBoxBase)(this.textEditor2.TemplateControl)).TextBoxArea.SelectOnFocus = true;
			((Xceed.Editors.WinTextBoxBase)(this.textEditor2.TemplateControl)).TextBoxArea.TabIndex = 0;
			this.textEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor3
			// 
			this.textEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor3.TemplateControl.Controls.Add(((Xceed.Editors.WinTextBoxBase)(this.textEditor3.TemplateControl)).TextBoxArea);
			this.textEditor3.TemplateControl.DropDownButton = null;
			this.textEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor3.TemplateControl.Name = "";
			this.textEditor3.TemplateControl.TabIndex = 0;
			((Xceed.Editors.WinTextBoxBase)(this.textEditor3.TemplateControl)).TextBoxArea.Name = "";
			((Xceed.Editors.WinTextBoxBase)(this.textEditor3.TemplateControl)).TextBoxArea.SelectOnFocus = true;
			((Xceed.Editors.WinTextBoxBase)(this.textEditor3.TemplateControl)).TextBoxArea.TabIndex = 0;
			this.textEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// numericEditor2
			// 
			this.numericEditor2.TemplateControl.AllowDropDown = false;
			this.numericEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor2.TemplateControl.Controls.Add(this.numericEditor2.TemplateControl.TextBoxArea);
			this.numericEditor2.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor2.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor2.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor2.TemplateControl.Name = "";
			this.numericEditor2.TemplateControl.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextBoxArea.Name = "";
			((Xceed.Editors.TextBoxArea)(this.numericEditor2.TemplateControl.TextBoxArea)).SelectOnFocus = true;
			this.numericEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor4
			// 
			this.textEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor4.TemplateControl.Controls.Add(((Xceed.Editors.WinTextBoxBase)(this.textEditor4.TemplateControl)).TextBoxArea);
			this.textEditor4.TemplateControl.DropDownButton = null;
			this.textEditor4.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor4.TemplateControl.Name = "";
			this.textEditor4.TemplateControl.TabIndex = 0;
			((Xceed.Editors.WinTextBoxBase)(this.textEditor4.TemplateControl)).TextBoxArea.Name = "";
			((Xceed.Editors.WinTextBoxBase)(this.textEditor4.TemplateControl)).TextBoxArea.SelectOnFocus = true;
			((Xceed.Editors.WinTextBoxBase)(this.textEditor4.TemplateControl)).TextBoxArea.TabIndex = 0;
			this.textEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor5
			// 
			this.textEditor5.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor5.TemplateControl.Controls.Add(((Xceed.Editors.WinTextBoxBase)(this.textEditor5.TemplateControl)).TextBoxArea);
			this.textEditor5.TemplateControl.DropDownButton = null;
			this.textEditor5.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor5.TemplateControl.Name = "";
			this.textEditor5.TemplateControl.TabIndex = 0;
			((Xceed.Editors.WinTextBoxBase)(this.textEditor5.TemplateControl)).TextBoxArea.Name = "";
			((Xceed.Editors.WinTextBoxBase)(this.textEditor5.TemplateControl)).TextBoxArea.SelectOnFocus = true;
			((Xceed.Editors.WinTextBoxBase)(this.textEditor5.TemplateControl)).TextBoxArea.TabIndex = 0;
			this.textEditor5.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor6
			// 
			this.textEditor6.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor6.TemplateControl.Controls.Add(((Xceed.Editors.WinTextBoxBase)(this.textEditor6.TemplateControl)).TextBoxArea);
			this.textEditor6.TemplateControl.DropDownButton = null;
			this.textEditor6.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor6.TemplateControl.Name = "";
			this.textEditor6.TemplateControl.TabIndex = 0;
			((Xceed.Editors.WinTextBoxBase)(this.textEditor6.TemplateControl)).TextBoxArea.Name = "";
			((Xceed.Editors.WinTextBoxBase)(this.textEditor6.TemplateControl)).TextBoxArea.SelectOnFocus = true;
			((Xceed.Editors.WinTextBoxBase)(this.textEditor6.TemplateControl)).TextBoxArea.TabIndex = 0;
			this.textEditor6.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// ucDefTasklist
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Controls.Add(this.panel2);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucDefTasklist";
			this.Size = new System.Drawing.Size(648, 428);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.panelTopLine.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Blanks the caption and the description and removes all grid rows, so no data from the
		/// previous folder stays visible.
		/// </summary>
		public override void ClearInformation()
		{
			try
			{
				this.lblCaption.Text = "";
				this.lblDesc.Text = "";
				this.gridItems.DataRows.Clear();
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// Reads the folder's rights into Rights, which the menu, button and rename handlers later
		/// check. Call it before those handlers run.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				this.Rights = this.Folder.GetFolderRights();

				this.btnNew.Enabled = this.Rights.Create;
				// Delete and Edit also need a selected row. With no selection both stay disabled
				// even when the right is granted. gridItems_SelectedRowsChanged repeats this rule
				// when the selection changes.
				this.btnDel.Enabled = this.gridItems.SelectedRows.Count > 0 && this.Rights.Delete;
				this.btnProperties.Enabled = this.gridItems.SelectedRows.Count > 0 && this.Rights.Edit;

				this.toolNewItem.Visible = this.Rights.Create;
				this.toolSep1.Visible = this.Rights.Create;
				// Folder tools need owner rights, while the new-template tool and its separator
				// follow the Create right.
				this.toolNewFolder.Visible = this.Rights.Owner;
				this.toolFolderProperties.Visible = this.Rights.Owner;
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// Appends each tool of the hidden toolbar, in order, to the host's toolbar. The host's
		/// existing items are not cleared first.
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				for(int xTools=0; xTools<this.smartToolBar1.Items.Count; xTools++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[xTools]);
				}
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// Unlike UpdateToolbar, this empties the host's popup first, so it ends up with exactly
		/// the five folder-level items of contextMenuParent.
		/// </summary>
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				contextMenu.Items.Clear();
				for(int xTools=0; xTools<this.contextMenuParent.Items.Count; xTools++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[xTools]);
				}
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// Called before the host's context menu opens, so item visibility follows the current
		/// Rights. The inner handler catches any error before the outer one could see it.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				try
				{
					this.contextMenuNewItem.Visible = this.Rights.Create;
					// The separator sits between the new-template item and the folder items, so it
					// shows only when both groups show. For example, Create=true and Owner=false
					// hides it.
					this.contextMenuSep1.Visible = (this.Rights.Create==true && this.Rights.Owner==true);
					this.contextMenuNewFolder.Visible = this.Rights.Owner;
					this.contextMenuFolderProperties.Visible = this.Rights.Owner;
					this.contextMenuDeleteFolder.Visible = this.Rights.Owner;
				}
				catch(System.Exception eError)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
					eShowError.ShowDialog();
				}
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// Reloads the grid from PP4_TEMPLATES for this folder, reporting progress through the
		/// status bar. On success Loading is cleared again at the end.
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				this.lblCaption.Text = this.Folder.Name;
				this.lblDesc.Text = this.Folder.Description;

				// While Loading is true, DataCellName_LeavingEdit and the New, Delete and
				// Properties buttons do nothing. Filling the cells therefore does not trigger
				// database writes.
				this.Loading = true;

				// DummyCtr1 counts the records visited for the progress value.
				// contextMenuItemDuplicate also uses it as its suffix counter.
				this.DummyCtr1 = 0;
				// The selection is saved before the rows are rebuilt and restored afterwards.
				this.SaveAndClearGridSelection(this.gridItems);

				// On an open failure, CodeBase reports through the shared errorCode rather than an
				// exception, so the code checks it here. It shows the data error dialog and stops
				// without filling the grid.
				Data4 dbItems = new Data4(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
				if(this.Folder.Component.Computer.Codebase.errorCode!=0)
				{
					frmDataError eError = new frmDataError(this.Folder.Component.Computer.Codebase);
					eError.ShowDialog();
					eError.Dispose();
					return;
				}
				Field4 fldId = new Field4(dbItems, "TMPL_ID");
				Field4 fldName = new Field4(dbItems, "NAME");
				Field4 fldDesc = new Field4(dbItems, "DESC");
				Field4 fldType = new Field4(dbItems, "TYPE");

				// TAG_FOLDER is keyed on the folder id. seek returns 0 on a match, and seekNext
				// keeps returning 0 while the following record has the same key, so the loop
				// visits exactly this folder's records.
				dbItems.select("TAG_FOLDER");
				if(dbItems.seek(this.Folder.FolderID)==0)
				{
					do
					{
						// Records that are marked deleted but still stored in the table are
						// skipped. They still count toward the progress value below.
						if(dbItems.deleted()==0)					
						{
							Xceed.Grid.DataRow gridRow = this.gridItems.DataRows.AddNew();
							int xType = fldType.getInt();
							// The stored TYPE picks the icon and the localized type text: 1 gives
							// image 0 (notification), 2 gives image 1 (tag), 3 gives image 2
							// (disclaimer). Any other value leaves both cells empty, and
							// btnProperties_Click then finds no property pages for that row.
							switch(xType)
							{
								case 1:
									((Xceed.Grid.CellRow)gridRow).Cells["IMAGE"].Value=0;
									((Xceed.Grid.CellRow)gridRow).Cells["TYPE"].Value=ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_NOTIFICATION");
									break;
								case 2:
									((Xceed.Grid.CellRow)gridRow).Cells["IMAGE"].Value=1;
									((Xceed.Grid.CellRow)gridRow).Cells["TYPE"].Value=ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_TAG");
									break;
								case 3:
									((Xceed.Grid.CellRow)gridRow).Cells["IMAGE"].Value=2;
									((Xceed.Grid.CellRow)gridRow).Cells["TYPE"].Value=ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_DISCLAIMER");
									break;
							}
							((Xceed.Grid.CellRow)gridRow).Cells["NAME"].Value=fldName.str();
							((Xceed.Grid.CellRow)gridRow).Cells["DESC"].Value=fldDesc.str();
							// The primary key is kept in the Tag. Rename, move, delete, duplicate
							// and properties all locate the database record through this value.
							gridRow.Tag = fldId.getInt();
							gridRow.Visible = false;
							((Xceed.Grid.CellRow)gridRow).EndEdit();
						}
						// The counter counts records of this folder, but the total is recCount of
						// the whole table. In a table of 200 records, a folder with 5 templates
						// reports 5 of 200.
						this.UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), "", MiscUtils.GetPercentage(++this.DummyCtr1, Convert.ToInt32(dbItems.recCount())));
					} while(dbItems.seekNext(this.Folder.FolderID)==0);
				}
				dbItems.close();

				this.RestoreGridSelection(this.gridItems);
				// The status bar shows the number of rows now in the grid, with the progress reset
				// to 0.
				this.UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);
				this.Loading = false;	
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// Compares names without regard to case by upper-casing both sides, so "Footer" and
		/// "FOOTER" match. ExcludeRow is skipped so a row can be compared against all the others.
		/// If an error occurs, the dialog is shown and false is returned.
		/// </summary>
		private bool NameExistsInGrid(string Name, Xceed.Grid.DataRow ExcludeRow)
		{
			try
			{
				foreach(Xceed.Grid.DataRow checkRow in this.gridItems.DataRows)
				{
					if(checkRow.Equals(ExcludeRow) == false)
					{
						if(((Xceed.Grid.CellRow)checkRow).Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()) == true)
						{
							return true;
						}
					}
				}
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
			return false;
		}

		#region TaskList Events

		/// <summary>
		/// Opens the per-template popup at a point given in the sender's coordinates. The same
		/// visibility rules apply in both branches; only the selection handling and the source of
		/// the coordinates differ.
		/// </summary>
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				if(sender is Xceed.Grid.DataCell) // Right-click pressed on the data cell
				{
					Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell) sender;
					// A right click on a cell first makes that cell's row the only selected and
					// current row, so the menu and its actions apply to the clicked template.
					this.gridItems.SelectedRows.Clear();
					this.gridItems.SelectedRows.Add((Xceed.Grid.DataRow)cell.ParentRow);
					this.gridItems.CurrentRow = (Xceed.Grid.Row)cell.ParentRow;
					// The point is relative to the cell, so it is converted through screen
					// coordinates into this control's coordinates, where the menu bar is placed.
					pt = cell.PointToScreen(pt);
					pt = this.PointToClient(pt);
					// Each item needs both a selected row and the matching right. Duplicate needs
					// Create and Edit, while Move needs Delete because it removes the template
					// from this folder.
					this.contextMenuItemProperties.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Edit);
					this.contextMenuItemSep1.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Edit);
					this.contextMenuItemRename.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Edit);
					this.contextMenuItemDelete.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Delete);
					this.contextMenuItemDuplicate.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Create && this.Rights.Edit);
					this.contextMenuItemMove.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Delete);
					this.contextMenuItemSep2.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Delete);
					// The hidden menu bar is re-parented here, undocked and shrunk to zero size.
					// It is then moved to the converted point so the popup drops down where the
					// click happened without the bar itself showing.
					this.contextMenuBarItems.Parent=this;
					this.contextMenuBarItems.Dock = DockStyle.None;
					this.contextMenuBarItems.Left = 0;
					this.contextMenuBarItems.Top = 0;
					this.contextMenuBarItems.Width = 0;
					this.contextMenuBarItems.Height = 0;
					this.contextMenuItemParent.FitHeightToLayout = false;
					this.contextMenuItemParent.FitWidthToLayout = false;
					this.contextMenuItemParent.Visible = false;
					this.contextMenuBarItems.Left = pt.X;
					this.contextMenuBarItems.Top = pt.Y;
					this.contextMenuItemParent.OpenDropDown();
				}
				else	// Right-click pressed somewhere else on the datagrid
				{
					// With no cell under the click, the current selection is kept and the point is
					// converted from grid coordinates instead.
					pt = this.gridItems.PointToScreen(pt);
					pt = this.PointToClient(pt);
					this.contextMenuItemProperties.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Edit);
					this.contextMenuItemSep1.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Edit);
					this.contextMenuItemRename.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Edit);
					this.contextMenuItemDelete.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Delete);
					this.contextMenuItemDuplicate.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Create && this.Rights.Edit);
					this.contextMenuItemMove.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Delete);
					this.contextMenuItemSep2.Visible = (this.gridItems.SelectedRows.Count>0 && this.Rights.Delete);
					this.contextMenuBarItems.Parent=this;
					this.contextMenuBarItems.Dock = DockStyle.None;
					this.contextMenuBarItems.Left = 0;
					this.contextMenuBarItems.Top = 0;
					this.contextMenuBarItems.Width = 0;
					this.contextMenuBarItems.Height = 0;
					this.contextMenuItemParent.FitHeightToLayout = false;
					this.contextMenuItemParent.FitWidthToLayout = false;
					this.contextMenuItemParent.Visible = false;
					this.contextMenuBarItems.Left = pt.X;
					this.contextMenuBarItems.Top = pt.Y;
					this.contextMenuItemParent.OpenDropDown();
				}
			}
			catch(System.Exception eError)
			{
				// This handler shows exceptions without the folder's component, unlike most
				// handlers here.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError);
				eShowError.ShowDialog();
			}
		}

		#endregion 

		#region ContextMenu Events

		/// <summary>
		/// Menu and toolbar entry for a new template; the button handler does the rights check and
		/// the Loading guard.
		/// </summary>
		private void contextMenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnNew_Click(sender, new EventArgs());
		}

		/// <summary>
		/// Only folder owners may create subfolders. When CreateSubFolder reports success, the new
		/// folder gets the focus.
		/// </summary>
		private void contextMenuNewFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(this.Rights.Owner == true)
				{
					PP_Folder folderNew;
					if(this.Folder.CreateSubFolder(out folderNew) == true)
					{
						folderNew.Focus();
					}
				}
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// FolderProperties returns true when the folder changed, and only then are the caption and
		/// description refreshed from the folder.
		/// </summary>
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(this.Rights.Owner && this.Folder.FolderProperties(this.FindForm()))
				{
					this.lblCaption.Text = this.Folder.Name;
					this.lblDesc.Text = this.Folder.Description;
				}
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// After the user confirms, deletion is refused while the grid still holds rows. The check
		/// uses the rows loaded in the grid, not a fresh database query.
		/// </summary>
		private void contextMenuDeleteFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(this.Rights.Owner == true)
				{
					if(MessageBox.Show(this.FindForm(), ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_QUESTION", this.lblCaption.Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						if(this.gridItems.DataRows.Count > 0)
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_ERROR_FOLDERNOTEMPTY"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						this.Folder.DeleteFolder();
					}
				}
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Same checks as the Edit button, which also runs on a double-click of a data cell.
			btnProperties_Click(sender, new EventArgs());
		}

		/// <summary>
		/// Allows cell navigation and makes the NAME cell writable, then starts editing it.
		/// DataCellName_LeavingEdit validates and saves the new name, and
		/// celldataRowTemplate1column11_EditLeft turns navigation off again.
		/// </summary>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(this.Rights.Edit == true && this.gridItems.SelectedRows.Count>0)
				{
					this.gridItems.AllowCellNavigation=true;
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					((Xceed.Grid.DataCell)row.Cells["NAME"]).ReadOnly=false;
					((Xceed.Grid.CellRow)row).Cells["NAME"].EnterEdit();
				}
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// Copies the first selected template into the same folder under a name that is free in the
		/// grid, then reloads the list.
		/// </summary>
		private void contextMenuItemDuplicate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(this.gridItems.SelectedRows.Count>0 && this.Rights.Create == true)
				{
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					// The counter starts at 1 for the alternative name pattern. For example, if
					// the first candidate is taken, the name is built with 1, then 2, and so on
					// until NameExistsInGrid finds no match.
					this.DummyCtr1 = 1;
					string xName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", ((((Xceed.Grid.CellRow)((Xceed.Grid.Collections.RowList)this.gridItems.SelectedRows)[0] as Xceed.Grid.DataRow).Cells["NAME"].Value).ToString()));
					while(NameExistsInGrid(xName, (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]) == true)
					{
						xName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME", ((((Xceed.Grid.CellRow)((Xceed.Grid.Collections.RowList)this.gridItems.SelectedRows)[0] as Xceed.Grid.DataRow).Cells["NAME"].Value).ToString()), this.DummyCtr1.ToString());
						this.DummyCtr1++;
					}

					// The progress form is closed on both the failure and the success path before
					// anything else is shown.
					ProgressFormEx frmProgress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

					// DuplicateRecord copies the record matched by the TMPL_ID filter and
					// overrides these fields: a new key from GetNextPKEx, the chosen name, and
					// creation and modification stamps as yyyyMMddHHmmss text with the current
					// user. A false result shows the write error and leaves the grid unchanged.
					if(DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase,
													"PP4_TEMPLATES",
													"TMPL_ID=" + ((int)row.Tag).ToString(),
													"TMPL_ID", DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID").ToString(),
													"NAME", xName,
													"C_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"),
													"C_USER", Folder.Component.Computer.User.Username,
													"LM_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"),
													"LM_USER", Folder.Component.Computer.User.Username) == false)
					{
						frmProgress.CloseIt();
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write template entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					frmProgress.CloseIt();
					
					// The new record is not added to the grid directly, so a full reload is what
					// makes it appear.
					this.UpdateInformation();
				}
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// Moves the selected template to a folder chosen in a dialog. The Delete right is required
		/// because the template leaves this folder.
		/// </summary>
		private void contextMenuItemMove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(this.Rights.Delete == true && this.gridItems.SelectedRows.Count>0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmMoveToFolder frmMove = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmMoveToFolder(this.Folder, true);
					if(frmMove.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
						// The destination must not already hold a template with the same name;
						// when it does, an error names both the item and the folder and nothing is
						// written.
						if(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase,
																												"PP4_TEMPLATES",
																												"NAME",
																												((((Xceed.Grid.CellRow)((Xceed.Grid.Collections.RowList)this.gridItems.SelectedRows)[0] as Xceed.Grid.DataRow).Cells["NAME"].Value).ToString()),
																												true,
																												"FOLDER_ID", frmMove.DestinationFolder.FolderID) == true)
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("FRM_MAINFORM_DRAGDROP_ERROR_ITEMEXISTSINFOLDER", ((((Xceed.Grid.CellRow)((Xceed.Grid.Collections.RowList)this.gridItems.SelectedRows)[0] as Xceed.Grid.DataRow).Cells["NAME"].Value).ToString()), frmMove.DestinationFolder.Name), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						Data4 dbItems = new Data4(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
						if(this.Folder.Component.Computer.Codebase.errorCode!=0)
						{
							frmDataError eError = new frmDataError(this.Folder.Component.Computer.Codebase);
							eError.ShowDialog();
							eError.Dispose();
							return;
						}
						Field4 fldFolderID = new Field4(dbItems, "FOLDER_ID");

						dbItems.select("TAG_PK");
						// The record is found by primary key through TAG_PK, and FOLDER_ID is
						// changed under a lock. The row is then removed from the grid, because the
						// template no longer belongs to this folder.
						if(dbItems.seek(Convert.ToInt32(row.Tag))==0)
						{
							dbItems.lockAll();
							fldFolderID.assignInt(frmMove.DestinationFolder.FolderID);
							dbItems.unlock();
							row.Remove();
						}
						else
						{
							// No record with this key exists, so the user is told and the grid row
							// stays in place.
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", ((((Xceed.Grid.CellRow)((Xceed.Grid.Collections.RowList)this.gridItems.SelectedRows)[0] as Xceed.Grid.DataRow).Cells["NAME"].Value).ToString())), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						dbItems.close();

					}
				}
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnDel_Click(sender, new EventArgs());
		}

		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				this.UpdateInformation();
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// Copies every record of the PP30 template files into PP4_TEMPLATES, placing all of them
		/// in the current folder. There is no rights or name check, and the grid is reloaded at the
		/// end.
		/// </summary>
		private void contextMenuItemImport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// autoOpen is turned off while the PP30 data files are opened, so CodeBase does not
			// also look for their production index files.
			Folder.Component.Computer.Codebase.autoOpen=0;

			Data4 dbImportData = new Data4(Folder.Component.Computer.Codebase, "PP30_TEMPLATES.DAT");
			if(Folder.Component.Computer.Codebase.errorCode!=0)
			{
				// The shared Codebase error code is reset and autoOpen restored before returning,
				// so later table operations elsewhere are not affected by this failed open. The
				// same recovery follows each of the three PP30 opens.
				Folder.Component.Computer.Codebase.errorCode=0;
				Folder.Component.Computer.Codebase.autoOpen=1;
				MessageBox.Show((this.FindForm()), "Policy Patrol 3.x templates not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Field4 fldImportID = new Field4(dbImportData, "TMPL_ID");
			Field4 fldImportType = new Field4(dbImportData, "TYPE");
			Field4 fldImportFormat = new Field4(dbImportData, "FORMAT");
			Field4 fldImportName = new Field4(dbImportData, "NAME");
			Field4 fldImportDesc = new Field4(dbImportData, "DESC");
			Field4 fldImportFolderID = new Field4(dbImportData, "FOLDER_ID");
			Field4 fldImportCD = new Field4(dbImportData, "C_DATE");
			Field4 fldImportCU = new Field4(dbImportData, "C_USER");
			Field4 fldImportLD = new Field4(dbImportData, "LM_DATE");
			Field4 fldImportLU = new Field4(dbImportData, "LM_USER");

			Data4 dbImportAttach = new Data4(Folder.Component.Computer.Codebase, "PP30_TEMPLATE_ATTACHMENTS.DAT");
			if(Folder.Component.Computer.Codebase.errorCode!=0)
			{
				Folder.Component.Computer.Codebase.errorCode=0;
				Folder.Component.Computer.Codebase.autoOpen=1;
				MessageBox.Show((this.FindForm()), "Policy Patrol 3.x templates not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Field4 fldImportAttachID = new Field4(dbImportAttach, "TMPL_AT_ID");
			Field4 fldImportAttachTemplateID = new Field4(dbImportAttach, "TMPL_ID");
			Field4 fldImportAttachType = new Field4(dbImportAttach, "TYPE");
			Field4 fldImportAttachName = new Field4(dbImportAttach, "NAME");
			Field4 fldImportAttachPath = new Field4(dbImportAttach, "PATH");

			Data4 dbImportBody = new Data4(Folder.Component.Computer.Codebase, "PP30_TEMPLATE_BODIES.DAT");
			if(Folder.Component.Computer.Codebase.errorCode!=0)
			{
				Folder.Component.Computer.Codebase.errorCode=0;
				Folder.Component.Computer.Codebase.autoOpen=1;
				MessageBox.Show((this.FindForm()), "Policy Patrol 3.x templates not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// PP4_TEMPLATES is opened with autoOpen back on, as in the rest of this control.
			Folder.Component.Computer.Codebase.autoOpen=1;

			Data4 dbNewTemplate = new Data4(Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
			if(Folder.Component.Computer.Codebase.errorCode!=0)
			{
				frmDataError eError = new frmDataError(Folder.Component.Computer.Codebase);
				eError.ShowDialog();
				eError.Dispose();
				return;
			}
			Field4 fldID = new Field4(dbNewTemplate, "TMPL_ID");
			Field4 fldName = new Field4(dbNewTemplate, "NAME");
			Field4 fldDesc = new Field4(dbNewTemplate, "DESC");
			Field4 fldType = new Field4(dbNewTemplate, "TYPE");
			Field4 fldFormat = new Field4(dbNewTemplate, "FORMAT");
			Field4 fldCodepage = new Field4(dbNewTemplate, "CODEPAGE");
			Field4memo fldSubject = new Field4memo(dbNewTemplate, "SUBJECT");
			Field4memo fldHTML = new Field4memo(dbNewTemplate, "HTML");
			Field4memo fldPlain = new Field4memo(dbNewTemplate, "PLAIN");
			Field4memo fldRTF = new Field4memo(dbNewTemplate, "RTF");
			Field4memo fldAttachments = new Field4memo(dbNewTemplate, "ATTACH");
			Field4 fldFolderID = new Field4(dbNewTemplate, "FOLDER_ID");
			Field4 fldCD = new Field4(dbNewTemplate, "C_DATE");
			Field4 fldCU = new Field4(dbNewTemplate, "C_USER");
			Field4 fldLD = new Field4(dbNewTemplate, "LM_DATE");
			Field4 fldLU = new Field4(dbNewTemplate, "LM_USER");

			// The progress total is the number of records in the PP30 template file, and the loop
			// steps it once per record.
			ProgressFormEx oProgress = new ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
			oProgress.ShowStatus(dbImportData.recCount());

			dbImportData.top();
			while(dbImportData.eof() == 0)
			{
				// Each imported record gets its own locked append: appendStart and blank clear the
				// record buffer, the fields are assigned, and append writes it before the unlock.
				dbNewTemplate.lockAll();
				dbNewTemplate.appendStart();
				dbNewTemplate.blank();

				// ID
				int xNewCounter = DataUtils.GetNextPKEx(dbNewTemplate, fldID.name());
				fldID.assignInt(xNewCounter);

				// Name
				fldName.assignUnicode(fldImportName.str() + "\0\0");

				// Desc
				fldDesc.assignUnicode(fldImportDesc.str() + "\0\0");

				// Folder ID
				fldFolderID.assignInt(this.Folder.FolderID);

				// Created date
				fldCD.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");

				// Created user
				fldCU.assignUnicode(Folder.Component.Computer.User.Username);

				// Modified date
				fldLD.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");

				// Modified user
				fldLU.assignUnicode(Folder.Component.Computer.User.Username);

				// Codepage
				fldCodepage.assign("\0");

				// Holds the pipe-separated attachment paths. Only the notification branch fills
				// it.
				string xAttach = "";

				// The PP30 type text picks the PP4 TYPE. NOTIFICATION gives 1, TAG gives 2,
				// DISCLAIMER gives 3. Any other text leaves TYPE, FORMAT and the memo fields as
				// blanked.
				switch(fldImportType.str())
				{
					case "NOTIFICATION":
						fldType.assignInt(1);
						// Bodies come from the body file by a filter on template id and body type.
						// For template 7 the subject filter is "TMPL_ID=7.AND.TYPE='SUBJECT'".
						fldSubject.assign(DataUtils.GetTableValue(dbImportBody, "TMPL_ID=" + fldImportID.getInt().ToString() + ".AND.TYPE='SUBJECT'", "BODY") + "\0");

						// The PP30 format picks the PP4 format code and which bodies are copied.
						// HTML gives 1 and the HTML body, PLAIN gives 2 and the plain body,
						// HTMLPLAIN gives 3 and both.
						switch(fldImportFormat.str())
						{
							case "HTML":
								fldFormat.assignInt(1);
								fldHTML.assign(DataUtils.GetTableValue(dbImportBody, "TMPL_ID=" + fldImportID.getInt().ToString() + ".AND.TYPE='HTML'", "BODY") + "\0");
								break;
							case "PLAIN":
								fldFormat.assignInt(2);
								fldPlain.assign(DataUtils.GetTableValue(dbImportBody, "TMPL_ID=" + fldImportID.getInt().ToString() + ".AND.TYPE='PLAIN'", "BODY") + "\0");
								break;
							case "HTMLPLAIN":
								fldFormat.assignInt(3);
								fldHTML.assign(DataUtils.GetTableValue(dbImportBody, "TMPL_ID=" + fldImportID.getInt().ToString() + ".AND.TYPE='HTML'", "BODY") + "\0");
								fldPlain.assign(DataUtils.GetTableValue(dbImportBody, "TMPL_ID=" + fldImportID.getInt().ToString() + ".AND.TYPE='PLAIN'", "BODY") + "\0");
								break;
						}

						xAttach = "";
						// The whole attachment file is scanned for each notification. The
						// non-empty paths whose TMPL_ID matches are joined with "|", giving, for
						// example, "a.doc|b.pdf".
						dbImportAttach.top();
						while(dbImportAttach.eof() == 0)
						{
							if(fldImportID.getInt() == fldImportAttachTemplateID.getInt())
							{
								if(fldImportAttachPath.str().Length > 0)
								{
									if(xAttach.Length > 0)
									{
										xAttach = xAttach + "|";
									}
									xAttach = xAttach + fldImportAttachPath.str();
								}
							}
							dbImportAttach.skip(1);
						}
						fldAttachments.assign(xAttach + "\0");
						break;

					case "TAG":
						fldType.assignInt(2);
						// Tags always get format 2 and only a subject body.
						fldFormat.assignInt(2);
						fldSubject.assign(DataUtils.GetTableValue(dbImportBody, "TMPL_ID=" + fldImportID.getInt().ToString() + ".AND.TYPE='SUBJECT'", "BODY") + "\0");
						break;
					case "DISCLAIMER":
						fldType.assignInt(3);
						// Disclaimers always get format 4 and copy the HTML, plain and RTF bodies.
						fldFormat.assignInt(4);
						fldHTML.assign(DataUtils.GetTableValue(dbImportBody, "TMPL_ID=" + fldImportID.getInt().ToString() + ".AND.TYPE='HTML'", "BODY") + "\0");
						fldPlain.assign(DataUtils.GetTableValue(dbImportBody, "TMPL_ID=" + fldImportID.getInt().ToString() + ".AND.TYPE='PLAIN'", "BODY") + "\0");
						fldRTF.assign(DataUtils.GetTableValue(dbImportBody, "TMPL_ID=" + fldImportID.getInt().ToString() + ".AND.TYPE='RTF'", "BODY") + "\0");
						break;
				}

				dbNewTemplate.append();
				dbNewTemplate.unlock();
				oProgress.StepStatus();
				dbImportData.skip(1);
			}

			// All four tables are closed and the progress form dismissed before the grid is
			// reloaded to show the imported templates.
			dbImportBody.close();
			dbImportAttach.close();
			dbImportData.close();
			dbNewTemplate.close();
			oProgress.CloseIt();

			UpdateInformation();
		}

		#endregion
	
		#region GridControl Events

		/// <summary>
		/// Applies the same enablement rule as UpdateSecurity each time the selection changes,
		/// using the Rights already loaded.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.btnDel.Enabled = (this.gridItems.SelectedRows.Count > 0 && this.Rights.Delete);
				this.btnProperties.Enabled = (this.gridItems.SelectedRows.Count > 0 && this.Rights.Edit);
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Only the Apps (context-menu) key opens the menu; every other key is ignored
				// here.
				if(e.KeyCode != Keys.Apps) return;
				// The grid's own Left and Top are passed as the anchor. ShowItemContextMenu treats
				// them as coordinates of the sender, whether that is a cell or the grid.
				this.ShowItemContextMenu(sender, new Point(this.gridItems.Left, this.gridItems.Top));
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError);
				eShowError.ShowDialog();
			}
		}

		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only a right-button release opens the item menu.
				if(e.Button != MouseButtons.Right) return;
				this.ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError);
				eShowError.ShowDialog();
			}
		}

		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The name search helper is created on the first key press and then kept. Each typed
			// character is passed to it to search the NAME column.
			if(this.gridSearch == null)
			{
				this.gridSearch = new GridSearch(this.gridItems, "NAME");
			}
			this.gridSearch.DoSearch(e.KeyChar);
		}

		/// <summary>
		/// Checks a rename before it is accepted, then writes it to the database. Each rejection
		/// shows a message and sets e.Cancel, so the new name is not taken.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				// During a reload, cell changes are not user renames and are ignored.
				if(this.Loading == true) return;
				Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell)sender;
				// When the new value is the same object as the current one, the edit is cancelled
				// and nothing is written.
				if(e.NewValue == ((Xceed.Grid.Cell)cell).Value)
				{
					e.Cancel = true;
					return;
				}

				// A name of only spaces counts as empty. "   " is rejected.
				if(e.NewValue.ToString().Trim().Length == 0)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}

				// The length limit is 100 characters of the untrimmed text: 100 passes, 101 is
				// rejected.
				if(e.NewValue.ToString().Length > 100)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}

				// Every other row's NAME cell is compared without regard to case. The edited cell
				// itself is skipped by comparing the cell object with the sender.
				foreach(Xceed.Grid.DataRow checkRow in this.gridItems.DataRows)
				{
					if(((Xceed.Grid.CellRow)checkRow).Cells["NAME"].Equals(sender) == false)
					{
						if(((Xceed.Grid.CellRow)checkRow).Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()) == true)
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							e.Cancel = true;
							return;
						}
					}
				}

				Data4 dbItems = new Data4(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
				if(this.Folder.Component.Computer.Codebase.errorCode!=0)
				{
					frmDataError eError = new frmDataError(this.Folder.Component.Computer.Codebase);
					eError.ShowDialog();
					eError.Dispose();
					return;
				}
				Field4 fldName = new Field4(dbItems, "NAME");

				// The record is located by the primary key kept in the row's Tag, and the name is
				// written under a lock. If no record has that key, the user is told and the table
				// is closed unchanged.
				dbItems.select("TAG_PK");
				if(dbItems.seek(Convert.ToInt32(cell.ParentRow.Tag))==0)
				{
					dbItems.lockAll();
					fldName.assignUnicode(e.NewValue.ToString());
					dbItems.unlock();
				}
				else
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", cell.ParentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				dbItems.close();
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// Ends the rename mode started by contextMenuItemRename_Click, so the grid returns to
		/// row-only navigation.
		/// </summary>
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			this.gridItems.AllowCellNavigation=false;
		}

		#endregion

		#region Toolbar Buttons

		/// <summary>
		/// Opens the new-item wizard when the user may create items, and reloads the grid if the
		/// wizard reports success.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Loading is set before the wizard opens, so a second click or a double-click
				// cannot start another action while it runs. It is cleared after the wizard
				// returns and after the reload, which also clears it.
				if(this.Loading == true) return;
				this.Loading = true;
				if(this.Rights.Create == true && Folder.NewItemWizard(ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_CAPTION"), "", "", false) == true)
				{
					this.UpdateInformation();
				}
				this.Loading = false;
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// Deletes the first selected template after confirmation. The record is removed through
		/// TAG_PK using the row's Tag, then the row is removed and the item count refreshed without
		/// a full reload.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.Loading == true) return;
				if(this.gridItems.SelectedRows.Count>0 && this.Rights.Delete == true)
				{
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					if(MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_DELETE_CONFIRM", ((Xceed.Grid.CellRow)row).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TAG_PK", Convert.ToInt32(row.Tag));
						row.Remove();
						this.UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);
					}
				}
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the property pages for the first selected template, which the double-click on a
		/// data cell also does, and reloads the grid when the dialog reports a change.
		/// </summary>
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.Loading == true) return;
				this.Loading = true;
				if(this.gridItems.SelectedRows.Count>0 && this.Rights.Edit == true)
				{
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					Control[] PropertyPages = null;
					// The page set is chosen by comparing the displayed type text with the same
					// localized strings that UpdateInformation wrote: notification gives "EMAIL",
					// tag gives "TAG", disclaimer gives "DISCLAIMER". A row with an unknown type
					// gets no pages, and nothing opens.
					if(((Xceed.Grid.CellRow)row).Cells["TYPE"].Value.ToString().Equals(ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_NOTIFICATION")) == true)
					{
						PropertyPages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("EMAIL");
					}
					else if (((Xceed.Grid.CellRow)row).Cells["TYPE"].Value.ToString().Equals(ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_TAG")) == true)
					{
						PropertyPages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("TAG");
					}
					else if (((Xceed.Grid.CellRow)row).Cells["TYPE"].Value.ToString().Equals(ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_DISCLAIMER")) == true)
					{
						PropertyPages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("DISCLAIMER");
					}
					if(PropertyPages!=null)
					{
						// The template key goes to the dialog as text taken from the row's Tag,
						// and the caption includes the template's name.
						if(this.Folder.ItemProperties(this.FindForm(), PropertyPages, row.Tag.ToString(), ResourceUtils.GetString("PP4_TEMPLATES_PROPERTIES_CAPTION", ((Xceed.Grid.CellRow)row).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("PP4_TEMPLATES_PROPERTIES_LBLTITLE"), ResourceUtils.GetString("PP4_TEMPLATES_PROPERTIES_LBLTITLEDESC"), "", "", false) == true)
						{
							this.UpdateInformation();
						}
						// The host form is brought to the front after the dialog closes, whether
						// or not anything changed.
						this.FindForm().BringToFront();
					}
				}
				this.Loading = false;
			}
			catch(System.Exception eError)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException eShowError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(eError, Folder.Component);
				eShowError.ShowDialog();
			}
		}

		#endregion

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
	
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
	
		}

		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
	
		}

	}
}
