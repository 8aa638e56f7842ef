/*
 * Lets the user pick filter records of type 3 as a rule condition and stores the choice as a
 * pipe-separated string of filter IDs. A folder tree on the left chooses which folder's filters
 * fill the available grid, and a second grid holds the filters already chosen. SetData fills the
 * selected grid from the ID string, builds the tree and selects its first node; the tree's change
 * handler then fills the available grid and leaves out every ID still in the selected grid.
 * GetData reads the IDs back out of the selected grid. A context menu stores the grid it opened on
 * in contextMenuBarItems.Tag, and the rename, move, duplicate, delete and properties handlers read
 * that tag and write straight to the PP4_FILTERS and PP4_FILTER_ELEMS tables.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using CodeBase;
using Xceed.Editors;
using Xceed.Utils;
using Xceed.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Rule condition page for choosing the sender filters a message is matched against.
	/// </summary>
	public class ucCondSenderInFilter : ucBaseRuleDialog
	{
		private PictureBox picCategory;
		private PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelAvail;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colAvailName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.Column colAvailDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.GridControl gridAvailable;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.DataRow dataRowTemplate2;
		private Xceed.Grid.Column colSelName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRowTemplate2column1;
		private Xceed.Grid.Column colSelDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
		private Xceed.Grid.DataCell celldataRowTemplate2column11;
		private System.Windows.Forms.Panel panelSel;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtonsTop;
		private System.Windows.Forms.Panel panelButtonsLeft;
		private System.Windows.Forms.Panel panelButtonsRight;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Grid.GridControl gridSelected;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colSelImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell celldataRowTemplate2column12;
		private Xceed.Grid.Column colAvailImage;
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ImageList imagelistTree;
		private System.Windows.Forms.Splitter splitter1;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Editors.WinButton btnAddOne;
		private Xceed.Editors.WinButton btnDelOne;
		private Xceed.Editors.WinPanel winPanel3;
		private System.Windows.Forms.Label lblFolders;
		private Xceed.Editors.WinButton btnNewFolder;
		private Xceed.Editors.WinPanel winPanel4;
		private System.Windows.Forms.Label lblAvail;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinPanel winPanel5;
		private System.Windows.Forms.Label lblSel;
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
		private System.Windows.Forms.ToolTip toolTip;
		private BaseCondition Condition = null;
		/// <summary>
		/// Tree node that currently shows the highlight icon (image index 1);
		/// treeviewItems_SelectedItemChanged sets it back to 0 before highlighting the next node,
		/// so only one folder is marked as current.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.Node				LastSelectedItem = null;
		/// <summary>
		/// Parent folder of the filter component, set by SetData. The rename, move, duplicate and
		/// delete handlers take the CodeBase connection from it, and btnNewFolder_Click rebuilds
		/// the tree from it. It stays null until SetData finds the component.
		/// </summary>
		private Utils.PP_Folder Folder					      = null;
		/// <summary>
		/// Set while FillItemList adds rows to the available grid; DataCellName_LeavingEdit and
		/// contextMenuItemDelete_Click return at once while it is true, so they ignore events
		/// raised during a reload.
		/// </summary>
		private bool Loading							      = false;

		/// <summary>
		/// Type-ahead helpers for the two grids. The KeyPress handlers create each one on its first
		/// key press and reuse it for every later key.
		/// </summary>
		private Utils.GridSearch							  gridAvailableSearch = null;
		private Utils.GridSearch							  gridSelectedSearch = null;
		
		/// <summary>
		/// Builds the designer controls, then applies the shared font and the saved control size,
		/// then replaces the placeholder designer texts with localized strings. Any exception is
		/// shown in the exception dialog and not rethrown, so the control can still be created with
		/// only part of its setup done.
		/// </summary>
		public ucCondSenderInFilter(BaseCondition condition) :
			base()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// These calls run after InitializeComponent, so their font and size are applied on
				// top of the values the designer set.
				Resources.ResourceUtils.UpdateFont(this);
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.Condition = condition;

				lblFolders.Text			= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINFILTER_LBLFOLDERS");
				lblAvail.Text			= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINFILTER_LBLAVAILABLE");

				// IMAGE holds an index into imagelistItems, and the viewer draws that index as an
				// icon. Every row this control builds either sets it to 0 or copies it from
				// another row.
				colAvailImage.CellViewer	= new Xceed.Grid.ImageViewer(this.imagelistItems);

				colAvailName.Title			= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINFILTER_COLNAME");
				colAvailDesc.Title			= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINFILTER_COLDESC");

				lblSel.Text					= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINFILTER_LBLSELECTED");

				colSelImage.CellViewer		= new Xceed.Grid.ImageViewer(this.imagelistItems);

				colSelName.Title			= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINFILTER_COLNAME");
				colSelDesc.Title			= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINFILTER_COLDESC");


				// Update context menu texts
				this.contextMenuItemProperties.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				this.contextMenuItemRename.Text		= Resources.ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				this.contextMenuItemDelete.Text		= Resources.ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemDuplicate.Text	= Resources.ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
				this.contextMenuItemMove.Text		= Resources.ResourceUtils.GetString("ALLFORMS_MENU_MOVE");
				this.contextMenuItemRefresh.Text	= Resources.ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				this.btnNew.Text					= Resources.ResourceUtils.GetString("BTN_NEW");
				this.btnNewFolder.Text				= Resources.ResourceUtils.GetString("BTN_NEW");

				// Update tool tips
				toolTip.SetToolTip(btnNew, Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINFILTER_TOOLTIP_NEWITEM"));
				toolTip.SetToolTip(btnNewFolder, Resources.ResourceUtils.GetString("ALLFORMS_TOOLTIP_NEWFOLDER"));
			}
			catch (System.Exception Ex)
			{
				Utils.frmException frmEx = new Utils.frmException(Ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// When disposing, saves the current size through LayoutUtils before the designer
		/// components are released, which mirrors the load in the constructor. Errors go to the
		/// exception dialog and are not thrown.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (System.Exception Ex)
			{
				Utils.frmException frmEx = new Utils.frmException(Ex);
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
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondSenderInFilter));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelAvail = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridAvailable = new Xceed.Grid.GridControl();
			this.colAvailName = new Xceed.Grid.Column();
			this.colAvailDesc = new Xceed.Grid.Column();
			this.colAvailImage = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.winPanel4 = new Xceed.Editors.WinPanel();
			this.lblAvail = new System.Windows.Forms.Label();
			this.btnNew = new Xceed.Editors.WinButton();
			this.column2 = new Xceed.Grid.Column();
			this.gridSelected = new Xceed.Grid.GridControl();
			this.colSelName = new Xceed.Grid.Column();
			this.colSelDesc = new Xceed.Grid.Column();
			this.colSelImage = new Xceed.Grid.Column();
			this.dataRowTemplate2 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column12 = new Xceed.Grid.DataCell();
			this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
			this.panelSel = new System.Windows.Forms.Panel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.winPanel5 = new Xceed.Editors.WinPanel();
			this.lblSel = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnDelOne = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnAddOne = new Xceed.Editors.WinButton();
			this.panelButtonsTop = new System.Windows.Forms.Panel();
			this.panelButtonsLeft = new System.Windows.Forms.Panel();
			this.panelButtonsRight = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(components);
			this.panel4 = new System.Windows.Forms.Panel();
			this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(components);
			this.imagelistTree = new System.Windows.Forms.ImageList(components);
			this.winPanel3 = new Xceed.Editors.WinPanel();
			this.lblFolders = new System.Windows.Forms.Label();
			this.btnNewFolder = new Xceed.Editors.WinButton();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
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
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelAvail.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.winPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			this.panelSel.SuspendLayout();
			this.winPanel2.SuspendLayout();
			this.winPanel5.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
			this.winPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(20, 248);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 284);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelAvail
			// 
			this.panelAvail.Controls.Add(this.winPanel1);
			this.panelAvail.Controls.Add(this.winPanel4);
			this.panelAvail.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAvail.Location = new System.Drawing.Point(152, 24);
			this.panelAvail.Name = "panelAvail";
			this.panelAvail.Size = new System.Drawing.Size(264, 316);
			this.panelAvail.TabIndex = 18;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Bump;
			this.winPanel1.Controls.Add(this.gridAvailable);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 20);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(264, 296);
			this.winPanel1.TabIndex = 20;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Whidbey;
			// 
			// gridAvailable
			// 
			this.gridAvailable.AllowCellNavigation = false;
			this.gridAvailable.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridAvailable.Columns.Add(this.colAvailName);
			this.gridAvailable.Columns.Add(this.colAvailDesc);
			this.gridAvailable.Columns.Add(this.colAvailImage);
			this.gridAvailable.DataRowTemplate = this.dataRowTemplate1;
			this.gridAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAvailable.FixedColumnSplitter.Visible = false;
			this.gridAvailable.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridAvailable.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridAvailable.GridLineColor = System.Drawing.Color.Transparent;
			this.gridAvailable.Location = new System.Drawing.Point(0, 0);
			this.gridAvailable.Name = "gridAvailable";
			this.gridAvailable.ReadOnly = true;
			this.gridAvailable.RowSelectorPane.Visible = false;
			this.gridAvailable.ShowFocusRectangle = false;
			this.gridAvailable.Size = new System.Drawing.Size(262, 294);
			this.gridAvailable.TabIndex = 19;
			this.gridAvailable.UIStyle = Xceed.UI.UIStyle.Whidbey;
			this.gridAvailable.SelectedRowsChanged += new System.EventHandler(this.gridAvailable_SelectedRowsChanged);
			this.gridAvailable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.gridAvailable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.gridAvailable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridAvailable_KeyPress);
			// 
			// colAvailName
			// 
			this.colAvailName.VisibleIndex = 1;
			this.colAvailName.Initialize("NAME", typeof(string));
			// 
			// colAvailDesc
			// 
			this.colAvailDesc.VisibleIndex = 2;
			this.colAvailDesc.Width = 200;
			this.colAvailDesc.Initialize("DESC", typeof(string));
			// 
			// colAvailImage
			// 
			this.colAvailImage.CanBeSorted = false;
			this.colAvailImage.Title = "";
			this.colAvailImage.VisibleIndex = 0;
			this.colAvailImage.Width = 18;
			this.colAvailImage.Initialize("IMAGE", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.celldataRowTemplate1column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column1.EditLeft += new EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column11.Initialize("DESC");
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column12.Initialize("IMAGE");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column11.Initialize("DESC");
			this.cellcolumnManagerRow1column12.Initialize("IMAGE");
			// 
			// winPanel4
			// 
			this.winPanel4.Controls.Add(this.lblAvail);
			this.winPanel4.Controls.Add(this.btnNew);
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel4.Location = new System.Drawing.Point(0, 0);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(264, 20);
			this.winPanel4.TabIndex = 22;
			this.winPanel4.UIStyle = Xceed.UI.UIStyle.Whidbey;
			// 
			// lblAvail
			// 
			this.lblAvail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAvail.Location = new System.Drawing.Point(0, 0);
			this.lblAvail.Name = "lblAvail";
			this.lblAvail.Size = new System.Drawing.Size(184, 20);
			this.lblAvail.TabIndex = 11;
			this.lblAvail.Text = "avail items:";
			this.lblAvail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(184, 0);
			this.btnNew.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(80, 20);
			this.btnNew.TabIndex = 1;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// column2
			// 
			this.column2.VisibleIndex = 2147483647;
			this.column2.Initialize("column2", typeof(string));
			// 
			// gridSelected
			// 
			this.gridSelected.AllowCellNavigation = false;
			this.gridSelected.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridSelected.Columns.Add(this.colSelName);
			this.gridSelected.Columns.Add(this.colSelDesc);
			this.gridSelected.Columns.Add(this.colSelImage);
			this.gridSelected.DataRowTemplate = this.dataRowTemplate2;
			this.gridSelected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSelected.FixedColumnSplitter.Visible = false;
			this.gridSelected.FixedHeaderRows.Add(this.columnManagerRow2);
			this.gridSelected.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridSelected.GridLineColor = System.Drawing.Color.Transparent;
			this.gridSelected.Location = new System.Drawing.Point(0, 0);
			this.gridSelected.Name = "gridSelected";
			this.gridSelected.ReadOnly = true;
			this.gridSelected.RowSelectorPane.Visible = false;
			this.gridSelected.ShowFocusRectangle = false;
			this.gridSelected.Size = new System.Drawing.Size(298, 294);
			this.gridSelected.TabIndex = 19;
			this.gridSelected.UIStyle = Xceed.UI.UIStyle.Whidbey;
			this.gridSelected.SelectedRowsChanged += new System.EventHandler(this.gridSelected_SelectedRowsChanged);
			this.gridSelected.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.gridSelected.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.gridSelected.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridSelected_KeyPress);
			// 
			// colSelName
			// 
			this.colSelName.VisibleIndex = 1;
			this.colSelName.Initialize("NAME", typeof(string));
			// 
			// colSelDesc
			// 
			this.colSelDesc.VisibleIndex = 2;
			this.colSelDesc.Width = 200;
			this.colSelDesc.Initialize("DESC", typeof(string));
			// 
			// colSelImage
			// 
			this.colSelImage.CanBeSorted = false;
			this.colSelImage.Title = "";
			this.colSelImage.VisibleIndex = 0;
			this.colSelImage.Width = 18;
			this.colSelImage.Initialize("IMAGE", typeof(int));
			// 
			// dataRowTemplate2
			// 
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column11);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column12);
			this.celldataRowTemplate2column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate2column1.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column1.EditLeft += new EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate2column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column1.Initialize("NAME");
			this.celldataRowTemplate2column11.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column11.Initialize("DESC");
			this.celldataRowTemplate2column12.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column12.Initialize("IMAGE");
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.AllowColumnReorder = false;
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
			this.columnManagerRow2.Height = 16;
			this.cellcolumnManagerRow2column1.Initialize("NAME");
			this.cellcolumnManagerRow2column11.Initialize("DESC");
			this.cellcolumnManagerRow2column12.Initialize("IMAGE");
			// 
			// panelSel
			// 
			this.panelSel.Controls.Add(this.winPanel2);
			this.panelSel.Controls.Add(this.winPanel5);
			this.panelSel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSel.Location = new System.Drawing.Point(484, 24);
			this.panelSel.Name = "panelSel";
			this.panelSel.Size = new System.Drawing.Size(300, 316);
			this.panelSel.TabIndex = 20;
			// 
			// winPanel2
			// 
			this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Bump;
			this.winPanel2.Controls.Add(this.gridSelected);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(0, 20);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(300, 296);
			this.winPanel2.TabIndex = 21;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Whidbey;
			// 
			// winPanel5
			// 
			this.winPanel5.Controls.Add(this.lblSel);
			this.winPanel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel5.Location = new System.Drawing.Point(0, 0);
			this.winPanel5.Name = "winPanel5";
			this.winPanel5.Size = new System.Drawing.Size(300, 20);
			this.winPanel5.TabIndex = 28;
			this.winPanel5.UIStyle = Xceed.UI.UIStyle.Whidbey;
			// 
			// lblSel
			// 
			this.lblSel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSel.Location = new System.Drawing.Point(0, 0);
			this.lblSel.Name = "lblSel";
			this.lblSel.Size = new System.Drawing.Size(300, 20);
			this.lblSel.TabIndex = 11;
			this.lblSel.Text = "sel items:";
			this.lblSel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnDelOne);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnAddOne);
			this.panelButtons.Controls.Add(this.panelButtonsTop);
			this.panelButtons.Controls.Add(this.panelButtonsLeft);
			this.panelButtons.Controls.Add(this.panelButtonsRight);
			this.panelButtons.Controls.Add(this.picCategory);
			this.panelButtons.Controls.Add(this.picCaption);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtons.Location = new System.Drawing.Point(416, 24);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(68, 316);
			this.panelButtons.TabIndex = 21;
			this.panelButtons.SizeChanged += new System.EventHandler(this.panelButtons_SizeChanged);
			// 
			// btnDelOne
			// 
			this.btnDelOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDelOne.Enabled = false;
			this.btnDelOne.Image = ((System.Drawing.Image)(resources.GetObject("btnDelOne.Image")));
			this.btnDelOne.Location = new System.Drawing.Point(4, 102);
			this.btnDelOne.Margins = new Xceed.Editors.Margins(0, 0, 1, 0);
			this.btnDelOne.Name = "btnDelOne";
			this.btnDelOne.Size = new System.Drawing.Size(60, 30);
			this.btnDelOne.TabIndex = 19;
			this.btnDelOne.UIStyle = Xceed.UI.UIStyle.Whidbey;
			this.btnDelOne.Click += new System.EventHandler(this.btnDelOne_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsSep1.Location = new System.Drawing.Point(4, 98);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(60, 4);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnAddOne
			// 
			this.btnAddOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAddOne.Enabled = false;
			this.btnAddOne.Image = ((System.Drawing.Image)(resources.GetObject("btnAddOne.Image")));
			this.btnAddOne.Location = new System.Drawing.Point(4, 68);
			this.btnAddOne.Margins = new Xceed.Editors.Margins(0, 0, 1, 0);
			this.btnAddOne.Name = "btnAddOne";
			this.btnAddOne.Size = new System.Drawing.Size(60, 30);
			this.btnAddOne.TabIndex = 18;
			this.btnAddOne.UIStyle = Xceed.UI.UIStyle.Whidbey;
			this.btnAddOne.Click += new System.EventHandler(this.btnAddOne_Click);
			// 
			// panelButtonsTop
			// 
			this.panelButtonsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop.Location = new System.Drawing.Point(4, 0);
			this.panelButtonsTop.Name = "panelButtonsTop";
			this.panelButtonsTop.Size = new System.Drawing.Size(60, 68);
			this.panelButtonsTop.TabIndex = 0;
			// 
			// panelButtonsLeft
			// 
			this.panelButtonsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonsLeft.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsLeft.Name = "panelButtonsLeft";
			this.panelButtonsLeft.Size = new System.Drawing.Size(4, 316);
			this.panelButtonsLeft.TabIndex = 2;
			// 
			// panelButtonsRight
			// 
			this.panelButtonsRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsRight.Location = new System.Drawing.Point(64, 0);
			this.panelButtonsRight.Name = "panelButtonsRight";
			this.panelButtonsRight.Size = new System.Drawing.Size(4, 316);
			this.panelButtonsRight.TabIndex = 3;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.treeviewItems);
			this.panel4.Controls.Add(this.winPanel3);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 24);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(148, 316);
			this.panel4.TabIndex = 22;
			// 
			// treeviewItems
			// 
			this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeviewItems.ItemsImageList = this.imagelistTree;
			this.treeviewItems.Location = new System.Drawing.Point(0, 20);
			this.treeviewItems.Name = "treeviewItems";
			this.treeviewItems.Size = new System.Drawing.Size(148, 296);
			this.treeviewItems.TabIndex = 0;
			this.treeviewItems.Text = "treeviewItems";
			this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
			// 
			// imagelistTree
			// 
			this.imagelistTree.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistTree.ImageStream")));
			this.imagelistTree.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// winPanel3
			// 
			this.winPanel3.Controls.Add(this.lblFolders);
			this.winPanel3.Controls.Add(this.btnNewFolder);
			this.winPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel3.Location = new System.Drawing.Point(0, 0);
			this.winPanel3.Name = "winPanel3";
			this.winPanel3.Size = new System.Drawing.Size(148, 20);
			this.winPanel3.TabIndex = 27;
			this.winPanel3.UIStyle = Xceed.UI.UIStyle.Whidbey;
			// 
			// lblFolders
			// 
			this.lblFolders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFolders.Location = new System.Drawing.Point(0, 0);
			this.lblFolders.Name = "lblFolders";
			this.lblFolders.Size = new System.Drawing.Size(68, 20);
			this.lblFolders.TabIndex = 12;
			this.lblFolders.Text = "folders:";
			this.lblFolders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnNewFolder
			// 
			this.btnNewFolder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnNewFolder.Image")));
			this.btnNewFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNewFolder.Location = new System.Drawing.Point(68, 0);
			this.btnNewFolder.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
			this.btnNewFolder.Name = "btnNewFolder";
			this.btnNewFolder.Size = new System.Drawing.Size(80, 20);
			this.btnNewFolder.TabIndex = 0;
			this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(148, 24);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 316);
			this.splitter1.TabIndex = 23;
			this.splitter1.TabStop = false;
			// 
			// textEditor1.TemplateControl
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
			// textEditor2.TemplateControl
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
			// numericEditor1.TemplateControl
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
			// textEditor3.TemplateControl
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
			// textEditor4.TemplateControl
			// 
			this.textEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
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
			// numericEditor2.TemplateControl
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
			this.numericEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					  this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(784, 24);
			this.contextMenuBarItems.TabIndex = 109;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Whidbey;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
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
			// ucCondSenderInFilter
			//
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelSel);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelAvail);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucCondSenderInFilter";
			this.Size = new System.Drawing.Size(784, 340);
			this.Resize += new System.EventHandler(this.ucCondMsgLanguage_Resize);
			this.panelAvail.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.winPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			this.panelSel.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.winPanel5.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
			this.winPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region overrides

		/// <summary>
		/// Returns the image stored in picCaption. InitializeComponent makes that picture box
		/// invisible, so it is never drawn on this control.
		/// </summary>
		public override System.Drawing.Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}

		public override System.Drawing.Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}

		/// <summary>
		/// Always reports 700 by 400, whatever the control's actual size.
		/// </summary>
		public override System.Drawing.Size MinimumSize
		{
			get
			{
				return new System.Drawing.Size(700, 400);
			}
		}

		/// <summary>
		/// Data is a pipe-separated list of filter IDs, for example "5|12". The Folder parameter
		/// hides the field of the same name; the field is set to the parent folder of the
		/// "PPE_FILTERS.DLL" component, not to the argument. If the computer has no such component,
		/// nothing is loaded.
		/// </summary>
		public override void SetData(Utils.PP_Folder Folder, string Data)
		{
			Utils.PP_Component filterComponent = Folder.Component.Computer.GetComponent("PPE_FILTERS.DLL");

			if (filterComponent != null)
			{
				// The selected grid must be filled before the tree is built. Selecting the first
				// node leads to FillItemList, which reads the selected IDs back from gridSelected
				// in order to keep them out of the available grid.
				this.Folder	= filterComponent.ParentFolder;

				// Create and fill the selected IDs list
				FillSelectedItemList(filterComponent.ParentFolder, CreateSelectedIDs(Data));

				// Fill folder list
				FillFolderList(filterComponent.ParentFolder);

				// Select the first tree item
				if (treeviewItems.Items.Count > 0)
				{
					// The first node is the root, which has image index 2. FillItemList therefore
					// empties and disables the available grid until the user picks a real folder.
					treeviewItems.SelectedItem	= treeviewItems.Items[0];
				}
			}
		}
		/// <summary>
		/// Walks gridSelected in row order, joining each row's PP_FolderItem ID with "|" and its
		/// NAME with ",". Two rows with IDs 5 and 12, named "A" and "B", give Data "5|12" and
		/// Description "A,B". An empty grid gives two empty strings.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data		= "";
			Description	= "";

			foreach (Xceed.Grid.DataRow row in gridSelected.DataRows)
			{
				if (Data.Length > 0)
				{
					Data	+= "|";
				}
				Data		+= ((Utils.PP_FolderItem)row.Tag).ID.ToString();

				if (Description.Length > 0)
				{
					Description	+= ",";
				}
				Description += row.Cells["NAME"].Value.ToString();
			}
		}

		/// <summary>
		/// Passes only when gridSelected has at least one row. The message box appears only when
		/// ShowMessage is true, so a caller can run the check without any UI.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			// Check if there is at least one element selected
			if (gridSelected.DataRows.Count == 0)
			{
				if (ShowMessage == true)
				{
					MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINFILTER_VALIDATION_NOOPTIONSPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Splits Data on "|", skips empty pieces and keeps only the pieces that MiscUtils.ToInt32
		/// turns into a positive number. For example, "5||12" gives {5, 12}. The ArrayList is
		/// turned into a typed int array through Type.GetType("System.Int32").
		/// </summary>
		public override int[] GetComponentIDList(Utils.PP_Folder Folder, string Data)
		{
			ArrayList	IDList	          = new ArrayList();
			int			PersistentItemID  = 0;

			foreach (string Identifier in Data.Split("|".ToCharArray()))
			{
				if (Identifier.Length > 0)
				{
					PersistentItemID = Utils.MiscUtils.ToInt32(Identifier);
					if (PersistentItemID > 0)
					{
						IDList.Add(PersistentItemID);
					}
				}
			}
			return (int[])IDList.ToArray(Type.GetType("System.Int32"));
		}

		/// <summary>
		/// Rewrites the ID list through TranslateIDs. A positive ID found as a key is replaced by
		/// its mapped value, every other non-empty piece is copied unchanged, and empty pieces are
		/// dropped. With the map {5→20}, "5|7||0" becomes "20|7|0". The lookup uses a boxed int, so
		/// the map's keys must be ints to match. It returns true in every case.
		/// </summary>
		public override bool TranslateData(Utils.PP_Folder Folder, Hashtable TranslateIDs, string OldData, out string NewData)
		{
			NewData	= "";
			int			PersistentItemID  = 0;

			foreach (string Identifier in OldData.Split("|".ToCharArray()))
			{
				if (Identifier.Length > 0)
				{
					PersistentItemID = Utils.MiscUtils.ToInt32(Identifier);
					if (PersistentItemID > 0)
					{
						if (TranslateIDs.ContainsKey(PersistentItemID))
						{
							if (NewData.Length > 0)
							{
								NewData	+= "|";
							}
							NewData	+= TranslateIDs[PersistentItemID].ToString();
						}
						else
						{
							if (NewData.Length > 0)
							{
								NewData	+= "|";
							}
							NewData	+= Identifier;
						}
					}
					else
					{
						if (NewData.Length > 0)
						{
							NewData	+= "|";
						}
						NewData	+= Identifier;
					}
				}
			}
			return true;
		}

		#endregion

		#region internal functions

		/// <summary>
		/// Retrieve all folders and create the TreeView
		/// </summary>
		/// <param name="componentFolder">Current Folder</param>
		private void FillFolderList(Utils.PP_Folder componentFolder)
		{
			// Suspend layout operation when loading large data.
			treeviewItems.SuspendUpdate();

			// Clear tree
			treeviewItems.Items.Clear();

			// Create Predefined Filter folder
			Xceed.SmartUI.Controls.TreeView.Node	folderNode	= new Xceed.SmartUI.Controls.TreeView.Node();
			// The root node stands for the filter component's folder and uses image index 2.
			// treeviewItems_SelectedItemChanged never changes that index, and FillItemList
			// disables the available grid for it.
			folderNode.Text								        = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINFILTER_PREDEFINED_FILTERCAPTION");
			folderNode.Tag								        = componentFolder;
			folderNode.ImageIndex                               = 2;
			treeviewItems.Items.Add(folderNode);

			// Create Predefined Filters Folder
			if (componentFolder.Component.Computer.LicenseType == Utils.PP_LicenseTypeEnum.Enterprise ||
				componentFolder.Component.Computer.LicenseType == Utils.PP_LicenseTypeEnum.AntiSpam ||
				componentFolder.Component.Computer.LicenseType == Utils.PP_LicenseTypeEnum.DisclaimersAndAntiSpam)
			{
				// Added only for the three license types tested above. It carries the same folder
				// as the root but has image index 0, so FillItemList does list items for it.
				Xceed.SmartUI.Controls.TreeView.Node	predefFolderNode	= new Xceed.SmartUI.Controls.TreeView.Node();
				predefFolderNode.Text										= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINFILTER_PREDEFINED_FOLDERNAME");
				predefFolderNode.Tag										= componentFolder;
				predefFolderNode.ImageIndex						            = 0;
				folderNode.Items.Add(predefFolderNode);
			}

			// Create Workspace Folders and its subfolders
			foreach (Xceed.SmartUI.Controls.TreeView.Node subFolderNode in componentFolder.FolderNode.Items)
			{
				// Each folder node below the component's own folder node is mirrored, recursively,
				// under the root.
				FillSubFolderList(subFolderNode, folderNode);
			}

			// Resume suspended layout operations.
			treeviewItems.ResumeUpdate();
		}

		/// <summary>
		/// Copies parentNode and its whole subtree into treeviewItems, keeping Text and Tag but
		/// always setting image index 0. When createUnderNode is null, the copy becomes a top-level
		/// node. The source nodes are only read, never moved.
		/// </summary>
		private void FillSubFolderList(Xceed.SmartUI.Controls.TreeView.Node parentNode, Xceed.SmartUI.Controls.TreeView.Node createUnderNode)
		{
			Xceed.SmartUI.Controls.TreeView.Node	newFolderNode	= new Xceed.SmartUI.Controls.TreeView.Node();
			newFolderNode.Text										= parentNode.Text;
			newFolderNode.ImageIndex                                = 0;
			newFolderNode.Tag										= parentNode.Tag;

			if (createUnderNode == null)
			{
				treeviewItems.Items.Add(newFolderNode);
			}
			else
			{
				createUnderNode.Items.Add(newFolderNode);
			}

			foreach (Xceed.SmartUI.Controls.TreeView.Node subFolderNode in parentNode.Items)
			{
				FillSubFolderList(subFolderNode, newFolderNode);
			}
		}
		/// <summary>
		/// Fill selection list with items found in the folder
		/// </summary>
		/// <param name="currentFolder">Current Folder</param>
		/// <param name="selectedIDs">The selected IDs</param>
		private void FillItemList(Utils.PP_Folder currentFolder, Utils.PP_SelectedItems selectedIDs)
		{
			try
			{
				// The listed folder's rights set the buttons. New needs View and Create rights on
				// a folder whose ParentID is not -1. New Folder needs the Owner right, and the
				// selected node's text must differ from the localized predefined-folder name.
				Utils.PP_FolderRights  FolderRights	= currentFolder.GetFolderRights();

				btnNew.Enabled						= (FolderRights.View == true && FolderRights.Create == true && !(currentFolder.ParentID == -1));
				btnNewFolder.Enabled				= (FolderRights.Owner == true && treeviewItems.SelectedItem.Text.
					Equals(Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEINFILTER_PREDEFINED_FOLDERNAME"))== false);

				// Without the View right, or for a node whose image index is above 1 (the root),
				// the grid is emptied and disabled and no query is run.
				if (FolderRights.View == false || treeviewItems.SelectedItem.ImageIndex > 1)
				{
					gridAvailable.DataRows.Clear();
					gridAvailable.BackColor	= Color.FromKnownColor(KnownColor.Window);
					gridAvailable.Enabled	= false;
				}
				else
				{
					// Loading stays true for the whole reload so the edit and delete handlers
					// ignore anything raised while rows are added.
					Loading					= true;
					gridAvailable.ResetBackColor();
					gridAvailable.Enabled	= true;

					// CodeBase reports a failed open through errorCode. When it is not zero, the
					// error dialog is shown and the method returns before the grid is touched.
					Data4	tablePP4_FILTERS	= new Data4(currentFolder.Component.Computer.Codebase, "PP4_FILTERS");
					if (currentFolder.Component.Computer.Codebase.errorCode != 0)
					{
						Utils.frmDataError DataError = new Utils.frmDataError(currentFolder.Component.Computer.Codebase);
						DataError.ShowDialog();
						DataError.Dispose();
						return;
					}

					gridAvailable.DataRows.Clear();

					gridAvailable.BeginInit();
					Field4	fldID			= new CodeBase.Field4(tablePP4_FILTERS, "FLT_ID");
					Field4	fldType			= new CodeBase.Field4(tablePP4_FILTERS, "TYPE");
					Field4	fldName			= new CodeBase.Field4(tablePP4_FILTERS, "NAME");
					Field4	fldDesc			= new CodeBase.Field4(tablePP4_FILTERS, "DESC");
					Field4	fldData			= new CodeBase.Field4(tablePP4_FILTERS, "FOLDER_ID");

					Relate4set	rSet	= new Relate4set(tablePP4_FILTERS);

					// Lists type 3 records of this folder; a folder whose ParentID is -1 is
					// queried as FOLDER_ID 0. A folder with ID 7 and a parent gives
					// "FOLDER_ID=7.AND.TYPE=3".
					rSet.querySet("FOLDER_ID=" + (currentFolder.ParentID != -1 ? currentFolder.FolderID.ToString() : "0") + ".AND.TYPE=3");
					rSet.top();
					while(rSet.eof() == 0)
					{
						// Records flagged as deleted and the record with ID 1100003 are skipped.
						// IDs already in selectedIDs are skipped below, so a filter never appears
						// in both grids at once.
						if (tablePP4_FILTERS.deleted() == 0 && fldID.getInt() != 1100003)
						{
							Xceed.Grid.DataRow	row	= null;

							if (selectedIDs.GetByID(fldID.getInt()) == null)
							{
								row					= gridAvailable.DataRows.AddNew();
								row.Cells["IMAGE"].Value	= 0;
								row.Cells["NAME"].Value		= fldName.str();
								row.Cells["DESC"].Value		= fldDesc.str();
								// The tag pairs the listed folder with the ID as a string;
								// GetData, the move buttons and the context menu handlers read it
								// back.
								row.Tag						= new Utils.PP_FolderItem(currentFolder, fldID.getInt().ToString());
								row.EndEdit();
							}
						}
						rSet.skip(1);
					}
					rSet.free();
					tablePP4_FILTERS.close();
					gridAvailable.EndInit();
					gridAvailable.Width += 1;

					Loading = false;
				}
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Fill selection list with items found in the folder
		/// </summary>
		/// <param name="currentFolder">Current Folder</param>
		/// <param name="selectedIDs">The selected IDs</param>
		private void FillSelectedItemList(Utils.PP_Folder currentFolder, Utils.PP_SelectedItems selectedIDs)
		{
			// Unlike FillItemList, scans the whole PP4_FILTERS table with no folder query and adds
			// every type 3 record whose ID is in selectedIDs. Rows therefore appear in table
			// order, not in the order of the Data string. IDs with no matching record are silently
			// dropped and so disappear from the next GetData.
			try
			{
				Data4	tablePP4_FILTERS		= new Data4(currentFolder.Component.Computer.Codebase, "PP4_FILTERS");
				if (currentFolder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError DataError = new Utils.frmDataError(currentFolder.Component.Computer.Codebase);
					DataError.ShowDialog();
					DataError.Dispose();
					return;
				}

				gridSelected.DataRows.Clear();

				gridSelected.BeginInit();
				Field4	fldID	= new CodeBase.Field4(tablePP4_FILTERS, "FLT_ID");
				Field4	fldType	= new CodeBase.Field4(tablePP4_FILTERS, "TYPE");
				Field4	fldName	= new CodeBase.Field4(tablePP4_FILTERS, "NAME");
				Field4	fldDesc	= new CodeBase.Field4(tablePP4_FILTERS, "DESC");
				Field4	fldData	= new CodeBase.Field4(tablePP4_FILTERS, "FOLDER_ID");

				tablePP4_FILTERS.top();
				while(tablePP4_FILTERS.eof() == 0)
				{
					if (fldType.getInt() == 3)
					{
						Xceed.Grid.DataRow	row	= null;

						if (selectedIDs.GetByID(fldID.getInt()) != null)
						{
							row					= gridSelected.DataRows.AddNew();
							row.Cells["IMAGE"].Value	= 0;
							row.Cells["NAME"].Value		= fldName.str();
							row.Cells["DESC"].Value		= fldDesc.str();
							// The tag's folder comes from the record's FOLDER_ID, so
							// btnDelOne_Click can compare it with the folder currently shown in
							// the tree.
							row.Tag						= new Utils.PP_FolderItem(currentFolder.Component.GetFolder(fldData.getInt()), fldID.getInt().ToString());
							row.EndEdit();
						}
					}
					tablePP4_FILTERS.skip(1);
				}
				tablePP4_FILTERS.close();
				gridSelected.EndInit();
				gridSelected.Width		+= 1;
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex);
				frmEx.ShowDialog();
			}
		}

		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				// Stores the grid the menu was opened on. Every menu click handler and both edit
				// handlers read this tag to know which grid to act on.
				Xceed.Grid.GridControl	grid	= GetActiveGrid(sender);
				contextMenuBarItems.Tag						= grid;

				// A right-click on a cell makes that row the only selected row and the current
				// row. The point is turned from cell coordinates, or from grid coordinates, into
				// this control's coordinates.
				if (sender is DataCell)
				{
					Xceed.Grid.DataCell	Cell	= (Xceed.Grid.DataCell)sender;

					// Clear up and select the current row where the mouse
					// click occured
					grid.SelectedRows.Clear();
					grid.SelectedRows.Add(Cell.ParentRow);
					grid.CurrentRow				= Cell.ParentRow;

					pt							= Cell.PointToScreen(pt);
					pt							= PointToClient(pt);
				}
				else
				{
					pt							= grid.PointToScreen(pt);
					pt							= PointToClient(pt);
				}

				// Properties is offered in both grids. Rename, duplicate, move and delete appear
				// only in the available grid, and only when a row is selected.
				contextMenuItemProperties.Visible	= (grid.SelectedRows.Count > 0);
				contextMenuItemSep1.Visible			= (grid.SelectedRows.Count > 0);
				contextMenuItemRename.Visible		= (grid.SelectedRows.Count > 0 && grid != gridSelected);
				contextMenuItemDelete.Visible		= (grid.SelectedRows.Count > 0 && grid != gridSelected);
				contextMenuItemDuplicate.Visible	= (grid.SelectedRows.Count > 0 && grid != gridSelected);
				contextMenuItemMove.Visible			= (grid.SelectedRows.Count > 0 && grid != gridSelected);
				contextMenuItemSep2.Visible			= (grid.SelectedRows.Count > 0 && grid != gridSelected);

				// When the selected tree node's text equals the localized predefined folder name,
				// the editing items are hidden too, which leaves Properties and Refresh.
				if (treeviewItems.SelectedItem.Text.Equals(Resources.ResourceUtils.GetString("FRM_SELECTFILTER_PREDEFINED_FOLDERNAME"))) 
				{
					this.contextMenuItemRename.Visible	= false;
					this.contextMenuItemDelete.Visible	= false;
					this.contextMenuItemDuplicate.Visible = false;
					this.contextMenuItemMove.Visible	= false;
					this.contextMenuItemSep2.Visible	= false;

				}


				// Now show the menu
				contextMenuBarItems.Parent				= this;
				// The menu bar stays invisible and is shrunk to zero size, then moved to the click
				// point, so the dropdown of its hidden parent item opens there as a popup.
				contextMenuBarItems.Dock				= System.Windows.Forms.DockStyle.None;
				contextMenuBarItems.Left				= 0;
				contextMenuBarItems.Top					= 0;
				contextMenuBarItems.Width				= 0;
				contextMenuBarItems.Height				= 0;
				contextMenuItemParent.FitHeightToLayout	= false;
				contextMenuItemParent.FitWidthToLayout	= false;
				contextMenuItemParent.Visible			= false;

				contextMenuBarItems.Left				= pt.X;
				contextMenuBarItems.Top					= pt.Y;
				contextMenuItemParent.OpenDropDown();
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Maps a grid, data row or data cell sender to its grid control and returns null for any
		/// other sender. Callers use the result without a null check, so they depend on the senders
		/// wired in InitializeComponent.
		/// </summary>
		private Xceed.Grid.GridControl GetActiveGrid(object sender)
		{
			if (sender is Xceed.Grid.GridControl)
			{
				return (Xceed.Grid.GridControl)sender;
			}
			else
			{
				if (sender is Xceed.Grid.DataRow)
				{
					return (sender as Xceed.Grid.DataRow).GridControl;
				}
				else
				{
					if (sender is Xceed.Grid.DataCell)
					{
						return (sender as Xceed.Grid.DataCell).GridControl;
					}
					else
					{
						return null;
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the current selection by passing the selected grid through GetData, so it
		/// always reflects the rows now in gridSelected. Only the IDs are filled in; the two text
		/// arguments are empty.
		/// </summary>
		private Utils.PP_SelectedItems GetSelectedIDs()
		{
			Utils.PP_SelectedItems	selecteditems	= new Utils.PP_SelectedItems();
			string	Data, Description;
			GetData(out Data, out Description);

			foreach (string Identifier in Data.Split("|".ToCharArray()))
			{
				if (Identifier.Length > 0)
				{
					try
					{
						int	ID	= Convert.ToInt32(Identifier);
						selecteditems.Add(ID, "", "");
					}
					catch
					{
					}
				}
			}
			return selecteditems;
		}

		/// <summary>
		/// Same parsing as GetSelectedIDs, but on a string from the caller, which SetData uses
		/// before the selected grid exists. For "5|x|12", Convert.ToInt32 throws on "x", the empty
		/// catch skips it, and the result holds 5 and 12.
		/// </summary>
		private Utils.PP_SelectedItems CreateSelectedIDs(string Data)
		{
			Utils.PP_SelectedItems	selecteditems	= new Utils.PP_SelectedItems();

			foreach (string Identifier in Data.Split("|".ToCharArray()))
			{
				if (Identifier.Length > 0)
				{
					try
					{
						int	ID	= Convert.ToInt32(Identifier);
						selecteditems.Add(ID, "", "");
					}
					catch
					{
					}
				}
			}
			return selecteditems;
		}

		#endregion

		#region events

		private void panelButtons_SizeChanged(object sender, System.EventArgs e)
		{
			// Centres the button stack by giving the top spacer half the panel height minus 42.
			// For a 316-pixel panel that is 158 − 42 = 116, so the 30 + 4 + 30 pixel stack runs
			// from 116 to 180.
			this.panelButtonsTop.Height	= (this.panelButtons.Height / 2) - 42;
		}

		private void ucCondMsgLanguage_Resize(object sender, System.EventArgs e)
		{
			// Makes the available and selected panels equally wide. panelAvail takes half the
			// total of the three panels minus half the button panel, and panelSel, docked Fill,
			// takes the rest. With 264 + 68 + 300 = 632, each side gets 316 − 34 = 282.
			panelAvail.Width	= ((panelAvail.Width + panelButtons.Width + panelSel.Width) / 2) - (panelButtons.Width / 2);
		}

		private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// Moves the highlight icon: the previous node goes back to 0, and the new node gets 1
			// only if its index is below 2. The root keeps index 2 and is never stored as
			// LastSelectedItem. The available grid is then refilled for the node's folder, leaving
			// out whatever is in the selected grid. With no node selected, the grid is just
			// cleared.
			if (treeviewItems.SelectedItem != null)
			{
				// Clear selection
				if (LastSelectedItem != null)
				{
					LastSelectedItem.ImageIndex			= 0;
				}

				// Set the current selection if the item wasn't predefined
				if (treeviewItems.SelectedItem.ImageIndex < 2)
				{
					treeviewItems.SelectedItem.ImageIndex	= 1;
					LastSelectedItem							= (Xceed.SmartUI.Controls.TreeView.Node)treeviewItems.SelectedItem;
				}

				// Update item list
				FillItemList((Utils.PP_Folder)treeviewItems.SelectedItem.Tag, GetSelectedIDs());
				return;
			}

			// Clear lister
			gridAvailable.DataRows.Clear();
		}

		private void gridAvailable_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			// Each move button is enabled only while its source grid has a selection; both start
			// disabled in the designer.
			btnAddOne.Enabled		= (gridAvailable.SelectedRows.Count > 0);
		}

		private void gridSelected_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			btnDelOne.Enabled		= (gridSelected.SelectedRows.Count > 0);
		}

		private void btnAddOne_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Also runs on a double-click in any cell of the available grid. Each pass copies
				// the first selected row's cells, column by column, and its tag into a new row of
				// gridSelected, then removes the source row. The loop depends on that removal
				// taking the row out of SelectedRows.
				gridAvailable.BeginInit();
				gridSelected.BeginInit();

				while (gridAvailable.SelectedRows.Count > 0)
				{
					Xceed.Grid.DataRow	rowSel	= (Xceed.Grid.DataRow)gridAvailable.SelectedRows[0];
					Xceed.Grid.DataRow	rowNew	= gridSelected.DataRows.AddNew();
					foreach (Xceed.Grid.Column col in gridAvailable.Columns)
					{
						rowNew.Cells[col.FieldName].Value	= rowSel.Cells[col.FieldName].Value;
					}
					rowNew.Tag			= rowSel.Tag;
					rowNew.EndEdit();
					gridAvailable.DataRows.Remove(rowSel);
				}
				gridAvailable.EndInit();
				gridSelected.EndInit();
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex);
				frmEx.ShowDialog();
			}
		}

		private void btnDelOne_Click(object sender, System.EventArgs e)
		{
			try
			{
				gridAvailable.BeginInit();
				gridSelected.BeginInit();

				// Also runs on a double-click in the selected grid. A row goes back to the
				// available grid only if that grid is enabled and the row's folder ID matches the
				// folder of the current tree node. Otherwise it is just dropped, and it shows up
				// again the next time its folder is listed, because FillItemList leaves out only
				// what is still in gridSelected.
				while (gridSelected.SelectedRows.Count > 0)
				{
					bool				bAddBackToAvailableGrid	= false;
					Xceed.Grid.DataRow	rowSel					= (Xceed.Grid.DataRow)gridSelected.SelectedRows[0];

					// Return items that belong to the folder currently listed
					if (gridAvailable.Enabled == true)
					{
						Utils.PP_FolderItem	item	= (Utils.PP_FolderItem)rowSel.Tag;

						if (treeviewItems.SelectedItem != null)
						{
							if (item.Folder.FolderID == ((Utils.PP_Folder)treeviewItems.SelectedItem.Tag).FolderID)
							{
								bAddBackToAvailableGrid	= true;
							}
						}
					}

					if (bAddBackToAvailableGrid == true)
					{
						Xceed.Grid.DataRow	rowNew	= gridAvailable.DataRows.AddNew();
						foreach (Xceed.Grid.Column col in gridAvailable.Columns)
						{
							rowNew.Cells[col.FieldName].Value	= rowSel.Cells[col.FieldName].Value;
						}
						rowNew.Tag			= rowSel.Tag;
						rowNew.EndEdit();
					}
					gridSelected.DataRows.Remove(rowSel);
				}
				gridAvailable.EndInit();
				gridSelected.EndInit();
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex);
				frmEx.ShowDialog();
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (treeviewItems.SelectedItem != null)
				{
					Utils.PP_Folder	Folder		= (Utils.PP_Folder)treeviewItems.SelectedItem.Tag;
					if (Folder != null)
					{
						// The available grid is refilled only when the wizard returns true, and
						// still leaves out the current selection.
						if (Folder.NewItemWizard(Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_CAPTION"), "", "EMAIL", false) == true)
						{
							FillItemList(Folder, GetSelectedIDs());
						}
					}
				}
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex);
				frmEx.ShowDialog();
			}
		}

		private void btnNewFolder_Click(object sender, System.EventArgs e)
		{
			// The new subfolder goes under the selected node's folder, or under Folder when no
			// node is selected. The whole tree is then rebuilt from Folder, so the new folder
			// appears in the mirrored tree.
			Utils.PP_Folder	preSelectedFolder	= Folder;
			if (treeviewItems.SelectedItem != null)
			{
				preSelectedFolder				= (Utils.PP_Folder)treeviewItems.SelectedItem.Tag;
			}

			Utils.PP_Folder	CreateFolder		= preSelectedFolder;
			Utils.PP_Folder newFolder			= null;

			if (CreateFolder.CreateSubFolder(out newFolder) == true)
			{
				FillFolderList(Folder);
			}
		}

		private void gridAvailable_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Each typed character goes to a search over the NAME column. Any failure is
				// swallowed so typing never opens the exception dialog.
				if (this.gridAvailableSearch == null)
				{
					this.gridAvailableSearch	= new Utils.GridSearch(gridAvailable, "NAME");
				}
				this.gridAvailableSearch.DoSearch(e.KeyChar);
			}
			catch
			{
			}
		}

		private void gridSelected_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (this.gridSelectedSearch == null)
				{
					this.gridSelectedSearch	= new Utils.GridSearch(gridSelected, "NAME");
				}
				this.gridSelectedSearch.DoSearch(e.KeyChar);
			}
			catch
			{
			}
		}

		private void gridAvailable_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Shared by both grids and all their cells. The Apps key opens the item menu at
				// the grid's Left and Top; all other keys are ignored.
				if (e.KeyCode != System.Windows.Forms.Keys.Apps)
				{
					return;
				}

				Xceed.Grid.GridControl	grid	= GetActiveGrid(sender);
				ShowItemContextMenu(sender, new Point(grid.Left, grid.Top));
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex);
				frmEx.ShowDialog();
			}
		}

		private void gridAvailable_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only a right-button release opens the menu, at the mouse position relative to
				// the sender, which is either a grid or a cell.
				if (e.Button != System.Windows.Forms.MouseButtons.Right)
				{
					return;
				}

				ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex);
				frmEx.ShowDialog();
			}
		}

		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				// Validates and saves a rename that contextMenuItemRename_Click started, but only
				// when ShowItemContextMenu has stored a grid. It turns cell navigation off again.
				// It cancels the edit for an unchanged value, a blank name, a name longer than 100
				// characters, or a name that matches another row's NAME.
				if (Loading == true)
				{
					return;
				}

				if ((contextMenuBarItems.Tag is Xceed.Grid.GridControl) == false)	
				{
					return;
				}

				Xceed.Grid.GridControl	grid						= (Xceed.Grid.GridControl)contextMenuBarItems.Tag;
				Xceed.Grid.DataCell		CurrentCell					= (Xceed.Grid.DataCell)sender;
				Utils.PP_FolderItem		pp_fi						= (Utils.PP_FolderItem)((Xceed.Grid.DataRow)CurrentCell.ParentRow).Tag;
				grid.AllowCellNavigation							= false;

				if (e.NewValue == CurrentCell.Value)
				{
					e.Cancel										= true;
					return;
				}

				// Check for wrong names
				if (e.NewValue.ToString().Trim().Length == 0)
				{
					MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_NONAMESPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					
					e.Cancel		= true;
					return;
				}

				if (e.NewValue.ToString().Length > 100)
				{
					MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_TOOLONG"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

					e.Cancel		= true;
					return;
				}

				// Check for name collision
				foreach (Xceed.Grid.DataRow row in grid.DataRows)
				{
					// Both sides go through ToUpper, so "Spam" and "SPAM" collide. The edited cell
					// is skipped by comparing it with sender. Only names in this grid are checked,
					// not the whole table.
					if (row.Cells["NAME"].Equals(sender) == false && row.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
					{	
						string	[] Options		= new string[1];
						Options[0]				= e.NewValue.ToString();
						MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_EXISTS", Options), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel	= true;
						return;
					}
				}

				//
				// Update record name
				//
				Data4	tablePP4_FILTERS	= new Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError DataError = new Utils.frmDataError(Folder.Component.Computer.Codebase);
					DataError.ShowDialog();
					DataError.Dispose();
					return;
				}
				
				Field4	fldName					= new CodeBase.Field4(tablePP4_FILTERS, "NAME");
				// The record is found by seeking the row's ID on the TAG_PK index and renamed
				// under a lock. A missing record only produces a message; the edit is not
				// cancelled in that case.
				tablePP4_FILTERS.select("TAG_PK");
				if (tablePP4_FILTERS.seek(Convert.ToInt32(pp_fi.ID)) == 0)
				{
					tablePP4_FILTERS.lockAll();
					fldName.assignUnicode(e.NewValue.ToString());
					tablePP4_FILTERS.unlock();
				}
				else
				{
					MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", CurrentCell.ParentRow.Cells["NAME"].Value.ToString()), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				tablePP4_FILTERS.close();
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			// Switches cell navigation off again on the grid the context menu last used, once
			// editing ends.
			if ((contextMenuBarItems.Tag is Xceed.Grid.GridControl) == false)	
			{
				return;
			}
			Xceed.Grid.GridControl	grid						= (Xceed.Grid.GridControl)contextMenuBarItems.Tag;
			grid.AllowCellNavigation							= false;
		}
        private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                // Opens the "EMAIL" property pages of the selected node's folder for the first
                // selected row, and refills the available grid when ItemProperties returns true.
                // The local Folder hides the field; the catch block reports against the field's
                // component.
                if ((contextMenuBarItems.Tag is Xceed.Grid.GridControl) == false)
                {
                    return;
                }

                Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)contextMenuBarItems.Tag;
                if (grid.SelectedRows.Count > 0)
                {
                    Utils.PP_Folder Folder = (Utils.PP_Folder)treeviewItems.SelectedItem.Tag;
                    Control[] Properties = Folder.Component.ComponentDescriptor.GetItemPropertyPages("EMAIL");

                    Utils.PP_FolderItem pp_fi = (Utils.PP_FolderItem)grid.SelectedRows[0].Tag;

                    if (Properties != null)
                    {
                        if (Folder.ItemProperties(FindForm(),
                            Properties, pp_fi.ID, Resources.ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_CAPTION", ((Xceed.Grid.DataRow)grid.SelectedRows[0]).Cells["NAME"].Value.ToString()),
                            Resources.ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLE"),
                            Resources.ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLEDESC"), "", "",false) == true)
                        {
                            FillItemList(Folder, GetSelectedIDs());
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Utils.frmException frmEx = new Utils.frmException(Ex, Folder.Component);
                frmEx.ShowDialog();
            }
        }
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Only makes the first selected row's NAME cell editable and enters edit mode.
				// Saving and validation happen in DataCellName_LeavingEdit, and the edit handlers
				// turn navigation back off.
				if ((contextMenuBarItems.Tag is Xceed.Grid.GridControl) == false)	
				{
					return;
				}

				Xceed.Grid.GridControl	grid			= (Xceed.Grid.GridControl)contextMenuBarItems.Tag;
				if (grid.SelectedRows.Count > 0)
				{
					grid.AllowCellNavigation			= true;
					Xceed.Grid.DataRow	dataRow			= (Xceed.Grid.DataRow)grid.SelectedRows[0];
					dataRow.Cells["NAME"].ReadOnly		= false;
					dataRow.Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

		private void contextMenuItemDuplicate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((contextMenuBarItems.Tag is Xceed.Grid.GridControl) == false)	
				{
					return;
				}
				Xceed.Grid.GridControl	grid			= (Xceed.Grid.GridControl)contextMenuBarItems.Tag;
				if (grid.SelectedRows.Count > 0)
				{
					Utils.PP_FolderItem	pp_fi			= (Utils.PP_FolderItem)grid.SelectedRows[0].Tag;
					int					n				= 1;
					// Starts from the localized duplicate name. While PP4_FILTERS already has a
					// row with that NAME, it tries the alternate name with the counter 1, then 2,
					// and so on. If the first name and alternate 1 both exist, alternate 2 is
					// used.
					string				defaultName		= Resources.ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", ((Xceed.Grid.DataRow)grid.SelectedRows[0]).Cells["NAME"].Value.ToString());

					while (Utils.DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "NAME", defaultName, true) == true)
					{
						defaultName = Resources.ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME", ((Xceed.Grid.DataRow)grid.SelectedRows[0]).Cells["NAME"].Value.ToString(), n.ToString());
						n++;
					}

					Utils.ProgressFormEx	pForm		= new Utils.ProgressFormEx(Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"),false);
					// The copy gets a fresh FLT_ID, the chosen name, and creation and
					// last-modified stamps in yyyyMMddHHmmss form with the current user. Its
					// element rows are copied only after the filter record was written; the result
					// of that second copy is not checked.
					int					newID			= Utils.DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID");
					
					if (Utils.DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase, "PP4_FILTERS",
						"FLT_ID=" + pp_fi.ID, "FLT_ID", newID.ToString(),
						"NAME",	defaultName,
						"C_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"),
						"C_USER", Folder.Component.Computer.User.Username,
						"LM_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"),
						"LM_USER", Folder.Component.Computer.User.Username))
					{
						Utils.DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS",
							"FLT_ID=" + pp_fi.ID, "FLT_ID", newID.ToString());
					}
					else
					{
						pForm.CloseIt();

						MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write filter entry"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					pForm.CloseIt();

					if (treeviewItems.SelectedItem.Tag!=null && treeviewItems.SelectedItem.Tag is Utils.PP_Folder)
						FillItemList((Utils.PP_Folder)treeviewItems.SelectedItem.Tag,GetSelectedIDs());
				}
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

		private void contextMenuItemMove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((contextMenuBarItems.Tag is Xceed.Grid.GridControl) == false)	
				{
					return;
				}

				Xceed.Grid.GridControl	grid			= (Xceed.Grid.GridControl)contextMenuBarItems.Tag;
				if (grid.SelectedRows.Count > 0)
				{
					// Refuses the move when an item with the same NAME already exists in the
					// destination folder. Otherwise it rewrites the record's FOLDER_ID under a
					// lock and removes the row, which is no longer in the listed folder.
					Utils.frmMoveToFolder	frmFolder	= new Utils.frmMoveToFolder(this.Folder, true);

					if (frmFolder.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						Xceed.Grid.DataRow	dataRow			= (Xceed.Grid.DataRow)grid.SelectedRows[0];
						Utils.PP_FolderItem	pp_fi			= (Utils.PP_FolderItem)dataRow.Tag;
						
						if (Utils.DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "NAME", dataRow.Cells["NAME"].Value.ToString(), true, "FOLDER_ID", frmFolder.DestinationFolder.FolderID) == true)
						{
							MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("FRM_MAINFORM_DRAGDROP_ERROR_ITEMEXISTSINFOLDER", dataRow.Cells["NAME"].Value.ToString(), frmFolder.DestinationFolder.Name), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						Data4	tablePP4_FILTERS	= new Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
						if (Folder.Component.Computer.Codebase.errorCode != 0)
						{
							Utils.frmDataError DataError = new Utils.frmDataError(Folder.Component.Computer.Codebase);
							DataError.ShowDialog();
							DataError.Dispose();
							return;
						}
				
						Field4	fldData					= new CodeBase.Field4(tablePP4_FILTERS, "FOLDER_ID");
						tablePP4_FILTERS.select("TAG_PK");
						if (tablePP4_FILTERS.seek(Convert.ToInt32(pp_fi.ID)) == 0)
						{
							tablePP4_FILTERS.lockAll();
							fldData.assignInt(frmFolder.DestinationFolder.FolderID);
							tablePP4_FILTERS.unlock();
							dataRow.Remove();
						}
						else
						{
							MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", dataRow.Cells["NAME"].Value.ToString()), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						tablePP4_FILTERS.close();
					}
				}
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Ignored while a reload is running. After confirmation, the rows keyed by TAG_PK
				// with the item ID are deleted from both PP4_FILTERS and PP4_FILTER_ELEMS, then
				// the grid row is removed.
				if (Loading == true)
				{
					return;
				}

				if ((contextMenuBarItems.Tag is Xceed.Grid.GridControl) == false)	
				{
					return;
				}

				Xceed.Grid.GridControl	grid			= (Xceed.Grid.GridControl)contextMenuBarItems.Tag;
				if (grid.SelectedRows.Count > 0)
				{
					Xceed.Grid.DataRow	dataRow			= (Xceed.Grid.DataRow)grid.SelectedRows[0];
					Utils.PP_FolderItem	pp_fi			= (Utils.PP_FolderItem)dataRow.Tag;

					if (MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_DELETE_CONFIRM", dataRow.Cells["NAME"].Value.ToString()), Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						Utils.ProgressFormEx	pForm		= new Utils.ProgressFormEx(FindForm(),Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"),false);
						Utils.DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "TAG_PK", Convert.ToInt32(pp_fi.ID));
						Utils.DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS", "TAG_PK", Convert.ToInt32(pp_fi.ID));
						dataRow.Remove();
						pForm.CloseIt();
					}
				}
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

        private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Reloads the available grid for the current node's folder, still leaving out the
				// IDs in the selected grid.
				if (treeviewItems.SelectedItem.Tag!=null && treeviewItems.SelectedItem.Tag is Utils.PP_Folder)
					FillItemList((Utils.PP_Folder)treeviewItems.SelectedItem.Tag,GetSelectedIDs());
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

		#endregion

	}
}
