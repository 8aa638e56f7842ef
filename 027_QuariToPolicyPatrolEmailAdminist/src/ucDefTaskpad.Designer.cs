using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


using ADODB;

using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.DataSource;
using Xceed.Grid.Viewers;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( ucDefTaskpad ) );
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar( this.components );
            this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar( this.components );
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem( "contextMenuParent" );
            this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem( "contextMenuComponentProperties" );
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colBlockDate = new Xceed.Grid.Column();
            this.colSender = new Xceed.Grid.Column();
            this.colRecipient = new Xceed.Grid.Column();
            this.colImage = new Xceed.Grid.Column();
            this.colAcceptDate = new Xceed.Grid.Column();
            this.colBlockCount = new Xceed.Grid.Column();
            this.colAcceptCount = new Xceed.Grid.Column();
            this.colSenderIP = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column17 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
            this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
            this.imagelistItems = new System.Windows.Forms.ImageList( this.components );
            this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar( this.components );
            this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem( "contextMenuItemParent" );
            this.contextMenuItemWhitelistParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem( "contextMenuItemWhitelistParent" );
            this.contextMenuItemWhitelistEmail = new Xceed.SmartUI.Controls.MenuBar.MenuItem( "contextMenuItemWhitelistEmail" );
            this.contextMenuItemWhitelistDomain = new Xceed.SmartUI.Controls.MenuBar.MenuItem( "contextMenuItemWhitelistDomain" );
            this.contextMenuItemWhitelistIP = new Xceed.SmartUI.Controls.MenuBar.MenuItem( "contextMenuItemWhitelistIP" );
            this.contextMenuItemBlacklistParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem( "contextMenuItemBlacklistParent" );
            this.contextMenuItemBlacklistEmail = new Xceed.SmartUI.Controls.MenuBar.MenuItem( "contextMenuItemBlacklistEmail" );
            this.contextMenuItemBlacklistDomain = new Xceed.SmartUI.Controls.MenuBar.MenuItem( "contextMenuItemBlacklistDomain" );
            this.contextMenuItemBlacklistIP = new Xceed.SmartUI.Controls.MenuBar.MenuItem( "contextMenuItemBlacklistIP" );
            this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemExport = new Xceed.SmartUI.Controls.MenuBar.MenuItem( "contextMenuItemExport" );
            this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem( "contextMenuItemRefresh" );
            this.menuItem2 = new Xceed.SmartUI.Controls.MenuBar.MenuItem( "menuItem2" );
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.panelGreylistMain = new Xceed.Editors.WinPanel();
            this.winPanel9 = new Xceed.Editors.WinPanel();
            this.lblStoreDays = new System.Windows.Forms.Label();
            this.txtStore = new Xceed.Editors.WinNumericTextBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.winPanel8 = new Xceed.Editors.WinPanel();
            this.winPanel6 = new Xceed.Editors.WinPanel();
            this.lblAcceptMin = new System.Windows.Forms.Label();
            this.txtAccept = new Xceed.Editors.WinNumericTextBox();
            this.lblAccept = new System.Windows.Forms.Label();
            this.winPanel7 = new Xceed.Editors.WinPanel();
            this.winPanel5 = new Xceed.Editors.WinPanel();
            this.lblBlockMin = new System.Windows.Forms.Label();
            this.txtBlock = new Xceed.Editors.WinNumericTextBox();
            this.lblBlock = new System.Windows.Forms.Label();
            this.winPanel3 = new Xceed.Editors.WinPanel();
            this.winPanel16 = new Xceed.Editors.WinPanel();
            this.txtDatabase = new Xceed.Editors.WinTextBox();
            this.btnBrowseGreylist = new Xceed.Editors.WinButton();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.winPanel4 = new Xceed.Editors.WinPanel();
            this.chkEnableGreylist = new Xceed.Editors.WinCheckBox();
            this.winPanel10 = new Xceed.Editors.WinPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.winPanel11 = new Xceed.Editors.WinPanel();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.winPanel13 = new Xceed.Editors.WinPanel();
            this.btnRefresh = new Xceed.Editors.WinButton();
            this.winPanel14 = new Xceed.Editors.WinPanel();
            this.comboFilter = new Xceed.Editors.WinComboBox();
            this.dropDownButton1 = new Xceed.Editors.WinButton();
            this.lblGroupGreylist = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.dateViewer1 = new Xceed.Grid.Viewers.DateViewer();
            this.dateEditor1 = new Xceed.Grid.Editors.DateEditor();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
            this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
            this.dateViewer2 = new Xceed.Grid.Viewers.DateViewer();
            this.dateEditor2 = new Xceed.Grid.Editors.DateEditor();
            this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
            this.numericViewer3 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor3 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
            this.dateViewer3 = new Xceed.Grid.Viewers.DateViewer();
            this.dateEditor3 = new Xceed.Grid.Editors.DateEditor();
            this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor5 = new Xceed.Grid.Editors.TextEditor();
            this.numericViewer4 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor4 = new Xceed.Grid.Editors.NumericEditor();
            this.dateViewer4 = new Xceed.Grid.Viewers.DateViewer();
            this.dateEditor4 = new Xceed.Grid.Editors.DateEditor();
            this.numericViewer5 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor5 = new Xceed.Grid.Editors.NumericEditor();
            this.numericViewer6 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor6 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor6 = new Xceed.Grid.Editors.TextEditor();
            this.menuItem1 = new Xceed.SmartUI.Controls.MenuBar.MenuItem( "menuItem1" );
            this.menuItem3 = new Xceed.SmartUI.Controls.MenuBar.MenuItem( "menuItem3" );
            this.panelTop.SuspendLayout();
            this.panelTopLine.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.smartToolBar1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.contextMenuBar ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.gridItems ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataRowTemplate1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.columnManagerRow1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.contextMenuBarItems ) ).BeginInit();
            this.winPanel1.SuspendLayout();
            this.panelGreylistMain.SuspendLayout();
            this.winPanel9.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.txtStore ) ).BeginInit();
            this.winPanel6.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.txtAccept ) ).BeginInit();
            this.winPanel5.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.txtBlock ) ).BeginInit();
            this.winPanel16.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.txtDatabase ) ).BeginInit();
            this.txtDatabase.SuspendLayout();
            this.winPanel10.SuspendLayout();
            this.winPanel11.SuspendLayout();
            this.winPanel2.SuspendLayout();
            this.winPanel13.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.comboFilter ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.comboFilter.DropDownControl ) ).BeginInit();
            this.comboFilter.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dateEditor1.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.textEditor1.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.textEditor2.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericEditor1.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dateEditor2.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericEditor2.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericEditor3.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.textEditor3.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dateEditor3.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.textEditor4.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.textEditor5.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericEditor4.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dateEditor4.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericEditor5.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericEditor6.TemplateControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.textEditor6.TemplateControl ) ).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 15 ) ) ) ), ( (int)( ( (byte)( 48 ) ) ) ), ( (int)( ( (byte)( 99 ) ) ) ) );
            this.panelTop.Controls.Add( this.lblCaption );
            this.panelTop.Controls.Add( this.picCaption );
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point( 0, 74 );
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size( 568, 40 );
            this.panelTop.TabIndex = 12;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font( "Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point( 40, 0 );
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size( 528, 40 );
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "PP30_FILTERS_TASKPAD_LBLCAPTION";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.UseMnemonic = false;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ( (System.Drawing.Image)( resources.GetObject( "picCaption.Image" ) ) );
            this.picCaption.Location = new System.Drawing.Point( 0, 0 );
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size( 40, 40 );
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // panelTopLine
            // 
            this.panelTopLine.Controls.Add( this.lblDesc );
            this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLine.DockPadding.All = 5;
            this.panelTopLine.Location = new System.Drawing.Point( 8, 114 );
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size( 552, 52 );
            this.panelTopLine.TabIndex = 26;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point( 5, 5 );
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size( 542, 42 );
            this.lblDesc.TabIndex = 0;
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange( new object[] { this.toolFolderProperties } );
            this.smartToolBar1.Location = new System.Drawing.Point( 0, 48 );
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size( 568, 26 );
            this.smartToolBar1.TabIndex = 28;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.Visible = false;
            // 
            // toolFolderProperties
            // 
            this.toolFolderProperties.Image = ( (System.Drawing.Image)( resources.GetObject( "toolFolderProperties.Image" ) ) );
            this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler( this.contextMenuComponentProperties_Click );
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.contextMenuBar.Items.AddRange( new object[] { this.contextMenuParent } );
            this.contextMenuBar.Location = new System.Drawing.Point( 0, 24 );
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size( 568, 24 );
            this.contextMenuBar.TabIndex = 30;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office11;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Items.AddRange( new object[] { this.contextMenuComponentProperties } );
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // contextMenuComponentProperties
            // 
            this.contextMenuComponentProperties.Image = ( (System.Drawing.Image)( resources.GetObject( "contextMenuComponentProperties.Image" ) ) );
            this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
            this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler( this.contextMenuComponentProperties_Click );
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point( 0, 460 );
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size( 568, 8 );
            this.panelBottom.TabIndex = 40;
            // 
            // panelLeft2
            // 
            this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point( 0, 114 );
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size( 8, 346 );
            this.panelLeft2.TabIndex = 63;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point( 560, 114 );
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size( 8, 346 );
            this.panel3.TabIndex = 64;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItems.Columns.Add( this.colBlockDate );
            this.gridItems.Columns.Add( this.colSender );
            this.gridItems.Columns.Add( this.colRecipient );
            this.gridItems.Columns.Add( this.colImage );
            this.gridItems.Columns.Add( this.colAcceptDate );
            this.gridItems.Columns.Add( this.colBlockCount );
            this.gridItems.Columns.Add( this.colAcceptCount );
            this.gridItems.Columns.Add( this.colSenderIP );
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedColumnSplitter.Visible = false;
            this.gridItems.FixedHeaderRows.Add( this.columnManagerRow1 );
            this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
            this.gridItems.Location = new System.Drawing.Point( 0, 0 );
            this.gridItems.Name = "gridItems";
            this.gridItems.RowSelectorPane.Visible = false;
            this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.gridItems.ShowFocusRectangle = false;
            this.gridItems.Size = new System.Drawing.Size( 540, 76 );
            this.gridItems.SortedColumns.AddRange( new Xceed.Grid.Column[] {
            this.colAcceptDate} );
            this.gridItems.TabIndex = 80;
            this.gridItems.UIStyle = Xceed.UI.UIStyle.Office11;
            this.gridItems.SelectedRowsChanged += new System.EventHandler( this.gridItems_SelectedRowsChanged );
            this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler( this.gridItems_MouseUp );
            this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler( this.gridItems_KeyUp );
            // 
            // colBlockDate
            // 
            this.colBlockDate.FormatSpecifier = "g";
            this.colBlockDate.SortDirection = Xceed.Grid.SortDirection.None;
            this.colBlockDate.VisibleIndex = 1;
            this.colBlockDate.Width = 120;
            this.colBlockDate.Initialize( "BLOCK_DATE", typeof( System.DateTime ) );
            // 
            // colSender
            // 
            this.colSender.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSender.VisibleIndex = 4;
            this.colSender.Initialize( "SENDER", typeof( string ) );
            // 
            // colRecipient
            // 
            this.colRecipient.SortDirection = Xceed.Grid.SortDirection.None;
            this.colRecipient.VisibleIndex = 5;
            this.colRecipient.Initialize( "RECIPIENT", typeof( string ) );
            // 
            // colImage
            // 
            this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize( "IMAGE", typeof( int ) );
            // 
            // colAcceptDate
            // 
            this.colAcceptDate.FormatSpecifier = "g";
            this.colAcceptDate.SortDirection = Xceed.Grid.SortDirection.Descending;
            this.colAcceptDate.VisibleIndex = 2;
            this.colAcceptDate.Initialize( "ACCEPT_DATE", typeof( System.DateTime ) );
            // 
            // colBlockCount
            // 
            this.colBlockCount.SortDirection = Xceed.Grid.SortDirection.None;
            this.colBlockCount.VisibleIndex = 6;
            this.colBlockCount.Initialize( "BLOCK_COUNT", typeof( int ) );
            // 
            // colAcceptCount
            // 
            this.colAcceptCount.SortDirection = Xceed.Grid.SortDirection.None;
            this.colAcceptCount.VisibleIndex = 7;
            this.colAcceptCount.Initialize( "ACCEPT_COUNT", typeof( int ) );
            // 
            // colSenderIP
            // 
            this.colSenderIP.VisibleIndex = 3;
            this.colSenderIP.Initialize( "SENDER_IP", typeof( string ) );
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add( this.celldataRowTemplate1column11 );
            this.dataRowTemplate1.Cells.Add( this.celldataRowTemplate1column12 );
            this.dataRowTemplate1.Cells.Add( this.celldataRowTemplate1column13 );
            this.dataRowTemplate1.Cells.Add( this.celldataRowTemplate1column1 );
            this.dataRowTemplate1.Cells.Add( this.celldataRowTemplate1column14 );
            this.dataRowTemplate1.Cells.Add( this.celldataRowTemplate1column15 );
            this.dataRowTemplate1.Cells.Add( this.celldataRowTemplate1column16 );
            this.dataRowTemplate1.Cells.Add( this.celldataRowTemplate1column17 );
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler( this.gridItems_KeyUp );
            this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler( this.gridItems_MouseUp );
            this.celldataRowTemplate1column11.Initialize( "BLOCK_DATE" );
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler( this.gridItems_KeyUp );
            this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler( this.gridItems_MouseUp );
            this.celldataRowTemplate1column12.Initialize( "SENDER" );
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler( this.gridItems_KeyUp );
            this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler( this.gridItems_MouseUp );
            this.celldataRowTemplate1column13.Initialize( "RECIPIENT" );
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler( this.gridItems_KeyUp );
            this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler( this.gridItems_MouseUp );
            this.celldataRowTemplate1column1.Initialize( "IMAGE" );
            // 
            // celldataRowTemplate1column14
            // 
            this.celldataRowTemplate1column14.KeyUp += new System.Windows.Forms.KeyEventHandler( this.gridItems_KeyUp );
            this.celldataRowTemplate1column14.MouseUp += new System.Windows.Forms.MouseEventHandler( this.gridItems_MouseUp );
            this.celldataRowTemplate1column14.Initialize( "ACCEPT_DATE" );
            // 
            // celldataRowTemplate1column15
            // 
            this.celldataRowTemplate1column15.KeyUp += new System.Windows.Forms.KeyEventHandler( this.gridItems_KeyUp );
            this.celldataRowTemplate1column15.MouseUp += new System.Windows.Forms.MouseEventHandler( this.gridItems_MouseUp );
            this.celldataRowTemplate1column15.Initialize( "BLOCK_COUNT" );
            // 
            // celldataRowTemplate1column16
            // 
            this.celldataRowTemplate1column16.KeyUp += new System.Windows.Forms.KeyEventHandler( this.gridItems_KeyUp );
            this.celldataRowTemplate1column16.MouseUp += new System.Windows.Forms.MouseEventHandler( this.gridItems_MouseUp );
            this.celldataRowTemplate1column16.Initialize( "ACCEPT_COUNT" );
            // 
            // celldataRowTemplate1column17
            // 
            this.celldataRowTemplate1column17.KeyUp += new System.Windows.Forms.KeyEventHandler( this.gridItems_KeyUp );
            this.celldataRowTemplate1column17.MouseUp += new System.Windows.Forms.MouseEventHandler( this.gridItems_MouseUp );
            this.celldataRowTemplate1column17.Initialize( "SENDER_IP" );
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.Cells.Add( this.cellcolumnManagerRow1column11 );
            this.columnManagerRow1.Cells.Add( this.cellcolumnManagerRow1column12 );
            this.columnManagerRow1.Cells.Add( this.cellcolumnManagerRow1column13 );
            this.columnManagerRow1.Cells.Add( this.cellcolumnManagerRow1column1 );
            this.columnManagerRow1.Cells.Add( this.cellcolumnManagerRow1column14 );
            this.columnManagerRow1.Cells.Add( this.cellcolumnManagerRow1column15 );
            this.columnManagerRow1.Cells.Add( this.cellcolumnManagerRow1column16 );
            this.columnManagerRow1.Cells.Add( this.cellcolumnManagerRow1column17 );
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize( "BLOCK_DATE" );
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize( "SENDER" );
            // 
            // cellcolumnManagerRow1column13
            // 
            this.cellcolumnManagerRow1column13.Initialize( "RECIPIENT" );
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize( "IMAGE" );
            // 
            // cellcolumnManagerRow1column14
            // 
            this.cellcolumnManagerRow1column14.Initialize( "ACCEPT_DATE" );
            // 
            // cellcolumnManagerRow1column15
            // 
            this.cellcolumnManagerRow1column15.Initialize( "BLOCK_COUNT" );
            // 
            // cellcolumnManagerRow1column16
            // 
            this.cellcolumnManagerRow1column16.Initialize( "ACCEPT_COUNT" );
            // 
            // cellcolumnManagerRow1column17
            // 
            this.cellcolumnManagerRow1column17.Initialize( "SENDER_IP" );
            // 
            // visualGridElementStyle3
            // 
            this.visualGridElementStyle3.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle4
            // 
            this.visualGridElementStyle4.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size( 16, 16 );
            this.imagelistItems.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imagelistItems.ImageStream" ) ) );
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // contextMenuBarItems
            // 
            this.contextMenuBarItems.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.contextMenuBarItems.Items.AddRange( new object[] { this.contextMenuItemParent } );
            this.contextMenuBarItems.Location = new System.Drawing.Point( 0, 0 );
            this.contextMenuBarItems.Name = "contextMenuBarItems";
            this.contextMenuBarItems.Size = new System.Drawing.Size( 568, 24 );
            this.contextMenuBarItems.TabIndex = 67;
            this.contextMenuBarItems.Text = "contextMenuBarItems";
            this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office11;
            this.contextMenuBarItems.Visible = false;
            // 
            // contextMenuItemParent
            // 
            this.contextMenuItemParent.Items.AddRange( new object[] { this.contextMenuItemWhitelistParent,
            this.contextMenuItemBlacklistParent,
            this.contextMenuItemSep1,
            this.contextMenuItemExport,
            this.contextMenuItemSep2,
            this.contextMenuItemRefresh} );
            this.contextMenuItemParent.Text = "contextMenuItemParent";
            // 
            // contextMenuItemWhitelistParent
            // 
            this.contextMenuItemWhitelistParent.Image = ( (System.Drawing.Image)( resources.GetObject( "contextMenuItemWhitelistParent.Image" ) ) );
            this.contextMenuItemWhitelistParent.Items.AddRange( new object[] { this.contextMenuItemWhitelistEmail,
            this.contextMenuItemWhitelistDomain,
            this.contextMenuItemWhitelistIP} );
            this.contextMenuItemWhitelistParent.Text = "contextMenuItemWhitelistParent";
            // 
            // contextMenuItemWhitelistEmail
            // 
            this.contextMenuItemWhitelistEmail.Image = ( (System.Drawing.Image)( resources.GetObject( "contextMenuItemWhitelistEmail.Image" ) ) );
            this.contextMenuItemWhitelistEmail.Text = "contextMenuItemWhitelistEmail";
            this.contextMenuItemWhitelistEmail.Click += new Xceed.SmartUI.SmartItemClickEventHandler( this.contextMenuItemWhitelistEmail_Click );
            // 
            // contextMenuItemWhitelistDomain
            // 
            this.contextMenuItemWhitelistDomain.Image = ( (System.Drawing.Image)( resources.GetObject( "contextMenuItemWhitelistDomain.Image" ) ) );
            this.contextMenuItemWhitelistDomain.Text = "contextMenuItemWhitelistDomain";
            this.contextMenuItemWhitelistDomain.Click += new Xceed.SmartUI.SmartItemClickEventHandler( this.contextMenuItemWhitelistDomain_Click );
            // 
            // contextMenuItemWhitelistIP
            // 
            this.contextMenuItemWhitelistIP.Image = ( (System.Drawing.Image)( resources.GetObject( "contextMenuItemWhitelistIP.Image" ) ) );
            this.contextMenuItemWhitelistIP.Text = "contextMenuItemWhitelistIP";
            this.contextMenuItemWhitelistIP.Click += new Xceed.SmartUI.SmartItemClickEventHandler( this.contextMenuItemWhitelistIP_Click );
            // 
            // contextMenuItemBlacklistParent
            // 
            this.contextMenuItemBlacklistParent.Image = ( (System.Drawing.Image)( resources.GetObject( "contextMenuItemBlacklistParent.Image" ) ) );
            this.contextMenuItemBlacklistParent.Items.AddRange( new object[] { this.contextMenuItemBlacklistEmail,
            this.contextMenuItemBlacklistDomain,
            this.contextMenuItemBlacklistIP} );
            this.contextMenuItemBlacklistParent.Text = "contextMenuItemBlacklistParent";
            // 
            // contextMenuItemBlacklistEmail
            // 
            this.contextMenuItemBlacklistEmail.Image = ( (System.Drawing.Image)( resources.GetObject( "contextMenuItemBlacklistEmail.Image" ) ) );
            this.contextMenuItemBlacklistEmail.Text = "contextMenuItemBlacklistEmail";
            this.contextMenuItemBlacklistEmail.Click += new Xceed.SmartUI.SmartItemClickEventHandler( this.contextMenuItemBlacklistEmail_Click );
            // 
            // contextMenuItemBlacklistDomain
            // 
            this.contextMenuItemBlacklistDomain.Image = ( (System.Drawing.Image)( resources.GetObject( "contextMenuItemBlacklistDomain.Image" ) ) );
            this.contextMenuItemBlacklistDomain.Text = "contextMenuItemBlacklistDomain";
            this.contextMenuItemBlacklistDomain.Click += new Xceed.SmartUI.SmartItemClickEventHandler( this.contextMenuItemBlacklistDomain_Click );
            // 
            // contextMenuItemBlacklistIP
            // 
            this.contextMenuItemBlacklistIP.Image = ( (System.Drawing.Image)( resources.GetObject( "contextMenuItemBlacklistIP.Image" ) ) );
            this.contextMenuItemBlacklistIP.Text = "contextMenuItemBlacklistIP";
            this.contextMenuItemBlacklistIP.Click += new Xceed.SmartUI.SmartItemClickEventHandler( this.contextMenuItemBlacklistIP_Click );
            // 
            // contextMenuItemExport
            // 
            this.contextMenuItemExport.Image = ( (System.Drawing.Image)( resources.GetObject( "contextMenuItemExport.Image" ) ) );
            this.contextMenuItemExport.Text = "contextMenuItemExport";
            this.contextMenuItemExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler( this.contextMenuItemExport_Click );
            // 
            // contextMenuItemRefresh
            // 
            this.contextMenuItemRefresh.Image = ( (System.Drawing.Image)( resources.GetObject( "contextMenuItemRefresh.Image" ) ) );
            this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
            this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler( this.contextMenuItemRefresh_Click );
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "menuItem2";
            // 
            // winPanel1
            // 
            this.winPanel1.Controls.Add( this.panelGreylistMain );
            this.winPanel1.Controls.Add( this.chkEnableGreylist );
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point( 5, 12 );
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size( 542, 141 );
            this.winPanel1.TabIndex = 88;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office11;
            // 
            // panelGreylistMain
            // 
            this.panelGreylistMain.Controls.Add( this.winPanel9 );
            this.panelGreylistMain.Controls.Add( this.winPanel8 );
            this.panelGreylistMain.Controls.Add( this.winPanel6 );
            this.panelGreylistMain.Controls.Add( this.winPanel7 );
            this.panelGreylistMain.Controls.Add( this.winPanel5 );
            this.panelGreylistMain.Controls.Add( this.winPanel3 );
            this.panelGreylistMain.Controls.Add( this.winPanel16 );
            this.panelGreylistMain.Controls.Add( this.lblDatabase );
            this.panelGreylistMain.Controls.Add( this.winPanel4 );
            this.panelGreylistMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGreylistMain.Enabled = false;
            this.panelGreylistMain.Location = new System.Drawing.Point( 0, 16 );
            this.panelGreylistMain.Name = "panelGreylistMain";
            this.panelGreylistMain.Size = new System.Drawing.Size( 542, 125 );
            this.panelGreylistMain.TabIndex = 88;
            // 
            // winPanel9
            // 
            this.winPanel9.Controls.Add( this.lblStoreDays );
            this.winPanel9.Controls.Add( this.txtStore );
            this.winPanel9.Controls.Add( this.lblStore );
            this.winPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel9.Location = new System.Drawing.Point( 16, 90 );
            this.winPanel9.Name = "winPanel9";
            this.winPanel9.Size = new System.Drawing.Size( 526, 21 );
            this.winPanel9.TabIndex = 89;
            // 
            // lblStoreDays
            // 
            this.lblStoreDays.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStoreDays.Location = new System.Drawing.Point( 236, 0 );
            this.lblStoreDays.Name = "lblStoreDays";
            this.lblStoreDays.Size = new System.Drawing.Size( 76, 21 );
            this.lblStoreDays.TabIndex = 81;
            this.lblStoreDays.Text = "days";
            this.lblStoreDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStore
            // 
            this.txtStore.AllowDropDown = false;
            this.txtStore.Controls.Add( this.txtStore.TextBoxArea );
            this.txtStore.DataType = typeof( int );
            this.txtStore.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStore.DropDownButton = null;
            // 
            // txtStore.DropDownControl
            // 
            this.txtStore.DropDownControl.CausesValidation = false;
            this.txtStore.DropDownControl.Size = new System.Drawing.Size( 135, 110 );
            this.txtStore.DropDownControl.TabIndex = 0;
            this.txtStore.Location = new System.Drawing.Point( 196, 0 );
            this.txtStore.Name = "txtStore";
            this.txtStore.Size = new System.Drawing.Size( 40, 21 );
            this.txtStore.TabIndex = 80;
            // 
            // txtStore.TextBoxArea
            // 
            this.txtStore.TextBoxArea.Name = "";
            this.txtStore.TextBoxArea.SelectOnFocus = true;
            this.txtStore.TextBoxArea.TabIndex = 0;
            this.txtStore.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtBlock_TextBoxArea_KeyPress );
            this.txtStore.Validating += new System.ComponentModel.CancelEventHandler( this.txtStore_Validating );
            // 
            // lblStore
            // 
            this.lblStore.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStore.Location = new System.Drawing.Point( 0, 0 );
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size( 196, 21 );
            this.lblStore.TabIndex = 79;
            this.lblStore.Text = "Store successful connections for";
            this.lblStore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // winPanel8
            // 
            this.winPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel8.Location = new System.Drawing.Point( 16, 88 );
            this.winPanel8.Name = "winPanel8";
            this.winPanel8.Size = new System.Drawing.Size( 526, 2 );
            this.winPanel8.TabIndex = 88;
            // 
            // winPanel6
            // 
            this.winPanel6.Controls.Add( this.lblAcceptMin );
            this.winPanel6.Controls.Add( this.txtAccept );
            this.winPanel6.Controls.Add( this.lblAccept );
            this.winPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel6.Location = new System.Drawing.Point( 16, 67 );
            this.winPanel6.Name = "winPanel6";
            this.winPanel6.Size = new System.Drawing.Size( 526, 21 );
            this.winPanel6.TabIndex = 86;
            // 
            // lblAcceptMin
            // 
            this.lblAcceptMin.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAcceptMin.Location = new System.Drawing.Point( 236, 0 );
            this.lblAcceptMin.Name = "lblAcceptMin";
            this.lblAcceptMin.Size = new System.Drawing.Size( 76, 21 );
            this.lblAcceptMin.TabIndex = 81;
            this.lblAcceptMin.Text = "minutes";
            this.lblAcceptMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAccept
            // 
            this.txtAccept.AllowDropDown = false;
            this.txtAccept.Controls.Add( this.txtAccept.TextBoxArea );
            this.txtAccept.DataType = typeof( int );
            this.txtAccept.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAccept.DropDownButton = null;
            // 
            // txtAccept.DropDownControl
            // 
            this.txtAccept.DropDownControl.CausesValidation = false;
            this.txtAccept.DropDownControl.Size = new System.Drawing.Size( 135, 110 );
            this.txtAccept.DropDownControl.TabIndex = 0;
            this.txtAccept.Location = new System.Drawing.Point( 196, 0 );
            this.txtAccept.Name = "txtAccept";
            this.txtAccept.Size = new System.Drawing.Size( 40, 21 );
            this.txtAccept.TabIndex = 80;
            // 
            // txtAccept.TextBoxArea
            // 
            this.txtAccept.TextBoxArea.Name = "";
            this.txtAccept.TextBoxArea.SelectOnFocus = true;
            this.txtAccept.TextBoxArea.TabIndex = 0;
            this.txtAccept.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtBlock_TextBoxArea_KeyPress );
            this.txtAccept.Validating += new System.ComponentModel.CancelEventHandler( this.txtAccept_Validating );
            // 
            // lblAccept
            // 
            this.lblAccept.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAccept.Location = new System.Drawing.Point( 0, 0 );
            this.lblAccept.Name = "lblAccept";
            this.lblAccept.Size = new System.Drawing.Size( 196, 21 );
            this.lblAccept.TabIndex = 79;
            this.lblAccept.Text = "Accept re-sending attempts for";
            this.lblAccept.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // winPanel7
            // 
            this.winPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel7.Location = new System.Drawing.Point( 16, 65 );
            this.winPanel7.Name = "winPanel7";
            this.winPanel7.Size = new System.Drawing.Size( 526, 2 );
            this.winPanel7.TabIndex = 87;
            // 
            // winPanel5
            // 
            this.winPanel5.Controls.Add( this.lblBlockMin );
            this.winPanel5.Controls.Add( this.txtBlock );
            this.winPanel5.Controls.Add( this.lblBlock );
            this.winPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel5.Location = new System.Drawing.Point( 16, 44 );
            this.winPanel5.Name = "winPanel5";
            this.winPanel5.Size = new System.Drawing.Size( 526, 21 );
            this.winPanel5.TabIndex = 85;
            // 
            // lblBlockMin
            // 
            this.lblBlockMin.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBlockMin.Location = new System.Drawing.Point( 236, 0 );
            this.lblBlockMin.Name = "lblBlockMin";
            this.lblBlockMin.Size = new System.Drawing.Size( 76, 21 );
            this.lblBlockMin.TabIndex = 81;
            this.lblBlockMin.Text = "minutes";
            this.lblBlockMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBlock
            // 
            this.txtBlock.AllowDropDown = false;
            this.txtBlock.Controls.Add( this.txtBlock.TextBoxArea );
            this.txtBlock.DataType = typeof( int );
            this.txtBlock.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtBlock.DropDownButton = null;
            // 
            // txtBlock.DropDownControl
            // 
            this.txtBlock.DropDownControl.CausesValidation = false;
            this.txtBlock.DropDownControl.Size = new System.Drawing.Size( 135, 110 );
            this.txtBlock.DropDownControl.TabIndex = 0;
            this.txtBlock.Location = new System.Drawing.Point( 196, 0 );
            this.txtBlock.Name = "txtBlock";
            this.txtBlock.Size = new System.Drawing.Size( 40, 21 );
            this.txtBlock.TabIndex = 80;
            // 
            // txtBlock.TextBoxArea
            // 
            this.txtBlock.TextBoxArea.Name = "";
            this.txtBlock.TextBoxArea.SelectOnFocus = true;
            this.txtBlock.TextBoxArea.TabIndex = 0;
            this.txtBlock.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtBlock_TextBoxArea_KeyPress );
            this.txtBlock.Validating += new System.ComponentModel.CancelEventHandler( this.txtBlock_Validating );
            // 
            // lblBlock
            // 
            this.lblBlock.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBlock.Location = new System.Drawing.Point( 0, 0 );
            this.lblBlock.Name = "lblBlock";
            this.lblBlock.Size = new System.Drawing.Size( 196, 21 );
            this.lblBlock.TabIndex = 79;
            this.lblBlock.Text = "Block new connections for";
            this.lblBlock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // winPanel3
            // 
            this.winPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel3.Location = new System.Drawing.Point( 16, 36 );
            this.winPanel3.Name = "winPanel3";
            this.winPanel3.Size = new System.Drawing.Size( 526, 8 );
            this.winPanel3.TabIndex = 83;
            // 
            // winPanel16
            // 
            this.winPanel16.Controls.Add( this.txtDatabase );
            this.winPanel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel16.Location = new System.Drawing.Point( 16, 16 );
            this.winPanel16.Name = "winPanel16";
            this.winPanel16.Size = new System.Drawing.Size( 526, 20 );
            this.winPanel16.TabIndex = 81;
            // 
            // txtDatabase
            // 
            this.txtDatabase.Controls.Add( this.txtDatabase.TextBoxArea );
            this.txtDatabase.Controls.Add( this.btnBrowseGreylist );
            this.txtDatabase.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtDatabase.DropDownButton = null;
            this.txtDatabase.Location = new System.Drawing.Point( 0, 0 );
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size( 236, 20 );
            this.txtDatabase.TabIndex = 81;
            // 
            // txtDatabase.TextBoxArea
            // 
            this.txtDatabase.TextBoxArea.Name = "";
            this.txtDatabase.TextBoxArea.ReadOnly = true;
            this.txtDatabase.TextBoxArea.TabIndex = 0;
            this.txtDatabase.TextBoxArea.TabStop = false;
            // 
            // btnBrowseGreylist
            // 
            this.btnBrowseGreylist.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBrowseGreylist.Location = new System.Drawing.Point( 210, 0 );
            this.btnBrowseGreylist.Name = "btnBrowseGreylist";
            this.btnBrowseGreylist.Size = new System.Drawing.Size( 24, 18 );
            this.btnBrowseGreylist.TabIndex = 1;
            this.btnBrowseGreylist.Text = "...";
            this.btnBrowseGreylist.Click += new System.EventHandler( this.btnServer_Click );
            // 
            // lblDatabase
            // 
            this.lblDatabase.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDatabase.Location = new System.Drawing.Point( 16, 0 );
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size( 526, 16 );
            this.lblDatabase.TabIndex = 79;
            this.lblDatabase.Text = "Specify Database:";
            // 
            // winPanel4
            // 
            this.winPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel4.Location = new System.Drawing.Point( 0, 0 );
            this.winPanel4.Name = "winPanel4";
            this.winPanel4.Size = new System.Drawing.Size( 16, 125 );
            this.winPanel4.TabIndex = 90;
            // 
            // chkEnableGreylist
            // 
            this.chkEnableGreylist.Checked = false;
            this.chkEnableGreylist.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkEnableGreylist.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkEnableGreylist.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.chkEnableGreylist.Location = new System.Drawing.Point( 0, 0 );
            this.chkEnableGreylist.Name = "chkEnableGreylist";
            this.chkEnableGreylist.Size = new System.Drawing.Size( 542, 16 );
            this.chkEnableGreylist.TabIndex = 0;
            this.chkEnableGreylist.Text = "Enable grey listing";
            this.chkEnableGreylist.CheckedChanged += new System.EventHandler( this.chkEnable_CheckedChanged );
            // 
            // winPanel10
            // 
            this.winPanel10.Controls.Add( this.winPanel1 );
            this.winPanel10.Controls.Add( this.panel1 );
            this.winPanel10.Controls.Add( this.pictureBox1 );
            this.winPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel10.DockPadding.All = 5;
            this.winPanel10.Location = new System.Drawing.Point( 8, 166 );
            this.winPanel10.Name = "winPanel10";
            this.winPanel10.Size = new System.Drawing.Size( 552, 158 );
            this.winPanel10.TabIndex = 89;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point( 5, 7 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 542, 5 );
            this.panel1.TabIndex = 90;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ( (System.Drawing.Image)( resources.GetObject( "pictureBox1.Image" ) ) );
            this.pictureBox1.Location = new System.Drawing.Point( 5, 5 );
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size( 600, 2 );
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 89;
            this.pictureBox1.TabStop = false;
            // 
            // winPanel11
            // 
            this.winPanel11.Controls.Add( this.winPanel2 );
            this.winPanel11.Controls.Add( this.winPanel13 );
            this.winPanel11.Controls.Add( this.lblGroupGreylist );
            this.winPanel11.Controls.Add( this.panel2 );
            this.winPanel11.Controls.Add( this.pictureBox2 );
            this.winPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel11.DockPadding.All = 5;
            this.winPanel11.Location = new System.Drawing.Point( 8, 324 );
            this.winPanel11.Name = "winPanel11";
            this.winPanel11.Size = new System.Drawing.Size( 552, 136 );
            this.winPanel11.TabIndex = 90;
            this.winPanel11.UIStyle = Xceed.UI.UIStyle.Office11;
            // 
            // winPanel2
            // 
            this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Inset;
            this.winPanel2.Controls.Add( this.gridItems );
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel2.Location = new System.Drawing.Point( 5, 53 );
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size( 542, 78 );
            this.winPanel2.TabIndex = 92;
            // 
            // winPanel13
            // 
            this.winPanel13.Controls.Add( this.btnRefresh );
            this.winPanel13.Controls.Add( this.winPanel14 );
            this.winPanel13.Controls.Add( this.comboFilter );
            this.winPanel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel13.DockPadding.Bottom = 2;
            this.winPanel13.DockPadding.Top = 2;
            this.winPanel13.Location = new System.Drawing.Point( 5, 28 );
            this.winPanel13.Name = "winPanel13";
            this.winPanel13.Size = new System.Drawing.Size( 542, 25 );
            this.winPanel13.TabIndex = 81;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point( 176, 2 );
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size( 76, 21 );
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Show";
            this.btnRefresh.Click += new System.EventHandler( this.btnFind_Click );
            // 
            // winPanel14
            // 
            this.winPanel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel14.Location = new System.Drawing.Point( 172, 2 );
            this.winPanel14.Name = "winPanel14";
            this.winPanel14.Size = new System.Drawing.Size( 4, 21 );
            this.winPanel14.TabIndex = 2;
            // 
            // comboFilter
            // 
            this.comboFilter.AllowFreeText = false;
            this.comboFilter.Columns.AddRange( new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo( "Text", typeof( string ), 178, -1, Xceed.Editors.ColumnSortDirection.None, true)} );
            this.comboFilter.Controls.Add( this.comboFilter.TextBoxArea );
            this.comboFilter.Controls.Add( this.dropDownButton1 );
            this.comboFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboFilter.DropDownButton = this.dropDownButton1;
            // 
            // comboFilter.DropDownControl
            // 
            this.comboFilter.DropDownControl.Size = new System.Drawing.Size( 170, 48 );
            this.comboFilter.DropDownControl.TabIndex = 0;
            this.comboFilter.DropDownResizable = false;
            this.comboFilter.Location = new System.Drawing.Point( 0, 2 );
            this.comboFilter.Name = "comboFilter";
            this.comboFilter.Size = new System.Drawing.Size( 172, 21 );
            this.comboFilter.TabIndex = 0;
            // 
            // comboFilter.TextBoxArea
            // 
            this.comboFilter.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboFilter.TextBoxArea.HideCaret = true;
            this.comboFilter.TextBoxArea.Name = "";
            this.comboFilter.TextBoxArea.ReadOnly = true;
            this.comboFilter.TextBoxArea.TabIndex = 0;
            this.comboFilter.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler( this.comboFilter_TextBoxArea_MouseDown );
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.BackColor = System.Drawing.SystemColors.Control;
            this.dropDownButton1.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.Control, Xceed.Editors.ButtonImageType.DropDown );
            this.dropDownButton1.CanSelect = false;
            this.dropDownButton1.CausesValidation = false;
            this.dropDownButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.dropDownButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dropDownButton1.Location = new System.Drawing.Point( 154, 0 );
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Size = new System.Drawing.Size( 16, 19 );
            this.dropDownButton1.TabIndex = 1;
            // 
            // lblGroupGreylist
            // 
            this.lblGroupGreylist.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupGreylist.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lblGroupGreylist.Location = new System.Drawing.Point( 5, 12 );
            this.lblGroupGreylist.Name = "lblGroupGreylist";
            this.lblGroupGreylist.Size = new System.Drawing.Size( 542, 16 );
            this.lblGroupGreylist.TabIndex = 79;
            this.lblGroupGreylist.Text = "Grey list data";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point( 5, 7 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 542, 5 );
            this.panel2.TabIndex = 91;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox2.Image = ( (System.Drawing.Image)( resources.GetObject( "pictureBox2.Image" ) ) );
            this.pictureBox2.Location = new System.Drawing.Point( 5, 5 );
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size( 600, 2 );
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 90;
            this.pictureBox2.TabStop = false;
            // 
            // dateEditor1
            // 
            this.dateEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.dateEditor1.TemplateControl.Controls.Add( this.dateEditor1.TemplateControl.TextBoxArea );
            this.dateEditor1.TemplateControl.DropDownControl.Controls.Add( this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton );
            this.dateEditor1.TemplateControl.DropDownControl.Controls.Add( this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton );
            this.dateEditor1.TemplateControl.DropDownControl.Controls.Add( this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton );
            this.dateEditor1.TemplateControl.DropDownControl.CurrentDate = new System.DateTime( 2006, 8, 4, 0, 0, 0, 0 );
            this.dateEditor1.TemplateControl.DropDownControl.Margins = new Xceed.Editors.Margins( 1, 1, 1, 17 );
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.Height = 17;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.NextMonth, Xceed.Editors.ButtonImageType.ScrollRight );
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.CanSelect = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Name = "";
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size( 11, 23 );
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Visible = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.PreviousMonth, Xceed.Editors.ButtonImageType.ScrollLeft );
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Name = "";
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size( 11, 23 );
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Visible = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.Control, Xceed.Editors.ButtonImageType.None );
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.Name = "";
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
            this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.Visible = false;
            this.dateEditor1.TemplateControl.DropDownControl.SelectedDate = new System.DateTime( 2006, 8, 4, 0, 0, 0, 0 );
            this.dateEditor1.TemplateControl.DropDownControl.TabIndex = 0;
            this.dateEditor1.TemplateControl.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dateEditor1.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor1.TemplateControl.Name = "";
            this.dateEditor1.TemplateControl.TabIndex = 0;
            this.dateEditor1.TemplateControl.TextBoxArea.Name = "";
            this.dateEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.dateEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
            this.dateEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            this.dateEditor1.TemplateControl.Value = new System.DateTime( 2006, 8, 4, 0, 0, 0, 0 );
            // 
            // textEditor1
            // 
            this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor1.TemplateControl.Controls.Add( this.textEditor1.TemplateControl.TextBoxArea );
            this.textEditor1.TemplateControl.DropDownButton = null;
            this.textEditor1.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.textEditor1.TemplateControl.Name = "";
            this.textEditor1.TemplateControl.TabIndex = 0;
            this.textEditor1.TemplateControl.TextBoxArea.Name = "";
            this.textEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            // 
            // textEditor2
            // 
            this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor2.TemplateControl.Controls.Add( this.textEditor2.TemplateControl.TextBoxArea );
            this.textEditor2.TemplateControl.DropDownButton = null;
            this.textEditor2.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.textEditor2.TemplateControl.Name = "";
            this.textEditor2.TemplateControl.TabIndex = 0;
            this.textEditor2.TemplateControl.TextBoxArea.Name = "";
            this.textEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            // 
            // numericEditor1
            // 
            this.numericEditor1.TemplateControl.AllowDropDown = false;
            this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.numericEditor1.TemplateControl.Controls.Add( this.numericEditor1.TemplateControl.TextBoxArea );
            this.numericEditor1.TemplateControl.DropDownControl.CausesValidation = false;
            this.numericEditor1.TemplateControl.DropDownControl.Size = new System.Drawing.Size( 135, 110 );
            this.numericEditor1.TemplateControl.DropDownControl.TabIndex = 0;
            this.numericEditor1.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.numericEditor1.TemplateControl.Name = "";
            this.numericEditor1.TemplateControl.TabIndex = 0;
            this.numericEditor1.TemplateControl.TextBoxArea.Name = "";
            this.numericEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.numericEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
            this.numericEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            // 
            // dateEditor2
            // 
            this.dateEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.dateEditor2.TemplateControl.Controls.Add( this.dateEditor2.TemplateControl.TextBoxArea );
            this.dateEditor2.TemplateControl.DropDownControl.Controls.Add( this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton );
            this.dateEditor2.TemplateControl.DropDownControl.Controls.Add( this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton );
            this.dateEditor2.TemplateControl.DropDownControl.Controls.Add( this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton );
            this.dateEditor2.TemplateControl.DropDownControl.CurrentDate = new System.DateTime( 2006, 8, 4, 0, 0, 0, 0 );
            this.dateEditor2.TemplateControl.DropDownControl.Margins = new Xceed.Editors.Margins( 1, 1, 1, 17 );
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.Height = 17;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.NextMonth, Xceed.Editors.ButtonImageType.ScrollRight );
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.CanSelect = false;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.Name = "";
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size( 11, 23 );
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.Visible = false;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.PreviousMonth, Xceed.Editors.ButtonImageType.ScrollLeft );
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Name = "";
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size( 11, 23 );
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Visible = false;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.Control, Xceed.Editors.ButtonImageType.None );
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.Name = "";
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
            this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.Visible = false;
            this.dateEditor2.TemplateControl.DropDownControl.SelectedDate = new System.DateTime( 2006, 8, 4, 0, 0, 0, 0 );
            this.dateEditor2.TemplateControl.DropDownControl.TabIndex = 0;
            this.dateEditor2.TemplateControl.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dateEditor2.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor2.TemplateControl.Name = "";
            this.dateEditor2.TemplateControl.TabIndex = 0;
            this.dateEditor2.TemplateControl.TextBoxArea.Name = "";
            this.dateEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.dateEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
            this.dateEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            this.dateEditor2.TemplateControl.Value = new System.DateTime( 2006, 8, 4, 0, 0, 0, 0 );
            // 
            // numericEditor2
            // 
            this.numericEditor2.TemplateControl.AllowDropDown = false;
            this.numericEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.numericEditor2.TemplateControl.Controls.Add( this.numericEditor2.TemplateControl.TextBoxArea );
            this.numericEditor2.TemplateControl.DropDownControl.CausesValidation = false;
            this.numericEditor2.TemplateControl.DropDownControl.Size = new System.Drawing.Size( 135, 110 );
            this.numericEditor2.TemplateControl.DropDownControl.TabIndex = 0;
            this.numericEditor2.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.numericEditor2.TemplateControl.Name = "";
            this.numericEditor2.TemplateControl.TabIndex = 0;
            this.numericEditor2.TemplateControl.TextBoxArea.Name = "";
            this.numericEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.numericEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
            this.numericEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            // 
            // numericEditor3
            // 
            this.numericEditor3.TemplateControl.AllowDropDown = false;
            this.numericEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.numericEditor3.TemplateControl.Controls.Add( this.numericEditor3.TemplateControl.TextBoxArea );
            this.numericEditor3.TemplateControl.DropDownControl.CausesValidation = false;
            this.numericEditor3.TemplateControl.DropDownControl.Size = new System.Drawing.Size( 135, 110 );
            this.numericEditor3.TemplateControl.DropDownControl.TabIndex = 0;
            this.numericEditor3.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.numericEditor3.TemplateControl.Name = "";
            this.numericEditor3.TemplateControl.TabIndex = 0;
            this.numericEditor3.TemplateControl.TextBoxArea.Name = "";
            this.numericEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.numericEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
            this.numericEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            // 
            // textEditor3
            // 
            this.textEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor3.TemplateControl.Controls.Add( this.textEditor3.TemplateControl.TextBoxArea );
            this.textEditor3.TemplateControl.DropDownButton = null;
            this.textEditor3.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.textEditor3.TemplateControl.Name = "";
            this.textEditor3.TemplateControl.TabIndex = 0;
            this.textEditor3.TemplateControl.TextBoxArea.Name = "";
            this.textEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            // 
            // dateEditor3
            // 
            this.dateEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.dateEditor3.TemplateControl.Controls.Add( this.dateEditor3.TemplateControl.TextBoxArea );
            this.dateEditor3.TemplateControl.DropDownControl.Controls.Add( this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.PreviousButton );
            this.dateEditor3.TemplateControl.DropDownControl.Controls.Add( this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.NextButton );
            this.dateEditor3.TemplateControl.DropDownControl.Controls.Add( this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.TitleButton );
            this.dateEditor3.TemplateControl.DropDownControl.CurrentDate = new System.DateTime( 2006, 8, 18, 0, 0, 0, 0 );
            this.dateEditor3.TemplateControl.DropDownControl.Margins = new Xceed.Editors.Margins( 1, 1, 1, 17 );
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.Height = 17;
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.NextMonth, Xceed.Editors.ButtonImageType.ScrollRight );
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.NextButton.CanSelect = false;
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.NextButton.Name = "";
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size( 11, 23 );
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.NextButton.Visible = false;
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.PreviousMonth, Xceed.Editors.ButtonImageType.ScrollLeft );
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Name = "";
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size( 11, 23 );
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Visible = false;
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.Control, Xceed.Editors.ButtonImageType.None );
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.TitleButton.Name = "";
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
            this.dateEditor3.TemplateControl.DropDownControl.MonthHeader.TitleButton.Visible = false;
            this.dateEditor3.TemplateControl.DropDownControl.SelectedDate = new System.DateTime( 2006, 8, 18, 0, 0, 0, 0 );
            this.dateEditor3.TemplateControl.DropDownControl.TabIndex = 0;
            this.dateEditor3.TemplateControl.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dateEditor3.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor3.TemplateControl.Name = "";
            this.dateEditor3.TemplateControl.TabIndex = 0;
            this.dateEditor3.TemplateControl.TextBoxArea.Name = "";
            this.dateEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.dateEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
            this.dateEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            this.dateEditor3.TemplateControl.Value = new System.DateTime( 2006, 8, 18, 0, 0, 0, 0 );
            // 
            // textEditor4
            // 
            this.textEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor4.TemplateControl.Controls.Add( this.textEditor4.TemplateControl.TextBoxArea );
            this.textEditor4.TemplateControl.DropDownButton = null;
            this.textEditor4.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.textEditor4.TemplateControl.Name = "";
            this.textEditor4.TemplateControl.TabIndex = 0;
            this.textEditor4.TemplateControl.TextBoxArea.Name = "";
            this.textEditor4.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor4.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            // 
            // textEditor5
            // 
            this.textEditor5.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor5.TemplateControl.Controls.Add( this.textEditor5.TemplateControl.TextBoxArea );
            this.textEditor5.TemplateControl.DropDownButton = null;
            this.textEditor5.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.textEditor5.TemplateControl.Name = "";
            this.textEditor5.TemplateControl.TabIndex = 0;
            this.textEditor5.TemplateControl.TextBoxArea.Name = "";
            this.textEditor5.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor5.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor5.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            // 
            // numericEditor4
            // 
            this.numericEditor4.TemplateControl.AllowDropDown = false;
            this.numericEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.numericEditor4.TemplateControl.Controls.Add( this.numericEditor4.TemplateControl.TextBoxArea );
            this.numericEditor4.TemplateControl.DropDownControl.CausesValidation = false;
            this.numericEditor4.TemplateControl.DropDownControl.Size = new System.Drawing.Size( 135, 110 );
            this.numericEditor4.TemplateControl.DropDownControl.TabIndex = 0;
            this.numericEditor4.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.numericEditor4.TemplateControl.Name = "";
            this.numericEditor4.TemplateControl.TabIndex = 0;
            this.numericEditor4.TemplateControl.TextBoxArea.Name = "";
            this.numericEditor4.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.numericEditor4.TemplateControl.TextBoxArea.TabIndex = 0;
            this.numericEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            // 
            // dateEditor4
            // 
            this.dateEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.dateEditor4.TemplateControl.Controls.Add( this.dateEditor4.TemplateControl.TextBoxArea );
            this.dateEditor4.TemplateControl.DropDownControl.Controls.Add( this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.PreviousButton );
            this.dateEditor4.TemplateControl.DropDownControl.Controls.Add( this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.NextButton );
            this.dateEditor4.TemplateControl.DropDownControl.Controls.Add( this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.TitleButton );
            this.dateEditor4.TemplateControl.DropDownControl.CurrentDate = new System.DateTime( 2006, 8, 18, 0, 0, 0, 0 );
            this.dateEditor4.TemplateControl.DropDownControl.Margins = new Xceed.Editors.Margins( 1, 1, 1, 17 );
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.Height = 17;
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.NextMonth, Xceed.Editors.ButtonImageType.ScrollRight );
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.NextButton.CanSelect = false;
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.NextButton.Name = "";
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size( 11, 23 );
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.NextButton.Visible = false;
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.PreviousMonth, Xceed.Editors.ButtonImageType.ScrollLeft );
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Name = "";
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size( 11, 23 );
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Visible = false;
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType( Xceed.Editors.ButtonBackgroundImageType.Control, Xceed.Editors.ButtonImageType.None );
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.TitleButton.Name = "";
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
            this.dateEditor4.TemplateControl.DropDownControl.MonthHeader.TitleButton.Visible = false;
            this.dateEditor4.TemplateControl.DropDownControl.SelectedDate = new System.DateTime( 2006, 8, 18, 0, 0, 0, 0 );
            this.dateEditor4.TemplateControl.DropDownControl.TabIndex = 0;
            this.dateEditor4.TemplateControl.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dateEditor4.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.dateEditor4.TemplateControl.Name = "";
            this.dateEditor4.TemplateControl.TabIndex = 0;
            this.dateEditor4.TemplateControl.TextBoxArea.Name = "";
            this.dateEditor4.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.dateEditor4.TemplateControl.TextBoxArea.TabIndex = 0;
            this.dateEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            this.dateEditor4.TemplateControl.Value = new System.DateTime( 2006, 8, 18, 0, 0, 0, 0 );
            // 
            // numericEditor5
            // 
            this.numericEditor5.TemplateControl.AllowDropDown = false;
            this.numericEditor5.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.numericEditor5.TemplateControl.Controls.Add( this.numericEditor5.TemplateControl.TextBoxArea );
            this.numericEditor5.TemplateControl.DropDownControl.CausesValidation = false;
            this.numericEditor5.TemplateControl.DropDownControl.Size = new System.Drawing.Size( 135, 110 );
            this.numericEditor5.TemplateControl.DropDownControl.TabIndex = 0;
            this.numericEditor5.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.numericEditor5.TemplateControl.Name = "";
            this.numericEditor5.TemplateControl.TabIndex = 0;
            this.numericEditor5.TemplateControl.TextBoxArea.Name = "";
            this.numericEditor5.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.numericEditor5.TemplateControl.TextBoxArea.TabIndex = 0;
            this.numericEditor5.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            // 
            // numericEditor6
            // 
            this.numericEditor6.TemplateControl.AllowDropDown = false;
            this.numericEditor6.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.numericEditor6.TemplateControl.Controls.Add( this.numericEditor6.TemplateControl.TextBoxArea );
            this.numericEditor6.TemplateControl.DropDownControl.CausesValidation = false;
            this.numericEditor6.TemplateControl.DropDownControl.Size = new System.Drawing.Size( 135, 110 );
            this.numericEditor6.TemplateControl.DropDownControl.TabIndex = 0;
            this.numericEditor6.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.numericEditor6.TemplateControl.Name = "";
            this.numericEditor6.TemplateControl.TabIndex = 0;
            this.numericEditor6.TemplateControl.TextBoxArea.Name = "";
            this.numericEditor6.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.numericEditor6.TemplateControl.TextBoxArea.TabIndex = 0;
            this.numericEditor6.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            // 
            // textEditor6
            // 
            this.textEditor6.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor6.TemplateControl.Controls.Add( this.textEditor6.TemplateControl.TextBoxArea );
            this.textEditor6.TemplateControl.DropDownButton = null;
            this.textEditor6.TemplateControl.Location = new System.Drawing.Point( 0, 0 );
            this.textEditor6.TemplateControl.Name = "";
            this.textEditor6.TemplateControl.TabIndex = 0;
            this.textEditor6.TemplateControl.TextBoxArea.Name = "";
            this.textEditor6.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor6.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor6.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "menuItem1";
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "menuItem3";
            // 
            // ucDefTaskpad
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add( this.winPanel11 );
            this.Controls.Add( this.winPanel10 );
            this.Controls.Add( this.panelTopLine );
            this.Controls.Add( this.panel3 );
            this.Controls.Add( this.panelLeft2 );
            this.Controls.Add( this.panelBottom );
            this.Controls.Add( this.panelTop );
            this.Controls.Add( this.smartToolBar1 );
            this.Controls.Add( this.contextMenuBar );
            this.Controls.Add( this.contextMenuBarItems );
            this.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.Name = "ucDefTaskpad";
            this.Size = new System.Drawing.Size( 568, 468 );
            this.panelTop.ResumeLayout( false );
            this.panelTopLine.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.smartToolBar1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.contextMenuBar ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.gridItems ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataRowTemplate1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.columnManagerRow1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.contextMenuBarItems ) ).EndInit();
            this.winPanel1.ResumeLayout( false );
            this.panelGreylistMain.ResumeLayout( false );
            this.winPanel9.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.txtStore ) ).EndInit();
            this.winPanel6.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.txtAccept ) ).EndInit();
            this.winPanel5.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.txtBlock ) ).EndInit();
            this.winPanel16.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.txtDatabase ) ).EndInit();
            this.txtDatabase.ResumeLayout( false );
            this.winPanel10.ResumeLayout( false );
            this.winPanel11.ResumeLayout( false );
            this.winPanel2.ResumeLayout( false );
            this.winPanel13.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.comboFilter.DropDownControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.comboFilter ) ).EndInit();
            this.comboFilter.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.dateEditor1.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.textEditor1.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.textEditor2.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericEditor1.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dateEditor2.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericEditor2.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericEditor3.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.textEditor3.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dateEditor3.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.textEditor4.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.textEditor5.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericEditor4.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dateEditor4.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericEditor5.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericEditor6.TemplateControl ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.textEditor6.TemplateControl ) ).EndInit();
            this.ResumeLayout( false );

        }
	}
}
