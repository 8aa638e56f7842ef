namespace QuariTo.PolicyPatrol.Email.Administration.Components {
    partial class ucDefTasklist {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTasklist));
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.gridItems = new Xceed.Grid.GridControl();
            this.colImage = new Xceed.Grid.Column();
            this.colDateSent = new Xceed.Grid.Column();
            this.colSender = new Xceed.Grid.Column();
            this.colRecipients = new Xceed.Grid.Column();
            this.colSubject = new Xceed.Grid.Column();
            this.colSize = new Xceed.Grid.Column();
            this.colInformation = new Xceed.Grid.Column();
            this.colFolderID = new Xceed.Grid.Column();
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
            this.contextMenuItemDeliverNew = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Deliver...");
            this.contextMenuItemDeliverToOtherNew = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Deliver to other...");
            this.contextMenuItemNewSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemDeleterNew = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Delete...");
            this.contextMenuItemNewSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemMoveNew = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Move...");
            this.contextMenuItemNewSep3 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemDetails = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDetails");
            this.contextMenuItemExport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemExport");
            this.contextMenuItemNewSep4 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
            this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
            this.contextMenuDeleteFolder = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuDeleteFolder");
            this.panelDetails = new System.Windows.Forms.Panel();
            this.panelMessageDetails = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tsDetails = new Xceed.SmartUI.Controls.TabStrip.SmartTabStrip(this.components);
            this.imageListTabs = new System.Windows.Forms.ImageList(this.components);
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panelDetailsLeft = new System.Windows.Forms.Panel();
            this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.imagelistTreeview = new System.Windows.Forms.ImageList(this.components);
            this.toolBarMessage = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.lblFromTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("From:");
            this.lblFrom = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
            this.lblDateSentTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Date sent:");
            this.lblDateSent = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
            this.toolPrint = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.lblToTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("To:");
            this.lblTo = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
            this.lblCcTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Cc:");
            this.lblCc = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
            this.lblSubjectTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Subject:");
            this.lblSubject = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
            this.lblAttachTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Attachments:");
            this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelPageSelectParentEx = new Xceed.Editors.WinPanel();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.linkSearch = new System.Windows.Forms.LinkLabel();
            this.panelPagingButtons = new Xceed.Editors.WinPanel();
            this.panelPagingPageNo = new Xceed.Editors.WinPanel();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNextPage = new Xceed.Editors.WinButton();
            this.btnPrevPage = new Xceed.Editors.WinButton();
            this.btnFirstPage = new Xceed.Editors.WinButton();
            this.btnLastPage = new Xceed.Editors.WinButton();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
            this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
            this.dateViewer1 = new Xceed.Grid.Viewers.DateViewer();
            this.dateEditor1 = new Xceed.Grid.Editors.DateEditor();
            this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
            this.numericViewer3 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor3 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor5 = new Xceed.Grid.Editors.TextEditor();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.comboPageLength = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
            this.winPanel3 = new Xceed.Editors.WinPanel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelButtons = new Xceed.Editors.WinPanel();
            this.btnDelete = new Xceed.Editors.WinButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnMove = new Xceed.Editors.WinButton();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnDeliver = new Xceed.Editors.WinButton();
            this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
            this.numericViewer4 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor4 = new Xceed.Grid.Editors.NumericEditor();
            this.dateViewer2 = new Xceed.Grid.Viewers.DateViewer();
            this.dateEditor2 = new Xceed.Grid.Editors.DateEditor();
            this.textEditor6 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor7 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor8 = new Xceed.Grid.Editors.TextEditor();
            this.numericViewer5 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor5 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor9 = new Xceed.Grid.Editors.TextEditor();
            this.separatorMenuItem3 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemNewSep5 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemBayesianParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemBayesianParent");
            this.contextMenuItemBayesianLegitimate = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemBayesianLegitimate");
            this.contextMenuItemBayesianSpam = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemBayesianSpam");
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.panelDetails.SuspendLayout();
            this.panelMessageDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tsDetails)).BeginInit();
            this.panelDetailsLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBarMessage)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelPageSelectParentEx.SuspendLayout();
            this.panelPagingButtons.SuspendLayout();
            this.panelPagingPageNo.SuspendLayout();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).BeginInit();
            this.winPanel2.SuspendLayout();
            this.winPanel3.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor4.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditor2.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor7.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor8.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor5.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor9.TemplateControl)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(48)))), ((int)(((byte)(99)))));
            this.panelTop.Controls.Add(this.lblCaption);
            this.panelTop.Controls.Add(this.picCaption);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 74);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(716, 40);
            this.panelTop.TabIndex = 26;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(40, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(676, 40);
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
            // panelLeft2
            // 
            this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point(0, 114);
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size(8, 410);
            this.panelLeft2.TabIndex = 36;
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 524);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(716, 8);
            this.panelBottom.TabIndex = 39;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(708, 114);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(8, 410);
            this.panelRight.TabIndex = 48;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.toolFolderProperties,
            this.toolNewItem,
            this.separatorTool1,
            this.toolRefresh});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(716, 26);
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
            this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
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
            this.gridItems.Columns.Add(this.colDateSent);
            this.gridItems.Columns.Add(this.colSender);
            this.gridItems.Columns.Add(this.colRecipients);
            this.gridItems.Columns.Add(this.colSubject);
            this.gridItems.Columns.Add(this.colSize);
            this.gridItems.Columns.Add(this.colInformation);
            this.gridItems.Columns.Add(this.colFolderID);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedColumnSplitter.Visible = false;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
            this.gridItems.Location = new System.Drawing.Point(0, 0);
            this.gridItems.Name = "gridItems";
            this.gridItems.RowSelectorPane.Visible = false;
            this.gridItems.ShowFocusRectangle = false;
            this.gridItems.ShowTreeLines = false;
            this.gridItems.Size = new System.Drawing.Size(688, 89);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colDateSent});
            this.gridItems.SynchronizeDetailGrids = false;
            this.gridItems.TabIndex = 57;
            this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.gridItems.WordWrap = false;
            this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
            this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.gridItems.Sorted += new System.EventHandler(this.gridItems_Sorted);
            this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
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
            // colDateSent
            // 
            this.colDateSent.FormatSpecifier = "g";
            this.colDateSent.SortDirection = Xceed.Grid.SortDirection.Descending;
            this.colDateSent.VisibleIndex = 1;
            this.colDateSent.Width = 120;
            this.colDateSent.Initialize("DATE_SENT", typeof(System.DateTime));
            // 
            // colSender
            // 
            this.colSender.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSender.Trimming = System.Drawing.StringTrimming.None;
            this.colSender.VisibleIndex = 2;
            this.colSender.Initialize("SENDER", typeof(string));
            // 
            // colRecipients
            // 
            this.colRecipients.SortDirection = Xceed.Grid.SortDirection.None;
            this.colRecipients.Trimming = System.Drawing.StringTrimming.None;
            this.colRecipients.VisibleIndex = 3;
            this.colRecipients.Initialize("RECIPIENTS", typeof(string));
            // 
            // colSubject
            // 
            this.colSubject.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSubject.Trimming = System.Drawing.StringTrimming.None;
            this.colSubject.VisibleIndex = 4;
            this.colSubject.Initialize("SUBJECT", typeof(string));
            // 
            // colSize
            // 
            this.colSize.FormatSpecifier = "0 KB";
            this.colSize.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSize.VisibleIndex = 5;
            this.colSize.Initialize("SIZE", typeof(int));
            // 
            // colInformation
            // 
            this.colInformation.SortDirection = Xceed.Grid.SortDirection.None;
            this.colInformation.Trimming = System.Drawing.StringTrimming.None;
            this.colInformation.VisibleIndex = 6;
            this.colInformation.Width = 200;
            this.colInformation.Initialize("INFORMATION", typeof(string));
            // 
            // colFolderID
            // 
            this.colFolderID.Visible = false;
            this.colFolderID.VisibleIndex = 7;
            this.colFolderID.Initialize("FOLDER_ID", typeof(int));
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
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column1.Initialize("IMAGE");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column11.Initialize("DATE_SENT");
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column12.Initialize("SENDER");
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column13.Initialize("RECIPIENTS");
            // 
            // celldataRowTemplate1column14
            // 
            this.celldataRowTemplate1column14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column14.Initialize("SUBJECT");
            // 
            // celldataRowTemplate1column15
            // 
            this.celldataRowTemplate1column15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column15.Initialize("SIZE");
            // 
            // celldataRowTemplate1column16
            // 
            this.celldataRowTemplate1column16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column16.Initialize("INFORMATION");
            // 
            // celldataRowTemplate1column17
            // 
            this.celldataRowTemplate1column17.Initialize("FOLDER_ID");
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
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("DATE_SENT");
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize("SENDER");
            // 
            // cellcolumnManagerRow1column13
            // 
            this.cellcolumnManagerRow1column13.Initialize("RECIPIENTS");
            // 
            // cellcolumnManagerRow1column14
            // 
            this.cellcolumnManagerRow1column14.Initialize("SUBJECT");
            // 
            // cellcolumnManagerRow1column15
            // 
            this.cellcolumnManagerRow1column15.Initialize("SIZE");
            // 
            // cellcolumnManagerRow1column16
            // 
            this.cellcolumnManagerRow1column16.Initialize("INFORMATION");
            // 
            // cellcolumnManagerRow1column17
            // 
            this.cellcolumnManagerRow1column17.Initialize("FOLDER_ID");
            // 
            // contextMenuBarItems
            // 
            this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuItemParent});
            this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBarItems.Name = "contextMenuBarItems";
            this.contextMenuBarItems.Size = new System.Drawing.Size(716, 24);
            this.contextMenuBarItems.TabIndex = 61;
            this.contextMenuBarItems.Text = "contextMenuBarItems";
            this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.contextMenuBarItems.Visible = false;
            // 
            // contextMenuItemParent
            // 
            this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuItemDeliverNew,
            this.contextMenuItemDeliverToOtherNew,
            this.contextMenuItemNewSep1,
            this.contextMenuItemDeleterNew,
            this.contextMenuItemNewSep2,
            this.contextMenuItemMoveNew,
            this.contextMenuItemNewSep3,
            this.contextMenuItemDetails,
            this.contextMenuItemNewSep4,
            this.contextMenuItemBayesianParent,
            this.contextMenuItemExport,
            this.contextMenuItemNewSep5,
            this.contextMenuItemRefresh});
            this.contextMenuItemParent.Text = "contextMenuItemParent";
            // 
            // contextMenuItemDeliverNew
            // 
            this.contextMenuItemDeliverNew.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDeliverNew.Image")));
            this.contextMenuItemDeliverNew.Text = "Deliver...";
            this.contextMenuItemDeliverNew.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDeliverNew_Click);
            // 
            // contextMenuItemDeliverToOtherNew
            // 
            this.contextMenuItemDeliverToOtherNew.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDeliverToOtherNew.Image")));
            this.contextMenuItemDeliverToOtherNew.Text = "Deliver to other...";
            this.contextMenuItemDeliverToOtherNew.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDeliverToOtherNew_Click);
            // 
            // contextMenuItemDeleterNew
            // 
            this.contextMenuItemDeleterNew.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDeleterNew.Image")));
            this.contextMenuItemDeleterNew.Text = "Delete...";
            this.contextMenuItemDeleterNew.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDeleterNew_Click);
            // 
            // contextMenuItemMoveNew
            // 
            this.contextMenuItemMoveNew.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemMoveNew.Image")));
            this.contextMenuItemMoveNew.Text = "Move...";
            this.contextMenuItemMoveNew.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemMoveNew_Click);
            // 
            // contextMenuItemDetails
            // 
            this.contextMenuItemDetails.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDetails.Image")));
            this.contextMenuItemDetails.Text = "contextMenuItemDetails";
            this.contextMenuItemDetails.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDetails_Click);
            // 
            // contextMenuItemExport
            // 
            this.contextMenuItemExport.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemExport.Image")));
            this.contextMenuItemExport.Text = "contextMenuItemExport";
            this.contextMenuItemExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemExport_Click);
            // 
            // contextMenuItemRefresh
            // 
            this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
            this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
            this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(716, 24);
            this.contextMenuBar.TabIndex = 62;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuNewItem,
            this.contextMenuFolderProperties,
            this.contextMenuDeleteFolder});
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // contextMenuNewItem
            // 
            this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
            this.contextMenuNewItem.Text = "contextMenuNewItem";
            this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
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
            // panelDetails
            // 
            this.panelDetails.Controls.Add(this.panelMessageDetails);
            this.panelDetails.Controls.Add(this.tsDetails);
            this.panelDetails.Controls.Add(this.splitter2);
            this.panelDetails.Controls.Add(this.panelDetailsLeft);
            this.panelDetails.Controls.Add(this.toolBarMessage);
            this.panelDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetails.Location = new System.Drawing.Point(0, 0);
            this.panelDetails.Name = "panelDetails";
            this.panelDetails.Size = new System.Drawing.Size(688, 222);
            this.panelDetails.TabIndex = 63;
            // 
            // panelMessageDetails
            // 
            this.panelMessageDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMessageDetails.Controls.Add(this.textBox1);
            this.panelMessageDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMessageDetails.Location = new System.Drawing.Point(192, 114);
            this.panelMessageDetails.Name = "panelMessageDetails";
            this.panelMessageDetails.Size = new System.Drawing.Size(496, 87);
            this.panelMessageDetails.TabIndex = 8;
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(492, 83);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "";
            // 
            // tsDetails
            // 
            this.tsDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsDetails.ItemsImageList = this.imageListTabs;
            this.tsDetails.Location = new System.Drawing.Point(192, 201);
            this.tsDetails.Name = "tsDetails";
            this.tsDetails.Size = new System.Drawing.Size(496, 21);
            this.tsDetails.TabIndex = 6;
            this.tsDetails.Text = "tsDetails";
            this.tsDetails.SelectedItemChanged += new System.EventHandler(this.tsDetails_SelectedItemChanged);
            // 
            // imageListTabs
            // 
            this.imageListTabs.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabs.ImageStream")));
            this.imageListTabs.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(188, 114);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(4, 108);
            this.splitter2.TabIndex = 7;
            this.splitter2.TabStop = false;
            // 
            // panelDetailsLeft
            // 
            this.panelDetailsLeft.Controls.Add(this.treeviewItems);
            this.panelDetailsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDetailsLeft.Location = new System.Drawing.Point(0, 114);
            this.panelDetailsLeft.Name = "panelDetailsLeft";
            this.panelDetailsLeft.Size = new System.Drawing.Size(188, 108);
            this.panelDetailsLeft.TabIndex = 9;
            // 
            // treeviewItems
            // 
            this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeviewItems.ItemsImageList = this.imagelistTreeview;
            this.treeviewItems.Location = new System.Drawing.Point(0, 0);
            this.treeviewItems.Name = "treeviewItems";
            this.treeviewItems.Size = new System.Drawing.Size(188, 108);
            this.treeviewItems.TabIndex = 5;
            this.treeviewItems.Text = "treeviewItems";
            this.treeviewItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic;
            this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
            // 
            // imagelistTreeview
            // 
            this.imagelistTreeview.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistTreeview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistTreeview.ImageStream")));
            this.imagelistTreeview.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // toolBarMessage
            // 
            this.toolBarMessage.Cursor = System.Windows.Forms.Cursors.Default;
            this.toolBarMessage.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.lblFromTitle,
            this.lblFrom,
            this.lblDateSentTitle,
            this.lblDateSent,
            this.toolPrint,
            this.lblToTitle,
            this.lblTo,
            this.lblCcTitle,
            this.lblCc,
            this.lblSubjectTitle,
            this.lblSubject,
            this.lblAttachTitle});
            this.toolBarMessage.ItemsImageList = this.imageListToolbar;
            this.toolBarMessage.Location = new System.Drawing.Point(0, 0);
            this.toolBarMessage.Name = "toolBarMessage";
            this.toolBarMessage.Size = new System.Drawing.Size(688, 114);
            this.toolBarMessage.TabIndex = 4;
            this.toolBarMessage.Text = "toolBarMessage";
            this.toolBarMessage.Resize += new System.EventHandler(this.smartToolBar2_Resize);
            // 
            // lblFromTitle
            // 
            this.lblFromTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromTitle.Text = "From:";
            this.lblFromTitle.Width = 60;
            // 
            // lblFrom
            // 
            this.lblFrom.Width = 410;
            // 
            // lblDateSentTitle
            // 
            this.lblDateSentTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateSentTitle.Text = "Date sent:";
            this.lblDateSentTitle.Width = 100;
            // 
            // lblDateSent
            // 
            this.lblDateSent.Width = 135;
            // 
            // toolPrint
            // 
            this.toolPrint.Enabled = false;
            this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
            this.toolPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPrint_Click);
            // 
            // lblToTitle
            // 
            this.lblToTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToTitle.Text = "To:";
            this.lblToTitle.Width = 60;
            // 
            // lblTo
            // 
            this.lblTo.Width = 285;
            // 
            // lblCcTitle
            // 
            this.lblCcTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCcTitle.Text = "Cc:";
            this.lblCcTitle.Width = 60;
            // 
            // lblCc
            // 
            this.lblCc.Width = 285;
            // 
            // lblSubjectTitle
            // 
            this.lblSubjectTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubjectTitle.Text = "Subject:";
            this.lblSubjectTitle.Width = 60;
            // 
            // lblSubject
            // 
            this.lblSubject.Width = 610;
            // 
            // lblAttachTitle
            // 
            this.lblAttachTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAttachTitle.Text = "Attachments:";
            // 
            // imageListToolbar
            // 
            this.imageListToolbar.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
            this.imageListToolbar.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblDesc);
            this.panel1.Controls.Add(this.panelPageSelectParentEx);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.DockPadding.Left = 5;
            this.panel1.DockPadding.Right = 5;
            this.panel1.DockPadding.Top = 5;
            this.panel1.Location = new System.Drawing.Point(8, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 52);
            this.panel1.TabIndex = 70;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(5, 5);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(478, 47);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPageSelectParentEx
            // 
            this.panelPageSelectParentEx.Controls.Add(this.picSearch);
            this.panelPageSelectParentEx.Controls.Add(this.linkSearch);
            this.panelPageSelectParentEx.Controls.Add(this.panelPagingButtons);
            this.panelPageSelectParentEx.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelPageSelectParentEx.Location = new System.Drawing.Point(483, 5);
            this.panelPageSelectParentEx.Name = "panelPageSelectParentEx";
            this.panelPageSelectParentEx.Size = new System.Drawing.Size(212, 47);
            this.panelPageSelectParentEx.TabIndex = 1;
            this.panelPageSelectParentEx.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // picSearch
            // 
            this.picSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.picSearch.Image = ((System.Drawing.Image)(resources.GetObject("picSearch.Image")));
            this.picSearch.Location = new System.Drawing.Point(152, 0);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(18, 23);
            this.picSearch.TabIndex = 2;
            this.picSearch.TabStop = false;
            this.picSearch.Click += new System.EventHandler(this.picSearch_Click);
            // 
            // linkSearch
            // 
            this.linkSearch.AutoSize = true;
            this.linkSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.linkSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkSearch.LinkColor = System.Drawing.SystemColors.WindowText;
            this.linkSearch.Location = new System.Drawing.Point(170, 0);
            this.linkSearch.Name = "linkSearch";
            this.linkSearch.Size = new System.Drawing.Size(42, 17);
            this.linkSearch.TabIndex = 1;
            this.linkSearch.TabStop = true;
            this.linkSearch.Text = "search";
            this.linkSearch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.linkSearch.VisitedLinkColor = System.Drawing.SystemColors.WindowText;
            this.linkSearch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSearch_LinkClicked);
            // 
            // panelPagingButtons
            // 
            this.panelPagingButtons.Controls.Add(this.panelPagingPageNo);
            this.panelPagingButtons.Controls.Add(this.btnNextPage);
            this.panelPagingButtons.Controls.Add(this.btnPrevPage);
            this.panelPagingButtons.Controls.Add(this.btnFirstPage);
            this.panelPagingButtons.Controls.Add(this.btnLastPage);
            this.panelPagingButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPagingButtons.Location = new System.Drawing.Point(0, 23);
            this.panelPagingButtons.Name = "panelPagingButtons";
            this.panelPagingButtons.Size = new System.Drawing.Size(212, 24);
            this.panelPagingButtons.TabIndex = 0;
            // 
            // panelPagingPageNo
            // 
            this.panelPagingPageNo.Controls.Add(this.lblPage);
            this.panelPagingPageNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPagingPageNo.DockPadding.Left = 1;
            this.panelPagingPageNo.DockPadding.Right = 1;
            this.panelPagingPageNo.DockPadding.Top = 5;
            this.panelPagingPageNo.Location = new System.Drawing.Point(48, 0);
            this.panelPagingPageNo.Name = "panelPagingPageNo";
            this.panelPagingPageNo.Size = new System.Drawing.Size(116, 24);
            this.panelPagingPageNo.TabIndex = 2;
            // 
            // lblPage
            // 
            this.lblPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPage.Location = new System.Drawing.Point(1, 5);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(114, 19);
            this.lblPage.TabIndex = 0;
            this.lblPage.Text = "Page 999 of 1000";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNextPage
            // 
            this.btnNextPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("btnNextPage.Image")));
            this.btnNextPage.Location = new System.Drawing.Point(164, 0);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(24, 24);
            this.btnNextPage.TabIndex = 3;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrevPage.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevPage.Image")));
            this.btnPrevPage.Location = new System.Drawing.Point(24, 0);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(24, 24);
            this.btnPrevPage.TabIndex = 1;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("btnFirstPage.Image")));
            this.btnFirstPage.Location = new System.Drawing.Point(0, 0);
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.Size = new System.Drawing.Size(24, 24);
            this.btnFirstPage.TabIndex = 0;
            this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
            // 
            // btnLastPage
            // 
            this.btnLastPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLastPage.Image = ((System.Drawing.Image)(resources.GetObject("btnLastPage.Image")));
            this.btnLastPage.Location = new System.Drawing.Point(188, 0);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(24, 24);
            this.btnLastPage.TabIndex = 4;
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // winPanel1
            // 
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.ThemedBorder;
            this.winPanel1.Controls.Add(this.gridItems);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(5, 5);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(690, 91);
            this.winPanel1.TabIndex = 71;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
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
            // dateEditor1.TemplateControl
            // 
            this.dateEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.dateEditor1.TemplateControl.Controls.Add(this.dateEditor1.TemplateControl.TextBoxArea);
            this.dateEditor1.TemplateControl.DropDownControl.Controls.Add(this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton);
            this.dateEditor1.TemplateControl.DropDownControl.Controls.Add(this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton);
            this.dateEditor1.TemplateControl.DropDownControl.Controls.Add(this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton);
            this.dateEditor1.TemplateControl.DropDownControl.CurrentDate = new System.DateTime(2006, 8, 28, 0, 0, 0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.Height = 17;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.CalendarNextMonth, Xceed.Editors.ButtonImageType.CalendarNextMonth);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.CanSelect = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Name = "";
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Visible = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.CalendarPreviousMonth, Xceed.Editors.ButtonImageType.CalendarPreviousMonth);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point(0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Name = "";
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 23);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Visible = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.ComboButtonBorder, Xceed.Editors.ButtonImageType.None);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point(0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.Name = "";
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.Visible = false;
            this.dateEditor1.TemplateControl.DropDownControl.SelectedDate = new System.DateTime(2006, 8, 28, 0, 0, 0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.TabIndex = 0;
            this.dateEditor1.TemplateControl.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.dateEditor1.TemplateControl.Name = "";
            this.dateEditor1.TemplateControl.TabIndex = 0;
            this.dateEditor1.TemplateControl.TextBoxArea.Name = "";
            this.dateEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.dateEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
            this.dateEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            this.dateEditor1.TemplateControl.Value = new System.DateTime(2006, 8, 28, 0, 0, 0, 0);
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
            // numericEditor3.TemplateControl
            // 
            this.numericEditor3.TemplateControl.AllowDropDown = false;
            this.numericEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.numericEditor3.TemplateControl.Controls.Add(this.numericEditor3.TemplateControl.TextBoxArea);
            this.numericEditor3.TemplateControl.DropDownControl.CausesValidation = false;
            this.numericEditor3.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
            this.numericEditor3.TemplateControl.DropDownControl.TabIndex = 0;
            this.numericEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.numericEditor3.TemplateControl.Name = "";
            this.numericEditor3.TemplateControl.TabIndex = 0;
            this.numericEditor3.TemplateControl.TextBoxArea.Name = "";
            this.numericEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.numericEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
            this.numericEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // textEditor5.TemplateControl
            // 
            this.textEditor5.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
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
            // winPanel2
            // 
            this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.ThemedBorder;
            this.winPanel2.Controls.Add(this.panelDetails);
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winPanel2.Location = new System.Drawing.Point(5, 100);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(690, 224);
            this.winPanel2.TabIndex = 72;
            this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // winPanel3
            // 
            this.winPanel3.Controls.Add(this.winPanel1);
            this.winPanel3.Controls.Add(this.splitter1);
            this.winPanel3.Controls.Add(this.winPanel2);
            this.winPanel3.Controls.Add(this.panelButtons);
            this.winPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel3.DockPadding.All = 5;
            this.winPanel3.Location = new System.Drawing.Point(8, 166);
            this.winPanel3.Name = "winPanel3";
            this.winPanel3.Size = new System.Drawing.Size(700, 358);
            this.winPanel3.TabIndex = 102;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(5, 96);
            this.splitter1.MinSize = 180;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(690, 4);
            this.splitter1.TabIndex = 73;
            this.splitter1.TabStop = false;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnDelete);
            this.panelButtons.Controls.Add(this.panel3);
            this.panelButtons.Controls.Add(this.btnMove);
            this.panelButtons.Controls.Add(this.panelButtonsSep1);
            this.panelButtons.Controls.Add(this.btnDeliver);
            this.panelButtons.Controls.Add(this.panelButtonsTop1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(5, 324);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(690, 29);
            this.panelButtons.TabIndex = 102;
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(192, 4);
            this.btnDelete.Margins = new Xceed.Editors.Margins(5, 0, 2, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 25);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(188, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(4, 25);
            this.panel3.TabIndex = 5;
            // 
            // btnMove
            // 
            this.btnMove.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMove.Image = ((System.Drawing.Image)(resources.GetObject("btnMove.Image")));
            this.btnMove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMove.Location = new System.Drawing.Point(96, 4);
            this.btnMove.Margins = new Xceed.Editors.Margins(5, 0, 2, 0);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(100, 25);
            this.btnMove.TabIndex = 1;
            this.btnMove.Text = "move";
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // panelButtonsSep1
            // 
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtonsSep1.Location = new System.Drawing.Point(92, 4);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(4, 25);
            this.panelButtonsSep1.TabIndex = 4;
            // 
            // btnDeliver
            // 
            this.btnDeliver.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDeliver.Image = ((System.Drawing.Image)(resources.GetObject("btnDeliver.Image")));
            this.btnDeliver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeliver.Location = new System.Drawing.Point(0, 4);
            this.btnDeliver.Margins = new Xceed.Editors.Margins(5, 0, 2, 0);
            this.btnDeliver.Name = "btnDeliver";
            this.btnDeliver.Size = new System.Drawing.Size(100, 25);
            this.btnDeliver.TabIndex = 0;
            this.btnDeliver.Text = "deliver";
            this.btnDeliver.Click += new System.EventHandler(this.btnDeliver_Click);
            // 
            // panelButtonsTop1
            // 
            this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop1.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop1.Name = "panelButtonsTop1";
            this.panelButtonsTop1.Size = new System.Drawing.Size(690, 4);
            this.panelButtonsTop1.TabIndex = 0;
            // 
            // numericEditor4.TemplateControl
            // 
            this.numericEditor4.TemplateControl.AllowDropDown = false;
            this.numericEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.numericEditor4.TemplateControl.Controls.Add(this.numericEditor4.TemplateControl.TextBoxArea);
            this.numericEditor4.TemplateControl.DropDownControl.CausesValidation = false;
            this.numericEditor4.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
            this.numericEditor4.TemplateControl.DropDownControl.TabIndex = 0;
            this.numericEditor4.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.numericEditor4.TemplateControl.Name = "";
            this.numericEditor4.TemplateControl.TabIndex = 0;
            this.numericEditor4.TemplateControl.TextBoxArea.Name = "";
            this.numericEditor4.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.numericEditor4.TemplateControl.TextBoxArea.TabIndex = 0;
            this.numericEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // dateEditor2.TemplateControl
            // 
            this.dateEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.dateEditor2.TemplateControl.Controls.Add(this.dateEditor2.TemplateControl.TextBoxArea);
            this.dateEditor2.TemplateControl.DropDownControl.Controls.Add(this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton);
            this.dateEditor2.TemplateControl.DropDownControl.Controls.Add(this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton);
            this.dateEditor2.TemplateControl.DropDownControl.Controls.Add(this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton);
            this.dateEditor2.TemplateControl.DropDownControl.CurrentDate = new System.DateTime(2006, 9, 27, 0, 0, 0, 0);
            this.dateEditor2.TemplateControl.DropDownControl.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.Height = 17;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.CalendarNextMonth, Xceed.Editors.ButtonImageType.CalendarNextMonth);
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.CanSelect = false;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.Name = "";
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.Visible = false;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.CalendarPreviousMonth, Xceed.Editors.ButtonImageType.CalendarPreviousMonth);
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point(0, 0);
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Name = "";
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 23);
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Visible = false;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.ComboButtonBorder, Xceed.Editors.ButtonImageType.None);
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point(0, 0);
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.Name = "";
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.Visible = false;
            this.dateEditor2.TemplateControl.DropDownControl.SelectedDate = new System.DateTime(2006, 9, 27, 0, 0, 0, 0);
            this.dateEditor2.TemplateControl.DropDownControl.TabIndex = 0;
            this.dateEditor2.TemplateControl.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.dateEditor2.TemplateControl.Name = "";
            this.dateEditor2.TemplateControl.TabIndex = 0;
            this.dateEditor2.TemplateControl.TextBoxArea.Name = "";
            this.dateEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.dateEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
            this.dateEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            this.dateEditor2.TemplateControl.Value = new System.DateTime(2006, 9, 27, 0, 0, 0, 0);
            // 
            // textEditor6.TemplateControl
            // 
            this.textEditor6.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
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
            // textEditor7.TemplateControl
            // 
            this.textEditor7.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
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
            // textEditor8.TemplateControl
            // 
            this.textEditor8.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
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
            // numericEditor5.TemplateControl
            // 
            this.numericEditor5.TemplateControl.AllowDropDown = false;
            this.numericEditor5.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.numericEditor5.TemplateControl.Controls.Add(this.numericEditor5.TemplateControl.TextBoxArea);
            this.numericEditor5.TemplateControl.DropDownControl.CausesValidation = false;
            this.numericEditor5.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
            this.numericEditor5.TemplateControl.DropDownControl.TabIndex = 0;
            this.numericEditor5.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.numericEditor5.TemplateControl.Name = "";
            this.numericEditor5.TemplateControl.TabIndex = 0;
            this.numericEditor5.TemplateControl.TextBoxArea.Name = "";
            this.numericEditor5.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.numericEditor5.TemplateControl.TextBoxArea.TabIndex = 0;
            this.numericEditor5.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // textEditor9.TemplateControl
            // 
            this.textEditor9.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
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
            // contextMenuItemBayesianParent
            // 
            this.contextMenuItemBayesianParent.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemBayesianParent.Image")));
            this.contextMenuItemBayesianParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuItemBayesianLegitimate,
            this.contextMenuItemBayesianSpam});
            this.contextMenuItemBayesianParent.Text = "contextMenuItemBayesianParent";
            // 
            // contextMenuItemBayesianLegitimate
            // 
            this.contextMenuItemBayesianLegitimate.Text = "contextMenuItemBayesianLegitimate";
            // 
            // contextMenuItemBayesianSpam
            // 
            this.contextMenuItemBayesianSpam.Text = "contextMenuItemBayesianSpam";
            // 
            // ucDefTasklist
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.winPanel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Controls.Add(this.contextMenuBarItems);
            this.Controls.Add(this.panelBottom);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucDefTasklist";
            this.Size = new System.Drawing.Size(716, 532);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.panelDetails.ResumeLayout(false);
            this.panelMessageDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tsDetails)).EndInit();
            this.panelDetailsLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBarMessage)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelPageSelectParentEx.ResumeLayout(false);
            this.panelPagingButtons.ResumeLayout(false);
            this.panelPagingPageNo.ResumeLayout(false);
            this.winPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).EndInit();
            this.winPanel2.ResumeLayout(false);
            this.winPanel3.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor4.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditor2.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor7.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor8.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor5.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor9.TemplateControl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
