using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;

using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Editors;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region Class ucDefTaskpad

	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		#region Designer generated code
		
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
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colDateSent = new Xceed.Grid.Column();
			this.colSender = new Xceed.Grid.Column();
			this.colRecipients = new Xceed.Grid.Column();
			this.colSubject = new Xceed.Grid.Column();
			this.colSize = new Xceed.Grid.Column();
			this.colInformation = new Xceed.Grid.Column();
			this.colFolder = new Xceed.Grid.Column();
			this.colRules = new Xceed.Grid.Column();
			this.colAtatchments = new Xceed.Grid.Column();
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
			this.celldataRowTemplate1column18 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column19 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column110 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column18 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column19 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column110 = new Xceed.Grid.ColumnManagerCell();
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemView = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemView");
			this.contextMenuItemNewSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemDeliverNew = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDeliverNew");
			this.contextMenuItemDeliverToOtherNew = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDeliverToOtherNew");
			this.contextMenuItemNewSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemDeleterNew = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDeleterNew");
			this.contextMenuItemNewSep3 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemMoveNew = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemMoveNew");
			this.contextMenuItemNewSep4 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemDetails = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDetails");
			this.contextMenuItemExport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemExport");
			this.contextMenuItemNewSep5 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
			this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
			this.contextMenuDeleteFolder = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuDeleteFolder");
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelGrid = new Xceed.Editors.WinPanel();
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
			this.comboPageLength = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
			this.panelClient = new Xceed.Editors.WinPanel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panelPageSelectEx = new Xceed.Editors.WinPanel();
			this.panelPagingButtons = new Xceed.Editors.WinPanel();
			this.panelPagingPageNo = new Xceed.Editors.WinPanel();
			this.btnNextPage = new Xceed.Editors.WinButton();
			this.btnPrevPage = new Xceed.Editors.WinButton();
			this.btnFirstPage = new Xceed.Editors.WinButton();
			this.btnLastPage = new Xceed.Editors.WinButton();
			this.panelSearchEx3 = new System.Windows.Forms.Panel();
			this.panelSearchButtonEx3 = new System.Windows.Forms.Panel();
			this.btnSearch = new Xceed.Editors.WinButton();
			this.panelSearchClientEx3 = new System.Windows.Forms.Panel();
			this.tsSearch = new Xceed.SmartUI.Controls.TabStrip.SmartTabStrip(this.components);
			this.tabSimple = new Xceed.SmartUI.Controls.TabStrip.Tab("tabSimple");
			this.tabAdvanced = new Xceed.SmartUI.Controls.TabStrip.Tab("tabAdvanced");
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnDelete = new Xceed.Editors.WinButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnMove = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnDeliver = new Xceed.Editors.WinButton();
			this.btnView = new Xceed.Editors.WinButton();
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
			this.lblPage = new System.Windows.Forms.Label();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.panel1.SuspendLayout();
			this.panelGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).BeginInit();
			this.panelClient.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panelPageSelectEx.SuspendLayout();
			this.panelPagingButtons.SuspendLayout();
			this.panelPagingPageNo.SuspendLayout();
			this.panelSearchEx3.SuspendLayout();
			this.panelSearchButtonEx3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tsSearch)).BeginInit();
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
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 74);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(736, 40);
			this.panelTop.TabIndex = 26;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Location = new System.Drawing.Point(40, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(696, 40);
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
			this.panelLeft2.Size = new System.Drawing.Size(8, 490);
			this.panelLeft2.TabIndex = 36;
			// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 604);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(736, 8);
			this.panelBottom.TabIndex = 39;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(728, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 490);
			this.panelRight.TabIndex = 48;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new object[] {
															   this.toolFolderProperties});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(736, 26);
			this.smartToolBar1.TabIndex = 50;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// toolRefresh
			// 
			this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// toolNewItem
			// 
			this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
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
			this.gridItems.Columns.Add(this.colFolder);
			this.gridItems.Columns.Add(this.colRules);
			this.gridItems.Columns.Add(this.colAtatchments);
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
			this.gridItems.Size = new System.Drawing.Size(708, 196);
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
			this.colDateSent.VisibleIndex = 2;
			this.colDateSent.Width = 120;
			this.colDateSent.Initialize("DATE_SENT", typeof(System.DateTime));
			// 
			// colSender
			// 
			this.colSender.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSender.Trimming = System.Drawing.StringTrimming.None;
			this.colSender.VisibleIndex = 3;
			this.colSender.Initialize("SENDER", typeof(string));
			// 
			// colRecipients
			// 
			this.colRecipients.SortDirection = Xceed.Grid.SortDirection.None;
			this.colRecipients.Trimming = System.Drawing.StringTrimming.None;
			this.colRecipients.VisibleIndex = 4;
			this.colRecipients.Initialize("RECIPIENTS", typeof(string));
			// 
			// colSubject
			// 
			this.colSubject.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSubject.Trimming = System.Drawing.StringTrimming.None;
			this.colSubject.VisibleIndex = 5;
			this.colSubject.Initialize("SUBJECT", typeof(string));
			// 
			// colSize
			// 
			this.colSize.FormatSpecifier = "0 KB";
			this.colSize.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSize.VisibleIndex = 6;
			this.colSize.Initialize("SIZE", typeof(int));
			// 
			// colInformation
			// 
			this.colInformation.SortDirection = Xceed.Grid.SortDirection.None;
			this.colInformation.Trimming = System.Drawing.StringTrimming.None;
			this.colInformation.VisibleIndex = 9;
			this.colInformation.Width = 200;
			this.colInformation.Initialize("INFORMATION", typeof(string));
			// 
			// colFolder
			// 
			this.colFolder.Trimming = System.Drawing.StringTrimming.None;
			this.colFolder.VisibleIndex = 1;
			this.colFolder.Initialize("FOLDER", typeof(string));
			// 
			// colRules
			// 
			this.colRules.Trimming = System.Drawing.StringTrimming.None;
			this.colRules.VisibleIndex = 7;
			this.colRules.Initialize("RULES", typeof(string));
			// 
			// colAtatchments
			// 
			this.colAtatchments.Trimming = System.Drawing.StringTrimming.None;
			this.colAtatchments.VisibleIndex = 8;
			this.colAtatchments.Initialize("ATTACHMENTS", typeof(string));
			// 
			// colFolderID
			// 
			this.colFolderID.Visible = false;
			this.colFolderID.VisibleIndex = 10;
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
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column18);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column19);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column110);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.Initialize("DATE_SENT");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column12.Initialize("SENDER");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column13.Initialize("RECIPIENTS");
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column14.Initialize("SUBJECT");
			// 
			// celldataRowTemplate1column15
			// 
			this.celldataRowTemplate1column15.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column15.Initialize("SIZE");
			// 
			// celldataRowTemplate1column16
			// 
			this.celldataRowTemplate1column16.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column16.Initialize("INFORMATION");
			// 
			// celldataRowTemplate1column17
			// 
			this.celldataRowTemplate1column17.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column17.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column17.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column17.Initialize("FOLDER");
			// 
			// celldataRowTemplate1column18
			// 
			this.celldataRowTemplate1column18.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column18.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column18.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column18.Initialize("RULES");
			// 
			// celldataRowTemplate1column19
			// 
			this.celldataRowTemplate1column19.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column19.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column19.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column19.Initialize("ATTACHMENTS");
			// 
			// celldataRowTemplate1column110
			// 
			this.celldataRowTemplate1column110.Initialize("FOLDER_ID");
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
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column18);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column19);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column110);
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
			this.cellcolumnManagerRow1column17.Initialize("FOLDER");
			// 
			// cellcolumnManagerRow1column18
			// 
			this.cellcolumnManagerRow1column18.Initialize("RULES");
			// 
			// cellcolumnManagerRow1column19
			// 
			this.cellcolumnManagerRow1column19.Initialize("ATTACHMENTS");
			// 
			// cellcolumnManagerRow1column110
			// 
			this.cellcolumnManagerRow1column110.Initialize("FOLDER_ID");
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new object[] {
																	 this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(736, 24);
			this.contextMenuBarItems.TabIndex = 61;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.ResourceDefault;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new object[] {
																	   this.contextMenuItemView,
																	   this.contextMenuItemNewSep1,
																	   this.contextMenuItemDeliverNew,
																	   this.contextMenuItemDeliverToOtherNew,
																	   this.contextMenuItemNewSep2,
																	   this.contextMenuItemDeleterNew,
																	   this.contextMenuItemNewSep3,
																	   this.contextMenuItemMoveNew,
																	   this.contextMenuItemNewSep4,
																	   this.contextMenuItemDetails,
																	   this.contextMenuItemExport,
																	   this.contextMenuItemNewSep5,
																	   this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemView
			// 
			this.contextMenuItemView.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuItemView.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemView.Image")));
			this.contextMenuItemView.Text = "contextMenuItemView";
			this.contextMenuItemView.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemView_Click);
			// 
			// contextMenuItemDeliverNew
			// 
			this.contextMenuItemDeliverNew.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDeliverNew.Image")));
			this.contextMenuItemDeliverNew.Text = "contextMenuItemDeliverNew";
			this.contextMenuItemDeliverNew.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDeliverNew_Click);
			// 
			// contextMenuItemDeliverToOtherNew
			// 
			this.contextMenuItemDeliverToOtherNew.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDeliverToOtherNew.Image")));
			this.contextMenuItemDeliverToOtherNew.Text = "contextMenuItemDeliverToOtherNew";
			this.contextMenuItemDeliverToOtherNew.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDeliverToOtherNew_Click);
			// 
			// contextMenuItemDeleterNew
			// 
			this.contextMenuItemDeleterNew.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDeleterNew.Image")));
			this.contextMenuItemDeleterNew.Text = "contextMenuItemDeleterNew";
			this.contextMenuItemDeleterNew.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDeleterNew_Click);
			// 
			// contextMenuItemMoveNew
			// 
			this.contextMenuItemMoveNew.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemMoveNew.Image")));
			this.contextMenuItemMoveNew.Text = "contextMenuItemMoveNew";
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
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBar.Items.AddRange(new object[] {
																this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(736, 24);
			this.contextMenuBar.TabIndex = 62;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.ResourceDefault;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new object[] {
																   this.contextMenuFolderProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuFolderProperties
			// 
			this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
			this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
			this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// contextMenuNewItem
			// 
			this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
			this.contextMenuNewItem.Text = "contextMenuNewItem";
			// 
			// contextMenuDeleteFolder
			// 
			this.contextMenuDeleteFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDeleteFolder.Image")));
			this.contextMenuDeleteFolder.Text = "contextMenuDeleteFolder";
			this.contextMenuDeleteFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDeleteFolder_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblDesc);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.DockPadding.Bottom = 5;
			this.panel1.DockPadding.Left = 5;
			this.panel1.DockPadding.Right = 5;
			this.panel1.DockPadding.Top = 5;
			this.panel1.Location = new System.Drawing.Point(8, 114);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(720, 52);
			this.panel1.TabIndex = 70;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(5, 5);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(710, 42);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelGrid
			// 
			this.panelGrid.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
			this.panelGrid.Controls.Add(this.gridItems);
			this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGrid.Location = new System.Drawing.Point(5, 206);
			this.panelGrid.Name = "panelGrid";
			this.panelGrid.Size = new System.Drawing.Size(710, 198);
			this.panelGrid.TabIndex = 71;
			this.panelGrid.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.numericEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// dateEditor1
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
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.NextMonth, Xceed.Editors.ButtonImageType.ArrowNext);
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.CanSelect = false;
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Name = "";
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.NextButton.Visible = false;
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
			this.dateEditor1.TemplateControl.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.PreviousMonth, Xceed.Editors.ButtonImageType.ArrowPrevious);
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
			this.dateEditor1.TemplateControl.DropDownControl.SelectedDate = new System.DateTime(2006, 8, 28, 0, 0, 0, 0);
			this.dateEditor1.TemplateControl.DropDownControl.TabIndex = 0;
			this.dateEditor1.TemplateControl.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dateEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.dateEditor1.TemplateControl.Name = "";
			this.dateEditor1.TemplateControl.TabIndex = 0;
			this.dateEditor1.TemplateControl.TextBoxArea.Name = "";
			this.dateEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.dateEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.dateEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			this.dateEditor1.TemplateControl.Value = new System.DateTime(2006, 8, 28, 0, 0, 0, 0);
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
			// numericEditor3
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
			// textEditor5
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
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelGrid);
			this.panelClient.Controls.Add(this.splitter1);
			this.panelClient.Controls.Add(this.panel9);
			this.panelClient.Controls.Add(this.panelSearchEx3);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Bottom = 5;
			this.panelClient.DockPadding.Left = 5;
			this.panelClient.DockPadding.Right = 5;
			this.panelClient.Location = new System.Drawing.Point(8, 166);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(720, 438);
			this.panelClient.TabIndex = 102;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(5, 201);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(710, 5);
			this.splitter1.TabIndex = 104;
			this.splitter1.TabStop = false;
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.panelPageSelectEx);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(5, 177);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(710, 24);
			this.panel9.TabIndex = 105;
			// 
			// panelPageSelectEx
			// 
			this.panelPageSelectEx.Controls.Add(this.panelPagingButtons);
			this.panelPageSelectEx.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelPageSelectEx.Enabled = false;
			this.panelPageSelectEx.Location = new System.Drawing.Point(498, 0);
			this.panelPageSelectEx.Name = "panelPageSelectEx";
			this.panelPageSelectEx.Size = new System.Drawing.Size(212, 24);
			this.panelPageSelectEx.TabIndex = 2;
			this.panelPageSelectEx.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panelPagingButtons
			// 
			this.panelPagingButtons.Controls.Add(this.panelPagingPageNo);
			this.panelPagingButtons.Controls.Add(this.btnNextPage);
			this.panelPagingButtons.Controls.Add(this.btnPrevPage);
			this.panelPagingButtons.Controls.Add(this.btnFirstPage);
			this.panelPagingButtons.Controls.Add(this.btnLastPage);
			this.panelPagingButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelPagingButtons.Location = new System.Drawing.Point(0, 0);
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
			// panelSearchEx3
			// 
			this.panelSearchEx3.Controls.Add(this.panelSearchButtonEx3);
			this.panelSearchEx3.Controls.Add(this.panelSearchClientEx3);
			this.panelSearchEx3.Controls.Add(this.tsSearch);
			this.panelSearchEx3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSearchEx3.Location = new System.Drawing.Point(5, 0);
			this.panelSearchEx3.Name = "panelSearchEx3";
			this.panelSearchEx3.Size = new System.Drawing.Size(710, 177);
			this.panelSearchEx3.TabIndex = 103;
			// 
			// panelSearchButtonEx3
			// 
			this.panelSearchButtonEx3.Controls.Add(this.btnSearch);
			this.panelSearchButtonEx3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSearchButtonEx3.Location = new System.Drawing.Point(0, 133);
			this.panelSearchButtonEx3.Name = "panelSearchButtonEx3";
			this.panelSearchButtonEx3.Size = new System.Drawing.Size(710, 23);
			this.panelSearchButtonEx3.TabIndex = 1;
			// 
			// btnSearch
			// 
			this.btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSearch.Location = new System.Drawing.Point(610, 0);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(100, 23);
			this.btnSearch.TabIndex = 0;
			this.btnSearch.Text = "search";
			this.btnSearch.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// panelSearchClientEx3
			// 
			this.panelSearchClientEx3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSearchClientEx3.Location = new System.Drawing.Point(0, 0);
			this.panelSearchClientEx3.Name = "panelSearchClientEx3";
			this.panelSearchClientEx3.Size = new System.Drawing.Size(710, 133);
			this.panelSearchClientEx3.TabIndex = 0;
			// 
			// tsSearch
			// 
			this.tsSearch.BackColor = System.Drawing.SystemColors.Window;
			this.tsSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsSearch.Items.AddRange(new object[] {
														  this.tabSimple,
														  this.tabAdvanced});
			this.tsSearch.Location = new System.Drawing.Point(0, 156);
			this.tsSearch.Name = "tsSearch";
			this.tsSearch.Size = new System.Drawing.Size(710, 21);
			this.tsSearch.TabIndex = 94;
			this.tsSearch.Text = "tsSearch";
			this.tsSearch.SelectedItemChanged += new System.EventHandler(this.tsSearch_SelectedItemChanged);
			// 
			// tabSimple
			// 
			this.tabSimple.Text = "tabSimple";
			// 
			// tabAdvanced
			// 
			this.tabAdvanced.Text = "tabAdvanced";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnDelete);
			this.panelButtons.Controls.Add(this.panel3);
			this.panelButtons.Controls.Add(this.btnMove);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnDeliver);
			this.panelButtons.Controls.Add(this.btnView);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(5, 404);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(710, 29);
			this.panelButtons.TabIndex = 102;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.SystemColors.Window;
			this.btnDelete.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(284, 4);
			this.btnDelete.Margins = new Xceed.Editors.Margins(5, 0, 2, 0);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(100, 25);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "delete";
			this.btnDelete.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnDelete.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(280, 4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(4, 25);
			this.panel3.TabIndex = 5;
			// 
			// btnMove
			// 
			this.btnMove.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnMove.Image = ((System.Drawing.Image)(resources.GetObject("btnMove.Image")));
			this.btnMove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMove.Location = new System.Drawing.Point(188, 4);
			this.btnMove.Margins = new Xceed.Editors.Margins(5, 0, 2, 0);
			this.btnMove.Name = "btnMove";
			this.btnMove.Size = new System.Drawing.Size(100, 25);
			this.btnMove.TabIndex = 2;
			this.btnMove.Text = "move";
			this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonsSep1.Location = new System.Drawing.Point(184, 4);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 25);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnDeliver
			// 
			this.btnDeliver.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnDeliver.Image = ((System.Drawing.Image)(resources.GetObject("btnDeliver.Image")));
			this.btnDeliver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDeliver.Location = new System.Drawing.Point(92, 4);
			this.btnDeliver.Margins = new Xceed.Editors.Margins(5, 0, 2, 0);
			this.btnDeliver.Name = "btnDeliver";
			this.btnDeliver.Size = new System.Drawing.Size(100, 25);
			this.btnDeliver.TabIndex = 1;
			this.btnDeliver.Text = "deliver";
			this.btnDeliver.Click += new System.EventHandler(this.btnDeliver_Click);
			// 
			// btnView
			// 
			this.btnView.BackColor = System.Drawing.SystemColors.Window;
			this.btnView.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnView.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
			this.btnView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnView.Location = new System.Drawing.Point(0, 4);
			this.btnView.Margins = new Xceed.Editors.Margins(5, 0, 2, 0);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(100, 25);
			this.btnView.TabIndex = 0;
			this.btnView.Text = "view";
			this.btnView.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(710, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// numericEditor4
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
			// dateEditor2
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
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.NextMonth, Xceed.Editors.ButtonImageType.ArrowNext);
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.CanSelect = false;
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.Name = "";
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.NextButton.Visible = false;
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.PreviousMonth, Xceed.Editors.ButtonImageType.ArrowPrevious);
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point(0, 0);
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Name = "";
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 23);
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.PreviousButton.Visible = false;
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Normal, Xceed.Editors.ButtonImageType.None);
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point(0, 0);
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.Name = "";
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
			this.dateEditor2.TemplateControl.DropDownControl.MonthHeader.TitleButton.Visible = false;
			this.dateEditor2.TemplateControl.DropDownControl.SelectedDate = new System.DateTime(2006, 9, 27, 0, 0, 0, 0);
			this.dateEditor2.TemplateControl.DropDownControl.TabIndex = 0;
			this.dateEditor2.TemplateControl.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dateEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.dateEditor2.TemplateControl.Name = "";
			this.dateEditor2.TemplateControl.TabIndex = 0;
			this.dateEditor2.TemplateControl.TextBoxArea.Name = "";
			this.dateEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.dateEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.dateEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			this.dateEditor2.TemplateControl.Value = new System.DateTime(2006, 9, 27, 0, 0, 0, 0);
			// 
			// textEditor6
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
			// textEditor7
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
			// textEditor8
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
			// numericEditor5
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
			// textEditor9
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
			// lblPage
			// 
			this.lblPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPage.Location = new System.Drawing.Point(1, 5);
			this.lblPage.Name = "lblPage";
			this.lblPage.Size = new System.Drawing.Size(114, 19);
			this.lblPage.TabIndex = 1;
			this.lblPage.Text = "Page 999 of 1000";
			this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Controls.Add(this.panelBottom);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(736, 612);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panelGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).EndInit();
			this.panelClient.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panelPageSelectEx.ResumeLayout(false);
			this.panelPagingButtons.ResumeLayout(false);
			this.panelPagingPageNo.ResumeLayout(false);
			this.panelSearchEx3.ResumeLayout(false);
			this.panelSearchButtonEx3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tsSearch)).EndInit();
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
	#endregion
}
