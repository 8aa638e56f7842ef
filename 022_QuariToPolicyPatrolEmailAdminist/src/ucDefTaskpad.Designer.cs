namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    partial class ucDefTaskpad
    {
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
            this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.chkPasueAutoUpdate = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
            this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelEvents = new System.Windows.Forms.Panel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.gridEvents = new Xceed.Grid.GridControl();
            this.colDateEvent = new Xceed.Grid.Column();
            this.colTextEvent = new Xceed.Grid.Column();
            this.colEventImage = new Xceed.Grid.Column();
            this.colEmail = new Xceed.Grid.Column();
            this.colIP = new Xceed.Grid.Column();
            this.colType = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.dataCell6 = new Xceed.Grid.DataCell();
            this.celldataRow1column1 = new Xceed.Grid.DataCell();
            this.celldataRow1column11 = new Xceed.Grid.DataCell();
            this.celldataRow1column12 = new Xceed.Grid.DataCell();
            this.columnManagerRow4 = new Xceed.Grid.ColumnManagerRow();
            this.columnManagerCell3 = new Xceed.Grid.ColumnManagerCell();
            this.columnManagerCell4 = new Xceed.Grid.ColumnManagerCell();
            this.columnManagerCell8 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow4column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow4column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow4column12 = new Xceed.Grid.ColumnManagerCell();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelMessages = new System.Windows.Forms.Panel();
            this.lblShowLast = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.comboShowLast = new Xceed.Editors.WinComboBox();
            this.btnShowLast = new Xceed.Editors.WinButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblShowLastEvents = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.visualGridElementStyle7 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle8 = new Xceed.Grid.VisualGridElementStyle();
            this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
            this.contextMenuBlacklistEmail = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuBlacklistEmail");
            this.contextMenuBlacklistIP = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuBlacklistIP");
            this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
            this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuDetails = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuDetails");
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.dateViewer1 = new Xceed.Grid.Viewers.DateViewer();
            this.dateEditor1 = new Xceed.Grid.Editors.DateEditor();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.panelEvents.SuspendLayout();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow4)).BeginInit();
            this.panelMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboShowLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboShowLast.DropDownControl)).BeginInit();
            this.comboShowLast.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(48)))), ((int)(((byte)(99)))));
            this.panelTop.Controls.Add(this.lblCaption);
            this.panelTop.Controls.Add(this.picCaption);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 75);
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
            this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.toolFolderProperties,
            this.separatorTool1,
            this.toolRefresh,
            this.chkPasueAutoUpdate});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(568, 27);
            this.smartToolBar1.TabIndex = 28;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.smartToolBar1.Visible = false;
            // 
            // toolFolderProperties
            // 
            this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
            this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // toolRefresh
            // 
            this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
            this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
            // 
            // chkPasueAutoUpdate
            // 
            this.chkPasueAutoUpdate.Image = ((System.Drawing.Image)(resources.GetObject("chkPasueAutoUpdate.Image")));
            this.chkPasueAutoUpdate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.chkPasueAutoUpdate_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(568, 24);
            this.contextMenuBar.TabIndex = 30;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2000;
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
            // visualGridElementStyle3
            // 
            this.visualGridElementStyle3.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle4
            // 
            this.visualGridElementStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelEvents
            // 
            this.panelEvents.Controls.Add(this.winPanel1);
            this.panelEvents.Controls.Add(this.panel3);
            this.panelEvents.Controls.Add(this.panel1);
            this.panelEvents.Controls.Add(this.panelMessages);
            this.panelEvents.Controls.Add(this.panel2);
            this.panelEvents.Controls.Add(this.panelRight);
            this.panelEvents.Controls.Add(this.panelLeft2);
            this.panelEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEvents.Location = new System.Drawing.Point(0, 115);
            this.panelEvents.Name = "panelEvents";
            this.panelEvents.Size = new System.Drawing.Size(568, 293);
            this.panelEvents.TabIndex = 61;
            // 
            // winPanel1
            // 
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.ThreeDimensionalLoweredWithBorder;
            this.winPanel1.Controls.Add(this.gridEvents);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(8, 77);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(552, 208);
            this.winPanel1.TabIndex = 68;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2007;
            // 
            // gridEvents
            // 
            this.gridEvents.AllowCellNavigation = false;
            this.gridEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridEvents.Columns.AddRange(new Xceed.Grid.Column[] {
            this.colDateEvent,
            this.colTextEvent,
            this.colEventImage,
            this.colEmail,
            this.colIP,
            this.colType});
            this.gridEvents.DataRowTemplate = this.dataRow1;
            this.gridEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEvents.FixedColumnSplitter.Visible = false;
            this.gridEvents.FixedHeaderRows.AddRange(new Xceed.Grid.Row[] {
            this.columnManagerRow4});
            this.gridEvents.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridEvents.GridLineColor = System.Drawing.Color.Transparent;
            this.gridEvents.Location = new System.Drawing.Point(0, 0);
            this.gridEvents.Name = "gridEvents";
            this.gridEvents.RowSelectorPane.Visible = false;
            this.gridEvents.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridEvents.ShowFocusRectangle = false;
            this.gridEvents.ShowTreeLines = false;
            this.gridEvents.Size = new System.Drawing.Size(550, 206);
            this.gridEvents.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colDateEvent});
            this.gridEvents.TabIndex = 62;
            this.gridEvents.UIStyle = Xceed.UI.UIStyle.Office2007;
            this.gridEvents.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.gridEvents.Sorted += new System.EventHandler(this.gridEvents_Sorted);
            this.gridEvents.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.gridEvents.SizeChanged += new System.EventHandler(this.gridEvents_SizeChanged);
            // 
            // colDateEvent
            // 
            this.colDateEvent.FormatSpecifier = "g";
            this.colDateEvent.SortDirection = Xceed.Grid.SortDirection.Descending;
            this.colDateEvent.VisibleIndex = 1;
            this.colDateEvent.Width = 120;
            this.colDateEvent.Initialize("DATE", typeof(System.DateTime));
            // 
            // colTextEvent
            // 
            this.colTextEvent.SortDirection = Xceed.Grid.SortDirection.None;
            this.colTextEvent.Trimming = System.Drawing.StringTrimming.None;
            this.colTextEvent.VisibleIndex = 3;
            this.colTextEvent.Width = 300;
            this.colTextEvent.WordWrap = false;
            this.colTextEvent.Initialize("TEXT", typeof(string));
            // 
            // colEventImage
            // 
            this.colEventImage.SortDirection = Xceed.Grid.SortDirection.None;
            this.colEventImage.Title = "";
            this.colEventImage.VisibleIndex = 0;
            this.colEventImage.Width = 18;
            this.colEventImage.Initialize("IMAGE", typeof(int));
            // 
            // colEmail
            // 
            this.colEmail.Visible = false;
            this.colEmail.VisibleIndex = 4;
            this.colEmail.Initialize("EMAIL", typeof(string));
            // 
            // colIP
            // 
            this.colIP.Visible = false;
            this.colIP.VisibleIndex = 5;
            this.colIP.Initialize("IP", typeof(string));
            // 
            // colType
            // 
            this.colType.VisibleIndex = 2;
            this.colType.Initialize("TYPE", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.CanBeCurrent = true;
            this.dataRow1.Cells.AddRange(new Xceed.Grid.Cell[] {
            this.dataCell1,
            this.dataCell2,
            this.dataCell6,
            this.celldataRow1column1,
            this.celldataRow1column11,
            this.celldataRow1column12});
            this.dataRow1.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.IfExpandable;
            // 
            // dataCell1
            // 
            this.dataCell1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.dataCell1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.dataCell1.Initialize("DATE");
            // 
            // dataCell2
            // 
            this.dataCell2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.dataCell2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.dataCell2.Initialize("TEXT");
            // 
            // dataCell6
            // 
            this.dataCell6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.dataCell6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.dataCell6.Initialize("IMAGE");
            // 
            // celldataRow1column1
            // 
            this.celldataRow1column1.Initialize("EMAIL");
            // 
            // celldataRow1column11
            // 
            this.celldataRow1column11.Initialize("IP");
            // 
            // celldataRow1column12
            // 
            this.celldataRow1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRow1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRow1column12.Initialize("TYPE");
            // 
            // columnManagerRow4
            // 
            this.columnManagerRow4.AllowColumnReorder = false;
            this.columnManagerRow4.Cells.AddRange(new Xceed.Grid.Cell[] {
            this.columnManagerCell3,
            this.columnManagerCell4,
            this.columnManagerCell8,
            this.cellcolumnManagerRow4column1,
            this.cellcolumnManagerRow4column11,
            this.cellcolumnManagerRow4column12});
            this.columnManagerRow4.Height = 16;
            // 
            // columnManagerCell3
            // 
            this.columnManagerCell3.Initialize("DATE");
            // 
            // columnManagerCell4
            // 
            this.columnManagerCell4.Initialize("TEXT");
            // 
            // columnManagerCell8
            // 
            this.columnManagerCell8.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow4column1
            // 
            this.cellcolumnManagerRow4column1.Initialize("EMAIL");
            // 
            // cellcolumnManagerRow4column11
            // 
            this.cellcolumnManagerRow4column11.Initialize("IP");
            // 
            // cellcolumnManagerRow4column12
            // 
            this.cellcolumnManagerRow4column12.Initialize("TYPE");
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(8, 73);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(552, 4);
            this.panel3.TabIndex = 98;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(8, 285);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(552, 8);
            this.panel1.TabIndex = 97;
            // 
            // panelMessages
            // 
            this.panelMessages.Controls.Add(this.lblShowLast);
            this.panelMessages.Controls.Add(this.panel5);
            this.panelMessages.Controls.Add(this.comboShowLast);
            this.panelMessages.Controls.Add(this.panel4);
            this.panelMessages.Controls.Add(this.lblShowLastEvents);
            this.panelMessages.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMessages.Location = new System.Drawing.Point(8, 52);
            this.panelMessages.Name = "panelMessages";
            this.panelMessages.Size = new System.Drawing.Size(552, 21);
            this.panelMessages.TabIndex = 96;
            // 
            // lblShowLast
            // 
            this.lblShowLast.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblShowLast.Location = new System.Drawing.Point(334, 0);
            this.lblShowLast.Name = "lblShowLast";
            this.lblShowLast.Size = new System.Drawing.Size(100, 21);
            this.lblShowLast.TabIndex = 62;
            this.lblShowLast.Text = "show the last";
            this.lblShowLast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(434, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(4, 21);
            this.panel5.TabIndex = 66;
            // 
            // comboShowLast
            // 
            this.comboShowLast.AllowFreeText = false;
            this.comboShowLast.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.comboShowLast.Controls.Add(this.comboShowLast.TextBoxArea);
            this.comboShowLast.Controls.Add(this.btnShowLast);
            this.comboShowLast.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboShowLast.DropDownButton = this.btnShowLast;
            this.comboShowLast.DropDownControl.Size = new System.Drawing.Size(58, 80);
            this.comboShowLast.DropDownControl.TabIndex = 0;
            this.comboShowLast.DropDownResizable = false;
            this.comboShowLast.Items.AddRange(new Xceed.Editors.ComboBoxItem[] {
            new Xceed.Editors.ComboBoxItem(new object[] {
                        "100"}),
            new Xceed.Editors.ComboBoxItem(new object[] {
                        "250"}),
            new Xceed.Editors.ComboBoxItem(new object[] {
                        "500"}),
            new Xceed.Editors.ComboBoxItem(new object[] {
                        "1000"}),
            new Xceed.Editors.ComboBoxItem(new object[] {
                        "2000"})});
            this.comboShowLast.Location = new System.Drawing.Point(438, 0);
            this.comboShowLast.Name = "comboShowLast";
            this.comboShowLast.Size = new System.Drawing.Size(60, 21);
            this.comboShowLast.TabIndex = 64;
            this.comboShowLast.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboShowLast.TextBoxArea.HideCaret = true;
            this.comboShowLast.TextBoxArea.Name = "";
            this.comboShowLast.TextBoxArea.ReadOnly = true;
            this.comboShowLast.TextBoxArea.SelectOnFocus = true;
            this.comboShowLast.TextBoxArea.TabIndex = 0;
            this.comboShowLast.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboShowLast_TextBoxArea_MouseDown);
            this.comboShowLast.UIStyle = Xceed.UI.UIStyle.Office2007;
            this.comboShowLast.SelectedIndexChanged += new System.EventHandler(this.comboShowLast_SelectedIndexChanged);
            // 
            // btnShowLast
            // 
            this.btnShowLast.BackColor = System.Drawing.SystemColors.Control;
            this.btnShowLast.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Normal, Xceed.Editors.ButtonImageType.LeftArrow);
            this.btnShowLast.CanSelect = false;
            this.btnShowLast.CausesValidation = false;
            this.btnShowLast.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnShowLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnShowLast.Location = new System.Drawing.Point(42, 0);
            this.btnShowLast.Name = "btnShowLast";
            this.btnShowLast.Size = new System.Drawing.Size(16, 19);
            this.btnShowLast.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(498, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(4, 21);
            this.panel4.TabIndex = 65;
            // 
            // lblShowLastEvents
            // 
            this.lblShowLastEvents.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblShowLastEvents.Location = new System.Drawing.Point(502, 0);
            this.lblShowLastEvents.Name = "lblShowLastEvents";
            this.lblShowLastEvents.Size = new System.Drawing.Size(50, 21);
            this.lblShowLastEvents.TabIndex = 63;
            this.lblShowLastEvents.Text = "events";
            this.lblShowLastEvents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblDesc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.DockPadding.All = 5;
            this.panel2.Location = new System.Drawing.Point(8, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(552, 52);
            this.panel2.TabIndex = 95;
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
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(560, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(8, 293);
            this.panelRight.TabIndex = 94;
            // 
            // panelLeft2
            // 
            this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point(0, 0);
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size(8, 293);
            this.panelLeft2.TabIndex = 69;
            // 
            // visualGridElementStyle7
            // 
            this.visualGridElementStyle7.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle8
            // 
            this.visualGridElementStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // contextMenuBarItems
            // 
            this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuItemParent});
            this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBarItems.Name = "contextMenuBarItems";
            this.contextMenuBarItems.Size = new System.Drawing.Size(568, 24);
            this.contextMenuBarItems.TabIndex = 73;
            this.contextMenuBarItems.Text = "contextMenuBarItems";
            this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2000;
            this.contextMenuBarItems.Visible = false;
            // 
            // contextMenuItemParent
            // 
            this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuBlacklistEmail,
            this.contextMenuBlacklistIP,
            this.contextMenuItemSep1,
            this.contextMenuItemRefresh});
            this.contextMenuItemParent.Text = "contextMenuItemParent";
            // 
            // contextMenuBlacklistEmail
            // 
            this.contextMenuBlacklistEmail.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuBlacklistEmail.Image")));
            this.contextMenuBlacklistEmail.Text = "contextMenuBlacklistEmail";
            this.contextMenuBlacklistEmail.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuBlacklistEmail_Click);
            // 
            // contextMenuBlacklistIP
            // 
            this.contextMenuBlacklistIP.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuBlacklistIP.Image")));
            this.contextMenuBlacklistIP.Text = "contextMenuBlacklistIP";
            this.contextMenuBlacklistIP.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuBlacklistIP_Click);
            // 
            // contextMenuItemRefresh
            // 
            this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
            this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
            this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
            // 
            // contextMenuDetails
            // 
            this.contextMenuDetails.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDetails.Image")));
            this.contextMenuDetails.Text = "contextMenuDetails";
            this.contextMenuDetails.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDetails_Click);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 5000;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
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
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.NextMonth, Xceed.Editors.ButtonImageType.ScrollNextMonth);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.CanSelect = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Name = "";
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Visible = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.PreviousMonth, Xceed.Editors.ButtonImageType.ScrollPreviousMonth);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point(0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Name = "";
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 23);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Visible = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Normal, Xceed.Editors.ButtonImageType.None);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point(0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.Name = "";
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.Visible = false;
            this.dateEditor1.TemplateControl.DropDownControl.SelectedDate = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
            this.dateEditor1.TemplateControl.DropDownControl.TabIndex = 0;
            this.dateEditor1.TemplateControl.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // ucDefTaskpad
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelEvents);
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
            this.panelEvents.ResumeLayout(false);
            this.winPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow4)).EndInit();
            this.panelMessages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboShowLast.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboShowLast)).EndInit();
            this.comboShowLast.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
