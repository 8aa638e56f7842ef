/*
 * Shows a modal dialog for picking one record from the PP4_TEMPLATES table. A folder tree sits on
 * the left and a grid of the selected folder's templates sits on the right. The caller builds the
 * form with a template type string, calls FillListEx to build the tree and optionally preselect a
 * record, and after ShowDialog returns OK reads SelectedItem. Picking a tree node runs
 * FillItemList, which queries the table by folder id and a numeric type taken from TemplateType.
 * It fills rows whose Tag holds the record key and stores the folder's rights in Rights. A
 * right-click or Apps-key menu on rows edits, renames, duplicates, moves, deletes or refreshes
 * records directly in the database, each gated by those rights.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	// select template form
	public class frmSelectTemplate : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colDesc;
		private System.Windows.Forms.Panel panelFolders;
		private System.Windows.Forms.Panel panelItems;
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.ImageList imagelistFolder;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		/// <summary>
		/// Tree node that last got image index 1 (selected folder); it is set back to 0 when
		/// another node is picked.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.Node LastSelectedItem = null;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.Label lblItems;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinButton btnNewFolder;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		/// <summary>
		/// Kept hidden; ShowItemContextMenu moves it to the click point and opens its single popup
		/// item as a context menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDuplicate;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemMove;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSepImport;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemImport;
		/// <summary>
		/// Set by FillListEx and then replaced by the templates component's parent folder when that
		/// component is found; its Codebase is used for most table access and its Component for
		/// exception dialogs.
		/// </summary>
		private PP_Folder Folder = null;
		/// <summary>
		/// Root folder the tree was last built from; btnNewFolder_Click rebuilds the tree from it.
		/// </summary>
		private PP_Folder ParentFolder = null;
		/// <summary>
		/// Rights of the folder last loaded into the grid; null until FillItemList first runs, and
		/// the context menu and its handlers read it.
		/// </summary>
		private PP_FolderRights Rights = null;
		/// <summary>
		/// Nonzero only while FillListEx runs; FillItemList selects the row whose TMPL_ID equals
		/// it.
		/// </summary>
		private int PreSelectedID = 0;
		/// <summary>
		/// "EMAIL" selects TYPE=1 records, "TAG" selects TYPE=2, and any other value selects
		/// TYPE=3.
		/// </summary>
		private string TemplateType = "";
		/// <summary>
		/// Created on the first key press in the grid and reused after that.
		/// </summary>
		private GridSearch gridSearch = null;

		/// <summary>
		/// True while FillItemList rebuilds the grid, so the name-edit and delete handlers ignore
		/// events raised during the reload.
		/// </summary>
		private bool Loading = false;
		private System.Windows.Forms.Splitter splitter1;
		private Xceed.Editors.WinPanel winPanel3;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ToolTip toolTip;

		/// <summary>
		/// TemplateType is stored here and later decides which records are listed, which icon and
		/// type text they get, and which property pages are used. A failure in this setup shows an
		/// exception dialog, but the constructor still returns a form.
		/// </summary>
		public frmSelectTemplate(string TemplateType)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);
				// Restores the saved form size; Dispose saves it again.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.TemplateType = TemplateType;
				// form resources
				this.Text = ResourceUtils.GetString("FRM_SELECTTEMPLATE_CAPTION");

				this.lblTitle.Text = ResourceUtils.GetString("FRM_SELECTTEMPLATE_TITLE");
				this.lblTitleDesc.Text = ResourceUtils.GetString("FRM_SELECTTEMPLATE_TITLEDESC");
				this.lblFolder.Text = ResourceUtils.GetString("FRM_SELECTTEMPLATE_LBLFOLDERS");
				this.lblItems.Text = ResourceUtils.GetString("FRM_SELECTTEMPLATE_LBLITEMS");
				// Maps the IMAGE column's integer to an imagelistItems index: 0 for EMAIL, 1 for
				// TAG, 2 otherwise.
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colName.Title = ResourceUtils.GetString("FRM_SELECTTEMPLATE_COLNAME");
				colType.Title = ResourceUtils.GetString("FRM_SELECTTEMPLATE_COLTYPE");
				colDesc.Title = ResourceUtils.GetString("FRM_SELECTTEMPLATE_COLDESC");
				this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
			
				// context menu
				this.contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				this.contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				this.contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemDuplicate.Text = ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
				this.contextMenuItemMove.Text = ResourceUtils.GetString("ALLFORMS_MENU_MOVE");
				this.contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				// buttons
				this.btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				toolTip.SetToolTip(this.btnNew, ResourceUtils.GetString("FRM_SELECTTEMPLATE_TOOLTIP_NEWITEM"));
				this.btnNewFolder.Text = ResourceUtils.GetString("BTN_NEW");
				toolTip.SetToolTip(this.btnNewFolder, ResourceUtils.GetString("ALLFORMS_TOOLTIP_NEWFOLDER"));
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex);
				ex_dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Saves the form size before releasing components, and only when called with disposing
		/// true.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex);
				ex_dlg.ShowDialog();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. The grid is read-only, allows single selection and is sorted by NAME
		/// ascending. Every data cell routes double-click, key-up and mouse-up to the same
		/// handlers, and only the NAME cell gets the edit handlers. btnOK starts disabled, and the
		/// menu bar is hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectTemplate));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelItems = new System.Windows.Forms.Panel();
			this.winPanel3 = new Xceed.Editors.WinPanel();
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
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.lblItems = new System.Windows.Forms.Label();
			this.btnNew = new Xceed.Editors.WinButton();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelFolders = new System.Windows.Forms.Panel();
			this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.imagelistFolder = new System.Windows.Forms.ImageList(this.components);
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.lblFolder = new System.Windows.Forms.Label();
			this.btnNewFolder = new Xceed.Editors.WinButton();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
			this.contextMenuItemDuplicate = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDuplicate");
			this.contextMenuItemMove = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemMove");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.contextMenuItemSepImport = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemImport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Import Policy Patrol 3.x templates");
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelClient.SuspendLayout();
			this.panelItems.SuspendLayout();
			this.winPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.winPanel2.SuspendLayout();
			this.panelFolders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
			this.winPanel1.SuspendLayout();
			this.panelCaption.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelItems);
			this.panelClient.Controls.Add(this.splitter1);
			this.panelClient.Controls.Add(this.panelFolders);
			this.panelClient.Controls.Add(this.panelSep1);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 64);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(628, 293);
			this.panelClient.TabIndex = 3;
			// 
			// panelItems
			// 
			this.panelItems.Controls.Add(this.winPanel3);
			this.panelItems.Controls.Add(this.winPanel2);
			this.panelItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelItems.Location = new System.Drawing.Point(220, 10);
			this.panelItems.Name = "panelItems";
			this.panelItems.Size = new System.Drawing.Size(398, 277);
			this.panelItems.TabIndex = 1;
			// 
			// winPanel3
			// 
			this.winPanel3.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.winPanel3.Controls.Add(this.gridItems);
			this.winPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel3.Location = new System.Drawing.Point(0, 20);
			this.winPanel3.Name = "winPanel3";
			this.winPanel3.Size = new System.Drawing.Size(398, 257);
			this.winPanel3.TabIndex = 104;
			this.winPanel3.UIStyle = Xceed.UI.UIStyle.System;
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
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size(396, 255);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.SynchronizeDetailGrids = false;
			this.gridItems.TabIndex = 9;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.System;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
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
			this.colDesc.VisibleIndex = 3;
			this.colDesc.Width = 200;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colType
			// 
			this.colType.VisibleIndex = 2;
			this.colType.Initialize("TYPE", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column11.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.Initialize("NAME");
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column12.Initialize("DESC");
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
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
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.lblItems);
			this.winPanel2.Controls.Add(this.btnNew);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(0, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(398, 20);
			this.winPanel2.TabIndex = 16;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// lblItems
			// 
			this.lblItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblItems.Location = new System.Drawing.Point(0, 0);
			this.lblItems.Name = "lblItems";
			this.lblItems.Size = new System.Drawing.Size(318, 20);
			this.lblItems.TabIndex = 11;
			this.lblItems.Text = "items:";
			this.lblItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(318, 0);
			this.btnNew.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(80, 20);
			this.btnNew.TabIndex = 1;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(216, 10);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 277);
			this.splitter1.TabIndex = 14;
			this.splitter1.TabStop = false;
			// 
			// panelFolders
			// 
			this.panelFolders.Controls.Add(this.treeviewItems);
			this.panelFolders.Controls.Add(this.winPanel1);
			this.panelFolders.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelFolders.Location = new System.Drawing.Point(10, 10);
			this.panelFolders.Name = "panelFolders";
			this.panelFolders.Size = new System.Drawing.Size(206, 277);
			this.panelFolders.TabIndex = 0;
			// 
			// treeviewItems
			// 
			this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeviewItems.ItemsImageList = this.imagelistFolder;
			this.treeviewItems.Location = new System.Drawing.Point(0, 20);
			this.treeviewItems.Name = "treeviewItems";
			this.treeviewItems.Size = new System.Drawing.Size(206, 257);
			this.treeviewItems.TabIndex = 13;
			this.treeviewItems.Text = "treeviewItems";
			this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
			// 
			// imagelistFolder
			// 
			this.imagelistFolder.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistFolder.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistFolder.ImageStream")));
			this.imagelistFolder.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.lblFolder);
			this.winPanel1.Controls.Add(this.btnNewFolder);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(206, 20);
			this.winPanel1.TabIndex = 15;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// lblFolder
			// 
			this.lblFolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFolder.Location = new System.Drawing.Point(0, 0);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(126, 20);
			this.lblFolder.TabIndex = 12;
			this.lblFolder.Text = "folders:";
			this.lblFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnNewFolder
			// 
			this.btnNewFolder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnNewFolder.Image")));
			this.btnNewFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNewFolder.Location = new System.Drawing.Point(126, 0);
			this.btnNewFolder.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
			this.btnNewFolder.Name = "btnNewFolder";
			this.btnNewFolder.Size = new System.Drawing.Size(80, 20);
			this.btnNewFolder.TabIndex = 0;
			this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(10, 287);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(608, 6);
			this.panelSep1.TabIndex = 8;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelCaption.Controls.Add(this.lblTitleDesc);
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(628, 40);
			this.panelCaption.TabIndex = 4;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(596, 16);
			this.lblTitleDesc.TabIndex = 26;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(596, 20);
			this.lblTitle.TabIndex = 27;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 38);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(628, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(628, 1);
			this.panelCaption_Sep2.TabIndex = 3;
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
			this.panelButtons.DockPadding.Left = 10;
			this.panelButtons.DockPadding.Right = 10;
			this.panelButtons.Location = new System.Drawing.Point(0, 357);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(628, 29);
			this.panelButtons.TabIndex = 104;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(430, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(522, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(526, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(10, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(10, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(608, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(10, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(608, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new object[] {
																	 this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 40);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(628, 24);
			this.contextMenuBarItems.TabIndex = 105;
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
																	   this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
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
			// contextMenuItemImport
			// 
			this.contextMenuItemImport.Text = "Import Policy Patrol 3.x templates";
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
			// textEditor3
			// 
			this.textEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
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
			// frmSelectTemplate
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(628, 401);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.contextMenuBarItems);
			this.Controls.Add(this.panelCaption);
			this.Controls.Add(this.panelButtons);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 200);
			this.Name = "frmSelectTemplate";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
			this.panelClient.ResumeLayout(false);
			this.panelItems.ResumeLayout(false);
			this.winPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.winPanel2.ResumeLayout(false);
			this.panelFolders.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
			this.winPanel1.ResumeLayout(false);
			this.panelCaption.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Built from the first selected grid row: the key from row.Tag plus the NAME and DESC
		/// texts. It returns null when no row is selected.
		/// </summary>
		public PP_SelectedItem SelectedItem
		{
			get
			{
				if (gridItems.SelectedRows.Count > 0)
				{
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					return new PP_SelectedItem(Convert.ToInt32(row.Tag), row.Cells["NAME"].Value.ToString(), row.Cells["DESC"].Value.ToString());
				}
				return null;
			}
		}

		/// <summary>
		/// Order matters here. The tree is built first. Then either SelectItem selects the
		/// preselected record's folder, or the first node is selected. That selection fires
		/// treeviewItems_SelectedItemChanged, which fills the grid while PreSelectedID is still
		/// set.
		/// </summary>
		public void FillListEx(PP_Folder Folder, int SelectedID)
		{
			try
			{
				this.Folder = Folder;
				this.PreSelectedID = SelectedID;

				// use the template folder of the templates component
				PP_Component comp = Folder.Component.Computer.FindComponent("PPE_TEMPLATES.DLL");
				// When the templates component is missing, the tree is not built and Folder stays
				// the folder that was passed in.
				if (comp != null)
				{
					this.Folder = comp.ParentFolder;
					FillFolderList(this.Folder);
				}

				// A positive SelectedID selects the record's folder instead of the first node; if
				// that folder is not found, no node is selected.
				if (SelectedID > 0)
				{
					SelectItem();
				}
				else
				{
					if (treeviewItems.Items.Count > 0)
					{
						treeviewItems.Items[0].Select();
					}
				}

				// Cleared so that later folder changes do not reselect the preselected record.
				PreSelectedID = 0;
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex, this.Folder.Component);
				ex_dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Builds a root node tagged with ParentFolder and then copies the folder subtree under
		/// ParentFolder.FolderNode into it, with redraw suspended while the nodes are added.
		/// </summary>
		private void FillFolderList(PP_Folder ParentFolder)
		{
			try
			{
				this.ParentFolder = ParentFolder;
				// content node
				treeviewItems.SuspendUpdate();
				treeviewItems.Items.Clear();
				Xceed.SmartUI.Controls.TreeView.Node contentNode = new Xceed.SmartUI.Controls.TreeView.Node();
				contentNode.UseMnemonic = false;
				contentNode.Text = ResourceUtils.GetString("FRM_SELECTTEMPLATE_PREDEFINED_TEMPLATECAPTION");
				contentNode.Tag = ParentFolder;
				// Image index 2 marks the root. FillItemList disables the grid for nodes with an
				// index above 1, and the selection handler leaves this image unchanged.
				contentNode.ImageIndex = 2;
				treeviewItems.Items.Add(contentNode);
				Xceed.SmartUI.Controls.TreeView.Node tempNode = ParentFolder.FolderNode;
				foreach (Xceed.SmartUI.Controls.TreeView.Node Node in tempNode.Items)
				{
					CreateChildNodes(Node, contentNode);
				}
				treeviewItems.ResumeUpdate();
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex);
				ex_dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Copies CurrentNode and its descendants recursively under ParentNode, or at the top level
		/// when ParentNode is null. Only nodes tagged with a PP_Folder are copied; a node with any
		/// other tag is skipped together with its whole subtree. The copies share the same Tag
		/// objects as the source nodes.
		/// </summary>
		private void CreateChildNodes(Xceed.SmartUI.Controls.TreeView.Node CurrentNode, Xceed.SmartUI.Controls.TreeView.Node ParentNode)
		{
			try
			{
				if (CurrentNode.Tag is PP_Folder)
				{
					Xceed.SmartUI.Controls.TreeView.Node Child = new Xceed.SmartUI.Controls.TreeView.Node();
					Child.UseMnemonic = false;
					Child.Text = CurrentNode.Text;
					Child.Tag = CurrentNode.Tag;
					// Index 0 is the unselected folder image; the selection handler switches it to
					// 1.
					Child.ImageIndex = 0;
					if (ParentNode == null)
						treeviewItems.Items.Add(Child);
					else
						ParentNode.Items.Add(Child);
					foreach (Xceed.SmartUI.Controls.TreeView.Node Node in CurrentNode.Items)
					{
						CreateChildNodes(Node, Child);
					}
				}
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex);
				ex_dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Reloads the grid for one folder: it fetches rights, sets the buttons, and then either
		/// disables the grid or queries the templates table.
		/// </summary>
		private void FillItemList(PP_Folder SelectedFolder)
		{
			try
			{
				Loading = true;
				gridItems.DataRows.Clear();

				// Rights is kept for the context menu and its handlers.
				Rights = SelectedFolder.GetFolderRights();

				// buttons
				btnNew.Enabled = Rights.View && Rights.Create && !(SelectedFolder.ParentID == -1);
				btnNewFolder.Enabled = Rights.Owner;

				// The grid is emptied and disabled when the View right is missing or the selected
				// node is the root (image index 2).
				if(!Rights.View || treeviewItems.SelectedItem.ImageIndex > 1)
				{
					gridItems.DataRows.Clear();
					gridItems.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
					gridItems.Enabled = false;
				}
				else
				{
					Xceed.Grid.DataRow NodeRow = null;
					gridItems.ResetBackColor();
					gridItems.Enabled = true;
					// Each Data4 open is followed by a check of the codebase error code; on error
					// a data-error dialog is shown and the method returns.
					Data4 tbl = new Data4(SelectedFolder.Component.Computer.Codebase, "PP4_TEMPLATES");
					if (Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError ex_dlg = new frmDataError(Folder.Component.Computer.Codebase);
						ex_dlg.ShowDialog();
						ex_dlg.Dispose();
						return;
					}
					gridItems.BeginInit();
					Field4 fldId = new Field4(tbl, "TMPL_ID");
					Field4 fldName = new Field4(tbl, "NAME");
					Field4 fldDesc = new Field4(tbl, "DESC");
					Relate4set relset = new Relate4set(tbl);
					// Builds the filter from the folder id and the type; for example, folder 7
					// with "TAG" gives FOLDER_ID=7.AND.TYPE=2.
					if(TemplateType.Equals("EMAIL"))
						relset.querySet("FOLDER_ID=" + SelectedFolder.FolderID.ToString() + ".AND.TYPE=1");
					else if(TemplateType.Equals("TAG"))
						relset.querySet("FOLDER_ID=" + SelectedFolder.FolderID.ToString() + ".AND.TYPE=2");
					else
						relset.querySet("FOLDER_ID=" + SelectedFolder.FolderID.ToString() + ".AND.TYPE=3");
					// Walks the query result from the top until eof() returns nonzero, advancing
					// one record at a time.
					relset.top();
					while (relset.eof() == 0)
					{
						// Records flagged as deleted are skipped.
						if (tbl.deleted() == 0)
						{
							Xceed.Grid.DataRow row = gridItems.DataRows.AddNew();
							if(TemplateType.Equals("EMAIL"))
								row.Cells["IMAGE"].Value = 0;
							else if (TemplateType.Equals("TAG"))
								row.Cells["IMAGE"].Value = 1;
							else
								row.Cells["IMAGE"].Value = 2;
							row.Cells["NAME"].Value = fldName.str();
							if(TemplateType.Equals("EMAIL"))
								row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_NOTIFICATION");
							else if (TemplateType.Equals("TAG"))
								row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_TAG");
							else
								row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_DISCLAIMER");
							row.Cells["DESC"].Value = fldDesc.str();
							// The TMPL_ID key kept here is what SelectedItem, rename, move,
							// delete, duplicate and properties use to find the record.
							row.Tag = fldId.getInt();
							row.EndEdit();
							// Remembers the row matching the preselected id so it can be selected
							// after loading.
							if (this.PreSelectedID > 0 && this.PreSelectedID == fldId.getInt())
								NodeRow = row;
						}
						relset.skip(1);
					}
					relset.free();
					tbl.close();
					gridItems.EndInit();
					// With no matching row the selection stays empty, which keeps btnOK disabled
					// through gridItems_SelectedRowsChanged.
					gridItems.SelectedRows.Clear();
					if (NodeRow != null)
						gridItems.SelectedRows.Add(NodeRow);
					gridItems.Width = gridItems.Width + 1;
				}
				Loading = false;
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex);
				ex_dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Looks up the folder that holds PreSelectedID and, if a tree node with that folder id
		/// exists, selects it; that selection triggers the grid fill.
		/// </summary>
		private void SelectItem()
		{
			int FolderID = GetItemFolderID();
			if (FolderID > 0)
			{
				Xceed.SmartUI.Controls.TreeView.Node Node = FindFolderNode((Xceed.SmartUI.Controls.TreeView.Node)treeviewItems.Items[0], FolderID);
				if (Node != null)
					treeviewItems.SelectedItem = Node;
			}
		}

		/// <summary>
		/// Returns the FOLDER_ID of the record whose primary key is PreSelectedID, or 0 when the
		/// table cannot be opened or the key is not found.
		/// </summary>
		private int GetItemFolderID()
		{
			int FolderID = 0;
			Data4 tbl = new Data4(Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
			if (Folder.Component.Computer.Codebase.errorCode != 0)
			{
				frmDataError ex_dlg = new frmDataError(Folder.Component.Computer.Codebase);
				ex_dlg.ShowDialog();
				ex_dlg.Dispose();
				return 0;
			}
			Field4 fldFolderId = new Field4(tbl, "FOLDER_ID");
			tbl.select("TAG_PK");
			// A seek result of 0 means an exact match on the TAG_PK tag.
			if (tbl.seek(PreSelectedID) == 0)
				FolderID = fldFolderId.getInt();
			tbl.close();
			return FolderID;
		}

		/// <summary>
		/// Depth-first pre-order search: the node itself is checked before its children, and the
		/// first match is returned.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.Node FindFolderNode(Xceed.SmartUI.Controls.TreeView.Node ParentNode, int FolderID)
		{
			if(ParentNode.Tag is PP_Folder && (ParentNode.Tag as PP_Folder).FolderID == FolderID)
				return ParentNode;

			foreach (Xceed.SmartUI.Controls.TreeView.Node Node in ParentNode.Items)
			{
				Xceed.SmartUI.Controls.TreeView.Node FoundNode = FindFolderNode(Node, FolderID);
				if (FoundNode != null)
					return FoundNode;
			}
			return null;
		}

		/// <summary>
		/// Case-insensitive name check against the rows currently in the grid, skipping ExcludeRow;
		/// for example, "Reply" matches an existing "REPLY". It returns false after reporting an
		/// exception.
		/// </summary>
		private bool NameExistsInGrid(string Name, Xceed.Grid.DataRow ExcludeRow)
		{
			try
			{
				foreach (Xceed.Grid.DataRow Row in gridItems.DataRows)
				{
					if (!Row.Equals(ExcludeRow))
					{
						if (Row.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()))
							return true;
					}
				}
				return false;
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex, Folder.Component);
				ex_dlg.ShowDialog();
			}
			return false;
		}

		/// <summary>
		/// For a cell sender, that cell's row becomes the only selection and the current row. The
		/// point is then converted from cell or grid coordinates to form client coordinates.
		/// </summary>
		private void ShowItemContextMenu(object sender, System.Drawing.Point pt)
		{
			try
			{
				if (sender != null && sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell)sender;
					gridItems.SelectedRows.Clear();
					gridItems.SelectedRows.Add(cell.ParentRow);
					gridItems.CurrentRow = cell.ParentRow;

					pt = cell.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				else
				{
					pt = gridItems.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				// context menu
				contextMenuItemProperties.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
				// Each row item needs a selected row. Properties, its separator and Rename need
				// Edit; Delete, Move and the second separator need Delete; Duplicate needs both
				// Create and Edit. Refresh is always shown.
				contextMenuItemSep1.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
				contextMenuItemRename.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
				contextMenuItemDelete.Visible = gridItems.SelectedRows.Count > 0 && Rights.Delete;
				contextMenuItemDuplicate.Visible = gridItems.SelectedRows.Count > 0 && Rights.Create && Rights.Edit;
				contextMenuItemMove.Visible = gridItems.SelectedRows.Count > 0 && Rights.Delete;
				contextMenuItemSep2.Visible = gridItems.SelectedRows.Count > 0 && Rights.Delete;
				// Attaches the hidden bar to the form with zero size and hides the parent item, so
				// that only its dropdown appears, opened at the converted point.
				contextMenuBarItems.Parent = this;
				contextMenuBarItems.Dock = DockStyle.None;
				contextMenuBarItems.Left = 0;
				contextMenuBarItems.Top = 0;
				contextMenuBarItems.Width = 0;
				contextMenuBarItems.Height = 0;
				contextMenuItemParent.FitHeightToLayout = false;
				contextMenuItemParent.FitWidthToLayout = false;
				contextMenuItemParent.Visible = false;
				contextMenuBarItems.Left = pt.X;
				contextMenuBarItems.Top = pt.Y;
				contextMenuItemParent.OpenDropDown();
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex);
				ex_dlg.ShowDialog();
			}
		}

		// select item
		private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Folder nodes reload the grid. The previously marked node goes back to image 0,
				// and the new node gets image 1 only if its index is below 2, so the root is never
				// marked or remembered.
				if (treeviewItems.SelectedItem != null)
				{
					if (treeviewItems.SelectedItem.Tag is PP_Folder)
					{
						PP_Folder SelectedFolder = (PP_Folder)treeviewItems.SelectedItem.Tag;
						FillItemList(SelectedFolder);
					}
					if (LastSelectedItem != null)
						LastSelectedItem.ImageIndex = 0;
					if (treeviewItems.SelectedItem.ImageIndex < 2)
					{
						treeviewItems.SelectedItem.ImageIndex = 1;
						LastSelectedItem = (Xceed.SmartUI.Controls.TreeView.Node)treeviewItems.SelectedItem;
					}
				}
				else
				{
					// With no node selected, the grid is just emptied.
					gridItems.DataRows.Clear();
				}
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex);
				ex_dlg.ShowDialog();
			}
		}

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// OK is available only while a row is selected.
				btnOK.Enabled = gridItems.SelectedRows.Count > 0;
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex);
				ex_dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Double-clicking any data cell with a row selected accepts the dialog.
		/// </summary>
		private void celldataRowTemplate1column1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (this.gridItems.SelectedRows.Count > 0)
				{
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex);
				ex_dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Runs the folder's new-item wizard for TemplateType, and reloads the grid only when the
		/// wizard reports success.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (treeviewItems.SelectedItem != null && treeviewItems.SelectedItem.Tag is PP_Folder)
				{
					PP_Folder SelectedFolder = (PP_Folder)treeviewItems.SelectedItem.Tag;
					if (SelectedFolder.NewItemWizard(ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_CAPTION"), "", TemplateType, false))
						FillItemList(SelectedFolder);
				}
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex, Folder.Component);
				ex_dlg.ShowDialog();
			}
		}

		private void btnNewFolder_Click(object sender, System.EventArgs e)
		{
			// defaults to content folder
			PP_Folder CurrentFolder = this.Folder;
			// The selected node's Tag is cast directly to PP_Folder; with no selection, the new
			// subfolder goes under Folder.
			if (treeviewItems.SelectedItem != null)
			{
				CurrentFolder = (PP_Folder)treeviewItems.SelectedItem.Tag;
			}
			PP_Folder NewFolder = null;
			// On success, the whole tree is rebuilt from ParentFolder.
			if (CurrentFolder.CreateSubFolder(out NewFolder))
				FillFolderList(ParentFolder);
		}

		private void gridItems_KeyPress(object sender, KeyPressEventArgs e)
		{
			// init
			if (this.gridSearch == null)
			{
				// Searches the grid by the NAME column.
				this.gridSearch = new GridSearch(this.gridItems, "NAME");
			}

			// start searching
			this.gridSearch.DoSearch(e.KeyChar);
		}

		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				switch (e.KeyCode)
				{
					// context menu key
					case Keys.Apps:
						// The Apps key opens the menu at the grid's Left and Top, which
						// ShowItemContextMenu then treats as coordinates relative to the sender.
						ShowItemContextMenu(sender, new System.Drawing.Point(gridItems.Left, gridItems.Top));
						break;
				}
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex);
				ex_dlg.ShowDialog();
			}
		}

		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				switch (e.Button)
				{
					// context menu
					case System.Windows.Forms.MouseButtons.Right:
						// Only the right button opens the menu; the click point is relative to the
						// sender.
						ShowItemContextMenu(sender, new System.Drawing.Point(e.X, e.Y));
						break;
				}
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex);
				ex_dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Validates a new name in order: unchanged, empty after trimming, over 100 characters,
		/// then already used by another row (ignoring case). Each failure sets e.Cancel and
		/// returns. A valid name is written to the NAME field of the record whose key is the row's
		/// Tag.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				// do not change value twice
				if (!Loading)
				{
					Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell)sender;
					if (e.NewValue == cell.Value)
					{
						// An unchanged value cancels without touching the database.
						e.Cancel = true;
						return;
					}

					// name empty?
					if (e.NewValue.ToString().Trim().Length == 0)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}

					// max. length
					if (e.NewValue.ToString().Length > 100)
					{
						// The check counts untrimmed characters, so a 101-character name is
						// refused.
						MessageBox.Show(this, ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}

					// name already exists?
					foreach (Xceed.Grid.DataRow Row in gridItems.DataRows)
					{
						// The edited row is skipped by comparing its NAME cell to the sender;
						// renaming to "Intro" fails if another row is named "INTRO".
						if (!Row.Cells["NAME"].Equals(sender) && Row.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							e.Cancel = true;
							return;
						}
					}

					// edit item
					Data4 tbl = new Data4(Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
					if (Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError ex_dlg = new frmDataError(Folder.Component.Computer.Codebase);
						ex_dlg.ShowDialog();
						ex_dlg.Dispose();
						return;
					}
					Field4 fldName = new Field4(tbl, "NAME");
					tbl.select("TAG_PK");
					// The record is found through the TAG_PK tag, and the table is locked only
					// around the field assignment.
					if (tbl.seek(Convert.ToInt32(cell.ParentRow.Tag)) == 0)
					{
						tbl.lockAll();
						fldName.assignUnicode(e.NewValue.ToString());
						tbl.unlock();
					}
					else
					{
						// When the record is gone, the message uses the name still shown in the
						// cell.
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", cell.ParentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					tbl.close();
				}
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex, Folder.Component);
				ex_dlg.ShowDialog();
			}
		}

		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			// Turns cell navigation back off after rename editing ends, undoing what the Rename
			// handler enabled.
			gridItems.AllowCellNavigation = false;
		}

		/// <summary>
		/// Gets the property pages for TemplateType from the component descriptor and does nothing
		/// if there are none. It passes the record key as a string and reloads the grid when
		/// ItemProperties returns true.
		/// </summary>
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0)
				{
					PP_Folder SelectedFolder = (PP_Folder)treeviewItems.SelectedItem.Tag;
					System.Windows.Forms.Control[] pages = SelectedFolder.Component.ComponentDescriptor.GetItemPropertyPages(TemplateType);
					if (pages != null)
					{
						if (SelectedFolder.ItemProperties(this.FindForm(), pages, gridItems.SelectedRows[0].Tag.ToString(), ResourceUtils.GetString("PP4_TEMPLATES_PROPERTIES_CAPTION", (gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("PP4_TEMPLATES_PROPERTIES_LBLTITLE"), ResourceUtils.GetString("PP4_TEMPLATES_PROPERTIES_LBLTITLEDESC"), "", "", false))
							FillItemList(SelectedFolder);
					}
				}
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex, Folder.Component);
				ex_dlg.ShowDialog();
			}
		}

		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (Rights.Edit && gridItems.SelectedRows.Count > 0)
				{
					// Cell navigation and a writable NAME cell are needed to enter edit mode;
					// DataCellName_LeavingEdit then validates and saves the name.
					gridItems.AllowCellNavigation = true;
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					row.Cells["NAME"].ReadOnly = false;
					row.Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex, Folder.Component);
				ex_dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Copies the selected record under a unique name. It starts from the
		/// ALLFORMS_DUPLICATE_NAME text and, while that name is taken, tries
		/// ALLFORMS_DUPLICATE_ALT_NAME with ndx 1, 2, and so on. For example, if the first two
		/// candidates exist, the alternate with 2 is used.
		/// </summary>
		private void contextMenuItemDuplicate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0 && Rights.Create)
				{
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					int ndx = 1;
					string name = ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", (gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString());
					while (NameExistsInGrid(name, (Xceed.Grid.DataRow)gridItems.SelectedRows[0]))
					{
						name = ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME", (gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString(), ndx.ToString());
						ndx++;
					}

					// The progress form is closed on both the failure path and the success path.
					ProgressFormEx progress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
					// Copies the record matching TMPL_ID and overrides the listed field/value
					// pairs: a new key from GetNextPKEx, the chosen name, and creation and
					// last-modified stamps in yyyyMMddHHmmss format with the current user.
					if (DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase, "PP4_TEMPLATES",
						"TMPL_ID=" + row.Tag.ToString(),
						new object[] { "TMPL_ID", DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID").ToString(),
										"NAME", name,
										"C_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"),
										"C_USER", Folder.Component.Computer.User.Username,
										"LM_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"),
										"LM_USER", Folder.Component.Computer.User.Username }) == false)
					{
						progress.CloseIt();
						MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write template entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					progress.CloseIt();

					// refresh
					if (treeviewItems.SelectedItem.Tag != null && treeviewItems.SelectedItem.Tag is PP_Folder)
					{
						// Reloads so that the new record appears with its new key.
						FillItemList((PP_Folder)treeviewItems.SelectedItem.Tag);
					}
				}
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex, Folder.Component);
				ex_dlg.ShowDialog();
			}
		}

		private void contextMenuItemMove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (Rights.Delete && gridItems.SelectedRows.Count > 0)
				{
					// Requires the Delete right because the record leaves this folder.
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmMoveToFolder dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmMoveToFolder(Folder, true);
					if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
						// Refuses the move when the destination folder already has a record with
						// this name, checked by the flag passed to RowExistsInTable.
						if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "NAME", row.Cells["NAME"].Value.ToString(), true, "FOLDER_ID", dlg.DestinationFolder.FolderID))
						{
							MessageBox.Show(this, ResourceUtils.GetString("FRM_MAINFORM_DRAGDROP_ERROR_ITEMEXISTSINFOLDER", row.Cells["NAME"].Value.ToString(), dlg.DestinationFolder.Name), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						// edit item
						Data4 tbl = new Data4(Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
						if (Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError ex_dlg = new frmDataError(Folder.Component.Computer.Codebase);
							ex_dlg.ShowDialog();
							ex_dlg.Dispose();
							return;
						}
						Field4 fldFolderID = new Field4(tbl, "FOLDER_ID");
						tbl.select("TAG_PK");
						if (tbl.seek(Convert.ToInt32(row.Tag)) == 0)
						{
							tbl.lockAll();
							// Only FOLDER_ID changes; the row is removed from the grid only when
							// the record was found and updated.
							fldFolderID.assignInt(dlg.DestinationFolder.FolderID);
							tbl.unlock();
							// delete from grid
							row.Remove();
						}
						else
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", row.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						tbl.close();
					}
				}
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex, Folder.Component);
				ex_dlg.ShowDialog();
			}
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// loading data?
				if (Loading)
					return;

				// Deletion is ignored while a reload is running, and it needs both a selected row
				// and the Delete right.
				if (gridItems.SelectedRows.Count > 0 && Rights.Delete)
				{
					// delete item immediately
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					// The confirmation defaults to No; the record is deleted by its TAG_PK key,
					// and the grid is then reloaded from the table.
					if (MessageBox.Show(this, ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_DELETE_CONFIRM", row.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TAG_PK", Convert.ToInt32(row.Tag));
						row.Remove();

						// reload
						if (treeviewItems.SelectedItem.Tag != null && treeviewItems.SelectedItem.Tag is PP_Folder)
						{
							FillItemList((PP_Folder)treeviewItems.SelectedItem.Tag);
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException ex_dlg = new frmException(ex, Folder.Component);
				ex_dlg.ShowDialog();
			}
		}

		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Reloads the grid for the selected folder node; it reads SelectedItem without a null
			// check.
			if (treeviewItems.SelectedItem.Tag != null && treeviewItems.SelectedItem.Tag is PP_Folder)
			{
				FillItemList((PP_Folder)treeviewItems.SelectedItem.Tag);
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Without a selection, the dialog stays open.
			if (this.gridItems.SelectedRows.Count == 0)
				return;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog.
			HelpUtils.ShowHelp(this, "SelectTemplate.htm");
		}
	}
}
