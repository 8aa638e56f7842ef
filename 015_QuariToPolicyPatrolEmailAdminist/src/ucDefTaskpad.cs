/*
 * Shows the records of the PP4_AUTOREPLY table in a grid, one row per record not flagged deleted,
 * each with an enabled/disabled icon, a name and a description. Users can create, edit, rename,
 * enable or disable, delete and refresh these records. UpdateInformation reloads the grid from the
 * table through the folder component's Codebase and is called again after most successful changes.
 * Each row's Tag holds the record's REPLY_ID, which the handlers use to seek the record through
 * the TAG_PK index. Permissions assigned in UpdateSecurity decide which buttons, tools and menu
 * items are enabled or visible, and the Loading flag stops New and Edit from re-entering and makes
 * rename validation ignore edits during a load.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using QuariTo.PolicyPatrol.Email.Administration.Resources;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;

	/// <summary>
	/// Taskpad listing the auto reply items of a folder.
	/// </summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		/// <summary>
		/// Owns the toolbars, menu bars and image lists created with it; it is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Hidden toolbar whose items UpdateToolbar adds to the host's toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		/// <summary>
		/// Hidden menu bar whose top-level item holds the folder-level context menu entries that
		/// UpdateContextMenu copies into the host's menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		/// <summary>
		/// Single-selection grid, sorted by NAME, with IMAGE, NAME and DESC columns.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		/// <summary>
		/// Holds an int index into imagelistItems: 0 for an enabled record, 1 for a disabled one,
		/// as set in UpdateInformation.
		/// </summary>
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colDesc;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		/// <summary>
		/// Hidden menu bar that ShowItemContextMenu moves under the pointer and opens as the
		/// per-row context menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDisable;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSeparator1;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSeparator2;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSeparator3;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnDel;
		private System.Windows.Forms.Panel panel3;
		private Xceed.Editors.WinButton btnProperties;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		/// <summary>
		/// Icons for the Disable/Enable menu entry: image 1 goes with the Disable text, image 0
		/// with Enable.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistEnable;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;

		#region Constructor
		/// <summary>
		/// Builds the designer controls, then replaces the designer's placeholder texts with
		/// localized strings looked up by resource key.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Runs after UpdateFont so that the Properties entry takes the control's updated
				// font name, size and style instead of the bold Tahoma set by the designer.
				ResourceUtils.UpdateFont(this);
				contextMenuItemProperties.Font = new System.Drawing.Font(Font.Name, Font.Size, Font.Style);

				// Restores the saved control size; Dispose saves it again with SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.StatusBarEvent = StatusbarEventHandler;

				lblCaption.Text = ResourceUtils.GetString("PP4_AUTOREPLY_TASKPAD_LBLCAPTION");

				// Draws the int value of the IMAGE column as the matching picture from
				// imagelistItems.
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colName.Title = ResourceUtils.GetString("PP4_AUTOREPLY_TASKPAD_COLNAME");
				colDesc.Title = ResourceUtils.GetString("PP4_AUTOREPLY_TASKPAD_COLDESC");

				contextMenuNewItem.Text = ResourceUtils.GetString("PP4_AUTOREPLY_TASKPAD_MENU_NEWITEM");
				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				toolNewItem.ToolTipText = ResourceUtils.GetString("PP4_AUTOREPLY_TASKPAD_TOOLTIP_NEWITEM");
				toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
				toolRefresh.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");

				btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				btnProperties.Text = ResourceUtils.GetString("BTN_EDIT");
				btnDel.Text = ResourceUtils.GetString("BTN_DELETE");
			}
			catch (Exception ex)
			{
				// Errors are shown in a dialog and are not rethrown, so the constructor still
				// returns.
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Saves the control's layout size before the owned components are released, and only when
		/// disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				// The error dialog reads Folder.Component, so a failure here also needs Folder to
				// be set.
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Designer-generated layout. The folder-properties tool and menu entry share one handler,
		/// as do the New tool and menu entry, and the Refresh tool and menu entry. Every data cell
		/// routes double-click to btnProperties_Click and KeyUp/MouseUp to the grid handlers, while
		/// only the NAME cell handles LeavingEdit and EditLeft.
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
			this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSeparator1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemDisable = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDisable");
			this.contextMenuItemSeparator2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSeparator3 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnDel = new Xceed.Editors.WinButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnNew = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.imagelistEnable = new System.Windows.Forms.ImageList(this.components);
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
			this.panel5.SuspendLayout();
			this.winPanel2.SuspendLayout();
			this.panelButtons.SuspendLayout();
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
			this.panelTop.Size = new System.Drawing.Size(568, 40);
			this.panelTop.TabIndex = 12;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Location = new System.Drawing.Point(40, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(528, 40);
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
			// toolNewItem
			// 
			this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
			this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolNewItem_Click);
			// 
			// toolRefresh
			// 
			this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenuBar.Items.AddRange(new object[] {
																 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(568, 24);
			this.contextMenuBar.TabIndex = 30;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsXP;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new object[] {
																	this.contextMenuNewItem,
																	this.contextMenuSep1,
																	this.contextMenuComponentProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuNewItem
			// 
			this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
			this.contextMenuNewItem.Text = "contextMenuNewItem";
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolNewItem_Click);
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
			this.gridItems.Columns.Add(this.colDesc);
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
			this.gridItems.Size = new System.Drawing.Size(540, 193);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			   this.colName});
			this.gridItems.TabIndex = 58;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.WindowsXP;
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
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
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
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			this.cellcolumnManagerRow1column12.Initialize("DESC");
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new object[] {
																	  this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(568, 24);
			this.contextMenuBarItems.TabIndex = 62;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsXP;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new object[] {
																		this.contextMenuItemProperties,
																		this.contextMenuItemSeparator1,
																		this.contextMenuItemDisable,
																		this.contextMenuItemSeparator2,
																		this.contextMenuItemRename,
																		this.contextMenuItemDelete,
																		this.contextMenuItemSeparator3,
																		this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenuItemProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemProperties.Image")));
			this.contextMenuItemProperties.Text = "contextMenuItemProperties";
			this.contextMenuItemProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemProperties_Click);
			// 
			// contextMenuItemDisable
			// 
			this.contextMenuItemDisable.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDisable.Image")));
			this.contextMenuItemDisable.Text = "contextMenuItemDisable";
			this.contextMenuItemDisable.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDisable_Click);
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
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(5, 5);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(542, 195);
			this.winPanel1.TabIndex = 63;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.WindowsXP;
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
			// panel5
			// 
			this.panel5.Controls.Add(this.lblDesc);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.DockPadding.All = 5;
			this.panel5.Location = new System.Drawing.Point(8, 114);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(552, 52);
			this.panel5.TabIndex = 105;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(5, 5);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(542, 42);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 114);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 294);
			this.panelLeft2.TabIndex = 106;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(560, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 294);
			this.panelRight.TabIndex = 107;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(8, 400);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(552, 8);
			this.panel2.TabIndex = 108;
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.winPanel1);
			this.winPanel2.Controls.Add(this.panelButtons);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.DockPadding.All = 5;
			this.winPanel2.Location = new System.Drawing.Point(8, 166);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(552, 234);
			this.winPanel2.TabIndex = 109;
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
			this.panelButtons.Location = new System.Drawing.Point(5, 200);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(542, 29);
			this.panelButtons.TabIndex = 102;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.WindowsXP;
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
			this.panelButtonsTop1.Size = new System.Drawing.Size(542, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// imagelistEnable
			// 
			this.imagelistEnable.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistEnable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistEnable.ImageStream")));
			this.imagelistEnable.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(568, 408);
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
			this.panel5.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region UpdateFolder
		/// <summary>
		/// Empties the grid only; the table itself is not touched.
		/// </summary>
		public override void ClearInformation()
		{
			try
			{
				// clear items
				gridItems.DataRows.Clear();
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		public override void UpdateSecurity()
		{
			try
			{
				// This is the only place in this control that assigns Rights; ShowItemContextMenu,
				// PoppingContextMenu and the handlers all read what was assigned here.
				this.Rights = Folder.GetFolderRights();

				btnNew.Enabled = this.Rights.Create;
				// Delete and Edit also need a selected row; gridItems_SelectedRowsChanged
				// recomputes both when the selection changes.
				btnDel.Enabled = (gridItems.SelectedRows.Count > 0 && this.Rights.Delete);
				btnProperties.Enabled = (gridItems.SelectedRows.Count > 0 && this.Rights.Edit);

				toolNewItem.Visible = this.Rights.Create;
				// The separator is shown or hidden together with the New tool.
				toolSep1.Visible = this.Rights.Create;
				toolFolderProperties.Visible = this.Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Appends this control's tools to the host toolbar without clearing it first, unlike
		/// UpdateContextMenu.
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				for (int i = 0; i < smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Replaces the host menu's entries with the folder-level entries from contextMenuParent.
		/// </summary>
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				contextMenu.Items.Clear();
				for (int i = 0; i < contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Sets visibility from the current Rights each time the folder menu is about to open.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				contextMenuNewItem.Visible = this.Rights.Create;
				contextMenuSep1.Visible = this.Rights.Create;
				contextMenuComponentProperties.Visible = this.Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Reloads the grid from PP4_AUTOREPLY and reports progress and the item count in the
		/// status bar.
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				lblCaption.Text = this.Folder.Name;
				lblDesc.Text = this.Folder.Description;

				// While Loading is true, DataCellName_LeavingEdit returns at once and New/Edit
				// clicks are ignored.
				Loading = true;
				// this is just to update the statusbar, one thing at a time
				// and let it load/refresh ala windows way of doing it in explorer (folder list)
				DummyCtr1 = 0;

				// Paired with RestoreGridSelection after the rows are added.
				SaveAndClearGridSelection(gridItems);

				// A nonzero errorCode after opening the table shows the data error dialog and
				// returns without loading.
				CodeBase.Data4 data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_AUTOREPLY");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError fe = new frmDataError(this.Folder.Component.Computer.Codebase);
					fe.ShowDialog();
					fe.Dispose();
					return;
				}
				
				// Each field object reads from whichever record is current, so its values change
				// as data.skip moves the cursor.
				CodeBase.Field4 fieldPK = new CodeBase.Field4(data, "REPLY_ID");
				CodeBase.Field4 fieldEnable = new CodeBase.Field4(data, "ENABLE");
				CodeBase.Field4 fieldName = new CodeBase.Field4(data, "NAME");
				CodeBase.Field4 fieldDesc = new CodeBase.Field4(data, "DESC");

				// Walks every record from the top until eof returns nonzero, skipping those
				// flagged deleted.
				data.top();
				while (data.eof() == 0)
				{
					if (data.deleted() == 0)
					{
						Xceed.Grid.DataRow datarow = gridItems.DataRows.AddNew();
						// ENABLE equal to 1 maps to icon 0 (enabled); any other value maps to icon
						// 1 (disabled).
						if (fieldEnable.getInt() == 1)
							datarow.Cells["IMAGE"].Value = 0;
						else
							datarow.Cells["IMAGE"].Value = 1;
						datarow.Cells["NAME"].Value = fieldName.str();
						datarow.Cells["DESC"].Value = fieldDesc.str();
						// The primary key kept here is what rename, enable/disable, edit and
						// delete use to find the record again.
						datarow.Tag = fieldPK.getInt();
						datarow.Visible = false;
						datarow.EndEdit();
					}

					// DummyCtr1 is post-incremented, so with 4 records the calls get 0, 1, 2, 3
					// against recCount 4; recCount also includes deleted records, which are
					// visited but not shown.
					UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), "", MiscUtils.GetPercentage(DummyCtr1++, Convert.ToInt32(data.recCount())));
					data.skip(1);
				}

				data.close();

				RestoreGridSelection(gridItems);
				// The item count comes from the grid rows, not from recCount.
				UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0);

				Loading = false;
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}

		}

		#endregion

		#region Grid Event Handlers
		/// <summary>
		/// Opens the per-row menu at pt, which is relative to the sender. When the sender is a
		/// cell, that cell's row becomes the only selected and current row before the menu is
		/// built.
		/// </summary>
		private void ShowItemContextMenu(object sender, System.Drawing.Point pt)
		{
			try
			{
				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell)sender;
					gridItems.SelectedRows.Clear();
					gridItems.SelectedRows.Add(cell.ParentRow);
					gridItems.CurrentRow = cell.ParentRow;

					// Converts from cell coordinates to screen coordinates and then to this
					// control's coordinates, where the menu bar is placed.
					pt = cell.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				else
				{
					pt = gridItems.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}

				// With no selected row, only Refresh and its following entries stay visible; Edit
				// rights govern the edit entries and Delete rights govern Delete.
				contextMenuItemProperties.Visible = (gridItems.SelectedRows.Count > 0 && this.Rights.Edit);
				contextMenuItemSeparator1.Visible = (gridItems.SelectedRows.Count > 0 && this.Rights.Edit);
				contextMenuItemDisable.Visible = (gridItems.SelectedRows.Count > 0 && this.Rights.Edit);
				contextMenuItemRename.Visible = (gridItems.SelectedRows.Count > 0 && this.Rights.Edit);
				contextMenuItemSeparator2.Visible = (gridItems.SelectedRows.Count > 0 && this.Rights.Edit);
				contextMenuItemDelete.Visible = (gridItems.SelectedRows.Count > 0 && this.Rights.Delete);
				contextMenuItemSeparator3.Visible = (gridItems.SelectedRows.Count > 0 && this.Rights.Delete);

				if (gridItems.SelectedRows.Count > 0)
				{
					// Icon 0 means the record is enabled, so the entry offers Disable; otherwise
					// it offers Enable.
					if (Convert.ToInt32(((Xceed.Grid.DataRow)gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 0)
					{
						contextMenuItemDisable.Text = ResourceUtils.GetString("ALLFORMS_MENU_DISABLE");
						contextMenuItemDisable.Image = imagelistEnable.Images[1];
					}
					else
					{
						contextMenuItemDisable.Text = ResourceUtils.GetString("ALLFORMS_MENU_ENABLE");
						contextMenuItemDisable.Image = imagelistEnable.Images[0];
					}
				}
				
				// The hidden bar is re-parented to this control, reduced to zero size and moved to
				// the click point so the dropdown opens there.
				contextMenuBarItems.Parent = this;
				contextMenuBarItems.Dock = System.Windows.Forms.DockStyle.None;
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
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Keeps Edit and Delete enabled only while a row is selected and the matching right is
		/// granted.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				btnProperties.Enabled = (gridItems.SelectedRows.Count > 0 && this.Rights.Edit);
				btnDel.Enabled = (gridItems.SelectedRows.Count > 0 && this.Rights.Delete);
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the row menu only for the Apps (context menu) key, placed at the grid's own
		/// Left/Top.
		/// </summary>
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Apps)
					return;
				this.ShowItemContextMenu(sender, new Point(gridItems.Left, gridItems.Top));
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the row menu only on right-button release, at the mouse position relative to the
		/// sender.
		/// </summary>
		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Right)
					return;

				this.ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Turns cell navigation off again once editing of a name ends; rename turns it on.
		/// </summary>
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			gridItems.AllowCellNavigation = false;
		}

		/// <summary>
		/// Validates an edited name and, if it passes, writes it to the NAME field of the record
		/// matched by the row's Tag. Setting e.Cancel rejects the new value.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				if (Loading)
					return;

				gridItems.AllowCellNavigation = false;

				Xceed.Grid.DataCell cell;
				cell = (Xceed.Grid.DataCell)sender;

				if (e.NewValue == cell.Value)
				{
					e.Cancel = true;
					return;
				}

				// Names that are only whitespace count as empty.
				if (e.NewValue.ToString().Trim().Length == 0)
				{
					// no name specified
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_AUTOREPLY_TASKPAD_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					e.Cancel = true;
					return;
				}

				// Length is checked untrimmed: 100 characters pass and 101 are rejected.
				if (e.NewValue.ToString().Length > 100)
				{
					// name is too long
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_AUTOREPLY_TASKPAD_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					e.Cancel = true;
					return;
				}

				foreach (Xceed.Grid.DataRow row in gridItems.DataRows)
				{
					// Case-insensitive check against the other rows, skipping the cell being
					// edited, so renaming to "RULE" is refused when another row is named "rule".
					if (!row.Cells["NAME"].Equals(sender) && row.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_AUTOREPLY_TASKPAD_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						e.Cancel = true;
						return;
					}
				}

				// Update the name
				CodeBase.Data4 data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_AUTOREPLY");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError fe = new frmDataError(this.Folder.Component.Computer.Codebase);
					fe.ShowDialog();
					fe.Dispose();
					return;
				}
				
				CodeBase.Field4 fieldName = new CodeBase.Field4(data, "NAME");
				// Uses the TAG_PK index; a seek result of 0 is treated as found.
				data.select("TAG_PK");
				if (data.seek(Convert.ToInt32(cell.ParentRow.Tag)) == 0)
				{
					// The record is locked around the assignment and unlocked before the table is
					// closed.
					data.lockAll();
					fieldName.assignUnicode(e.NewValue.ToString());
					data.unlock();
				}
				else
				{
					// we didnt find the item in the database
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", cell.ParentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				data.close();
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// The search helper is created on the first key press and then reused; it searches the
		/// NAME column using the typed characters.
		/// </summary>
		private void gridItems_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.gridSearch == null)
			{
				this.gridSearch = new GridSearch(gridItems, "NAME");
			}
				
			gridSearch.DoSearch(e.KeyChar);
		}
		#endregion

		#region Button events
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// try catch here for public access
			try
			{
				// Stops a second wizard from opening while one is running or while the grid is
				// loading.
				if (Loading)
					return;

				Loading = true;

				if (!this.Rights.Create)
				{
				}
				else
				{
					// Starts the component's new-item wizard and reloads the grid only when the
					// wizard returns true.
					BaseUCWizard objWizStep = Folder.Component.ComponentDescriptor.GetFirstWizardStep();
					if (Folder.NewItemWizard(ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_CAPTION"), "", objWizStep, "", false) == true)
					{
						// new item inserted, so update
						UpdateInformation();
					}
				}

				// UpdateInformation also clears Loading at its end; this covers the paths that do
				// not reload.
				Loading = false;
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Also reached by double-clicking any data cell and by the Edit menu entry; opens property
		/// pages for the first selected row, keyed by its Tag.
		/// </summary>
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (Loading)
					return;

				Loading = true;

				if (!this.Rights.Edit)
				{
				}
				else if (gridItems.SelectedRows.Count > 0)
				{
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];

					System.Windows.Forms.Control[] pages = null;
						
					pages = Folder.Component.ComponentDescriptor.GetItemPropertyPages("");
						
					// When no property pages are returned, nothing opens.
					if (pages != null)
					{
						if (Folder.ItemProperties(this.FindForm(), pages, row.Tag.ToString(), ResourceUtils.GetString("PP4_AUTOREPLY_PROPERTIES_CAPTION", row.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("PP4_AUTOREPLY_PROPERTIES_LBLTITLE"), ResourceUtils.GetString("PP4_AUTOREPLY_PROPERTIES_LBLTITLEDESC"), "", "", false))
						{
							UpdateInformation();
						}
					}
				}

				Loading = false;
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Has no Loading guard. After confirmation it deletes the record by TAG_PK and removes
		/// only that grid row instead of reloading.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0 && this.Rights.Delete)
				{
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_AUTOREPLY_TASKPAD_DELETE_CONFIRM", row.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_AUTOREPLY", "TAG_PK", Convert.ToInt32(row.Tag));
						row.Remove();
						UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0);
					}
				}
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}		
		}
		#endregion

		#region Context menu handlers
		/// <summary>
		/// Only an owner can open the component properties; on success only the caption and
		/// description are refreshed, not the grid rows.
		/// </summary>
		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (!this.Rights.Owner)
				{
				}
				else if (this.Folder.Component.ComponentProperties(this.FindForm()))
				{
					// OK, things have changed, so update
					lblCaption.Text = this.Folder.Name;
					lblDesc.Text = this.Folder.Description;
				}
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}		
		}

		/// <summary>
		/// Shares the New button's checks and Loading guard.
		/// </summary>
		private void toolNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnNew_Click(sender, new System.EventArgs());
		}

		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnProperties_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// Makes the selected row's NAME cell editable and starts editing; DataCellName_LeavingEdit
		/// validates and saves the result.
		/// </summary>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (!this.Rights.Edit)
				{
				}
				else if (gridItems.SelectedRows.Count > 0)
				{
					// Cell navigation has to be on for the cell to enter edit mode; the EditLeft
					// and LeavingEdit handlers turn it off again.
					gridItems.AllowCellNavigation = true;

					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					row.Cells["NAME"].ReadOnly = false;
					row.Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}		
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnDel_Click(sender, new System.EventArgs());
		}

		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Toggles the ENABLE flag of the first selected record and reloads the grid.
		/// </summary>
		private void contextMenuItemDisable_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count == 0 || !this.Rights.Edit)
				{
				}
				else
				{
					// True when the row shows icon 0 (currently enabled); ENABLE is then written
					// as 0, otherwise as 1.
					bool bEnable = (Convert.ToInt32(((Xceed.Grid.DataRow)gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 0);

					// Update the enable flag
					CodeBase.Data4 data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_AUTOREPLY");
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError fe = new frmDataError(this.Folder.Component.Computer.Codebase);
						fe.ShowDialog();
						fe.Dispose();
						return;
					}
				
					CodeBase.Field4 fieldEnable = new CodeBase.Field4(data, "ENABLE");
					data.select("TAG_PK");
					if (data.seek(Convert.ToInt32(gridItems.SelectedRows[0].Tag)) == 0)
					{
						data.lockAll();
						fieldEnable.assignInt(bEnable ? 0 : 1);
						data.unlock();
					}
					else
					{
						// we didnt find the item in the database
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", ((Xceed.Grid.DataRow)gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					data.close();

					// The grid is reloaded even when the record was not found.
					UpdateInformation();
				}
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}
		#endregion

		#region Help handlers
		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
}
