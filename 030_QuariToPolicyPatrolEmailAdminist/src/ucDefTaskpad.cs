/*
 * Shows one list's rows in a read-only grid and runs new, edit and delete against the component's
 * data store. UpdateInformation reads the table named by g_table through CodeBase. It puts each
 * row's name and description in cells and its key in the row's Tag, and edit and delete read that
 * Tag back from the selected row. UpdateSecurity caches the folder rights in Rights, which the
 * buttons, menu and handlers check afterward. The hidden toolbar and menu bar built here only
 * supply items that UpdateToolbar and UpdateContextMenu copy into the host's shared controls.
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
	/// Taskpad listing the items of an Options list (languages, schedules, attachment types): new,
	/// edit and delete through the component's wizard and property pages. Each list's
	/// ComponentViews.cs names its table, key, name column and strings.
	/// </summary>
	public partial class ucDefTaskpad : ucBaseTaskpad
	{
		/// <summary>
		/// Owns the toolbar, menu bar and image list created with it; Dispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		/// <summary>
		/// Read-only, single-selection grid sorted ascending on NAME; double-clicking any data cell
		/// runs btnProperties_Click, just as the Edit button does.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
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
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinButton btnProperties;
		private Xceed.Editors.WinButton btnDel;

		#region Constructor
		/// <summary>
		/// Column titles, menu text and tooltips come from resource keys built on the g_strings
		/// prefix, so each list supplies its own, e.g. PP4_LANGUAGES_TASKPAD_COLNAME. Any failure
		/// is shown in an exception dialog rather than thrown, so the control can come back only
		/// partly set up.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			try
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				// Restores a saved size for this control; Dispose saves it back under the same
				// assembly.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.StatusBarEvent = StatusbarEventHandler;

				// Every row shows image 0 of imagelistItems, since UpdateInformation sets IMAGE to
				// 0 for each row.
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colName.Title = ResourceUtils.GetString(g_strings + "_TASKPAD_COLNAME");
				colDesc.Title = ResourceUtils.GetString(g_strings + "_TASKPAD_COLDESC");

				contextMenuNewItem.Text = ResourceUtils.GetString(g_strings + "_TASKPAD_MENU_NEWITEM");
				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");

				toolNewItem.ToolTipText = ResourceUtils.GetString(g_strings + "_TASKPAD_MENU_NEWITEM");
				toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
				toolRefresh.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");

				btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				btnProperties.Text = ResourceUtils.GetString("BTN_EDIT");
				btnDel.Text = ResourceUtils.GetString("BTN_DELETE");
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Saves the current size so the next constructor's LoadControlSize can restore
					// it.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// The toolbar and menu bar are created hidden; they only hold items for the host's own
		/// toolbar and context menu.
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
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnNew = new Xceed.Editors.WinButton();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.btnDel = new Xceed.Editors.WinButton();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panel5.SuspendLayout();
			this.winPanel1.SuspendLayout();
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
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolRefresh_Click);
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
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size(540, 193);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			   this.colName});
			this.gridItems.TabIndex = 58;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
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
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.Initialize("NAME");
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnProperties_Click);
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
			// panel5
			// 
			this.panel5.Controls.Add(this.lblDesc);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.DockPadding.All = 5;
			this.panel5.Location = new System.Drawing.Point(0, 114);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(568, 52);
			this.panel5.TabIndex = 105;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(5, 5);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(558, 42);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(5, 5);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(558, 208);
			this.winPanel1.TabIndex = 63;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.winPanel1);
			this.winPanel2.Controls.Add(this.panelButtons);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.DockPadding.All = 5;
			this.winPanel2.Location = new System.Drawing.Point(0, 166);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(568, 242);
			this.winPanel2.TabIndex = 109;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnDel);
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Controls.Add(this.btnNew);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(5, 208);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(558, 29);
			this.panelButtons.TabIndex = 102;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// btnDel
			// 
			this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
			this.btnDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDel.Location = new System.Drawing.Point(208, 4);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(100, 25);
			this.btnDel.TabIndex = 2;
			this.btnDel.Text = "DELETE";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnProperties
			// 
			this.btnProperties.Image = ((System.Drawing.Image)(resources.GetObject("btnProperties.Image")));
			this.btnProperties.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnProperties.Location = new System.Drawing.Point(104, 4);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(100, 25);
			this.btnProperties.TabIndex = 1;
			this.btnProperties.Text = "EDIT";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// btnNew
			// 
			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(0, 4);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(100, 25);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "NEW";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(568, 408);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panel5.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region UpdateFolder
		public override void ClearInformation()
		{
			try
			{
				// Removes every listed item; only UpdateInformation fills the grid again.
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
				// PoppingContextMenu and the click handlers check the Rights cached here, so they
				// reflect the folder as of the last call.
				this.Rights = Folder.GetFolderRights();

				btnNew.Enabled = this.Rights.Create;
				// Edit and delete need both the right and a selected row;
				// gridItems_SelectedRowsChanged recomputes these two as the selection moves.
				btnDel.Enabled = (gridItems.SelectedRows.Count > 0 && this.Rights.Delete);
				btnProperties.Enabled = (gridItems.SelectedRows.Count > 0 && this.Rights.Edit);

				toolNewItem.Visible = this.Rights.Create;
				toolSep1.Visible = this.Rights.Create;
				toolFolderProperties.Visible = this.Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				// Appends this control's hidden tools to the host toolbar without clearing it, so
				// items already there stay.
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

		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				// Unlike the toolbar, the host menu is cleared first, so it ends up holding just
				// this taskpad's three items.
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

		public override void PoppingContextMenu()
		{
			try
			{
				// Reapplies the cached Rights each time the menu opens; the separator follows New,
				// so both hide together.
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
		/// Lists the live rows of the list's table, the key in each row's Tag.
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				lblCaption.Text = this.Folder.Name;
				lblDesc.Text = this.Folder.Description;

				// Loading stays true until every exit, including the error and exception paths, so
				// new and edit clicks are ignored during the load.
				Loading = true;
				DummyCtr1 = 0;

				// The selection is saved before rows are added and put back by
				// RestoreGridSelection afterwards.
				SaveAndClearGridSelection(gridItems);

				CodeBase.Data4 data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, g_table);
				// A nonzero errorCode on the shared Codebase after opening stops the load; the
				// dialog reports it and no rows are added.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError fe = new frmDataError(this.Folder.Component.Computer.Codebase);
					fe.ShowDialog();
					fe.Dispose();
					Loading = false;
					return;
				}

				CodeBase.Field4 fieldPK = new CodeBase.Field4(data, g_keyfield);
				CodeBase.Field4 fieldName = new CodeBase.Field4(data, g_namefield);
				CodeBase.Field4 fieldDesc = new CodeBase.Field4(data, "DESC");

				data.top();
				// Records flagged deleted are skipped, but they still advance the progress
				// counter, so progress runs across all recCount records.
				while (data.eof() == 0)
				{
					if (data.deleted() == 0)
					{
						Xceed.Grid.DataRow datarow = gridItems.DataRows.AddNew();
						datarow.Cells["IMAGE"].Value = 0;
						datarow.Cells["NAME"].Value = fieldName.str();
						datarow.Cells["DESC"].Value = fieldDesc.str();
						// The key is kept only in Tag; edit passes it on as a string, and delete
						// turns it back into an int with Convert.ToInt32.
						datarow.Tag = fieldPK.getInt();
						datarow.Visible = false;
						datarow.EndEdit();
					}

					// DummyCtr1++ passes the count of records before this one, so with 4 records
					// the values sent are 0, 1, 2 and 3 against a total of 4.
					UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), "", MiscUtils.GetPercentage(DummyCtr1++, Convert.ToInt32(data.recCount())));
					data.skip(1);
				}

				data.close();

				RestoreGridSelection(gridItems);
				UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0);

				Loading = false;
			}
			catch (Exception ex)
			{
				Loading = false;
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}
		#endregion

		#region Grid Event Handlers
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
		#endregion

		#region Button events
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The click is ignored while a load or another new or edit dialog is running;
				// setting Loading here stops a second click from opening a second wizard.
				if (Loading)
					return;

				Loading = true;

				if (this.Rights.Create)
				{
					BaseUCWizard objWizStep = Folder.Component.ComponentDescriptor.GetFirstWizardStep();
					// A true result means the wizard saved a new item, so the grid is reloaded;
					// UpdateInformation sets Loading to false as it ends, and it is cleared again
					// below.
					if (Folder.NewItemWizard(ResourceUtils.GetString(g_strings + "_WIZARD_CAPTION"), "", objWizStep, "", false) == true)
					{
						// new item inserted, so update
						UpdateInformation();
					}
				}

				Loading = false;
			}
			catch (Exception ex)
			{
				Loading = false;
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (Loading)
					return;

				Loading = true;

				if (this.Rights.Edit && gridItems.SelectedRows.Count > 0)
				{
					// With selection mode One, this is the only selected row.
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];

					// If the descriptor gives no property pages, nothing opens and the grid stays
					// as it is.
					System.Windows.Forms.Control[] pages = Folder.Component.ComponentDescriptor.GetItemPropertyPages("");
					if (pages != null)
					{
						// The dialog gets the key from Tag and the displayed name for its caption;
						// a true result reloads the list to show the edits.
						if (Folder.ItemProperties(this.FindForm(), pages, row.Tag.ToString(), ResourceUtils.GetString(g_strings + "_PROPERTIES_CAPTION", row.Cells["NAME"].Value.ToString()), ResourceUtils.GetString(g_strings + "_PROPERTIES_LBLTITLE"), ResourceUtils.GetString(g_strings + "_PROPERTIES_LBLTITLEDESC"), "", "", false))
						{
							UpdateInformation();
						}
					}
				}

				Loading = false;
			}
			catch (Exception ex)
			{
				Loading = false;
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Deletes the selected item's row and the rows of its child tables (keyed by the item's key
		/// in their TAG_PK), after the user confirms.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0 && this.Rights.Delete)
				{
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					// The confirmation names the item; answering No leaves both the data and the
					// grid untouched.
					if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString(g_strings + "_TASKPAD_DELETE_CONFIRM", row.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The item table is matched on TAG_PK, just as the child tables are, each
						// with the key from the row's Tag.
						DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, g_table, "TAG_PK", Convert.ToInt32(row.Tag));
						foreach (string childtable in g_childtables)
						{
							DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, childtable, "TAG_PK", Convert.ToInt32(row.Tag));
						}
						// Only the grid row is removed, with no reload, and then the status bar
						// count is refreshed from the grid.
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
		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Only an owner can open the component properties; on a true result the caption
				// and description are read again from the folder.
				if (this.Rights.Owner && this.Folder.Component.ComponentProperties(this.FindForm()))
				{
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

		private void toolNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// The toolbar and the context menu's New item share the button's logic, including its
			// Loading and rights checks.
			btnNew_Click(sender, new System.EventArgs());
		}

		private void toolRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Reloads the list from the table; errors during the load itself are shown inside
				// UpdateInformation.
				UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex, this.Folder.Component);
				fe.ShowDialog();
			}
		}
		#endregion
	}
}
