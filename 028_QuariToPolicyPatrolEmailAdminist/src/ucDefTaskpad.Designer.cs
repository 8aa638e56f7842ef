using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : ucBaseTaskpad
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
			this.gridItems = new Xceed.Grid.GridControl();
			this.colDateSent = new Xceed.Grid.Column();
			this.colSender = new Xceed.Grid.Column();
			this.colRecipients = new Xceed.Grid.Column();
			this.colSubject = new Xceed.Grid.Column();
			this.colSize = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.colAction = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
			this.detailGridTemplate1 = new Xceed.Grid.DetailGrid();
			this.colRecipient = new Xceed.Grid.Column();
			this.colDetailImage = new Xceed.Grid.Column();
			this.colRecipientAction = new Xceed.Grid.Column();
			this.dataRowTemplate2 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column12 = new Xceed.Grid.DataCell();
			this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
			this.filterRow = new Xceed.Grid.ValueRow();
			this.cellvalueRow1DATE_SENT = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SENDER = new Xceed.Grid.ValueCell();
			this.cellvalueRow1RECIPIENTS = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SUBJECT = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SIZE = new Xceed.Grid.ValueCell();
			this.cellvalueRow1IMAGE = new Xceed.Grid.ValueCell();
			this.cellvalueRow1ACTION = new Xceed.Grid.ValueCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
			this.panelMessages = new System.Windows.Forms.Panel();
			this.lblShowLast = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.comboShowLast = new Xceed.Editors.WinComboBox();
			this.btnShowLast = new Xceed.Editors.WinButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblShowLastMessages = new System.Windows.Forms.Label();
			this.visualGridElementStyle7 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle8 = new Xceed.Grid.VisualGridElementStyle();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtHTML = new onlyconnect.HtmlEditor();
			this.tsDetails = new Xceed.SmartUI.Controls.TabStrip.SmartTabStrip(this.components);
			this.imageListTabs = new System.Windows.Forms.ImageList(this.components);
			this.toolBarMessage = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.lblDetailsCaption = new Xceed.SmartUI.Controls.ToolBar.LabelTool("details:");
			this.toolPrint = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemWhitelistParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemWhitelistParent");
			this.contextMenuItemWhitelistEmail = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemWhitelistEmail");
			this.contextMenuItemWhitelistDomain = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemWhitelistDomain");
			this.contextMenuItemWhitelistIP = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemWhitelistIP");
			this.contextMenuItemBlacklistParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemBlacklistParent");
			this.contextMenuItemBlacklistEmail = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemBlacklistEmail");
			this.contextMenuItemBlacklistDomain = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemBlacklistDomain");
			this.contextMenuItemBlacklistIP = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemBlacklistIP");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemDetails = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDetails");
			this.contextMenuItemExport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemExport");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.refreshTimer = new System.Windows.Forms.Timer(this.components);
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.dateViewer1 = new Xceed.Grid.Viewers.DateViewer();
			this.dateEditor1 = new Xceed.Grid.Editors.DateEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor5 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.numericViewer3 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor3 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor6 = new Xceed.Grid.Editors.TextEditor();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.winPanel4 = new Xceed.Editors.WinPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.detailGridTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelMessages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboShowLast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboShowLast.DropDownControl)).BeginInit();
			this.comboShowLast.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tsDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolBarMessage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).BeginInit();
			this.winPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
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
			this.panelTop.Size = new System.Drawing.Size(764, 40);
			this.panelTop.TabIndex = 12;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Location = new System.Drawing.Point(40, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(724, 40);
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
															   this.separatorTool1,
															   this.toolRefresh,
															   this.chkPasueAutoUpdate});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(764, 27);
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
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBar.Items.AddRange(new object[] {
																this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(764, 24);
			this.contextMenuBar.TabIndex = 30;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2000;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new object[] {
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
			this.gridItems.Columns.Add(this.colSender);
			this.gridItems.Columns.Add(this.colRecipients);
			this.gridItems.Columns.Add(this.colSubject);
			this.gridItems.Columns.Add(this.colSize);
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colAction);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DetailGridTemplates.Add(this.detailGridTemplate1);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.filterRow);
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(746, 118);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colDateSent});
			this.gridItems.TabIndex = 58;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2000;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.Sorted += new System.EventHandler(this.gridItems_Sorted);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			// 
			// colDateSent
			// 
			this.colDateSent.FormatSpecifier = "g";
			this.colDateSent.SortDirection = Xceed.Grid.SortDirection.Descending;
			this.colDateSent.VisibleIndex = 1;
			this.colDateSent.Width = 120;
			this.colDateSent.Initialize("DATE_SENT", typeof(DateTime));
			// 
			// colSender
			// 
			this.colSender.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSender.Trimming = System.Drawing.StringTrimming.None;
			this.colSender.VisibleIndex = 2;
			this.colSender.WordWrap = false;
			this.colSender.Initialize("SENDER", typeof(string));
			// 
			// colRecipients
			// 
			this.colRecipients.SortDirection = Xceed.Grid.SortDirection.None;
			this.colRecipients.Trimming = System.Drawing.StringTrimming.None;
			this.colRecipients.VisibleIndex = 3;
			this.colRecipients.WordWrap = false;
			this.colRecipients.Initialize("RECIPIENTS", typeof(string));
			// 
			// colSubject
			// 
			this.colSubject.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSubject.Trimming = System.Drawing.StringTrimming.None;
			this.colSubject.VisibleIndex = 4;
			this.colSubject.WordWrap = false;
			this.colSubject.Initialize("SUBJECT", typeof(string));
			// 
			// colSize
			// 
			this.colSize.FormatSpecifier = "0 KB";
			this.colSize.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSize.VisibleIndex = 5;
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
			// colAction
			// 
			this.colAction.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAction.Trimming = System.Drawing.StringTrimming.None;
			this.colAction.VisibleIndex = 6;
			this.colAction.Width = 200;
			this.colAction.WordWrap = false;
			this.colAction.Initialize("ACTION", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column16);
			this.dataRowTemplate1.EditEnded += new System.EventHandler(this.dataRowTemplate1_EditEnded);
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
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column16
			// 
			this.celldataRowTemplate1column16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column16.Initialize("ACTION");
			// 
			// detailGridTemplate1
			// 
			this.detailGridTemplate1.AllowCellNavigation = false;
			this.detailGridTemplate1.Collapsed = true;
			this.detailGridTemplate1.Columns.Add(this.colRecipient);
			this.detailGridTemplate1.Columns.Add(this.colDetailImage);
			this.detailGridTemplate1.Columns.Add(this.colRecipientAction);
			this.detailGridTemplate1.DataRowTemplate = this.dataRowTemplate2;
			this.detailGridTemplate1.FixedColumnSplitter.Visible = false;
			this.detailGridTemplate1.HeaderRows.Add(this.columnManagerRow2);
			this.detailGridTemplate1.ReadOnly = true;
			this.detailGridTemplate1.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																						this.colRecipient});
			// 
			// colRecipient
			// 
			this.colRecipient.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colRecipient.VisibleIndex = 1;
			this.colRecipient.Width = 200;
			this.colRecipient.Initialize("RECIPIENT", typeof(string));
			// 
			// colDetailImage
			// 
			this.colDetailImage.CanBeSorted = false;
			this.colDetailImage.Title = "";
			this.colDetailImage.VisibleIndex = 0;
			this.colDetailImage.Width = 18;
			this.colDetailImage.Initialize("IMAGE", typeof(int));
			// 
			// colRecipientAction
			// 
			this.colRecipientAction.VisibleIndex = 2;
			this.colRecipientAction.Width = 200;
			this.colRecipientAction.Initialize("ACTION", typeof(string));
			// 
			// dataRowTemplate2
			// 
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column11);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column12);
			this.celldataRowTemplate2column1.Initialize("RECIPIENT");
			this.celldataRowTemplate2column11.Initialize("IMAGE");
			this.celldataRowTemplate2column12.Initialize("ACTION");
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
			this.columnManagerRow2.Height = 16;
			this.cellcolumnManagerRow2column1.Initialize("RECIPIENT");
			this.cellcolumnManagerRow2column11.Initialize("IMAGE");
			this.cellcolumnManagerRow2column12.Initialize("ACTION");
			// 
			// filterRow
			// 
			this.filterRow.AllowCellNavigation = true;
			this.filterRow.Cells.Add(this.cellvalueRow1DATE_SENT);
			this.filterRow.Cells.Add(this.cellvalueRow1SENDER);
			this.filterRow.Cells.Add(this.cellvalueRow1RECIPIENTS);
			this.filterRow.Cells.Add(this.cellvalueRow1SUBJECT);
			this.filterRow.Cells.Add(this.cellvalueRow1SIZE);
			this.filterRow.Cells.Add(this.cellvalueRow1IMAGE);
			this.filterRow.Cells.Add(this.cellvalueRow1ACTION);
			this.filterRow.Height = 21;
			// 
			// cellvalueRow1DATE_SENT
			// 
			this.cellvalueRow1DATE_SENT.CanBeCurrent = false;
			this.cellvalueRow1DATE_SENT.ReadOnly = true;
			this.cellvalueRow1DATE_SENT.Initialize("DATE_SENT");
			// 
			// cellvalueRow1SENDER
			// 
			this.cellvalueRow1SENDER.BackColor = System.Drawing.Color.White;
			this.cellvalueRow1SENDER.CanBeCurrent = true;
			this.cellvalueRow1SENDER.ReadOnly = false;
			this.cellvalueRow1SENDER.ValueChanged += new System.EventHandler(this.cellvalueRow1SENDER_ValueChanged);
			this.cellvalueRow1SENDER.Initialize("SENDER");
			// 
			// cellvalueRow1RECIPIENTS
			// 
			this.cellvalueRow1RECIPIENTS.BackColor = System.Drawing.Color.White;
			this.cellvalueRow1RECIPIENTS.CanBeCurrent = true;
			this.cellvalueRow1RECIPIENTS.ReadOnly = false;
			this.cellvalueRow1RECIPIENTS.ValueChanged += new System.EventHandler(this.cellvalueRow1SENDER_ValueChanged);
			this.cellvalueRow1RECIPIENTS.Initialize("RECIPIENTS");
			// 
			// cellvalueRow1SUBJECT
			// 
			this.cellvalueRow1SUBJECT.BackColor = System.Drawing.Color.White;
			this.cellvalueRow1SUBJECT.CanBeCurrent = true;
			this.cellvalueRow1SUBJECT.ReadOnly = false;
			this.cellvalueRow1SUBJECT.ValueChanged += new System.EventHandler(this.cellvalueRow1SENDER_ValueChanged);
			this.cellvalueRow1SUBJECT.Initialize("SUBJECT");
			// 
			// cellvalueRow1SIZE
			// 
			this.cellvalueRow1SIZE.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cellvalueRow1SIZE.BackgroundImage")));
			this.cellvalueRow1SIZE.BackgroundImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.cellvalueRow1SIZE.CanBeCurrent = false;
			this.cellvalueRow1SIZE.ReadOnly = true;
			this.cellvalueRow1SIZE.Initialize("SIZE");
			// 
			// cellvalueRow1IMAGE
			// 
			this.cellvalueRow1IMAGE.CanBeCurrent = false;
			this.cellvalueRow1IMAGE.ReadOnly = true;
			this.cellvalueRow1IMAGE.Click += new System.EventHandler(this.cellvalueRow1IMAGE_Click);
			this.cellvalueRow1IMAGE.Initialize("IMAGE");
			// 
			// cellvalueRow1ACTION
			// 
			this.cellvalueRow1ACTION.BackColor = System.Drawing.Color.White;
			this.cellvalueRow1ACTION.CanBeCurrent = true;
			this.cellvalueRow1ACTION.ReadOnly = false;
			this.cellvalueRow1ACTION.ValueChanged += new System.EventHandler(this.cellvalueRow1SENDER_ValueChanged);
			this.cellvalueRow1ACTION.Initialize("ACTION");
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
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column11.Initialize("DATE_SENT");
			this.cellcolumnManagerRow1column12.Initialize("SENDER");
			this.cellcolumnManagerRow1column13.Initialize("RECIPIENTS");
			this.cellcolumnManagerRow1column14.Initialize("SUBJECT");
			this.cellcolumnManagerRow1column15.Initialize("SIZE");
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column16.Initialize("ACTION");
			// 
			// panelMessages
			// 
			this.panelMessages.Controls.Add(this.lblShowLast);
			this.panelMessages.Controls.Add(this.panel3);
			this.panelMessages.Controls.Add(this.comboShowLast);
			this.panelMessages.Controls.Add(this.panel4);
			this.panelMessages.Controls.Add(this.lblShowLastMessages);
			this.panelMessages.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMessages.Location = new System.Drawing.Point(8, 167);
			this.panelMessages.Name = "panelMessages";
			this.panelMessages.Size = new System.Drawing.Size(748, 21);
			this.panelMessages.TabIndex = 60;
			// 
			// lblShowLast
			// 
			this.lblShowLast.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblShowLast.Location = new System.Drawing.Point(518, 0);
			this.lblShowLast.Name = "lblShowLast";
			this.lblShowLast.Size = new System.Drawing.Size(100, 21);
			this.lblShowLast.TabIndex = 62;
			this.lblShowLast.Text = "show the last";
			this.lblShowLast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(618, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(4, 21);
			this.panel3.TabIndex = 67;
			// 
			// comboShowLast
			// 
			this.comboShowLast.AllowFreeText = false;
			this.comboShowLast.CanSelect = false;
			this.comboShowLast.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
																				   new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)
																			   });
			this.comboShowLast.Controls.Add(this.comboShowLast.TextBoxArea);
			this.comboShowLast.Controls.Add(this.btnShowLast);
			this.comboShowLast.Dock = System.Windows.Forms.DockStyle.Right;
			this.comboShowLast.DropDownButton = this.btnShowLast;
			this.comboShowLast.DropDownControl.Size = new System.Drawing.Size(58, 80);
			this.comboShowLast.DropDownControl.TabIndex = 0;
			this.comboShowLast.DropDownResizable = false;
			this.comboShowLast.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {
																						  "100"}));
			this.comboShowLast.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {
																						  "250"}));
			this.comboShowLast.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {
																						  "500"}));
			this.comboShowLast.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {
																						  "1000"}));
			this.comboShowLast.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {
																						  "2000"}));
			this.comboShowLast.Location = new System.Drawing.Point(622, 0);
			this.comboShowLast.Name = "comboShowLast";
			this.comboShowLast.Size = new System.Drawing.Size(60, 21);
			this.comboShowLast.TabIndex = 65;
			this.comboShowLast.TextBoxArea.CanSelect = false;
			this.comboShowLast.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboShowLast.TextBoxArea.HideCaret = true;
			this.comboShowLast.TextBoxArea.Name = "";
			this.comboShowLast.TextBoxArea.ReadOnly = true;
			this.comboShowLast.TextBoxArea.TabIndex = 0;
			this.comboShowLast.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboShowLast_TextBoxArea_MouseDown);
			this.comboShowLast.UIStyle = Xceed.UI.UIStyle.Office2000;
			this.comboShowLast.SelectedIndexChanged += new System.EventHandler(this.comboShowLast_SelectedIndexChanged);
			// 
			// btnShowLast
			// 
			this.btnShowLast.BackColor = System.Drawing.SystemColors.Control;
			this.btnShowLast.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Radial, Xceed.Editors.ButtonImageType.ComboBoxDropDownArrow);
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
			this.panel4.Location = new System.Drawing.Point(682, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(4, 21);
			this.panel4.TabIndex = 66;
			// 
			// lblShowLastMessages
			// 
			this.lblShowLastMessages.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblShowLastMessages.Location = new System.Drawing.Point(686, 0);
			this.lblShowLastMessages.Name = "lblShowLastMessages";
			this.lblShowLastMessages.Size = new System.Drawing.Size(62, 21);
			this.lblShowLastMessages.TabIndex = 63;
			this.lblShowLastMessages.Text = "messages";
			this.lblShowLastMessages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// visualGridElementStyle7
			// 
			this.visualGridElementStyle7.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle8
			// 
			this.visualGridElementStyle8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(8, 436);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(748, 8);
			this.splitter1.TabIndex = 62;
			this.splitter1.TabStop = false;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 115);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 329);
			this.panelLeft2.TabIndex = 63;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(756, 115);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 329);
			this.panelRight.TabIndex = 64;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtHTML);
			this.panel2.Controls.Add(this.tsDetails);
			this.panel2.Controls.Add(this.toolBarMessage);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(746, 118);
			this.panel2.TabIndex = 70;
			// 
			// txtHTML
			// 
			this.txtHTML.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHTML.DocumentEncoding = onlyconnect.EncodingType.Unicode;
			this.txtHTML.IsActivationEnabled = true;
			this.txtHTML.isActiveContentEnabled = true;
			this.txtHTML.IsAnsiStreamAlwaysUsed = false;
			this.txtHTML.IsContextMenuEnabled = false;
			this.txtHTML.IsDesignMode = false;
			this.txtHTML.Location = new System.Drawing.Point(0, 26);
			this.txtHTML.Name = "txtHTML";
			this.txtHTML.Size = new System.Drawing.Size(746, 71);
			this.txtHTML.TabIndex = 6;
			this.txtHTML.TabStop = false;
			this.txtHTML.Text = "htmlEditor1";
			this.txtHTML.Visible = false;
			this.txtHTML.ReadyStateChanged += new onlyconnect.ReadyStateChangedHandler(this.txtHTML_ReadyStateChanged);
			// 
			// tsDetails
			// 
			this.tsDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsDetails.ItemsImageList = this.imageListTabs;
			this.tsDetails.Location = new System.Drawing.Point(0, 97);
			this.tsDetails.Name = "tsDetails";
			this.tsDetails.Size = new System.Drawing.Size(746, 21);
			this.tsDetails.TabIndex = 7;
			this.tsDetails.Text = "tsDetails";
			this.tsDetails.SelectedItemChanged += new System.EventHandler(this.tsDetails_SelectedItemChanged);
			// 
			// imageListTabs
			// 
			this.imageListTabs.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabs.ImageStream")));
			this.imageListTabs.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// toolBarMessage
			// 
			this.toolBarMessage.Cursor = System.Windows.Forms.Cursors.Default;
			this.toolBarMessage.Items.AddRange(new object[] {
																this.lblDetailsCaption,
																this.toolPrint});
			this.toolBarMessage.Location = new System.Drawing.Point(0, 0);
			this.toolBarMessage.Name = "toolBarMessage";
			this.toolBarMessage.Size = new System.Drawing.Size(746, 26);
			this.toolBarMessage.TabIndex = 5;
			this.toolBarMessage.Text = "toolBarMessage";
			this.toolBarMessage.Resize += new System.EventHandler(this.toolBarMessage_Resize);
			// 
			// lblDetailsCaption
			// 
			this.lblDetailsCaption.Text = "details:";
			this.lblDetailsCaption.Width = 150;
			// 
			// toolPrint
			// 
			this.toolPrint.Enabled = false;
			this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
			this.toolPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPrint_Click);
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(8, 312);
			this.splitter2.MinSize = 100;
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(748, 4);
			this.splitter2.TabIndex = 71;
			this.splitter2.TabStop = false;
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new object[] {
																	 this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(764, 24);
			this.contextMenuBarItems.TabIndex = 72;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2000;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new object[] {
																	   this.contextMenuItemWhitelistParent,
																	   this.contextMenuItemBlacklistParent,
																	   this.contextMenuItemSep1,
																	   this.contextMenuItemDetails,
																	   this.contextMenuItemExport,
																	   this.contextMenuItemSep2,
																	   this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemWhitelistParent
			// 
			this.contextMenuItemWhitelistParent.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemWhitelistParent.Image")));
			this.contextMenuItemWhitelistParent.Items.AddRange(new object[] {
																				this.contextMenuItemWhitelistEmail,
																				this.contextMenuItemWhitelistDomain,
																				this.contextMenuItemWhitelistIP});
			this.contextMenuItemWhitelistParent.Text = "contextMenuItemWhitelistParent";
			// 
			// contextMenuItemWhitelistEmail
			// 
			this.contextMenuItemWhitelistEmail.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemWhitelistEmail.Image")));
			this.contextMenuItemWhitelistEmail.Text = "contextMenuItemWhitelistEmail";
			this.contextMenuItemWhitelistEmail.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemWhitelistEmail_Click);
			// 
			// contextMenuItemWhitelistDomain
			// 
			this.contextMenuItemWhitelistDomain.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemWhitelistDomain.Image")));
			this.contextMenuItemWhitelistDomain.Text = "contextMenuItemWhitelistDomain";
			this.contextMenuItemWhitelistDomain.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemWhitelistDomain_Click);
			// 
			// contextMenuItemWhitelistIP
			// 
			this.contextMenuItemWhitelistIP.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemWhitelistIP.Image")));
			this.contextMenuItemWhitelistIP.Text = "contextMenuItemWhitelistIP";
			this.contextMenuItemWhitelistIP.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemWhitelistIP_Click);
			// 
			// contextMenuItemBlacklistParent
			// 
			this.contextMenuItemBlacklistParent.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemBlacklistParent.Image")));
			this.contextMenuItemBlacklistParent.Items.AddRange(new object[] {
																				this.contextMenuItemBlacklistEmail,
																				this.contextMenuItemBlacklistDomain,
																				this.contextMenuItemBlacklistIP});
			this.contextMenuItemBlacklistParent.Text = "contextMenuItemBlacklistParent";
			// 
			// contextMenuItemBlacklistEmail
			// 
			this.contextMenuItemBlacklistEmail.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemBlacklistEmail.Image")));
			this.contextMenuItemBlacklistEmail.Text = "contextMenuItemBlacklistEmail";
			this.contextMenuItemBlacklistEmail.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemBlacklistEmail_Click);
			// 
			// contextMenuItemBlacklistDomain
			// 
			this.contextMenuItemBlacklistDomain.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemBlacklistDomain.Image")));
			this.contextMenuItemBlacklistDomain.Text = "contextMenuItemBlacklistDomain";
			this.contextMenuItemBlacklistDomain.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemBlacklistDomain_Click);
			// 
			// contextMenuItemBlacklistIP
			// 
			this.contextMenuItemBlacklistIP.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemBlacklistIP.Image")));
			this.contextMenuItemBlacklistIP.Text = "contextMenuItemBlacklistIP";
			this.contextMenuItemBlacklistIP.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemBlacklistIP_Click);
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
			// refreshTimer
			// 
			this.refreshTimer.Interval = 10000;
			this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(8, 192);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(748, 120);
			this.winPanel1.TabIndex = 73;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2000;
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
			// dateEditor1.TemplateControl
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
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.DropShadow, Xceed.Editors.ButtonImageType.ArrowRightSmall);
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.CanSelect = false;
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Name = "";
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Visible = false;
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Flat, Xceed.Editors.ButtonImageType.ArrowLeftSmall);
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point(0, 0);
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Name = "";
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 23);
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Visible = false;
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Radial, Xceed.Editors.ButtonImageType.NormalState);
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
			// winPanel2
			// 
			this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.winPanel2.Controls.Add(this.panel2);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.winPanel2.Location = new System.Drawing.Point(8, 316);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(748, 120);
			this.winPanel2.TabIndex = 74;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2000;
			// 
			// winPanel4
			// 
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel4.Location = new System.Drawing.Point(8, 188);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(748, 4);
			this.winPanel4.TabIndex = 76;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblDesc);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.DockPadding.All = 5;
			this.panel1.Location = new System.Drawing.Point(8, 115);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(748, 52);
			this.panel1.TabIndex = 96;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(5, 5);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(738, 42);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.winPanel4);
			this.Controls.Add(this.panelMessages);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(764, 444);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.detailGridTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelMessages.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboShowLast.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboShowLast)).EndInit();
			this.comboShowLast.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tsDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolBarMessage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).EndInit();
			this.winPanel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
