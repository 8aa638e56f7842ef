namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.DirectoryServices;

	using Xceed.Grid;
	using Xceed.UI;
	using Xceed.Editors;
	using Xceed.SmartUI;
	using Xceed.SmartUI.Controls.TreeView;
	using Xceed.Grid.Editors;
	using Xceed.Grid.Viewers;


	/// <summary>
	/// Summary description for ucImportStep2_AD.
	/// </summary>
	public partial class ucImportStep2_AD : BaseUCWizard
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucImportStep2_AD));
			this.panelTree = new System.Windows.Forms.Panel();
			this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.imagelistTreeview = new System.Windows.Forms.ImageList(this.components);
			this.lblDirectory = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelUsers = new System.Windows.Forms.Panel();
			this.panelSelUsers = new System.Windows.Forms.Panel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.gridSelUsers = new Xceed.Grid.GridControl();
			this.colSelImage = new Xceed.Grid.Column();
			this.colSelName = new Xceed.Grid.Column();
			this.colSelEmail = new Xceed.Grid.Column();
			this.colSelType = new Xceed.Grid.Column();
			this.colSelPath = new Xceed.Grid.Column();
			this.colSelDomainName = new Xceed.Grid.Column();
			this.colSelManName = new Xceed.Grid.Column();
			this.colSelManEmail = new Xceed.Grid.Column();
			this.colSelComputer = new Xceed.Grid.Column();
			this.colSelJunkEnable = new Xceed.Grid.Column();
			this.colSelMbxPath = new Xceed.Grid.Column();
			this.colSelAccName = new Xceed.Grid.Column();
			this.colSelMbxServer = new Xceed.Grid.Column();
			this.colSelOtherMailbox = new Xceed.Grid.Column();
			this.colSelPriGroupId = new Xceed.Grid.Column();
			this.dataRow1 = new Xceed.Grid.DataRow();
			this.dataCell1 = new Xceed.Grid.DataCell();
			this.dataCell2 = new Xceed.Grid.DataCell();
			this.dataCell3 = new Xceed.Grid.DataCell();
			this.celldataRow1column1 = new Xceed.Grid.DataCell();
			this.celldataRow1column11 = new Xceed.Grid.DataCell();
			this.celldataRow1column12 = new Xceed.Grid.DataCell();
			this.celldataRow1column13 = new Xceed.Grid.DataCell();
			this.celldataRow1column14 = new Xceed.Grid.DataCell();
			this.celldataRow1column15 = new Xceed.Grid.DataCell();
			this.celldataRow1column16 = new Xceed.Grid.DataCell();
			this.celldataRow1column17 = new Xceed.Grid.DataCell();
			this.celldataRow1column18 = new Xceed.Grid.DataCell();
			this.celldataRow1column19 = new Xceed.Grid.DataCell();
			this.celldataRow1column110 = new Xceed.Grid.DataCell();
			this.celldataRow1column111 = new Xceed.Grid.DataCell();
			this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
			this.columnManagerCell1 = new Xceed.Grid.ColumnManagerCell();
			this.columnManagerCell2 = new Xceed.Grid.ColumnManagerCell();
			this.columnManagerCell3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column15 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column16 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column17 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column18 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column19 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column110 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column111 = new Xceed.Grid.ColumnManagerCell();
			this.lblSelUsers = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnDelOne = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnAddOne = new Xceed.Editors.WinButton();
			this.panelButtonsTop = new System.Windows.Forms.Panel();
			this.panelAvailUsers = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridAvailUsers = new Xceed.Grid.GridControl();
			this.colAvailImage = new Xceed.Grid.Column();
			this.colAvailName = new Xceed.Grid.Column();
			this.colAvailEmail = new Xceed.Grid.Column();
			this.colAvailType = new Xceed.Grid.Column();
			this.colAvailPath = new Xceed.Grid.Column();
			this.colAvailDomainName = new Xceed.Grid.Column();
			this.colAvailManagerName = new Xceed.Grid.Column();
			this.colAvailManEmail = new Xceed.Grid.Column();
			this.colAvailComputer = new Xceed.Grid.Column();
			this.colAvailJunkEnable = new Xceed.Grid.Column();
			this.colAvailMbxPath = new Xceed.Grid.Column();
			this.colAvailAccName = new Xceed.Grid.Column();
			this.colAvailMbxServer = new Xceed.Grid.Column();
			this.colAvailOtherMailbox = new Xceed.Grid.Column();
			this.colPriGroupId = new Xceed.Grid.Column();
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
			this.celldataRowTemplate1column111 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column112 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column113 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column114 = new Xceed.Grid.DataCell();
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
			this.cellcolumnManagerRow1column111 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column112 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column113 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column114 = new Xceed.Grid.ColumnManagerCell();
			this.lblAvailUsers = new System.Windows.Forms.Label();
			this.panelComputer = new System.Windows.Forms.Panel();
			this.picConfig = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelDC = new System.Windows.Forms.Panel();
			this.txtDC = new Xceed.Editors.WinTextBox();
			this.btnDC = new Xceed.Editors.WinButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioDC = new System.Windows.Forms.RadioButton();
			this.radioDefaultDC = new System.Windows.Forms.RadioButton();
			this.panelUserOptions99 = new System.Windows.Forms.Panel();
			this.radioOnlyUsers = new System.Windows.Forms.RadioButton();
			this.panelQuery99 = new System.Windows.Forms.Panel();
			this.panelSearchRoot = new System.Windows.Forms.Panel();
			this.txtSearchRoot = new Xceed.Editors.WinTextBox();
			this.btnSearchRoot = new Xceed.Editors.WinButton();
			this.panel7 = new System.Windows.Forms.Panel();
			this.chkSearchRoot = new Xceed.Editors.WinCheckBox();
			this.panel99 = new System.Windows.Forms.Panel();
			this.panelQueryFilter = new System.Windows.Forms.Panel();
			this.txtQueryFilter = new Xceed.Editors.WinTextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkQuery = new Xceed.Editors.WinCheckBox();
			this.panelQueryLeft = new System.Windows.Forms.Panel();
			this.radioAllUsers = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkResolveGroups = new Xceed.Editors.WinCheckBox();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor5 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor6 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor7 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor8 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.textEditor9 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor10 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor11 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor12 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor13 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor14 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor15 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor16 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor17 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor18 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor19 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor20 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer2 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor2 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.textEditor21 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor22 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor23 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor24 = new Xceed.Grid.Editors.TextEditor();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
			this.panelUsers.SuspendLayout();
			this.panelSelUsers.SuspendLayout();
			this.winPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSelUsers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panelAvailUsers.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAvailUsers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelComputer.SuspendLayout();
			this.panelDC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDC)).BeginInit();
			this.txtDC.SuspendLayout();
			this.panelUserOptions99.SuspendLayout();
			this.panelQuery99.SuspendLayout();
			this.panelSearchRoot.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSearchRoot)).BeginInit();
			this.txtSearchRoot.SuspendLayout();
			this.panelQueryFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtQueryFilter)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor7.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor8.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor9.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor10.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor11.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor12.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor13.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor14.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor15.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor16.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor17.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor18.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor19.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor20.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor21.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor22.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor23.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor24.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTree
			// 
			this.panelTree.Controls.Add(this.treeviewItems);
			this.panelTree.Controls.Add(this.lblDirectory);
			this.panelTree.Controls.Add(this.panel5);
			this.panelTree.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTree.Location = new System.Drawing.Point(0, 192);
			this.panelTree.Name = "panelTree";
			this.panelTree.Size = new System.Drawing.Size(188, 336);
			this.panelTree.TabIndex = 0;
			// 
			// treeviewItems
			// 
			this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
			treeviewItems.ItemsImageList = imagelistTreeview;
			treeviewItems.Location = new System.Drawing.Point(16, 16);
			this.treeviewItems.Name = "treeviewItems";
			this.treeviewItems.Size = new System.Drawing.Size(172, 320);
			this.treeviewItems.TabIndex = 2;
			this.treeviewItems.Text = "treeviewItems";
			this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treviewItems_SelectedItemChanged);
			this.treeviewItems.ItemDoubleClick += new Xceed.SmartUI.SmartItemEventHandler(this.treeviewItems_ItemDoubleClick);
			// 
			// imagelistTreeview
			// 
			this.imagelistTreeview.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistTreeview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistTreeview.ImageStream")));
			this.imagelistTreeview.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// lblDirectory
			// 
			this.lblDirectory.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDirectory.Location = new System.Drawing.Point(16, 0);
			this.lblDirectory.Name = "lblDirectory";
			this.lblDirectory.Size = new System.Drawing.Size(172, 16);
			this.lblDirectory.TabIndex = 0;
			this.lblDirectory.Text = "Tree:";
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(16, 336);
			this.panel5.TabIndex = 3;
			// 
			// splitter1
			// 
            this.splitter1.Location = new System.Drawing.Point(188, 192);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 336);
			this.splitter1.TabIndex = 10;
			this.splitter1.TabStop = false;
			this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
			// 
			// panelUsers
			// 
            this.panelUsers.Controls.Add(this.panelSelUsers);
			this.panelUsers.Controls.Add(this.panelButtons);
			this.panelUsers.Controls.Add(this.panelAvailUsers);
			this.panelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUsers.Location = new System.Drawing.Point(192, 192);
			this.panelUsers.Name = "panelUsers";
			this.panelUsers.Size = new System.Drawing.Size(504, 336);
			this.panelUsers.TabIndex = 1;
			// 
			// panelSelUsers
			// 
			this.panelSelUsers.Controls.Add(this.winPanel2);
			this.panelSelUsers.Controls.Add(this.lblSelUsers);
			this.panelSelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSelUsers.Location = new System.Drawing.Point(332, 0);
			this.panelSelUsers.Name = "panelSelUsers";
			this.panelSelUsers.Size = new System.Drawing.Size(172, 336);
			this.panelSelUsers.TabIndex = 3;
			// 
			// winPanel2
			// 
			this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
			this.winPanel2.Controls.Add(this.gridSelUsers);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(0, 16);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(172, 320);
			this.winPanel2.TabIndex = 4;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridSelUsers
			// 
			this.gridSelUsers.AllowCellNavigation = false;
			this.gridSelUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridSelUsers.Columns.Add(this.colSelImage);
			this.gridSelUsers.Columns.Add(this.colSelName);
			this.gridSelUsers.Columns.Add(this.colSelEmail);
			this.gridSelUsers.Columns.Add(this.colSelType);
			this.gridSelUsers.Columns.Add(this.colSelPath);
			this.gridSelUsers.Columns.Add(this.colSelDomainName);
			this.gridSelUsers.Columns.Add(this.colSelManName);
			this.gridSelUsers.Columns.Add(this.colSelManEmail);
			this.gridSelUsers.Columns.Add(this.colSelComputer);
			this.gridSelUsers.Columns.Add(this.colSelJunkEnable);
			this.gridSelUsers.Columns.Add(this.colSelMbxPath);
			this.gridSelUsers.Columns.Add(this.colSelAccName);
			this.gridSelUsers.Columns.Add(this.colSelMbxServer);
			this.gridSelUsers.Columns.Add(this.colSelOtherMailbox);
			this.gridSelUsers.Columns.Add(this.colSelPriGroupId);
			this.gridSelUsers.DataRowTemplate = this.dataRow1;
			this.gridSelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSelUsers.FixedColumnSplitter.Visible = false;
			this.gridSelUsers.FixedHeaderRows.Add(this.columnManagerRow2);
			this.gridSelUsers.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridSelUsers.GridLineColor = System.Drawing.Color.Transparent;
			this.gridSelUsers.Location = new System.Drawing.Point(0, 0);
			this.gridSelUsers.Name = "gridSelUsers";
			this.gridSelUsers.ReadOnly = true;
			this.gridSelUsers.RowSelectorPane.Visible = false;
			this.gridSelUsers.ShowFocusRectangle = false;
			this.gridSelUsers.Size = new System.Drawing.Size(170, 318);
			this.gridSelUsers.SynchronizeDetailGrids = false;
			this.gridSelUsers.TabIndex = 2;
			this.gridSelUsers.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridSelUsers.SelectedRowsChanged += new System.EventHandler(this.gridSelUsers_SelectedRowsChanged);
			// 
			// colSelImage
			// 
			this.colSelImage.CanBeSorted = false;
			this.colSelImage.Title = "";
			this.colSelImage.VisibleIndex = 0;
			this.colSelImage.Width = 18;
			this.colSelImage.Initialize("IMAGE", typeof(int));
			// 
			// colSelName
			// 
			this.colSelName.VisibleIndex = 1;
			this.colSelName.Width = 150;
			this.colSelName.Initialize("NAME", typeof(string));
			// 
			// colSelEmail
			// 
			this.colSelEmail.VisibleIndex = 2;
			this.colSelEmail.Width = 150;
			this.colSelEmail.Initialize("EMAIL", typeof(string));
			// 
			// colSelType
			// 
			this.colSelType.Visible = false;
			this.colSelType.VisibleIndex = 3;
			this.colSelType.Initialize("TYPE", typeof(string));
			// 
			// colSelPath
			// 
			this.colSelPath.Visible = false;
			this.colSelPath.VisibleIndex = 4;
			this.colSelPath.Initialize("PATH", typeof(string));
			// 
			// colSelDomainName
			// 
			this.colSelDomainName.Visible = false;
			this.colSelDomainName.VisibleIndex = 5;
			this.colSelDomainName.Initialize("DOMAINNAME", typeof(string));
			// 
			// colSelManName
			// 
			this.colSelManName.Visible = false;
			this.colSelManName.VisibleIndex = 6;
			this.colSelManName.Initialize("MAN_NAME", typeof(string));
			// 
			// colSelManEmail
			// 
			this.colSelManEmail.Visible = false;
			this.colSelManEmail.VisibleIndex = 7;
			this.colSelManEmail.Initialize("MAN_EMAIL", typeof(string));
			// 
			// colSelComputer
			// 
			this.colSelComputer.Visible = false;
			this.colSelComputer.VisibleIndex = 8;
			this.colSelComputer.Initialize("COMPUTER", typeof(string));
			// 
			// colSelJunkEnable
			// 
			this.colSelJunkEnable.Visible = false;
			this.colSelJunkEnable.VisibleIndex = 12;
			this.colSelJunkEnable.Initialize("JUNKENABLE", typeof(bool));
			// 
			// colSelMbxPath
			// 
			this.colSelMbxPath.Visible = false;
			this.colSelMbxPath.VisibleIndex = 10;
			this.colSelMbxPath.Initialize("MBX_PATH", typeof(string));
			// 
			// colSelAccName
			// 
			this.colSelAccName.Visible = false;
			this.colSelAccName.VisibleIndex = 11;
			this.colSelAccName.Initialize("ACC_NAME", typeof(string));
			// 
			// colSelMbxServer
			// 
			this.colSelMbxServer.Visible = false;
			this.colSelMbxServer.VisibleIndex = 9;
			this.colSelMbxServer.Initialize("MBX_SERVER", typeof(string));
			// 
			// colSelOtherMailbox
			// 
			this.colSelOtherMailbox.Visible = false;
			this.colSelOtherMailbox.VisibleIndex = 13;
			this.colSelOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
			// 
			// colSelPriGroupId
			// 
			this.colSelPriGroupId.Visible = false;
			this.colSelPriGroupId.VisibleIndex = 14;
			this.colSelPriGroupId.Initialize("PRI_GROUP_ID", typeof(int));
			// 
			// dataRow1
			// 
			this.dataRow1.Cells.Add(this.dataCell1);
			this.dataRow1.Cells.Add(this.dataCell2);
			this.dataRow1.Cells.Add(this.dataCell3);
			this.dataRow1.Cells.Add(this.celldataRow1column1);
			this.dataRow1.Cells.Add(this.celldataRow1column11);
			this.dataRow1.Cells.Add(this.celldataRow1column12);
			this.dataRow1.Cells.Add(this.celldataRow1column13);
			this.dataRow1.Cells.Add(this.celldataRow1column14);
			this.dataRow1.Cells.Add(this.celldataRow1column15);
			this.dataRow1.Cells.Add(this.celldataRow1column16);
			this.dataRow1.Cells.Add(this.celldataRow1column17);
			this.dataRow1.Cells.Add(this.celldataRow1column18);
			this.dataRow1.Cells.Add(this.celldataRow1column19);
			this.dataRow1.Cells.Add(this.celldataRow1column110);
			this.dataRow1.Cells.Add(this.celldataRow1column111);
			// 
			// dataCell1
			// 
			this.dataCell1.DoubleClick += new System.EventHandler(this.btnDel_Click);
			this.dataCell1.Initialize("IMAGE");
			// 
			// dataCell2
			// 
			this.dataCell2.DoubleClick += new System.EventHandler(this.btnDel_Click);
			this.dataCell2.Initialize("NAME");
			// 
			// dataCell3
			// 
			this.dataCell3.DoubleClick += new System.EventHandler(this.btnDel_Click);
			this.dataCell3.Initialize("EMAIL");
			// 
			// celldataRow1column1
			// 
			this.celldataRow1column1.Initialize("TYPE");
			// 
			// celldataRow1column11
			// 
			this.celldataRow1column11.Initialize("PATH");
			// 
			// celldataRow1column12
			// 
			this.celldataRow1column12.Initialize("DOMAINNAME");
			// 
			// celldataRow1column13
			// 
			this.celldataRow1column13.Initialize("MAN_NAME");
			// 
			// celldataRow1column14
			// 
			this.celldataRow1column14.Initialize("MAN_EMAIL");
			// 
			// celldataRow1column15
			// 
			this.celldataRow1column15.Initialize("COMPUTER");
			// 
			// celldataRow1column16
			// 
			this.celldataRow1column16.Initialize("JUNKENABLE");
			// 
			// celldataRow1column17
			// 
			this.celldataRow1column17.Initialize("MBX_PATH");
			// 
			// celldataRow1column18
			// 
			this.celldataRow1column18.Initialize("ACC_NAME");
			// 
			// celldataRow1column19
			// 
			this.celldataRow1column19.Initialize("MBX_SERVER");
			// 
			// celldataRow1column110
			// 
			this.celldataRow1column110.Initialize("OTHER_MAILBOX");
			// 
			// celldataRow1column111
			// 
			this.celldataRow1column111.Initialize("PRI_GROUP_ID");
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.AllowColumnReorder = false;
			this.columnManagerRow2.Cells.Add(this.columnManagerCell1);
			this.columnManagerRow2.Cells.Add(this.columnManagerCell2);
			this.columnManagerRow2.Cells.Add(this.columnManagerCell3);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column13);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column14);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column15);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column16);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column17);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column18);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column19);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column110);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column111);
			this.columnManagerRow2.Height = 16;
			// 
			// columnManagerCell1
			// 
			this.columnManagerCell1.Initialize("IMAGE");
			// 
			// columnManagerCell2
			// 
			this.columnManagerCell2.Initialize("NAME");
			// 
			// columnManagerCell3
			// 
			this.columnManagerCell3.Initialize("EMAIL");
			// 
			// cellcolumnManagerRow2column1
			// 
			this.cellcolumnManagerRow2column1.Initialize("TYPE");
			// 
			// cellcolumnManagerRow2column11
			// 
			this.cellcolumnManagerRow2column11.Initialize("PATH");
			// 
			// cellcolumnManagerRow2column12
			// 
			this.cellcolumnManagerRow2column12.Initialize("DOMAINNAME");
			// 
			// cellcolumnManagerRow2column13
			// 
			this.cellcolumnManagerRow2column13.Initialize("MAN_NAME");
			// 
			// cellcolumnManagerRow2column14
			// 
			this.cellcolumnManagerRow2column14.Initialize("MAN_EMAIL");
			// 
			// cellcolumnManagerRow2column15
			// 
			this.cellcolumnManagerRow2column15.Initialize("COMPUTER");
			// 
			// cellcolumnManagerRow2column16
			// 
			this.cellcolumnManagerRow2column16.Initialize("JUNKENABLE");
			// 
			// cellcolumnManagerRow2column17
			// 
			this.cellcolumnManagerRow2column17.Initialize("MBX_PATH");
			// 
			// cellcolumnManagerRow2column18
			// 
			this.cellcolumnManagerRow2column18.Initialize("ACC_NAME");
			// 
			// cellcolumnManagerRow2column19
			// 
			this.cellcolumnManagerRow2column19.Initialize("MBX_SERVER");
			// 
			// cellcolumnManagerRow2column110
			// 
			this.cellcolumnManagerRow2column110.Initialize("OTHER_MAILBOX");
			// 
			// cellcolumnManagerRow2column111
			// 
			this.cellcolumnManagerRow2column111.Initialize("PRI_GROUP_ID");
			// 
			// lblSelUsers
			// 
			this.lblSelUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSelUsers.Location = new System.Drawing.Point(0, 0);
			this.lblSelUsers.Name = "lblSelUsers";
			this.lblSelUsers.Size = new System.Drawing.Size(172, 16);
			this.lblSelUsers.TabIndex = 3;
			this.lblSelUsers.Text = "Sel users:";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnDelOne);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnAddOne);
			this.panelButtons.Controls.Add(this.panelButtonsTop);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtons.Location = new System.Drawing.Point(276, 0);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(56, 336);
			this.panelButtons.TabIndex = 1;
			// 
			// btnDelOne
			// 
            this.btnDelOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDelOne.Image = ((System.Drawing.Image)(resources.GetObject("btnDelOne.Image")));
			this.btnDelOne.Location = new System.Drawing.Point(0, 102);
			this.btnDelOne.Margins = new Xceed.Editors.Margins(0, 0, 1, 0);
			this.btnDelOne.Name = "btnDelOne";
			this.btnDelOne.Size = new System.Drawing.Size(56, 30);
			this.btnDelOne.TabIndex = 22;
			this.btnDelOne.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnDelOne.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsSep1.Location = new System.Drawing.Point(0, 98);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(56, 4);
			this.panelButtonsSep1.TabIndex = 2;
			// 
			// btnAddOne
			// 
			this.btnAddOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAddOne.Image = ((System.Drawing.Image)(resources.GetObject("btnAddOne.Image")));
			this.btnAddOne.Location = new System.Drawing.Point(0, 68);
			this.btnAddOne.Margins = new Xceed.Editors.Margins(0, 0, 1, 0);
			this.btnAddOne.Name = "btnAddOne";
			this.btnAddOne.Size = new System.Drawing.Size(56, 30);
			this.btnAddOne.TabIndex = 21;
			this.btnAddOne.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnAddOne.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// panelButtonsTop
			// 
			this.panelButtonsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop.Name = "panelButtonsTop";
			this.panelButtonsTop.Size = new System.Drawing.Size(56, 68);
			this.panelButtonsTop.TabIndex = 0;
			// 
			// panelAvailUsers
			// 
			this.panelAvailUsers.Controls.Add(this.winPanel1);
			this.panelAvailUsers.Controls.Add(this.lblAvailUsers);
			this.panelAvailUsers.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAvailUsers.Location = new System.Drawing.Point(0, 0);
			this.panelAvailUsers.Name = "panelAvailUsers";
			this.panelAvailUsers.Size = new System.Drawing.Size(276, 336);
			this.panelAvailUsers.TabIndex = 0;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
			this.winPanel1.Controls.Add(this.gridAvailUsers);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 16);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(276, 320);
			this.winPanel1.TabIndex = 5;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridAvailUsers
			// 
			this.gridAvailUsers.AllowCellNavigation = false;
			this.gridAvailUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridAvailUsers.Columns.Add(this.colAvailImage);
			this.gridAvailUsers.Columns.Add(this.colAvailName);
			this.gridAvailUsers.Columns.Add(this.colAvailEmail);
			this.gridAvailUsers.Columns.Add(this.colAvailType);
			this.gridAvailUsers.Columns.Add(this.colAvailPath);
			this.gridAvailUsers.Columns.Add(this.colAvailDomainName);
			this.gridAvailUsers.Columns.Add(this.colAvailManagerName);
			this.gridAvailUsers.Columns.Add(this.colAvailManEmail);
			this.gridAvailUsers.Columns.Add(this.colAvailComputer);
			this.gridAvailUsers.Columns.Add(this.colAvailJunkEnable);
			this.gridAvailUsers.Columns.Add(this.colAvailMbxPath);
			this.gridAvailUsers.Columns.Add(this.colAvailAccName);
			this.gridAvailUsers.Columns.Add(this.colAvailMbxServer);
			this.gridAvailUsers.Columns.Add(this.colAvailOtherMailbox);
			this.gridAvailUsers.Columns.Add(this.colPriGroupId);
			this.gridAvailUsers.DataRowTemplate = this.dataRowTemplate1;
			this.gridAvailUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAvailUsers.FixedColumnSplitter.Visible = false;
			this.gridAvailUsers.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridAvailUsers.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridAvailUsers.GridLineColor = System.Drawing.Color.Transparent;
			this.gridAvailUsers.Location = new System.Drawing.Point(0, 0);
			this.gridAvailUsers.Name = "gridAvailUsers";
			this.gridAvailUsers.ReadOnly = true;
			this.gridAvailUsers.RowSelectorPane.Visible = false;
			this.gridAvailUsers.ShowFocusRectangle = false;
			this.gridAvailUsers.Size = new System.Drawing.Size(274, 318);
			this.gridAvailUsers.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																				this.colAvailName});
			this.gridAvailUsers.SynchronizeDetailGrids = false;
			this.gridAvailUsers.TabIndex = 0;
			this.gridAvailUsers.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridAvailUsers.SelectedRowsChanged += new System.EventHandler(this.gridAvailUsers_SelectedRowsChanged);
			// 
			// colAvailImage
			// 
			this.colAvailImage.CanBeSorted = false;
			this.colAvailImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAvailImage.Title = "";
			this.colAvailImage.VisibleIndex = 0;
			this.colAvailImage.Width = 18;
			this.colAvailImage.Initialize("IMAGE", typeof(int));
			// 
			// colAvailName
			// 
			this.colAvailName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colAvailName.VisibleIndex = 1;
			this.colAvailName.Width = 150;
			this.colAvailName.Initialize("NAME", typeof(string));
			// 
			// colAvailEmail
			// 
			this.colAvailEmail.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAvailEmail.VisibleIndex = 2;
			this.colAvailEmail.Width = 150;
			this.colAvailEmail.Initialize("EMAIL", typeof(string));
			// 
			// colAvailType
			// 
			this.colAvailType.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAvailType.Visible = false;
			this.colAvailType.VisibleIndex = 3;
			this.colAvailType.Initialize("TYPE", typeof(string));
			// 
			// colAvailPath
			// 
			this.colAvailPath.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAvailPath.Visible = false;
			this.colAvailPath.VisibleIndex = 4;
			this.colAvailPath.Initialize("PATH", typeof(string));
			// 
			// colAvailDomainName
			// 
			this.colAvailDomainName.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAvailDomainName.Visible = false;
			this.colAvailDomainName.VisibleIndex = 5;
			this.colAvailDomainName.Initialize("DOMAINNAME", typeof(string));
			// 
			// colAvailManagerName
			// 
			this.colAvailManagerName.Visible = false;
			this.colAvailManagerName.VisibleIndex = 6;
			this.colAvailManagerName.Initialize("MAN_NAME", typeof(string));
			// 
			// colAvailManEmail
			// 
			this.colAvailManEmail.Visible = false;
			this.colAvailManEmail.VisibleIndex = 7;
			this.colAvailManEmail.Initialize("MAN_EMAIL", typeof(string));
			// 
			// colAvailComputer
			// 
			this.colAvailComputer.Visible = false;
			this.colAvailComputer.VisibleIndex = 8;
			this.colAvailComputer.Initialize("COMPUTER", typeof(string));
			// 
			// colAvailJunkEnable
			// 
			this.colAvailJunkEnable.Visible = false;
			this.colAvailJunkEnable.VisibleIndex = 12;
			this.colAvailJunkEnable.Initialize("JUNKENABLE", typeof(bool));
			// 
			// colAvailMbxPath
			// 
			this.colAvailMbxPath.Visible = false;
			this.colAvailMbxPath.VisibleIndex = 10;
			this.colAvailMbxPath.Initialize("MBX_PATH", typeof(string));
			// 
			// colAvailAccName
			// 
			this.colAvailAccName.Visible = false;
			this.colAvailAccName.VisibleIndex = 11;
			this.colAvailAccName.Initialize("ACC_NAME", typeof(string));
			// 
			// colAvailMbxServer
			// 
			this.colAvailMbxServer.Visible = false;
			this.colAvailMbxServer.VisibleIndex = 9;
			this.colAvailMbxServer.Initialize("MBX_SERVER", typeof(string));
			// 
			// colAvailOtherMailbox
			// 
			this.colAvailOtherMailbox.Visible = false;
			this.colAvailOtherMailbox.VisibleIndex = 13;
			this.colAvailOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
			// 
			// colPriGroupId
			// 
			this.colPriGroupId.Visible = false;
			this.colPriGroupId.VisibleIndex = 14;
			this.colPriGroupId.Initialize("PRI_GROUP_ID", typeof(int));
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
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column111);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column112);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column113);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column114);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnAdd_Click);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			celldataRowTemplate1column11.DoubleClick+=new EventHandler(this.btnAdd_Click);
			this.celldataRowTemplate1column11.Initialize("NAME");
			// 
			// celldataRowTemplate1column12
			// 
			celldataRowTemplate1column12.DoubleClick+=new EventHandler(this.btnAdd_Click);
			this.celldataRowTemplate1column12.Initialize("EMAIL");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.Initialize("TYPE");
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.Initialize("PATH");
			// 
			// celldataRowTemplate1column15
			// 
			this.celldataRowTemplate1column15.Initialize("DOMAINNAME");
			// 
			// celldataRowTemplate1column16
			// 
			this.celldataRowTemplate1column16.Initialize("MAN_NAME");
			// 
			// celldataRowTemplate1column17
			// 
			this.celldataRowTemplate1column17.Initialize("MAN_EMAIL");
			// 
			// celldataRowTemplate1column18
			// 
			this.celldataRowTemplate1column18.Initialize("COMPUTER");
			// 
			// celldataRowTemplate1column19
			// 
			this.celldataRowTemplate1column19.Initialize("JUNKENABLE");
			// 
			// celldataRowTemplate1column110
			// 
			this.celldataRowTemplate1column110.Initialize("MBX_PATH");
			// 
			// celldataRowTemplate1column111
			// 
			this.celldataRowTemplate1column111.Initialize("ACC_NAME");
			// 
			// celldataRowTemplate1column112
			// 
			this.celldataRowTemplate1column112.Initialize("MBX_SERVER");
			// 
			// celldataRowTemplate1column113
			// 
			this.celldataRowTemplate1column113.Initialize("OTHER_MAILBOX");
			// 
			// celldataRowTemplate1column114
			// 
			this.celldataRowTemplate1column114.Initialize("PRI_GROUP_ID");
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
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column111);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column112);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column113);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column114);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("EMAIL");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("TYPE");
			// 
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("PATH");
			// 
			// cellcolumnManagerRow1column15
			// 
			this.cellcolumnManagerRow1column15.Initialize("DOMAINNAME");
			// 
			// cellcolumnManagerRow1column16
			// 
			cellcolumnManagerRow1column16.Initialize("MAN_NAME");
			// 
			// cellcolumnManagerRow1column17
			// 
			cellcolumnManagerRow1column17.Initialize("MAN_EMAIL");
			// 
			// cellcolumnManagerRow1column18
			// 
			cellcolumnManagerRow1column18.Initialize("COMPUTER");
			// 
			// cellcolumnManagerRow1column19
			// 
			cellcolumnManagerRow1column19.Initialize("JUNKENABLE");
			// 
			// cellcolumnManagerRow1column110
			// 
			cellcolumnManagerRow1column110.Initialize("MBX_PATH");
			//
			// cellcolumnManagerRow1column111
			// 
			cellcolumnManagerRow1column111.Initialize("ACC_NAME");
			// 
			// cellcolumnManagerRow1column112
			// 
			cellcolumnManagerRow1column112.Initialize("MBX_SERVER");
			// 
			// cellcolumnManagerRow1column113
			// 
			cellcolumnManagerRow1column113.Initialize("OTHER_MAILBOX");
			// 
			// cellcolumnManagerRow1column114
			// 
			cellcolumnManagerRow1column114.Initialize("PRI_GROUP_ID");
			// 
			// lblAvailUsers
			// 
			this.lblAvailUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAvailUsers.Location = new System.Drawing.Point(0, 0);
			this.lblAvailUsers.Name = "lblAvailUsers";
			this.lblAvailUsers.Size = new System.Drawing.Size(276, 16);
			this.lblAvailUsers.TabIndex = 4;
			this.lblAvailUsers.Text = "Avail users:";
			// 
			// panelComputer
			// 
			this.panelComputer.Controls.Add(this.picConfig);
			this.panelComputer.Controls.Add(this.picCaption);
			this.panelComputer.Controls.Add(this.panelDC);
			this.panelComputer.Controls.Add(this.panel3);
			this.panelComputer.Controls.Add(this.radioDC);
			this.panelComputer.Controls.Add(this.radioDefaultDC);
			this.panelComputer.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelComputer.Location = new System.Drawing.Point(0, 0);
			this.panelComputer.Name = "panelComputer";
			this.panelComputer.Size = new System.Drawing.Size(696, 64);
			this.panelComputer.TabIndex = 11;
			// 
			// picConfig
			// 
			this.picConfig.Image = ((System.Drawing.Image)(resources.GetObject("picConfig.Image")));
			this.picConfig.Location = new System.Drawing.Point(396, 12);
			this.picConfig.Name = "picConfig";
			this.picConfig.Size = new System.Drawing.Size(28, 32);
			this.picConfig.TabIndex = 15;
			this.picConfig.TabStop = false;
			this.picConfig.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(334, 16);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 8;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelDC
			// 
			this.panelDC.Controls.Add(this.txtDC);
			this.panelDC.Controls.Add(this.panel4);
			this.panelDC.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDC.Enabled = false;
			this.panelDC.Location = new System.Drawing.Point(0, 40);
			this.panelDC.Name = "panelDC";
			this.panelDC.Size = new System.Drawing.Size(252, 20);
			this.panelDC.TabIndex = 2;
			// 
			// txtDC
			// 
			this.txtDC.Controls.Add(this.txtDC.TextBoxArea);
			this.txtDC.Controls.Add(this.btnDC);
			this.txtDC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDC.DropDownButton = null;
			this.txtDC.Location = new System.Drawing.Point(16, 0);
			this.txtDC.Name = "txtDC";
			this.txtDC.Size = new System.Drawing.Size(236, 20);
			this.txtDC.TabIndex = 3;
			// 
			// txtDC.TextBoxArea
			// 
			this.txtDC.TextBoxArea.Name = "";
			this.txtDC.TextBoxArea.SelectOnFocus = true;
			this.txtDC.TextBoxArea.TabIndex = 0;
			this.txtDC.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.txtDC.Validated += new System.EventHandler(this.txtDC_Validated);
			// 
			// btnDC
			// 
			this.btnDC.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnDC.Location = new System.Drawing.Point(210, 0);
			this.btnDC.Name = "btnDC";
			this.btnDC.Size = new System.Drawing.Size(24, 18);
			this.btnDC.TabIndex = 1;
			this.btnDC.Text = "...";
			this.btnDC.Click += new System.EventHandler(this.btnDC_Click);
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(16, 20);
			this.panel4.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 60);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(696, 4);
			this.panel3.TabIndex = 3;
			// 
			// radioDC
			// 
			this.radioDC.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDC.Location = new System.Drawing.Point(0, 20);
			this.radioDC.Name = "radioDC";
			this.radioDC.Size = new System.Drawing.Size(696, 20);
			this.radioDC.TabIndex = 1;
			this.radioDC.Text = "use default domain controller";
			this.radioDC.CheckedChanged += new System.EventHandler(this.radioDC_CheckedChanged);
			// 
			// radioDefaultDC
			// 
			this.radioDefaultDC.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDefaultDC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDefaultDC.Location = new System.Drawing.Point(0, 0);
			this.radioDefaultDC.Name = "radioDefaultDC";
			this.radioDefaultDC.Size = new System.Drawing.Size(696, 20);
			this.radioDefaultDC.TabIndex = 0;
			this.radioDefaultDC.Text = "use default domain controller";
			// 
			// panelUserOptions99
			// 
			this.panelUserOptions99.Controls.Add(this.radioOnlyUsers);
			this.panelUserOptions99.Controls.Add(this.panelQuery99);
			this.panelUserOptions99.Controls.Add(this.radioAllUsers);
			this.panelUserOptions99.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUserOptions99.Location = new System.Drawing.Point(0, 64);
			this.panelUserOptions99.Name = "panelUserOptions99";
			this.panelUserOptions99.Size = new System.Drawing.Size(696, 128);
			this.panelUserOptions99.TabIndex = 12;
			// 
			// radioOnlyUsers
			// 
			this.radioOnlyUsers.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.radioOnlyUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioOnlyUsers.Location = new System.Drawing.Point(0, 108);
			this.radioOnlyUsers.Name = "radioOnlyUsers";
			this.radioOnlyUsers.Size = new System.Drawing.Size(696, 20);
			this.radioOnlyUsers.TabIndex = 2;
			this.radioOnlyUsers.Text = "import selected users:";
			this.radioOnlyUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
			// 
			// panelQuery99
			// 
			this.panelQuery99.Controls.Add(this.panelSearchRoot);
			this.panelQuery99.Controls.Add(this.chkSearchRoot);
			this.panelQuery99.Controls.Add(this.panel99);
			this.panelQuery99.Controls.Add(this.panelQueryFilter);
			this.panelQuery99.Controls.Add(this.chkQuery);
			this.panelQuery99.Controls.Add(this.panelQueryLeft);
			this.panelQuery99.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelQuery99.Enabled = false;
			this.panelQuery99.Location = new System.Drawing.Point(0, 20);
			this.panelQuery99.Name = "panelQuery99";
			this.panelQuery99.Size = new System.Drawing.Size(696, 108);
			this.panelQuery99.TabIndex = 3;
			// 
			// panelSearchRoot
			// 
			this.panelSearchRoot.Controls.Add(this.txtSearchRoot);
			this.panelSearchRoot.Controls.Add(this.panel7);
			this.panelSearchRoot.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSearchRoot.Enabled = false;
			this.panelSearchRoot.Location = new System.Drawing.Point(16, 64);
			this.panelSearchRoot.Name = "panelSearchRoot";
			this.panelSearchRoot.Size = new System.Drawing.Size(680, 20);
			this.panelSearchRoot.TabIndex = 9;
			// 
			// txtSearchRoot
			// 
			this.txtSearchRoot.Controls.Add(this.txtSearchRoot.TextBoxArea);
			this.txtSearchRoot.Controls.Add(this.btnSearchRoot);
			this.txtSearchRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSearchRoot.DropDownButton = null;
			this.txtSearchRoot.Location = new System.Drawing.Point(16, 0);
			this.txtSearchRoot.Name = "txtSearchRoot";
			this.txtSearchRoot.Size = new System.Drawing.Size(664, 20);
			this.txtSearchRoot.TabIndex = 4;
			// 
			// txtSearchRoot.TextBoxArea
			// 
			this.txtSearchRoot.TextBoxArea.Name = "";
			this.txtSearchRoot.TextBoxArea.SelectOnFocus = true;
			this.txtSearchRoot.TextBoxArea.TabIndex = 0;
			this.txtSearchRoot.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnSearchRoot
			// 
			this.btnSearchRoot.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSearchRoot.Location = new System.Drawing.Point(638, 0);
			this.btnSearchRoot.Name = "btnSearchRoot";
			this.btnSearchRoot.Size = new System.Drawing.Size(24, 18);
			this.btnSearchRoot.TabIndex = 1;
			this.btnSearchRoot.Text = "...";
			this.btnSearchRoot.Click += new System.EventHandler(this.btnSearchRoot_Click);
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(16, 20);
			this.panel7.TabIndex = 3;
			// 
			// chkSearchRoot
			// 
			this.chkSearchRoot.Checked = false;
			this.chkSearchRoot.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSearchRoot.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSearchRoot.Location = new System.Drawing.Point(16, 44);
			this.chkSearchRoot.Name = "chkSearchRoot";
			this.chkSearchRoot.Size = new System.Drawing.Size(680, 20);
			this.chkSearchRoot.TabIndex = 11;
			this.chkSearchRoot.Text = "search root";
			this.chkSearchRoot.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.chkSearchRoot.CheckedChanged += new System.EventHandler(this.chkSearchRoot_CheckedChanged);
			// 
			// panel99
			// 
			this.panel99.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel99.Location = new System.Drawing.Point(16, 40);
			this.panel99.Name = "panel99";
			this.panel99.Size = new System.Drawing.Size(680, 4);
			this.panel99.TabIndex = 6;
			// 
			// panelQueryFilter
			// 
			this.panelQueryFilter.Controls.Add(this.txtQueryFilter);
			this.panelQueryFilter.Controls.Add(this.panel2);
			this.panelQueryFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelQueryFilter.Enabled = false;
			this.panelQueryFilter.Location = new System.Drawing.Point(16, 20);
			this.panelQueryFilter.Name = "panelQueryFilter";
			this.panelQueryFilter.Size = new System.Drawing.Size(680, 20);
			this.panelQueryFilter.TabIndex = 8;
			// 
			// txtQueryFilter
			// 
			this.txtQueryFilter.Controls.Add(this.txtQueryFilter.TextBoxArea);
			this.txtQueryFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtQueryFilter.DropDownButton = null;
			this.txtQueryFilter.Location = new System.Drawing.Point(16, 0);
			this.txtQueryFilter.Name = "txtQueryFilter";
			this.txtQueryFilter.Size = new System.Drawing.Size(664, 20);
			this.txtQueryFilter.TabIndex = 4;
			// 
			// txtQueryFilter.TextBoxArea
			// 
			this.txtQueryFilter.TextBoxArea.Name = "";
			this.txtQueryFilter.TextBoxArea.SelectOnFocus = true;
			this.txtQueryFilter.TextBoxArea.TabIndex = 0;
			this.txtQueryFilter.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(16, 20);
			this.panel2.TabIndex = 3;
			// 
			// chkQuery
			// 
			this.chkQuery.Checked = false;
			this.chkQuery.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkQuery.Location = new System.Drawing.Point(16, 0);
			this.chkQuery.Name = "chkQuery";
			this.chkQuery.Size = new System.Drawing.Size(680, 20);
			this.chkQuery.TabIndex = 10;
			this.chkQuery.Text = "query";
			this.chkQuery.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.chkQuery.CheckedChanged += new System.EventHandler(this.chkQuery_CheckedChanged);
			// 
			// panelQueryLeft
			// 
			this.panelQueryLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelQueryLeft.Location = new System.Drawing.Point(0, 0);
			this.panelQueryLeft.Name = "panelQueryLeft";
			this.panelQueryLeft.Size = new System.Drawing.Size(16, 108);
			this.panelQueryLeft.TabIndex = 3;
			// 
			// radioAllUsers
			// 
			this.radioAllUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAllUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAllUsers.Location = new System.Drawing.Point(0, 0);
			this.radioAllUsers.Name = "radioAllUsers";
			this.radioAllUsers.Size = new System.Drawing.Size(696, 20);
			this.radioAllUsers.TabIndex = 1;
			this.radioAllUsers.Text = "import all users in ad";
			this.radioAllUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.chkResolveGroups);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.DockPadding.Left = 2;
			this.panel1.Location = new System.Drawing.Point(0, 528);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(696, 20);
			this.panel1.TabIndex = 13;
			// 
			// chkResolveGroups
			// 
			this.chkResolveGroups.Checked = true;
			this.chkResolveGroups.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkResolveGroups.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkResolveGroups.Location = new System.Drawing.Point(2, 0);
			this.chkResolveGroups.Name = "chkResolveGroups";
			this.chkResolveGroups.Size = new System.Drawing.Size(326, 20);
			this.chkResolveGroups.TabIndex = 0;
			this.chkResolveGroups.Text = "resolve groups";
			this.chkResolveGroups.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// numericEditor1.TemplateControl
			// 
			this.numericEditor1.TemplateControl.AllowDropDown = false;
			this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor1.TemplateControl.Controls.Add(this.numericEditor1.TemplateControl.TextBoxArea);
			// 
			// numericEditor1.TemplateControl.DropDownControl
			// 
			this.numericEditor1.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor1.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor1.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor1.TemplateControl.Name = "";
			this.numericEditor1.TemplateControl.TabIndex = 0;
			// 
			// numericEditor1.TemplateControl.TextBoxArea
			// 
			this.numericEditor1.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			//
			// textEditor1.TemplateControl
			//
			this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor1.TemplateControl.Controls.Add(this.textEditor1.TemplateControl.TextBoxArea);
			this.textEditor1.TemplateControl.DropDownButton=null;
			this.textEditor1.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor1.TemplateControl.Name="";
			this.textEditor1.TemplateControl.TabIndex=0;
			// 
			// textEditor1.TemplateControl.TextBoxArea
			// 
			this.textEditor1.TemplateControl.TextBoxArea.Name = "";
			this.textEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor2.TemplateControl
			// 
			this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor2.TemplateControl.Controls.Add(this.textEditor2.TemplateControl.TextBoxArea);
			this.textEditor2.TemplateControl.DropDownButton=null;
			this.textEditor2.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor2.TemplateControl.Name="";
			this.textEditor2.TemplateControl.TabIndex=0;
			// 
			// textEditor2.TemplateControl.TextBoxArea
			// 
			this.textEditor2.TemplateControl.TextBoxArea.Name = "";
			this.textEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor3.TemplateControl
			// 
			this.textEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor3.TemplateControl.Controls.Add(this.textEditor3.TemplateControl.TextBoxArea);
			this.textEditor3.TemplateControl.DropDownButton=null;
			this.textEditor3.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor3.TemplateControl.Name="";
			this.textEditor3.TemplateControl.TabIndex=0;
			// 
			// textEditor3.TemplateControl.TextBoxArea
			// 
			this.textEditor3.TemplateControl.TextBoxArea.Name = "";
			this.textEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor4.TemplateControl
			// 
			this.textEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor4.TemplateControl.Controls.Add(this.textEditor4.TemplateControl.TextBoxArea);
			this.textEditor4.TemplateControl.DropDownButton=null;
			this.textEditor4.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor4.TemplateControl.Name="";
			this.textEditor4.TemplateControl.TabIndex=0;
			// 
			// textEditor4.TemplateControl.TextBoxArea
			// 
			this.textEditor4.TemplateControl.TextBoxArea.Name = "";
			this.textEditor4.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor4.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor5.TemplateControl
			// 
			this.textEditor5.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor5.TemplateControl.Controls.Add(this.textEditor5.TemplateControl.TextBoxArea);
			this.textEditor5.TemplateControl.DropDownButton=null;
			this.textEditor5.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor5.TemplateControl.Name="";
			this.textEditor5.TemplateControl.TabIndex=0;
			// 
			// textEditor5.TemplateControl.TextBoxArea
			// 
			this.textEditor5.TemplateControl.TextBoxArea.Name = "";
			this.textEditor5.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor5.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor5.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor6.TemplateControl
			// 
			this.textEditor6.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor6.TemplateControl.Controls.Add(this.textEditor6.TemplateControl.TextBoxArea);
			this.textEditor6.TemplateControl.DropDownButton=null;
			this.textEditor6.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor6.TemplateControl.Name="";
			this.textEditor6.TemplateControl.TabIndex=0;
			// 
			// textEditor6.TemplateControl.TextBoxArea
			// 
			this.textEditor6.TemplateControl.TextBoxArea.Name = "";
			this.textEditor6.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor6.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor6.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor7.TemplateControl
			// 
			this.textEditor7.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor7.TemplateControl.Controls.Add(this.textEditor7.TemplateControl.TextBoxArea);
			this.textEditor7.TemplateControl.DropDownButton=null;
			this.textEditor7.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor7.TemplateControl.Name="";
			this.textEditor7.TemplateControl.TabIndex=0;
			// 
			// textEditor7.TemplateControl.TextBoxArea
			// 
			this.textEditor7.TemplateControl.TextBoxArea.Name = "";
			this.textEditor7.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor7.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor7.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor8.TemplateControl
			// 
			this.textEditor8.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor8.TemplateControl.Controls.Add(this.textEditor8.TemplateControl.TextBoxArea);
			this.textEditor8.TemplateControl.DropDownButton=null;
			this.textEditor8.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor8.TemplateControl.Name="";
			this.textEditor8.TemplateControl.TabIndex=0;
			// 
			// textEditor8.TemplateControl.TextBoxArea
			// 
			this.textEditor8.TemplateControl.TextBoxArea.Name = "";
			this.textEditor8.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor8.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor8.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			
			// 
			// checkBoxEditor1.TemplateControl
			// 
			this.checkBoxEditor1.TemplateControl.Checked = false;
			this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor1.TemplateControl.Name = "";
			this.checkBoxEditor1.TemplateControl.TabIndex = 0;
			// 
			// textEditor9.TemplateControl
			// 
			this.textEditor9.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor9.TemplateControl.Controls.Add(this.textEditor9.TemplateControl.TextBoxArea);
			this.textEditor9.TemplateControl.DropDownButton=null;
			this.textEditor9.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor9.TemplateControl.Name="";
			this.textEditor9.TemplateControl.TabIndex=0;
			// 
			// textEditor9.TemplateControl.TextBoxArea
			// 
			this.textEditor9.TemplateControl.TextBoxArea.Name = "";
			this.textEditor9.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor9.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor9.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor10.TemplateControl
			// 
			this.textEditor10.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor10.TemplateControl.Controls.Add(this.textEditor10.TemplateControl.TextBoxArea);
			this.textEditor10.TemplateControl.DropDownButton=null;
			this.textEditor10.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor10.TemplateControl.Name="";
			this.textEditor10.TemplateControl.TabIndex=0;
			// 
			// textEditor10.TemplateControl.TextBoxArea
			// 
			this.textEditor10.TemplateControl.TextBoxArea.Name = "";
			this.textEditor10.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor10.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor10.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor11.TemplateControl
			// 
			this.textEditor11.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor11.TemplateControl.Controls.Add(this.textEditor11.TemplateControl.TextBoxArea);
			this.textEditor11.TemplateControl.DropDownButton=null;
			this.textEditor11.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor11.TemplateControl.Name="";
			this.textEditor11.TemplateControl.TabIndex=0;
			// 
			// textEditor11.TemplateControl.TextBoxArea
			// 
			this.textEditor11.TemplateControl.TextBoxArea.Name = "";
			this.textEditor11.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor11.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor11.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor12.TemplateControl
			// 
			this.textEditor12.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor12.TemplateControl.Controls.Add(this.textEditor12.TemplateControl.TextBoxArea);
			this.textEditor12.TemplateControl.DropDownButton=null;
			this.textEditor12.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor12.TemplateControl.Name="";
			this.textEditor12.TemplateControl.TabIndex=0;
			// 
			// textEditor12.TemplateControl.TextBoxArea
			// 
			this.textEditor12.TemplateControl.TextBoxArea.Name = "";
			this.textEditor12.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor12.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor12.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// numericEditor2.TemplateControl
			// 
			this.numericEditor2.TemplateControl.AllowDropDown = false;
			this.numericEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor2.TemplateControl.Controls.Add(this.numericEditor2.TemplateControl.TextBoxArea);
			// 
			// numericEditor2.TemplateControl.DropDownControl
			// 
			this.numericEditor2.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor2.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor2.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor2.TemplateControl.Name = "";
			this.numericEditor2.TemplateControl.TabIndex = 0;
			// 
			// numericEditor2.TemplateControl.TextBoxArea
			// 
			this.numericEditor2.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			//
			// textEditor13.TemplateControl
			//
			this.textEditor13.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor13.TemplateControl.Controls.Add(this.textEditor13.TemplateControl.TextBoxArea);
			this.textEditor13.TemplateControl.DropDownButton=null;
			this.textEditor13.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor13.TemplateControl.Name="";
			this.textEditor13.TemplateControl.TabIndex=0;
			// 
			// textEditor13.TemplateControl.TextBoxArea
			// 
			this.textEditor13.TemplateControl.TextBoxArea.Name = "";
			this.textEditor13.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor13.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor13.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor14.TemplateControl
			// 
			this.textEditor14.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor14.TemplateControl.Controls.Add(this.textEditor14.TemplateControl.TextBoxArea);
			this.textEditor14.TemplateControl.DropDownButton=null;
			this.textEditor14.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor14.TemplateControl.Name="";
			this.textEditor14.TemplateControl.TabIndex=0;
			// 
			// textEditor14.TemplateControl.TextBoxArea
			// 
			this.textEditor14.TemplateControl.TextBoxArea.Name = "";
			this.textEditor14.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor14.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor14.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor15.TemplateControl
			// 
			this.textEditor15.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor15.TemplateControl.Controls.Add(this.textEditor15.TemplateControl.TextBoxArea);
			this.textEditor15.TemplateControl.DropDownButton=null;
			this.textEditor15.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor15.TemplateControl.Name="";
			this.textEditor15.TemplateControl.TabIndex=0;
			// 
			// textEditor15.TemplateControl.TextBoxArea
			// 
			this.textEditor15.TemplateControl.TextBoxArea.Name = "";
			this.textEditor15.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor15.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor15.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor16.TemplateControl
			// 
			this.textEditor16.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor16.TemplateControl.Controls.Add(this.textEditor16.TemplateControl.TextBoxArea);
			this.textEditor16.TemplateControl.DropDownButton=null;
			this.textEditor16.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor16.TemplateControl.Name="";
			this.textEditor16.TemplateControl.TabIndex=0;
			// 
			// textEditor16.TemplateControl.TextBoxArea
			// 
			this.textEditor16.TemplateControl.TextBoxArea.Name = "";
			this.textEditor16.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor16.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor16.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor17.TemplateControl
			// 
			this.textEditor17.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor17.TemplateControl.Controls.Add(this.textEditor17.TemplateControl.TextBoxArea);
			this.textEditor17.TemplateControl.DropDownButton=null;
			this.textEditor17.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor17.TemplateControl.Name="";
			this.textEditor17.TemplateControl.TabIndex=0;
			// 
			// textEditor17.TemplateControl.TextBoxArea
			// 
			this.textEditor17.TemplateControl.TextBoxArea.Name = "";
			this.textEditor17.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor17.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor17.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor18.TemplateControl
			// 
			this.textEditor18.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor18.TemplateControl.Controls.Add(this.textEditor18.TemplateControl.TextBoxArea);
			this.textEditor18.TemplateControl.DropDownButton=null;
			this.textEditor18.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor18.TemplateControl.Name="";
			this.textEditor18.TemplateControl.TabIndex=0;
			// 
			// textEditor18.TemplateControl.TextBoxArea
			// 
			this.textEditor18.TemplateControl.TextBoxArea.Name = "";
			this.textEditor18.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor18.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor18.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor19.TemplateControl
			// 
			this.textEditor19.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor19.TemplateControl.Controls.Add(this.textEditor19.TemplateControl.TextBoxArea);
			this.textEditor19.TemplateControl.DropDownButton=null;
			this.textEditor19.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor19.TemplateControl.Name="";
			this.textEditor19.TemplateControl.TabIndex=0;
			// 
			// textEditor19.TemplateControl.TextBoxArea
			// 
			this.textEditor19.TemplateControl.TextBoxArea.Name = "";
			this.textEditor19.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor19.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor19.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor20.TemplateControl
			// 
			this.textEditor20.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor20.TemplateControl.Controls.Add(this.textEditor20.TemplateControl.TextBoxArea);
			this.textEditor20.TemplateControl.DropDownButton=null;
			this.textEditor20.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor20.TemplateControl.Name="";
			this.textEditor20.TemplateControl.TabIndex=0;
			// 
			// textEditor20.TemplateControl.TextBoxArea
			// 
			this.textEditor20.TemplateControl.TextBoxArea.Name = "";
			this.textEditor20.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor20.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor20.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// checkBoxEditor2.TemplateControl
			// 
			this.checkBoxEditor2.TemplateControl.Checked = false;
			this.checkBoxEditor2.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor2.TemplateControl.Name = "";
			this.checkBoxEditor2.TemplateControl.TabIndex = 0;
			// 
			// textEditor21.TemplateControl
			// 
			this.textEditor21.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor21.TemplateControl.Controls.Add(this.textEditor21.TemplateControl.TextBoxArea);
			this.textEditor21.TemplateControl.DropDownButton=null;
			this.textEditor21.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor21.TemplateControl.Name="";
			this.textEditor21.TemplateControl.TabIndex=0;
			// 
			// textEditor21.TemplateControl.TextBoxArea
			// 
			this.textEditor21.TemplateControl.TextBoxArea.Name = "";
			this.textEditor21.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor21.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor21.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor22.TemplateControl
			// 
			this.textEditor22.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor22.TemplateControl.Controls.Add(this.textEditor22.TemplateControl.TextBoxArea);
			this.textEditor22.TemplateControl.DropDownButton=null;
			this.textEditor22.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor22.TemplateControl.Name="";
			this.textEditor22.TemplateControl.TabIndex=0;
			// 
			// textEditor22.TemplateControl.TextBoxArea
			// 
			this.textEditor22.TemplateControl.TextBoxArea.Name = "";
			this.textEditor22.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor22.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor22.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor23.TemplateControl
			// 
			this.textEditor23.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor23.TemplateControl.Controls.Add(this.textEditor23.TemplateControl.TextBoxArea);
			this.textEditor23.TemplateControl.DropDownButton=null;
			this.textEditor23.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor23.TemplateControl.Name="";
			this.textEditor23.TemplateControl.TabIndex=0;
			// 
			// textEditor23.TemplateControl.TextBoxArea
			// 
			this.textEditor23.TemplateControl.TextBoxArea.Name = "";
			this.textEditor23.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor23.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor23.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// textEditor24.TemplateControl
			// 
			this.textEditor24.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor24.TemplateControl.Controls.Add(this.textEditor24.TemplateControl.TextBoxArea);
			this.textEditor24.TemplateControl.DropDownButton=null;
			this.textEditor24.TemplateControl.Location=new System.Drawing.Point(0,0);
			this.textEditor24.TemplateControl.Name="";
			this.textEditor24.TemplateControl.TabIndex=0;
			// 
			// textEditor24.TemplateControl.TextBoxArea
			// 
			this.textEditor24.TemplateControl.TextBoxArea.Name = "";
			this.textEditor24.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor24.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor24.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// ucImportStep2_AD
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelUsers);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelTree);
			this.Controls.Add(this.panelUserOptions99);
			this.Controls.Add(this.panelComputer);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucImportStep2_AD";
			this.Size = new System.Drawing.Size(696, 548);
			this.Resize += new System.EventHandler(this.ucImportStep2_AD_Resize);
			this.panelTree.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
			this.panelUsers.ResumeLayout(false);
			this.panelSelUsers.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSelUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.panelAvailUsers.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridAvailUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelComputer.ResumeLayout(false);
			this.panelDC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDC)).EndInit();
			this.txtDC.ResumeLayout(false);
			this.panelUserOptions99.ResumeLayout(false);
			this.panelQuery99.ResumeLayout(false);
			this.panelSearchRoot.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtSearchRoot)).EndInit();
			this.txtSearchRoot.ResumeLayout(false);
			this.panelQueryFilter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtQueryFilter)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor7.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor8.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor9.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor10.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor11.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor12.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor13.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor14.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor15.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor16.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor17.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor18.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor19.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor20.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor21.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor22.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor23.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor24.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
