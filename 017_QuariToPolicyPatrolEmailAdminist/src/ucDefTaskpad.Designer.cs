using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Grid;
using Xceed.Grid.Viewers;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : ucBaseTaskpad
	{
        /// <summary>
        /// Designer-built layout; the archive options panel and date pickers start disabled, so
        /// change handlers must enable them before use.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
            this.gridItems = new Xceed.Grid.GridControl();
            this.colDateSent = new Xceed.Grid.Column();
            this.colFrom = new Xceed.Grid.Column();
            this.colTo = new Xceed.Grid.Column();
            this.colSubject = new Xceed.Grid.Column();
            this.colSize = new Xceed.Grid.Column();
            this.colImage = new Xceed.Grid.Column();
            this.colCC = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column17 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
            this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
            this.contextMenuItemView = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemView");
            this.contextMenuItemSeparator1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemRestore = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRestore");
            this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
            this.contextMenuItemSeparator2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemExport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemExport");
            this.panel38 = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panel39 = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panel40 = new System.Windows.Forms.Panel();
            this.panelGroupOptions = new Xceed.Editors.WinPanel();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.panelEnableArchiving = new Xceed.Editors.WinPanel();
            this.chkZip = new Xceed.Editors.WinCheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panelMaint = new System.Windows.Forms.Panel();
            this.comboMaintUnit = new Xceed.Editors.WinComboBox();
            this.dropDownButton1 = new Xceed.Editors.WinButton();
            this.winPanel8 = new Xceed.Editors.WinPanel();
            this.txtMaintValue = new Xceed.Editors.WinNumericTextBox();
            this.chkMaintenance = new Xceed.Editors.WinCheckBox();
            this.panel43 = new System.Windows.Forms.Panel();
            this.panel42 = new System.Windows.Forms.Panel();
            this.panelConditions = new Xceed.Editors.WinPanel();
            this.linkConditions = new System.Windows.Forms.LinkLabel();
            this.btnConditions = new Xceed.Editors.WinButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.winPanel16 = new Xceed.Editors.WinPanel();
            this.txtDatabase = new Xceed.Editors.WinTextBox();
            this.btnDatabase = new Xceed.Editors.WinButton();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.winPanel4 = new Xceed.Editors.WinPanel();
            this.chkEnable = new Xceed.Editors.WinCheckBox();
            this.panel41 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelGroupPPStatus = new Xceed.Editors.WinPanel();
            this.winPanel18 = new Xceed.Editors.WinPanel();
            this.winPanel19 = new Xceed.Editors.WinPanel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.panelButtons = new Xceed.Editors.WinPanel();
            this.btnDelete = new Xceed.Editors.WinButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnView = new Xceed.Editors.WinButton();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnRestore = new Xceed.Editors.WinButton();
            this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
            this.panelSearch = new Xceed.Editors.WinPanel();
            this.winPanel3 = new Xceed.Editors.WinPanel();
            this.txtContent = new Xceed.Editors.WinTextBox();
            this.winPanel7 = new Xceed.Editors.WinPanel();
            this.lblContent = new System.Windows.Forms.Label();
            this.btnFind = new Xceed.Editors.WinButton();
            this.panelSearchTop = new Xceed.Editors.WinPanel();
            this.panelSearchTopLeft2 = new Xceed.Editors.WinPanel();
            this.panelCC = new Xceed.Editors.WinPanel();
            this.txtCC = new Xceed.Editors.WinTextBox();
            this.lblCC = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panelTo = new Xceed.Editors.WinPanel();
            this.txtTo = new Xceed.Editors.WinTextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelFrom = new Xceed.Editors.WinPanel();
            this.txtFrom = new Xceed.Editors.WinTextBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.panelSearchTopRight2 = new Xceed.Editors.WinPanel();
            this.winPanel6 = new Xceed.Editors.WinPanel();
            this.dateTo = new Xceed.Editors.WinDatePicker();
            this.btnDateTo = new Xceed.Editors.WinButton();
            this.chkDateTo = new Xceed.Editors.WinCheckBox();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.dateFrom = new Xceed.Editors.WinDatePicker();
            this.btnDateFrom = new Xceed.Editors.WinButton();
            this.chkDateFrom = new Xceed.Editors.WinCheckBox();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.winPanel5 = new Xceed.Editors.WinPanel();
            this.txtAttach = new Xceed.Editors.WinTextBox();
            this.lblAttach = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelSubject = new Xceed.Editors.WinPanel();
            this.txtSubject = new Xceed.Editors.WinTextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.panelSearchTopRightSep = new Xceed.Editors.WinPanel();
            this.lblGroupRestore = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.dateViewer1 = new Xceed.Grid.Viewers.DateViewer();
            this.dateEditor1 = new Xceed.Grid.Editors.DateEditor();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
            this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
            this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
            this.panel39.SuspendLayout();
            this.panelGroupOptions.SuspendLayout();
            this.winPanel2.SuspendLayout();
            this.panelEnableArchiving.SuspendLayout();
            this.panelMaint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboMaintUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMaintUnit.DropDownControl)).BeginInit();
            this.comboMaintUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaintValue)).BeginInit();
            this.panel42.SuspendLayout();
            this.panelConditions.SuspendLayout();
            this.winPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabase)).BeginInit();
            this.txtDatabase.SuspendLayout();
            this.panelGroupPPStatus.SuspendLayout();
            this.winPanel18.SuspendLayout();
            this.winPanel19.SuspendLayout();
            this.winPanel1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelSearch.SuspendLayout();
            this.winPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent)).BeginInit();
            this.panelSearchTop.SuspendLayout();
            this.panelSearchTopLeft2.SuspendLayout();
            this.panelCC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCC)).BeginInit();
            this.panelTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTo)).BeginInit();
            this.panelFrom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrom)).BeginInit();
            this.panelSearchTopRight2.SuspendLayout();
            this.winPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo)).BeginInit();
            this.dateTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom)).BeginInit();
            this.dateFrom.SuspendLayout();
            this.winPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttach)).BeginInit();
            this.panelSubject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelTop.Controls.Add(this.lblCaption);
            this.panelTop.Controls.Add(this.picCaption);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 75);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(720, 40);
            this.panelTop.TabIndex = 12;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(40, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(680, 40);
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
            this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.toolFolderProperties});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(720, 27);
            this.smartToolBar1.TabIndex = 28;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Flat;
            this.smartToolBar1.Visible = false;
            // 
            // toolFolderProperties
            // 
            this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
            this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(720, 24);
            this.contextMenuBar.TabIndex = 30;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Custom2;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuComponentProperties});
            this.contextMenuParent.Text = "contextMenuParent";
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
            this.gridItems.Columns.Add(this.colDateSent);
            this.gridItems.Columns.Add(this.colFrom);
            this.gridItems.Columns.Add(this.colTo);
            this.gridItems.Columns.Add(this.colSubject);
            this.gridItems.Columns.Add(this.colSize);
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colCC);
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
            this.gridItems.Size = new System.Drawing.Size(692, 225);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colDateSent});
            this.gridItems.TabIndex = 80;
            this.gridItems.UIStyle = Xceed.UI.UIStyle.Net;
            this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
            this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            // 
            // colDateSent
            // 
            this.colDateSent.FormatSpecifier = "g";
            this.colDateSent.SortDirection = Xceed.Grid.SortDirection.Descending;
            this.colDateSent.VisibleIndex = 1;
            this.colDateSent.Width = 120;
            this.colDateSent.Initialize("DATE_SENT", typeof(System.DateTime));
            // 
            // colFrom
            // 
            this.colFrom.SortDirection = Xceed.Grid.SortDirection.None;
            this.colFrom.VisibleIndex = 2;
            this.colFrom.Initialize("FROM", typeof(string));
            // 
            // colTo
            // 
            this.colTo.SortDirection = Xceed.Grid.SortDirection.None;
            this.colTo.VisibleIndex = 3;
            this.colTo.Initialize("TO", typeof(string));
            // 
            // colSubject
            // 
            this.colSubject.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSubject.VisibleIndex = 5;
            this.colSubject.Initialize("SUBJECT", typeof(string));
            // 
            // colSize
            // 
            this.colSize.FormatSpecifier = "0 KB";
            this.colSize.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSize.VisibleIndex = 6;
            this.colSize.Width = 60;
            this.colSize.Initialize("SIZE", typeof(int));
            // 
            // colImage
            // 
            this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize("IMAGE", typeof(int));
            // 
            // colCC
            // 
            this.colCC.VisibleIndex = 4;
            this.colCC.Initialize("CC", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column17);
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnView_Click);
            this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column11.Initialize("DATE_SENT");
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnView_Click);
            this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column12.Initialize("FROM");
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnView_Click);
            this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column13.Initialize("TO");
            // 
            // celldataRowTemplate1column14
            // 
            this.celldataRowTemplate1column14.DoubleClick += new System.EventHandler(this.btnView_Click);
            this.celldataRowTemplate1column14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column14.Initialize("SUBJECT");
            // 
            // celldataRowTemplate1column15
            // 
            this.celldataRowTemplate1column15.DoubleClick += new System.EventHandler(this.btnView_Click);
            this.celldataRowTemplate1column15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column15.Initialize("SIZE");
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnView_Click);
            this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column1.Initialize("IMAGE");
            // 
            // celldataRowTemplate1column17
            // 
            this.celldataRowTemplate1column17.DoubleClick += new System.EventHandler(this.btnView_Click);
            this.celldataRowTemplate1column17.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column17.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column17.Initialize("CC");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column17);
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("DATE_SENT");
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize("FROM");
            // 
            // cellcolumnManagerRow1column13
            // 
            this.cellcolumnManagerRow1column13.Initialize("TO");
            // 
            // cellcolumnManagerRow1column14
            // 
            this.cellcolumnManagerRow1column14.Initialize("SUBJECT");
            // 
            // cellcolumnManagerRow1column15
            // 
            this.cellcolumnManagerRow1column15.Initialize("SIZE");
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow1column17
            // 
            this.cellcolumnManagerRow1column17.Initialize("CC");
            // 
            // visualGridElementStyle3
            // 
            this.visualGridElementStyle3.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle4
            // 
            this.visualGridElementStyle4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // contextMenuBarItems
            // 
            this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuItemParent});
            this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBarItems.Name = "contextMenuBarItems";
            this.contextMenuBarItems.Size = new System.Drawing.Size(720, 24);
            this.contextMenuBarItems.TabIndex = 67;
            this.contextMenuBarItems.Text = "contextMenuBarItems";
            this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Custom2;
            this.contextMenuBarItems.Visible = false;
            // 
            // contextMenuItemParent
            // 
            this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuItemView,
            this.contextMenuItemSeparator1,
            this.contextMenuItemRestore,
            this.contextMenuItemDelete,
            this.contextMenuItemSeparator2,
            this.contextMenuItemExport});
            this.contextMenuItemParent.Text = "contextMenuItemParent";
            // 
            // contextMenuItemView
            // 
            this.contextMenuItemView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.contextMenuItemView.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemView.Image")));
            this.contextMenuItemView.Text = "contextMenuItemView";
            this.contextMenuItemView.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemView_Click);
            // 
            // contextMenuItemRestore
            // 
            this.contextMenuItemRestore.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRestore.Image")));
            this.contextMenuItemRestore.Text = "contextMenuItemRestore";
            this.contextMenuItemRestore.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRestore_Click);
            // 
            // contextMenuItemDelete
            // 
            this.contextMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDelete.Image")));
            this.contextMenuItemDelete.Text = "contextMenuItemDelete";
            this.contextMenuItemDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDelete_Click);
            // 
            // contextMenuItemExport
            // 
            this.contextMenuItemExport.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemExport.Image")));
            this.contextMenuItemExport.Text = "contextMenuItemExport";
            this.contextMenuItemExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemExport_Click);
            // 
            // panel38
            // 
            this.panel38.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel38.Location = new System.Drawing.Point(0, 115);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(8, 585);
            this.panel38.TabIndex = 69;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(712, 115);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(8, 585);
            this.panelRight.TabIndex = 95;
            // 
            // panel39
            // 
            this.panel39.Controls.Add(this.lblDesc);
            this.panel39.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel39.DockPadding.All = 5;
            this.panel39.Location = new System.Drawing.Point(8, 115);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(704, 52);
            this.panel39.TabIndex = 96;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(5, 5);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(694, 42);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel40
            // 
            this.panel40.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel40.Location = new System.Drawing.Point(8, 692);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(704, 8);
            this.panel40.TabIndex = 107;
            // 
            // panelGroupOptions
            // 
            this.panelGroupOptions.Controls.Add(this.winPanel2);
            this.panelGroupOptions.Controls.Add(this.panel41);
            this.panelGroupOptions.Controls.Add(this.pictureBox1);
            this.panelGroupOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGroupOptions.DockPadding.All = 5;
            this.panelGroupOptions.Location = new System.Drawing.Point(8, 167);
            this.panelGroupOptions.Name = "panelGroupOptions";
            this.panelGroupOptions.Size = new System.Drawing.Size(704, 146);
            this.panelGroupOptions.TabIndex = 108;
            // 
            // winPanel2
            // 
            this.winPanel2.Controls.Add(this.panelEnableArchiving);
            this.winPanel2.Controls.Add(this.chkEnable);
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel2.Location = new System.Drawing.Point(5, 12);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(694, 129);
            this.winPanel2.TabIndex = 88;
            this.winPanel2.UIStyle = Xceed.UI.UIStyle.Net;
            // 
            // panelEnableArchiving
            // 
            this.panelEnableArchiving.Controls.Add(this.chkZip);
            this.panelEnableArchiving.Controls.Add(this.panel7);
            this.panelEnableArchiving.Controls.Add(this.panelMaint);
            this.panelEnableArchiving.Controls.Add(this.panel43);
            this.panelEnableArchiving.Controls.Add(this.panel42);
            this.panelEnableArchiving.Controls.Add(this.panel1);
            this.panelEnableArchiving.Controls.Add(this.winPanel16);
            this.panelEnableArchiving.Controls.Add(this.lblDatabase);
            this.panelEnableArchiving.Controls.Add(this.winPanel4);
            this.panelEnableArchiving.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEnableArchiving.Enabled = false;
            this.panelEnableArchiving.Location = new System.Drawing.Point(0, 16);
            this.panelEnableArchiving.Name = "panelEnableArchiving";
            this.panelEnableArchiving.Size = new System.Drawing.Size(694, 113);
            this.panelEnableArchiving.TabIndex = 88;
            // 
            // chkZip
            // 
            this.chkZip.Checked = false;
            this.chkZip.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkZip.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkZip.Location = new System.Drawing.Point(16, 92);
            this.chkZip.Name = "chkZip";
            this.chkZip.Size = new System.Drawing.Size(678, 20);
            this.chkZip.TabIndex = 96;
            this.chkZip.Text = "compress";
            this.chkZip.CheckedChanged += new System.EventHandler(this.chkZip_CheckedChanged);
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(16, 88);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(678, 4);
            this.panel7.TabIndex = 95;
            // 
            // panelMaint
            // 
            this.panelMaint.Controls.Add(this.comboMaintUnit);
            this.panelMaint.Controls.Add(this.winPanel8);
            this.panelMaint.Controls.Add(this.txtMaintValue);
            this.panelMaint.Controls.Add(this.chkMaintenance);
            this.panelMaint.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMaint.Location = new System.Drawing.Point(16, 68);
            this.panelMaint.Name = "panelMaint";
            this.panelMaint.Size = new System.Drawing.Size(678, 20);
            this.panelMaint.TabIndex = 93;
            // 
            // comboMaintUnit
            // 
            this.comboMaintUnit.AllowFreeText = false;
            this.comboMaintUnit.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.comboMaintUnit.Controls.Add(this.comboMaintUnit.TextBoxArea);
            this.comboMaintUnit.Controls.Add(this.dropDownButton1);
            this.comboMaintUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboMaintUnit.DropDownButton = this.dropDownButton1;
            this.comboMaintUnit.DropDownControl.Size = new System.Drawing.Size(102, 48);
            this.comboMaintUnit.DropDownControl.TabIndex = 0;
            this.comboMaintUnit.DropDownResizable = false;
            this.comboMaintUnit.Enabled = false;
            this.comboMaintUnit.Location = new System.Drawing.Point(308, 0);
            this.comboMaintUnit.Name = "comboMaintUnit";
            this.comboMaintUnit.Size = new System.Drawing.Size(104, 20);
            this.comboMaintUnit.TabIndex = 3;
            this.comboMaintUnit.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboMaintUnit.TextBoxArea.HideCaret = true;
            this.comboMaintUnit.TextBoxArea.Name = "";
            this.comboMaintUnit.TextBoxArea.ReadOnly = true;
            this.comboMaintUnit.TextBoxArea.SelectOnFocus = true;
            this.comboMaintUnit.TextBoxArea.TabIndex = 0;
            this.comboMaintUnit.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboMainUnit_TextBoxArea_MouseDown);
            this.comboMaintUnit.SelectedIndexChanged += new System.EventHandler(this.comboMaintenance_SelectedIndexChanged);
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.BackColor = System.Drawing.SystemColors.Control;
            this.dropDownButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.BsvcButtonLeft, Xceed.Editors.ButtonImageType.DropDownArrowImageDown);
            this.dropDownButton1.CanSelect = false;
            this.dropDownButton1.CausesValidation = false;
            this.dropDownButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.dropDownButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dropDownButton1.Location = new System.Drawing.Point(86, 0);
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Size = new System.Drawing.Size(16, 18);
            this.dropDownButton1.TabIndex = 1;
            // 
            // winPanel8
            // 
            this.winPanel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel8.Location = new System.Drawing.Point(304, 0);
            this.winPanel8.Name = "winPanel8";
            this.winPanel8.Size = new System.Drawing.Size(4, 20);
            this.winPanel8.TabIndex = 2;
            // 
            // txtMaintValue
            // 
            this.txtMaintValue.AllowDropDown = false;
            this.txtMaintValue.Controls.Add(this.txtMaintValue.TextBoxArea);
            this.txtMaintValue.DataType = typeof(int);
            this.txtMaintValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtMaintValue.DropDownButton = null;
            this.txtMaintValue.DropDownControl.CausesValidation = false;
            this.txtMaintValue.DropDownControl.Size = new System.Drawing.Size(135, 110);
            this.txtMaintValue.DropDownControl.TabIndex = 0;
            this.txtMaintValue.Enabled = false;
            this.txtMaintValue.Location = new System.Drawing.Point(272, 0);
            this.txtMaintValue.Name = "txtMaintValue";
            this.txtMaintValue.Size = new System.Drawing.Size(32, 20);
            this.txtMaintValue.TabIndex = 1;
            this.txtMaintValue.TextBoxArea.Name = "";
            this.txtMaintValue.TextBoxArea.SelectOnFocus = true;
            this.txtMaintValue.TextBoxArea.TabIndex = 0;
            this.txtMaintValue.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaintValue_TextBoxArea_KeyPress);
            this.txtMaintValue.ValueChanged += new System.EventHandler(this.txtMaintence_ValueChanged);
            this.txtMaintValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaintValue_Validating);
            // 
            // chkMaintenance
            // 
            this.chkMaintenance.Checked = false;
            this.chkMaintenance.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkMaintenance.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkMaintenance.Location = new System.Drawing.Point(0, 0);
            this.chkMaintenance.Name = "chkMaintenance";
            this.chkMaintenance.Size = new System.Drawing.Size(272, 20);
            this.chkMaintenance.TabIndex = 0;
            this.chkMaintenance.Text = "Automatically delete messages older than";
            this.chkMaintenance.CheckedChanged += new System.EventHandler(this.chkMaintenance_CheckedChanged);
            // 
            // panel43
            // 
            this.panel43.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel43.Location = new System.Drawing.Point(16, 64);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(678, 4);
            this.panel43.TabIndex = 94;
            // 
            // panel42
            // 
            this.panel42.Controls.Add(this.panelConditions);
            this.panel42.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel42.Location = new System.Drawing.Point(16, 40);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(678, 24);
            this.panel42.TabIndex = 92;
            // 
            // panelConditions
            // 
            this.panelConditions.Controls.Add(this.linkConditions);
            this.panelConditions.Controls.Add(this.btnConditions);
            this.panelConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelConditions.DockPadding.Bottom = 2;
            this.panelConditions.DockPadding.Right = 2;
            this.panelConditions.DockPadding.Top = 2;
            this.panelConditions.Enabled = false;
            this.panelConditions.Location = new System.Drawing.Point(0, 0);
            this.panelConditions.Name = "panelConditions";
            this.panelConditions.Size = new System.Drawing.Size(678, 26);
            this.panelConditions.TabIndex = 11;
            // 
            // linkConditions
            // 
            this.linkConditions.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkConditions.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkConditions.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkConditions.Location = new System.Drawing.Point(30, 2);
            this.linkConditions.Name = "linkConditions";
            this.linkConditions.Size = new System.Drawing.Size(646, 22);
            this.linkConditions.TabIndex = 94;
            this.linkConditions.TabStop = true;
            this.linkConditions.Text = "configure conditions";
            this.linkConditions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkConditions.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkConditions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkConditions_LinkClicked);
            // 
            // btnConditions
            // 
            this.btnConditions.CanSelect = false;
            this.btnConditions.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnConditions.Image = ((System.Drawing.Image)(resources.GetObject("btnConditions.Image")));
            this.btnConditions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConditions.Location = new System.Drawing.Point(0, 2);
            this.btnConditions.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnConditions.Name = "btnConditions";
            this.btnConditions.Size = new System.Drawing.Size(30, 22);
            this.btnConditions.TabIndex = 6;
            this.btnConditions.TabStop = false;
            this.btnConditions.Click += new System.EventHandler(this.btnCondEdit_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(16, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(678, 4);
            this.panel1.TabIndex = 91;
            // 
            // winPanel16
            // 
            this.winPanel16.Controls.Add(this.txtDatabase);
            this.winPanel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel16.Location = new System.Drawing.Point(16, 16);
            this.winPanel16.Name = "winPanel16";
            this.winPanel16.Size = new System.Drawing.Size(678, 20);
            this.winPanel16.TabIndex = 81;
            // 
            // txtDatabase
            // 
            this.txtDatabase.Controls.Add(this.txtDatabase.TextBoxArea);
            this.txtDatabase.Controls.Add(this.btnDatabase);
            this.txtDatabase.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtDatabase.DropDownButton = null;
            this.txtDatabase.Location = new System.Drawing.Point(0, 0);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(236, 20);
            this.txtDatabase.TabIndex = 81;
            this.txtDatabase.TextBoxArea.Name = "";
            this.txtDatabase.TextBoxArea.ReadOnly = true;
            this.txtDatabase.TextBoxArea.TabIndex = 0;
            this.txtDatabase.TextBoxArea.TabStop = false;
            // 
            // btnDatabase
            // 
            this.btnDatabase.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDatabase.Location = new System.Drawing.Point(210, 0);
            this.btnDatabase.Name = "btnDatabase";
            this.btnDatabase.Size = new System.Drawing.Size(24, 18);
            this.btnDatabase.TabIndex = 1;
            this.btnDatabase.Text = "...";
            this.btnDatabase.Click += new System.EventHandler(this.btnServer_Click);
            // 
            // lblDatabase
            // 
            this.lblDatabase.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDatabase.Location = new System.Drawing.Point(16, 0);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(678, 16);
            this.lblDatabase.TabIndex = 79;
            this.lblDatabase.Text = "Specify Database:";
            // 
            // winPanel4
            // 
            this.winPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel4.Location = new System.Drawing.Point(0, 0);
            this.winPanel4.Name = "winPanel4";
            this.winPanel4.Size = new System.Drawing.Size(16, 113);
            this.winPanel4.TabIndex = 90;
            // 
            // chkEnable
            // 
            this.chkEnable.Checked = false;
            this.chkEnable.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkEnable.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkEnable.Location = new System.Drawing.Point(0, 0);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(694, 16);
            this.chkEnable.TabIndex = 0;
            this.chkEnable.Text = "Enable archiving";
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // panel41
            // 
            this.panel41.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel41.Location = new System.Drawing.Point(5, 7);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(694, 5);
            this.panel41.TabIndex = 90;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 2);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 89;
            this.pictureBox1.TabStop = false;
            // 
            // panelGroupPPStatus
            // 
            this.panelGroupPPStatus.Controls.Add(this.winPanel18);
            this.panelGroupPPStatus.Controls.Add(this.panel2);
            this.panelGroupPPStatus.Controls.Add(this.pictureBox4);
            this.panelGroupPPStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGroupPPStatus.DockPadding.All = 5;
            this.panelGroupPPStatus.Location = new System.Drawing.Point(8, 313);
            this.panelGroupPPStatus.Name = "panelGroupPPStatus";
            this.panelGroupPPStatus.Size = new System.Drawing.Size(704, 379);
            this.panelGroupPPStatus.TabIndex = 109;
            // 
            // winPanel18
            // 
            this.winPanel18.Controls.Add(this.winPanel19);
            this.winPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel18.Location = new System.Drawing.Point(5, 12);
            this.winPanel18.Name = "winPanel18";
            this.winPanel18.Size = new System.Drawing.Size(694, 362);
            this.winPanel18.TabIndex = 88;
            this.winPanel18.UIStyle = Xceed.UI.UIStyle.Net;
            // 
            // winPanel19
            // 
            this.winPanel19.Controls.Add(this.winPanel1);
            this.winPanel19.Controls.Add(this.panelButtons);
            this.winPanel19.Controls.Add(this.panelSearch);
            this.winPanel19.Controls.Add(this.lblGroupRestore);
            this.winPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel19.Location = new System.Drawing.Point(0, 0);
            this.winPanel19.Name = "winPanel19";
            this.winPanel19.Size = new System.Drawing.Size(694, 362);
            this.winPanel19.TabIndex = 88;
            // 
            // winPanel1
            // 
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SunkenOuter;
            this.winPanel1.Controls.Add(this.gridItems);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(0, 106);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(694, 227);
            this.winPanel1.TabIndex = 81;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnDelete);
            this.panelButtons.Controls.Add(this.panel6);
            this.panelButtons.Controls.Add(this.btnView);
            this.panelButtons.Controls.Add(this.panelButtonsSep1);
            this.panelButtons.Controls.Add(this.btnRestore);
            this.panelButtons.Controls.Add(this.panelButtonsTop1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 333);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(694, 29);
            this.panelButtons.TabIndex = 102;
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.Net;
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDelete.Enabled = false;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(272, 4);
            this.btnDelete.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(132, 25);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(268, 4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(4, 25);
            this.panel6.TabIndex = 5;
            // 
            // btnView
            // 
            this.btnView.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnView.Enabled = false;
            this.btnView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnView.Location = new System.Drawing.Point(136, 4);
            this.btnView.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(132, 25);
            this.btnView.TabIndex = 1;
            this.btnView.Text = "view";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // panelButtonsSep1
            // 
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtonsSep1.Location = new System.Drawing.Point(132, 4);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(4, 25);
            this.panelButtonsSep1.TabIndex = 4;
            // 
            // btnRestore
            // 
            this.btnRestore.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRestore.Enabled = false;
            this.btnRestore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRestore.Location = new System.Drawing.Point(0, 4);
            this.btnRestore.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(132, 25);
            this.btnRestore.TabIndex = 0;
            this.btnRestore.Text = "restore";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // panelButtonsTop1
            // 
            this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop1.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop1.Name = "panelButtonsTop1";
            this.panelButtonsTop1.Size = new System.Drawing.Size(694, 4);
            this.panelButtonsTop1.TabIndex = 0;
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.winPanel3);
            this.panelSearch.Controls.Add(this.panelSearchTop);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(0, 16);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(694, 90);
            this.panelSearch.TabIndex = 83;
            // 
            // winPanel3
            // 
            this.winPanel3.Controls.Add(this.txtContent);
            this.winPanel3.Controls.Add(this.winPanel7);
            this.winPanel3.Controls.Add(this.lblContent);
            this.winPanel3.Controls.Add(this.btnFind);
            this.winPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel3.Location = new System.Drawing.Point(0, 66);
            this.winPanel3.Name = "winPanel3";
            this.winPanel3.Size = new System.Drawing.Size(694, 20);
            this.winPanel3.TabIndex = 83;
            // 
            // txtContent
            // 
            this.txtContent.Controls.Add(this.txtContent.TextBoxArea);
            this.txtContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContent.DropDownButton = null;
            this.txtContent.Location = new System.Drawing.Point(84, 0);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(518, 20);
            this.txtContent.TabIndex = 1;
            this.txtContent.TextBoxArea.Name = "";
            this.txtContent.TextBoxArea.SelectOnFocus = true;
            this.txtContent.TextBoxArea.TabIndex = 0;
            this.txtContent.UIStyle = Xceed.UI.UIStyle.Net;
            // 
            // winPanel7
            // 
            this.winPanel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.winPanel7.Location = new System.Drawing.Point(602, 0);
            this.winPanel7.Name = "winPanel7";
            this.winPanel7.Size = new System.Drawing.Size(4, 20);
            this.winPanel7.TabIndex = 101;
            // 
            // lblContent
            // 
            this.lblContent.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblContent.Location = new System.Drawing.Point(0, 0);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(84, 20);
            this.lblContent.TabIndex = 1;
            this.lblContent.Text = "content:";
            this.lblContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFind
            // 
            this.btnFind.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFind.Location = new System.Drawing.Point(606, 0);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(88, 20);
            this.btnFind.TabIndex = 0;
            this.btnFind.Text = "search";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // panelSearchTop
            // 
            this.panelSearchTop.Controls.Add(this.panelSearchTopLeft2);
            this.panelSearchTop.Controls.Add(this.panelSearchTopRight2);
            this.panelSearchTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearchTop.Location = new System.Drawing.Point(0, 0);
            this.panelSearchTop.Name = "panelSearchTop";
            this.panelSearchTop.Size = new System.Drawing.Size(694, 66);
            this.panelSearchTop.TabIndex = 82;
            this.panelSearchTop.SizeChanged += new System.EventHandler(this.panelSearchTop_SizeChanged);
            // 
            // panelSearchTopLeft2
            // 
            this.panelSearchTopLeft2.Controls.Add(this.panelCC);
            this.panelSearchTopLeft2.Controls.Add(this.panel8);
            this.panelSearchTopLeft2.Controls.Add(this.panelTo);
            this.panelSearchTopLeft2.Controls.Add(this.panel3);
            this.panelSearchTopLeft2.Controls.Add(this.panelFrom);
            this.panelSearchTopLeft2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSearchTopLeft2.Location = new System.Drawing.Point(0, 0);
            this.panelSearchTopLeft2.Name = "panelSearchTopLeft2";
            this.panelSearchTopLeft2.Size = new System.Drawing.Size(362, 66);
            this.panelSearchTopLeft2.TabIndex = 0;
            // 
            // panelCC
            // 
            this.panelCC.Controls.Add(this.txtCC);
            this.panelCC.Controls.Add(this.lblCC);
            this.panelCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCC.Location = new System.Drawing.Point(0, 44);
            this.panelCC.Name = "panelCC";
            this.panelCC.Size = new System.Drawing.Size(362, 20);
            this.panelCC.TabIndex = 4;
            // 
            // txtCC
            // 
            this.txtCC.Controls.Add(this.txtCC.TextBoxArea);
            this.txtCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCC.DropDownButton = null;
            this.txtCC.Location = new System.Drawing.Point(84, 0);
            this.txtCC.Name = "txtCC";
            this.txtCC.Size = new System.Drawing.Size(278, 20);
            this.txtCC.TabIndex = 99;
            this.txtCC.TextBoxArea.Name = "";
            this.txtCC.TextBoxArea.SelectOnFocus = true;
            this.txtCC.TextBoxArea.TabIndex = 0;
            this.txtCC.UIStyle = Xceed.UI.UIStyle.Net;
            // 
            // lblCC
            // 
            this.lblCC.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCC.Location = new System.Drawing.Point(0, 0);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(84, 20);
            this.lblCC.TabIndex = 100;
            this.lblCC.Text = "cc:";
            this.lblCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 42);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(362, 2);
            this.panel8.TabIndex = 3;
            // 
            // panelTo
            // 
            this.panelTo.Controls.Add(this.txtTo);
            this.panelTo.Controls.Add(this.lblTo);
            this.panelTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTo.Location = new System.Drawing.Point(0, 22);
            this.panelTo.Name = "panelTo";
            this.panelTo.Size = new System.Drawing.Size(362, 20);
            this.panelTo.TabIndex = 1;
            // 
            // txtTo
            // 
            this.txtTo.Controls.Add(this.txtTo.TextBoxArea);
            this.txtTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTo.DropDownButton = null;
            this.txtTo.Location = new System.Drawing.Point(84, 0);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(278, 20);
            this.txtTo.TabIndex = 99;
            this.txtTo.TextBoxArea.Name = "";
            this.txtTo.TextBoxArea.SelectOnFocus = true;
            this.txtTo.TextBoxArea.TabIndex = 0;
            this.txtTo.UIStyle = Xceed.UI.UIStyle.Net;
            // 
            // lblTo
            // 
            this.lblTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTo.Location = new System.Drawing.Point(0, 0);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(84, 20);
            this.lblTo.TabIndex = 100;
            this.lblTo.Text = "Recipient(s):";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 20);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(362, 2);
            this.panel3.TabIndex = 2;
            // 
            // panelFrom
            // 
            this.panelFrom.Controls.Add(this.txtFrom);
            this.panelFrom.Controls.Add(this.lblFrom);
            this.panelFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFrom.Location = new System.Drawing.Point(0, 0);
            this.panelFrom.Name = "panelFrom";
            this.panelFrom.Size = new System.Drawing.Size(362, 20);
            this.panelFrom.TabIndex = 0;
            // 
            // txtFrom
            // 
            this.txtFrom.Controls.Add(this.txtFrom.TextBoxArea);
            this.txtFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFrom.DropDownButton = null;
            this.txtFrom.Location = new System.Drawing.Point(84, 0);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(278, 20);
            this.txtFrom.TabIndex = 99;
            this.txtFrom.TextBoxArea.Name = "";
            this.txtFrom.TextBoxArea.SelectOnFocus = true;
            this.txtFrom.TextBoxArea.TabIndex = 0;
            this.txtFrom.UIStyle = Xceed.UI.UIStyle.Net;
            // 
            // lblFrom
            // 
            this.lblFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFrom.Location = new System.Drawing.Point(0, 0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(84, 20);
            this.lblFrom.TabIndex = 1;
            this.lblFrom.Text = "from:";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSearchTopRight2
            // 
            this.panelSearchTopRight2.Controls.Add(this.winPanel6);
            this.panelSearchTopRight2.Controls.Add(this.panel5);
            this.panelSearchTopRight2.Controls.Add(this.winPanel5);
            this.panelSearchTopRight2.Controls.Add(this.panel4);
            this.panelSearchTopRight2.Controls.Add(this.panelSubject);
            this.panelSearchTopRight2.Controls.Add(this.panelSearchTopRightSep);
            this.panelSearchTopRight2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSearchTopRight2.Location = new System.Drawing.Point(362, 0);
            this.panelSearchTopRight2.Name = "panelSearchTopRight2";
            this.panelSearchTopRight2.Size = new System.Drawing.Size(332, 66);
            this.panelSearchTopRight2.TabIndex = 1;
            // 
            // winPanel6
            // 
            this.winPanel6.Controls.Add(this.dateTo);
            this.winPanel6.Controls.Add(this.lblDateTo);
            this.winPanel6.Controls.Add(this.dateFrom);
            this.winPanel6.Controls.Add(this.lblDateFrom);
            this.winPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel6.Location = new System.Drawing.Point(8, 44);
            this.winPanel6.Name = "winPanel6";
            this.winPanel6.Size = new System.Drawing.Size(324, 20);
            this.winPanel6.TabIndex = 6;
            // 
            // dateTo
            // 
            this.dateTo.Controls.Add(this.dateTo.TextBoxArea);
            this.dateTo.Controls.Add(this.btnDateTo);
            this.dateTo.Controls.Add(this.chkDateTo);
            this.dateTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.dateTo.DropDownButton = this.btnDateTo;
            this.dateTo.DropDownControl.Controls.Add(this.dateTo.DropDownControl.MonthHeader.PreviousButton);
            this.dateTo.DropDownControl.Controls.Add(this.dateTo.DropDownControl.MonthHeader.NextButton);
            this.dateTo.DropDownControl.Controls.Add(this.dateTo.DropDownControl.MonthHeader.TitleButton);
            this.dateTo.DropDownControl.CurrentDate = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
            this.dateTo.DropDownControl.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
            this.dateTo.DropDownControl.MonthHeader.Height = 17;
            this.dateTo.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateTo.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.CalendarNextButton, Xceed.Editors.ButtonImageType.NextImage);
            this.dateTo.DropDownControl.MonthHeader.NextButton.CanSelect = false;
            this.dateTo.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
            this.dateTo.DropDownControl.MonthHeader.NextButton.Name = "";
            this.dateTo.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
            this.dateTo.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
            this.dateTo.DropDownControl.MonthHeader.NextButton.Visible = false;
            this.dateTo.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateTo.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.CalendarPreviousButton, Xceed.Editors.ButtonImageType.PreviousImage);
            this.dateTo.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
            this.dateTo.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point(0, 0);
            this.dateTo.DropDownControl.MonthHeader.PreviousButton.Name = "";
            this.dateTo.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 23);
            this.dateTo.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
            this.dateTo.DropDownControl.MonthHeader.PreviousButton.Visible = false;
            this.dateTo.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateTo.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.BsvcButtonLeft, Xceed.Editors.ButtonImageType.None);
            this.dateTo.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
            this.dateTo.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point(0, 0);
            this.dateTo.DropDownControl.MonthHeader.TitleButton.Name = "";
            this.dateTo.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
            this.dateTo.DropDownControl.MonthHeader.TitleButton.Visible = false;
            this.dateTo.DropDownControl.SelectedDate = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
            this.dateTo.DropDownControl.TabIndex = 0;
            this.dateTo.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dateTo.Location = new System.Drawing.Point(212, 0);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new System.Drawing.Size(112, 20);
            this.dateTo.TabIndex = 102;
            this.dateTo.TextBoxArea.Enabled = false;
            this.dateTo.TextBoxArea.Name = "";
            this.dateTo.TextBoxArea.TabIndex = 0;
            this.dateTo.Value = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
            // 
            // btnDateTo
            // 
            this.btnDateTo.BackColor = System.Drawing.SystemColors.Control;
            this.btnDateTo.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.BsvcButtonLeft, Xceed.Editors.ButtonImageType.DropDownArrowImageDown);
            this.btnDateTo.CanSelect = false;
            this.btnDateTo.CausesValidation = false;
            this.btnDateTo.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDateTo.Enabled = false;
            this.btnDateTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDateTo.Location = new System.Drawing.Point(94, 0);
            this.btnDateTo.Name = "btnDateTo";
            this.btnDateTo.Size = new System.Drawing.Size(16, 18);
            this.btnDateTo.TabIndex = 1;
            // 
            // chkDateTo
            // 
            this.chkDateTo.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDateTo.Checked = false;
            this.chkDateTo.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDateTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkDateTo.Location = new System.Drawing.Point(0, 0);
            this.chkDateTo.Name = "chkDateTo";
            this.chkDateTo.Size = new System.Drawing.Size(20, 18);
            this.chkDateTo.TabIndex = 85;
            this.chkDateTo.CheckedChanged += new System.EventHandler(this.chkDateTo_CheckedChanged);
            // 
            // lblDateTo
            // 
            this.lblDateTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDateTo.Location = new System.Drawing.Point(188, 0);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(24, 20);
            this.lblDateTo.TabIndex = 101;
            this.lblDateTo.Text = "to:";
            this.lblDateTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateFrom
            // 
            this.dateFrom.Controls.Add(this.dateFrom.TextBoxArea);
            this.dateFrom.Controls.Add(this.btnDateFrom);
            this.dateFrom.Controls.Add(this.chkDateFrom);
            this.dateFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.dateFrom.DropDownButton = this.btnDateFrom;
            this.dateFrom.DropDownControl.Controls.Add(this.dateFrom.DropDownControl.MonthHeader.PreviousButton);
            this.dateFrom.DropDownControl.Controls.Add(this.dateFrom.DropDownControl.MonthHeader.NextButton);
            this.dateFrom.DropDownControl.Controls.Add(this.dateFrom.DropDownControl.MonthHeader.TitleButton);
            this.dateFrom.DropDownControl.CurrentDate = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
            this.dateFrom.DropDownControl.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
            this.dateFrom.DropDownControl.MonthHeader.Height = 17;
            this.dateFrom.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateFrom.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.CalendarNextButton, Xceed.Editors.ButtonImageType.NextImage);
            this.dateFrom.DropDownControl.MonthHeader.NextButton.CanSelect = false;
            this.dateFrom.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
            this.dateFrom.DropDownControl.MonthHeader.NextButton.Name = "";
            this.dateFrom.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
            this.dateFrom.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
            this.dateFrom.DropDownControl.MonthHeader.NextButton.Visible = false;
            this.dateFrom.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateFrom.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.CalendarPreviousButton, Xceed.Editors.ButtonImageType.PreviousImage);
            this.dateFrom.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
            this.dateFrom.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point(0, 0);
            this.dateFrom.DropDownControl.MonthHeader.PreviousButton.Name = "";
            this.dateFrom.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 23);
            this.dateFrom.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
            this.dateFrom.DropDownControl.MonthHeader.PreviousButton.Visible = false;
            this.dateFrom.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateFrom.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.BsvcButtonLeft, Xceed.Editors.ButtonImageType.None);
            this.dateFrom.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
            this.dateFrom.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point(0, 0);
            this.dateFrom.DropDownControl.MonthHeader.TitleButton.Name = "";
            this.dateFrom.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
            this.dateFrom.DropDownControl.MonthHeader.TitleButton.Visible = false;
            this.dateFrom.DropDownControl.SelectedDate = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
            this.dateFrom.DropDownControl.TabIndex = 0;
            this.dateFrom.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dateFrom.Location = new System.Drawing.Point(76, 0);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new System.Drawing.Size(112, 20);
            this.dateFrom.TabIndex = 84;
            this.dateFrom.TextBoxArea.Enabled = false;
            this.dateFrom.TextBoxArea.Name = "";
            this.dateFrom.TextBoxArea.TabIndex = 0;
            this.dateFrom.Value = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
            // 
            // btnDateFrom
            // 
            this.btnDateFrom.BackColor = System.Drawing.SystemColors.Control;
            this.btnDateFrom.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.BsvcButtonLeft, Xceed.Editors.ButtonImageType.DropDownArrowImageDown);
            this.btnDateFrom.CanSelect = false;
            this.btnDateFrom.CausesValidation = false;
            this.btnDateFrom.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDateFrom.Enabled = false;
            this.btnDateFrom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDateFrom.Location = new System.Drawing.Point(94, 0);
            this.btnDateFrom.Name = "btnDateFrom";
            this.btnDateFrom.Size = new System.Drawing.Size(16, 18);
            this.btnDateFrom.TabIndex = 1;
            // 
            // chkDateFrom
            // 
            this.chkDateFrom.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDateFrom.Checked = false;
            this.chkDateFrom.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDateFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkDateFrom.Location = new System.Drawing.Point(0, 0);
            this.chkDateFrom.Name = "chkDateFrom";
            this.chkDateFrom.Size = new System.Drawing.Size(20, 18);
            this.chkDateFrom.TabIndex = 85;
            this.chkDateFrom.CheckedChanged += new System.EventHandler(this.chkDateFrom_CheckedChanged);
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDateFrom.Location = new System.Drawing.Point(0, 0);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(76, 20);
            this.lblDateFrom.TabIndex = 100;
            this.lblDateFrom.Text = "date from:";
            this.lblDateFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(8, 42);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(324, 2);
            this.panel5.TabIndex = 5;
            // 
            // winPanel5
            // 
            this.winPanel5.Controls.Add(this.txtAttach);
            this.winPanel5.Controls.Add(this.lblAttach);
            this.winPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel5.Location = new System.Drawing.Point(8, 22);
            this.winPanel5.Name = "winPanel5";
            this.winPanel5.Size = new System.Drawing.Size(324, 20);
            this.winPanel5.TabIndex = 4;
            // 
            // txtAttach
            // 
            this.txtAttach.Controls.Add(this.txtAttach.TextBoxArea);
            this.txtAttach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAttach.DropDownButton = null;
            this.txtAttach.Location = new System.Drawing.Point(76, 0);
            this.txtAttach.Name = "txtAttach";
            this.txtAttach.Size = new System.Drawing.Size(248, 20);
            this.txtAttach.TabIndex = 99;
            this.txtAttach.TextBoxArea.Name = "";
            this.txtAttach.TextBoxArea.SelectOnFocus = true;
            this.txtAttach.TextBoxArea.TabIndex = 0;
            this.txtAttach.UIStyle = Xceed.UI.UIStyle.Net;
            // 
            // lblAttach
            // 
            this.lblAttach.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAttach.Location = new System.Drawing.Point(0, 0);
            this.lblAttach.Name = "lblAttach";
            this.lblAttach.Size = new System.Drawing.Size(76, 20);
            this.lblAttach.TabIndex = 100;
            this.lblAttach.Text = "attachment:";
            this.lblAttach.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(8, 20);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(324, 2);
            this.panel4.TabIndex = 3;
            // 
            // panelSubject
            // 
            this.panelSubject.Controls.Add(this.txtSubject);
            this.panelSubject.Controls.Add(this.lblSubject);
            this.panelSubject.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSubject.Location = new System.Drawing.Point(8, 0);
            this.panelSubject.Name = "panelSubject";
            this.panelSubject.Size = new System.Drawing.Size(324, 20);
            this.panelSubject.TabIndex = 1;
            // 
            // txtSubject
            // 
            this.txtSubject.Controls.Add(this.txtSubject.TextBoxArea);
            this.txtSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSubject.DropDownButton = null;
            this.txtSubject.Location = new System.Drawing.Point(76, 0);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(248, 20);
            this.txtSubject.TabIndex = 99;
            this.txtSubject.TextBoxArea.Name = "";
            this.txtSubject.TextBoxArea.SelectOnFocus = true;
            this.txtSubject.TextBoxArea.TabIndex = 0;
            this.txtSubject.UIStyle = Xceed.UI.UIStyle.Net;
            // 
            // lblSubject
            // 
            this.lblSubject.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSubject.Location = new System.Drawing.Point(0, 0);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(76, 20);
            this.lblSubject.TabIndex = 100;
            this.lblSubject.Text = "subject:";
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSearchTopRightSep
            // 
            this.panelSearchTopRightSep.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSearchTopRightSep.Location = new System.Drawing.Point(0, 0);
            this.panelSearchTopRightSep.Name = "panelSearchTopRightSep";
            this.panelSearchTopRightSep.Size = new System.Drawing.Size(8, 66);
            this.panelSearchTopRightSep.TabIndex = 0;
            // 
            // lblGroupRestore
            // 
            this.lblGroupRestore.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupRestore.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblGroupRestore.Location = new System.Drawing.Point(0, 0);
            this.lblGroupRestore.Name = "lblGroupRestore";
            this.lblGroupRestore.Size = new System.Drawing.Size(694, 16);
            this.lblGroupRestore.TabIndex = 0;
            this.lblGroupRestore.Text = "restore";
            this.lblGroupRestore.UseMnemonic = false;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(694, 5);
            this.panel2.TabIndex = 90;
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
            // dateEditor1
            // 
            this.dateEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.dateEditor1.TemplateControl.Controls.Add(this.dateEditor1.TemplateControl.TextBoxArea);
            this.dateEditor1.TemplateControl.DropDownControl.Controls.Add(this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton);
            this.dateEditor1.TemplateControl.DropDownControl.Controls.Add(this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton);
            this.dateEditor1.TemplateControl.DropDownControl.Controls.Add(this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton);
            this.dateEditor1.TemplateControl.DropDownControl.CurrentDate = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.Height = 17;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.CalendarNextButton, Xceed.Editors.ButtonImageType.NextImage);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.CanSelect = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Name = "";
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Visible = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.CalendarPreviousButton, Xceed.Editors.ButtonImageType.PreviousImage);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point(0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Name = "";
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 23);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Visible = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.BsvcButtonLeft, Xceed.Editors.ButtonImageType.None);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point(0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.Name = "";
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.Visible = false;
            this.dateEditor1.TemplateControl.DropDownControl.SelectedDate = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.TabIndex = 0;
            this.dateEditor1.TemplateControl.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dateEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.dateEditor1.TemplateControl.Name = "";
            this.dateEditor1.TemplateControl.TabIndex = 0;
            this.dateEditor1.TemplateControl.TextBoxArea.Name = "";
            this.dateEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.dateEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
            this.dateEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            this.dateEditor1.TemplateControl.Value = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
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
            // numericEditor1
            // 
            this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.numericEditor1.TemplateControl.Controls.Add(this.numericEditor1.TemplateControl.TextBoxArea);
            this.numericEditor1.TemplateControl.AllowDropDown = false;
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
            // numericEditor2
            // 
            this.numericEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.numericEditor2.TemplateControl.Controls.Add(this.numericEditor2.TemplateControl.TextBoxArea);
            this.numericEditor2.TemplateControl.AllowDropDown = false;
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
            // textEditor4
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
            // ucDefTaskpad
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelGroupPPStatus);
            this.Controls.Add(this.panelGroupOptions);
            this.Controls.Add(this.panel40);
            this.Controls.Add(this.panel39);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panel38);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Controls.Add(this.contextMenuBarItems);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucDefTaskpad";
            this.Size = new System.Drawing.Size(720, 700);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
            this.panel39.ResumeLayout(false);
            this.panelGroupOptions.ResumeLayout(false);
            this.winPanel2.ResumeLayout(false);
            this.panelEnableArchiving.ResumeLayout(false);
            this.panelMaint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboMaintUnit.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMaintUnit)).EndInit();
            this.comboMaintUnit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMaintValue)).EndInit();
            this.panel42.ResumeLayout(false);
            this.panelConditions.ResumeLayout(false);
            this.winPanel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabase)).EndInit();
            this.txtDatabase.ResumeLayout(false);
            this.panelGroupPPStatus.ResumeLayout(false);
            this.winPanel18.ResumeLayout(false);
            this.winPanel19.ResumeLayout(false);
            this.winPanel1.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelSearch.ResumeLayout(false);
            this.winPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtContent)).EndInit();
            this.panelSearchTop.ResumeLayout(false);
            this.panelSearchTopLeft2.ResumeLayout(false);
            this.panelCC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCC)).EndInit();
            this.panelTo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTo)).EndInit();
            this.panelFrom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFrom)).EndInit();
            this.panelSearchTopRight2.ResumeLayout(false);
            this.winPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateTo)).EndInit();
            this.dateTo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom)).EndInit();
            this.dateFrom.ResumeLayout(false);
            this.winPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAttach)).EndInit();
            this.panelSubject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
