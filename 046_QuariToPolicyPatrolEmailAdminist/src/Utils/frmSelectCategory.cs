/*
 * Shows a modal dialog that lists the categories stored in the PP4_ASCATEGORIES table so the user
 * can pick one. It also offers create, rename, edit-properties and delete actions, each gated by
 * folder rights. A caller calls FillList with a folder and an ID to preselect; FillList finds the
 * component PPE_CATEGORIES.DLL, keeps its parent folder in Folder, and FillItemList loads the
 * table into the grid with each row's CAT_ID in its Tag. After OK or a double-click closes the
 * form with DialogResult.OK, the caller reads SelectedItem. Rename edits the NAME cell in place,
 * and DataCellName_LeavingEdit validates the new name and writes it back, except while Loading is
 * set.
 */
using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.DirectoryServices;
using Xceed.Grid;
using Xceed.Grid.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Reports a choice through DialogResult.OK, set by btnOK_Click or a cell double-click;
	/// btnCancel returns Cancel through its own DialogResult and the form's CancelButton.
	/// </summary>
	public class frmSelectCategory : System.Windows.Forms.Form
	{
    #region Designer generated code

    /// <summary>
    /// Owns the image list, the context menu bar and the tooltip created in InitializeComponent,
    /// and is disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;

    public frmSelectCategory()
		{
		  try
		  {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        // The font and the stored size are applied before any text is set; Dispose writes the size
        // back with SaveControlSize, so the two calls work as a pair across sessions.
        ResourceUtils.UpdateFont(this);
        LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

        // caption
        this.Text                         = ResourceUtils.GetString("FRM_SELECTCATEGORY_CAPTION");
        lblTitle.Text                     = ResourceUtils.GetString("FRM_SELECTCATEGORY_TITLE");
        lblTitleDesc.Text                 = ResourceUtils.GetString("FRM_SELECTCATEGORY_TITLEDESC");

        // grid
        lblItems.Text                     = ResourceUtils.GetString("FRM_SELECTCATEGORY_LBLITEMS");
        // The IMAGE column holds ints shown through an ImageViewer over imagelistItems;
        // FillItemList sets every row's value to 0.
        colImage.CellViewer               = new ImageViewer(imagelistItems);
        colName.Title                     = ResourceUtils.GetString("FRM_SELECTCATEGORY_COLNAME");
        colDesc.Title                     = ResourceUtils.GetString("FRM_SELECTCATEGORY_COLDESC");
        colPriAct.Title                   = ResourceUtils.GetString("FRM_SELECTCATEGORY_COLPRIACT");

        // buttons
        btnOK.Text                        = ResourceUtils.GetString("BTN_OK");
        btnCancel.Text                    = ResourceUtils.GetString("BTN_CANCEL");
        btnHelp.Text                      = ResourceUtils.GetString("BTN_HELP");

        // context menu
        contextMenuItemProperties.Text    = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
        contextMenuItemRename.Text        = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
        contextMenuItemDelete.Text        = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
        contextMenuItemRefresh.Text       = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

        // buttons
        btnNew.Text                       = ResourceUtils.GetString("BTN_NEW");

        // tooltips
        toolTip.SetToolTip(btnNew,          ResourceUtils.GetString("FRM_SELECTCATEGORY_TOOLTIP_NEWITEM"));

      }
		  catch (Exception exc)
		  {
		  	// The exception is shown, not rethrown, so the constructor still returns a form even
		  	// if part of this setup failed.
		  	frmException exceptionForm = new frmException(exc); 
		  	exceptionForm.ShowDialog();
		  }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
    protected override void Dispose(bool disposing)
    {
      try
      {
        // Only an explicit Dispose saves the size and frees components; the finalizer path
        // (disposing false) touches no controls.
        if (disposing)
        {
          LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
          if (components != null) 
          {
            components.Dispose();
          }
        }
        // base.Dispose is inside the try, so a failure there is also shown in frmException instead
        // of propagating.
        base.Dispose(disposing);
      }
      catch (Exception exc)
      {
        frmException exceptionForm = new frmException(exc); 
        exceptionForm.ShowDialog();
      }
    }


    private System.Windows.Forms.Panel panelCaption;
    private System.Windows.Forms.Panel panelCaption_Sep1;
    private System.Windows.Forms.Panel panelCaption_Sep2;
    private System.Windows.Forms.Panel panelClient;
    private System.Windows.Forms.Panel panelSep1;
    private System.Windows.Forms.PictureBox picCaption;
    private Xceed.Grid.DataRow dataRowTemplate1;
    private Xceed.Grid.DataCell celldataRowTemplate1column1;
    private Xceed.Grid.DataCell celldataRowTemplate1column11;
    private Xceed.Grid.DataCell celldataRowTemplate1column12;
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
    private Xceed.Grid.Column colImage;
    private Xceed.Grid.Column colName;
    private Xceed.Grid.Column colDesc;
    private System.Windows.Forms.Panel panelItems;
    private System.Windows.Forms.ImageList imagelistItems;
    private Xceed.Grid.GridControl gridItems;
    private Xceed.Editors.WinPanel panelButtons;
    private Xceed.Editors.WinButton btnOK;
    private System.Windows.Forms.Panel panelButtonsSep1;
    private Xceed.Editors.WinButton btnCancel;
    private Xceed.Editors.WinButton btnHelp;
    private Xceed.Editors.WinPanel panelButtonsTop1;
    private System.Windows.Forms.Panel panelButtonsTop2;
    private Xceed.Editors.WinPanel winPanel2;
    private System.Windows.Forms.Label lblItems;
    private Xceed.Editors.WinButton btnNew;
    private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
    private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
    private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
    private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
    private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
    private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
    private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
    private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
    private Xceed.Editors.WinPanel winPanel1;
    private Xceed.Grid.Viewers.NumericViewer numericViewer1;
    private Xceed.Grid.Editors.NumericEditor numericEditor1;
    private Xceed.Grid.Editors.TextEditor textEditor1;
    private Xceed.Grid.Editors.TextEditor textEditor2;
    private System.Windows.Forms.Label lblTitleDesc;
    private System.Windows.Forms.Label lblTitle;
    private Xceed.Grid.Column colPriAct;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
    private Xceed.Grid.DataCell celldataRowTemplate1column13;
    private System.Windows.Forms.ToolTip toolTip;

    /// <summary>
    /// Builds a read-only, single-selection grid sorted by NAME ascending, with IMAGE, NAME, DESC
    /// and PRI_ACT columns. btnOK starts disabled, and the context menu bar starts hidden.
    /// Double-click, key-up and mouse-up are wired on the IMAGE, NAME and DESC template cells but
    /// not on PRI_ACT. The NAME cell also gets the edit events used by rename.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectCategory));
      this.panelClient = new System.Windows.Forms.Panel();
      this.panelItems = new System.Windows.Forms.Panel();
      this.winPanel1 = new Xceed.Editors.WinPanel();
      this.gridItems = new Xceed.Grid.GridControl();
      this.colImage = new Xceed.Grid.Column();
      this.colName = new Xceed.Grid.Column();
      this.colDesc = new Xceed.Grid.Column();
      this.colPriAct = new Xceed.Grid.Column();
      this.dataRowTemplate1 = new Xceed.Grid.DataRow();
      this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
      this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
      this.winPanel2 = new Xceed.Editors.WinPanel();
      this.lblItems = new System.Windows.Forms.Label();
      this.btnNew = new Xceed.Editors.WinButton();
      this.panelSep1 = new System.Windows.Forms.Panel();
      this.panelButtons = new Xceed.Editors.WinPanel();
      this.btnOK = new Xceed.Editors.WinButton();
      this.panelButtonsSep1 = new System.Windows.Forms.Panel();
      this.btnCancel = new Xceed.Editors.WinButton();
      this.btnHelp = new Xceed.Editors.WinButton();
      this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
      this.panelButtonsTop2 = new System.Windows.Forms.Panel();
      this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
      this.panelCaption = new System.Windows.Forms.Panel();
      this.lblTitleDesc = new System.Windows.Forms.Label();
      this.lblTitle = new System.Windows.Forms.Label();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
      this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
      this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
      this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
      this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
      this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
      this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
      this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
      this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
      this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
      this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
      this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
      this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
      this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.panelClient.SuspendLayout();
      this.panelItems.SuspendLayout();
      this.winPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
      this.winPanel2.SuspendLayout();
      this.panelButtons.SuspendLayout();
      this.panelCaption.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
      this.SuspendLayout();
      // panelClient
      // 
      this.panelClient.Controls.Add(this.panelItems);
      this.panelClient.Controls.Add(this.panelSep1);
      this.panelClient.Controls.Add(this.panelButtons);
      this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelClient.DockPadding.Left = 10;
      this.panelClient.DockPadding.Right = 10;
      this.panelClient.DockPadding.Top = 10;
      this.panelClient.Location = new System.Drawing.Point(0, 64);
      this.panelClient.Name = "panelClient";
      this.panelClient.Size = new System.Drawing.Size(484, 218);
      this.panelClient.TabIndex = 3;
      // 
      // panelItems
      // 
      this.panelItems.Controls.Add(this.winPanel1);
      this.panelItems.Controls.Add(this.winPanel2);
      this.panelItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelItems.Location = new System.Drawing.Point(10, 10);
      this.panelItems.Name = "panelItems";
      this.panelItems.Size = new System.Drawing.Size(464, 173);
      this.panelItems.TabIndex = 1;
      // 
      // winPanel1
      // 
      this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
      this.winPanel1.Controls.Add(this.gridItems);
      this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel1.Location = new System.Drawing.Point(0, 21);
      this.winPanel1.Name = "winPanel1";
      this.winPanel1.Size = new System.Drawing.Size(464, 152);
      this.winPanel1.TabIndex = 0;
      this.winPanel1.UIStyle = Xceed.UI.UIStyle.VisualStudio;
      // 
      // gridItems
      // 
      this.gridItems.AllowCellNavigation = false;
      this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.gridItems.Columns.Add(this.colImage);
      this.gridItems.Columns.Add(this.colName);
      this.gridItems.Columns.Add(this.colDesc);
      this.gridItems.Columns.Add(this.colPriAct);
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
      this.gridItems.Size = new System.Drawing.Size(462, 150);
      this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
                                                                      this.colName});
      this.gridItems.SynchronizeDetailGrids = false;
      this.gridItems.TabIndex = 9;
      this.gridItems.UIStyle = Xceed.UI.UIStyle.VisualStudio;
      this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
      this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
      this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
      this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
      // 
      // colImage
      // 
      this.colImage.CanBeSorted = false;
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
      this.colDesc.VisibleIndex = 2;
      this.colDesc.Width = 200;
      this.colDesc.Initialize("DESC", typeof(string));
      // 
      // colPriAct
      // 
      this.colPriAct.VisibleIndex = 3;
      this.colPriAct.Initialize("PRI_ACT", typeof(string));
      // 
      // dataRowTemplate1
      // 
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
      // 
      // celldataRowTemplate1column1
      // 
      this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
      this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
      this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
      this.celldataRowTemplate1column1.Initialize("IMAGE");
      // 
      // celldataRowTemplate1column11
      // 
      this.celldataRowTemplate1column11.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
      this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
      this.celldataRowTemplate1column11.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
      this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
      this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
      this.celldataRowTemplate1column11.Initialize("NAME");
      // 
      // celldataRowTemplate1column12
      // 
      this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
      this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
      this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
      this.celldataRowTemplate1column12.Initialize("DESC");
      // 
      // celldataRowTemplate1column13
      // 
      this.celldataRowTemplate1column13.Initialize("PRI_ACT");
      // 
      // columnManagerRow1
      // 
      this.columnManagerRow1.AllowColumnReorder = false;
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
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
      this.cellcolumnManagerRow1column12.Initialize("DESC");
      // 
      // cellcolumnManagerRow1column13
      // 
      this.cellcolumnManagerRow1column13.Initialize("PRI_ACT");
      // 
      // winPanel2
      // 
      this.winPanel2.Controls.Add(this.lblItems);
      this.winPanel2.Controls.Add(this.btnNew);
      this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.winPanel2.Location = new System.Drawing.Point(0, 0);
      this.winPanel2.Name = "winPanel2";
      this.winPanel2.Size = new System.Drawing.Size(464, 21);
      this.winPanel2.TabIndex = 16;
      this.winPanel2.UIStyle = Xceed.UI.UIStyle.VisualStudio;
      // 
      // lblItems
      // 
      this.lblItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblItems.Location = new System.Drawing.Point(0, 0);
      this.lblItems.Name = "lblItems";
      this.lblItems.Size = new System.Drawing.Size(384, 21);
      this.lblItems.TabIndex = 11;
      this.lblItems.Text = "items:";
      this.lblItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnNew
      // 
      this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
      this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnNew.Location = new System.Drawing.Point(384, 0);
      this.btnNew.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
      this.btnNew.Name = "btnNew";
      this.btnNew.Size = new System.Drawing.Size(80, 21);
      this.btnNew.TabIndex = 1;
      this.btnNew.Text = "New...";
      this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
      // 
      // panelSep1
      // 
      this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelSep1.Location = new System.Drawing.Point(10, 183);
      this.panelSep1.Name = "panelSep1";
      this.panelSep1.Size = new System.Drawing.Size(464, 6);
      this.panelSep1.TabIndex = 8;
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.btnOK);
      this.panelButtons.Controls.Add(this.panelButtonsSep1);
      this.panelButtons.Controls.Add(this.btnCancel);
      this.panelButtons.Controls.Add(this.btnHelp);
      this.panelButtons.Controls.Add(this.panelButtonsTop1);
      this.panelButtons.Controls.Add(this.panelButtonsTop2);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(10, 189);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(464, 29);
      this.panelButtons.TabIndex = 102;
      this.panelButtons.UIStyle = Xceed.UI.UIStyle.VisualStudio;
      // 
      // btnOK
      // 
      this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnOK.Enabled = false;
      this.btnOK.Location = new System.Drawing.Point(276, 5);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(92, 24);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "BTN_OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // panelButtonsSep1
      // 
      this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelButtonsSep1.Location = new System.Drawing.Point(368, 5);
      this.panelButtonsSep1.Name = "panelButtonsSep1";
      this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
      this.panelButtonsSep1.TabIndex = 4;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCancel.Location = new System.Drawing.Point(372, 5);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(92, 24);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "BTN_CANCEL";
      // 
      // btnHelp
      // 
      this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnHelp.Location = new System.Drawing.Point(0, 5);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(92, 24);
      this.btnHelp.TabIndex = 2;
      this.btnHelp.Text = "BTN_HELP";
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click_1);
      // 
      // panelButtonsTop1
      // 
      this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
      this.panelButtonsTop1.Name = "panelButtonsTop1";
      this.panelButtonsTop1.Size = new System.Drawing.Size(464, 4);
      this.panelButtonsTop1.TabIndex = 0;
      // 
      // panelButtonsTop2
      // 
      this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
      this.panelButtonsTop2.Name = "panelButtonsTop2";
      this.panelButtonsTop2.Size = new System.Drawing.Size(464, 1);
      this.panelButtonsTop2.TabIndex = 1;
      // 
      // imagelistItems
      // 
      this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
      this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
      this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
      // 
      // panelCaption
      // 
      this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
      this.panelCaption.Controls.Add(this.lblTitleDesc);
      this.panelCaption.Controls.Add(this.lblTitle);
      this.panelCaption.Controls.Add(this.picCaption);
      this.panelCaption.Controls.Add(this.panelCaption_Sep1);
      this.panelCaption.Controls.Add(this.panelCaption_Sep2);
      this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelCaption.Location = new System.Drawing.Point(0, 24);
      this.panelCaption.Name = "panelCaption";
      this.panelCaption.Size = new System.Drawing.Size(484, 40);
      this.panelCaption.TabIndex = 4;
      // 
      // lblTitleDesc
      // 
      this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
      this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
      this.lblTitleDesc.Name = "lblTitleDesc";
      this.lblTitleDesc.Size = new System.Drawing.Size(452, 16);
      this.lblTitleDesc.TabIndex = 22;
      this.lblTitleDesc.Text = "[description]";
      // 
      // lblTitle
      // 
      this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblTitle.ForeColor = System.Drawing.Color.White;
      this.lblTitle.Location = new System.Drawing.Point(32, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(452, 20);
      this.lblTitle.TabIndex = 23;
      this.lblTitle.Text = "[PROPERTIES CAPTION]";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblTitle.UseMnemonic = false;
      // 
      // picCaption
      // 
      this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(0, 0);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(32, 38);
      this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.picCaption.TabIndex = 0;
      this.picCaption.TabStop = false;
      // 
      // panelCaption_Sep1
      // 
      this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
      this.panelCaption_Sep1.Name = "panelCaption_Sep1";
      this.panelCaption_Sep1.Size = new System.Drawing.Size(484, 1);
      this.panelCaption_Sep1.TabIndex = 2;
      // 
      // panelCaption_Sep2
      // 
      this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
      this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
      this.panelCaption_Sep2.Name = "panelCaption_Sep2";
      this.panelCaption_Sep2.Size = new System.Drawing.Size(484, 1);
      this.panelCaption_Sep2.TabIndex = 3;
      // 
      // contextMenuBarItems
      // 
      this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.contextMenuBarItems.Items.AddRange(new object[] {
                                                              this.contextMenuItemParent});
      this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
      this.contextMenuBarItems.Name = "contextMenuBarItems";
      this.contextMenuBarItems.Size = new System.Drawing.Size(484, 24);
      this.contextMenuBarItems.TabIndex = 106;
      this.contextMenuBarItems.Text = "contextMenuBarItems";
      this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.VisualStudio;
      this.contextMenuBarItems.Visible = false;
      // 
      // contextMenuItemParent
      // 
      this.contextMenuItemParent.Items.AddRange(new object[] {
                                                               this.contextMenuItemProperties,
                                                               this.contextMenuItemSep1,
                                                               this.contextMenuItemRename,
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
      // frmSelectCategory
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
      this.BackColor = System.Drawing.SystemColors.Window;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(484, 297);
      this.ControlBox = false;
      this.Controls.Add(this.panelClient);
      this.Controls.Add(this.panelCaption);
      this.Controls.Add(this.contextMenuBarItems);
      this.DockPadding.Bottom = 15;
      this.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(320, 200);
      this.Name = "frmSelectCategory";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = @"PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
      this.panelClient.ResumeLayout(false);
      this.panelItems.ResumeLayout(false);
      this.winPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
      this.winPanel2.ResumeLayout(false);
      this.panelButtons.ResumeLayout(false);
      this.panelCaption.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Set by FillList to the parent folder of the PPE_CATEGORIES.DLL component, not to the folder
    /// passed in; every later database call and refill goes through it.
    /// </summary>
    private PP_Folder Folder = null;
    /// <summary>
    /// Filled by FillItemList; gates the New button, the context menu entries, rename and delete.
    /// It stays null until a fill has run.
    /// </summary>
    private PP_FolderRights Rights = null;
    /// <summary>
    /// Created on the first key press for type-ahead search on the NAME column, then reused.
    /// </summary>
    private GridSearch gridSearch = null;
    private bool Loading = false;

    /// <summary>
    /// Returns null when no row is selected. Otherwise it builds a new PP_SelectedItem from the
    /// first selected row's Tag (the CAT_ID) and its NAME and DESC texts.
    /// </summary>
    public PP_SelectedItem SelectedItem
    {
      get
      {
        if (gridItems.SelectedRows.Count > 0)
        {
          Xceed.Grid.DataRow dataRowSelected = (Xceed.Grid.DataRow) gridItems.SelectedRows[0];
          return new PP_SelectedItem(Convert.ToInt32(dataRowSelected.Tag),  
                                     dataRowSelected.Cells["NAME"].Value.ToString(),  
                                     dataRowSelected.Cells["DESC"].Value.ToString()  ); 
        }
        return null;
      }
    }

    /// <summary>
    /// Public entry point; a caller must call this before showing the dialog, since nothing else
    /// loads rows. If the component is not found, the grid stays empty and Folder keeps its earlier
    /// value.
    /// </summary>
    public void FillList(PP_Folder Folder, int SelectedID)
    {
    	try
    	{
        // The lookup goes through the computer that owns the given folder's component, so the list
        // comes from that computer's data.
        PP_Component pp_Component     = Folder.Component.Computer.FindComponent("PPE_CATEGORIES.DLL"); 
        if (pp_Component != null)
        {
    		  this.Folder                   = pp_Component.ParentFolder; 
		  	  FillItemList(this.Folder, SelectedID);
        }
      }
  		catch (Exception exc)
  		{
  			// When Folder is already known, the exception form also receives its component;
  			// otherwise the exception is shown alone.
  			frmException exceptionForm = (this.Folder != null) ? new frmException(exc, this.Folder.Component) : new frmException(exc);
  			exceptionForm.ShowDialog();
  		}
	  }

    /// <summary>
    /// Rebuilds the grid from the table and selects the row whose CAT_ID equals SelectedID. Callers
    /// that refresh pass 0, so the earlier selection is dropped.
    /// </summary>
    private void FillItemList(PP_Folder SelectedFolder, int SelectedID)
    {
    	try
    	{
        // While Loading is true, DataCellName_LeavingEdit ignores edits, so filling rows never
        // writes names back to the table. It is reset at the end of the try block and before the
        // early return when the table cannot be opened.
        Loading = true;
        gridItems.DataRows.Clear();
  
        // Example: with View true and Create false, the grid loads but New stays disabled.
        Rights = SelectedFolder.GetFolderRights();
        btnNew.Enabled  = Rights.View && Rights.Create;

        // Without View rights no rows are read; the grid is greyed and disabled, so nothing can be
        // selected and OK stays off.
        if (!Rights.View)
        {
          gridItems.BackColor = Color.FromKnownColor(KnownColor.Control); 
          gridItems.Enabled = false;
        }
        else
        {
          Xceed.Grid.DataRow dataRowSelected     = null; 

          gridItems.ResetBackColor();
          gridItems.Enabled         = true;

          // Batches the row additions; EndInit is called on both the normal path and the early
          // return below, so the grid is never left inside an init block on those paths.
          gridItems.BeginInit();

          // Opens the table through the codebase of the Folder field, not through the
          // SelectedFolder parameter.
          CodeBase.Data4 data4Get           = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES"); 
    
          // A non-zero errorCode after opening means the table could not be used; the data error
          // form is shown and the grid is left cleared.
          if (Folder.Component.Computer.Codebase.errorCode != 0)
          {
            frmDataError frmDataErrorView   = new frmDataError(Folder.Component.Computer.Codebase);
            frmDataErrorView.ShowDialog();
            frmDataErrorView.Dispose();
            gridItems.EndInit();
            Loading = false;
            return;
          }

          CodeBase.Field4 field4infoGet_CAT_ID       = new CodeBase.Field4(data4Get, "CAT_ID"); 
          CodeBase.Field4 field4infoGet_NAME         = new CodeBase.Field4(data4Get, "NAME"); 
          CodeBase.Field4 field4infoGet_DESC         = new CodeBase.Field4(data4Get, "DESC"); 
          CodeBase.Field4 field4infoGet_PRI_ACTION   = new CodeBase.Field4(data4Get, "PRI_ACTION"); 
          CodeBase.Field4 field4infoGet_PRI_DATA     = new CodeBase.Field4(data4Get, "PRI_DATA"); 
    
          // Walks every record from the top; records flagged as deleted are skipped and get no
          // row.
          data4Get.top();
          while (data4Get.eof() == 0)
          {
            if (data4Get.deleted() == 0)
            {
              Xceed.Grid.DataRow dataRowNew               = gridItems.DataRows.AddNew();
              dataRowNew.Cells["IMAGE"].Value             = 0; 
              dataRowNew.Cells["NAME"].Value              = field4infoGet_NAME.str(); 
              dataRowNew.Cells["DESC"].Value              = field4infoGet_DESC.str(); 

              // PRI_ACTION values 1 to 4 are turned into display text; any other value leaves the
              // PRI_ACT cell unset.
              switch (field4infoGet_PRI_ACTION.getInt())
              {
                case 1:
                  dataRowNew.Cells["PRI_ACT"].Value       = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_DELETE");
                  break;
                case 2:
                  dataRowNew.Cells["PRI_ACT"].Value       = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_REDIRECT", field4infoGet_PRI_DATA.str());
                  break;
                case 3:
                  // When PRI_DATA contains "CR", that text is removed before the lookup; e.g.
                  // "CR12" becomes the filter "MONITOR_ID=12", and the NAME found in
                  // PP4_MONITOR_FOLDERS is put into the text.
                  if (field4infoGet_PRI_DATA.str().IndexOf("CR") != -1)
                  {
                    dataRowNew.Cells["PRI_ACT"].Value       = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_MOVETOFOLDER", DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + field4infoGet_PRI_DATA.str().Replace("CR", ""), "NAME"));
                  }
                  else
                  {
                    dataRowNew.Cells["PRI_ACT"].Value       = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_MOVETOFOLDER", DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + field4infoGet_PRI_DATA.str(), "NAME"));
                  }
                  break;
                case 4:
                  // "JUNK" is checked before "SKIP", so data that contains both gets the first
                  // text.
                  if (field4infoGet_PRI_DATA.str().IndexOf("JUNK") != -1)
                  {
                    dataRowNew.Cells["PRI_ACT"].Value       = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_DELIVERTOJUNK");
                  }
                  else if (field4infoGet_PRI_DATA.str().IndexOf("SKIP") != -1)
                  {
                    dataRowNew.Cells["PRI_ACT"].Value       = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_DELIVERSTOPPROC");
                  }
                  else
                  {
                    dataRowNew.Cells["PRI_ACT"].Value       = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_DELIVER");
                  }
                  break;
              }

              // The Tag carries CAT_ID for SelectedItem, the rename seek, the delete and the
              // properties call; all of them convert it back from the Tag.
              dataRowNew.Tag                              = field4infoGet_CAT_ID.getInt();
              dataRowNew.EndEdit();

              // If several records share the ID, the last one read wins. An ID of 0 matches only a
              // record whose CAT_ID is 0.
              if (SelectedID == field4infoGet_CAT_ID.getInt())
              {
                dataRowSelected        = dataRowNew;
              }
            }
            data4Get.skip(1);
          }
          data4Get.close();

  		    gridItems.EndInit();
          gridItems.Width         += 1;
          // The selection is applied after EndInit; adding it raises SelectedRowsChanged, which
          // enables OK.
          if (dataRowSelected != null)
          {
            gridItems.SelectedRows.Clear();
            gridItems.SelectedRows.Add(dataRowSelected);
          }
        }
        Loading = false;

      }
  		catch (Exception exc)
  		{
  			frmException exceptionForm = new frmException(exc);
  			exceptionForm.ShowDialog();
  		}
	  }

    /// <summary>
    /// Compares names case-insensitively through ToUpper and skips ExcludeRow; e.g. "Spam" matches
    /// an existing "SPAM". On an exception it reports the error and returns false.
    /// </summary>
    private bool NameExistsInGrid(string Name, Xceed.Grid.DataRow ExcludeRow)
    {
      try
      {
        foreach (Xceed.Grid.DataRow dataRow in gridItems.DataRows)
        {
          if (!dataRow.Equals(ExcludeRow))
          {
            if (dataRow.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()))
            {
              return true;
            }
          }
        }
      }
      catch (Exception exc)
      {
        frmException exceptionForm = new frmException(exc, Folder.Component);
        exceptionForm.ShowDialog();
      }
      return false;
    }

    /// <summary>
    /// Selects the row under the cursor when the sender is a cell, then opens the hidden menu bar's
    /// popup at that spot in form coordinates.
    /// </summary>
    private void ShowItemContextMenu(object sender, Point pt)
    {
      try
      {
        if (sender is Xceed.Grid.DataCell)
        {
          Xceed.Grid.DataCell dataCellItemClicked    = (Xceed.Grid.DataCell)sender;
          gridItems.SelectedRows.Clear();
          gridItems.SelectedRows.Add(dataCellItemClicked.ParentRow);
          gridItems.CurrentRow                       = dataCellItemClicked.ParentRow;
          // Event points are relative to the sender, so they go to screen coordinates and then to
          // this form's client coordinates, where the menu bar is placed.
          pt                                         = dataCellItemClicked.PointToScreen(pt); 
          pt                                         = this.PointToClient(pt);
        }
        else
        {
          pt                                         = gridItems.PointToScreen(pt); 
          pt                                         = this.PointToClient(pt);
        }

        // Properties and Rename need a selection and Edit rights, Delete needs Delete rights;
        // Refresh's visibility is never changed here, so it shows in every case.
        contextMenuItemProperties.Visible            = gridItems.SelectedRows.Count > 0 && Rights.Edit;
        contextMenuItemSep1.Visible                  = gridItems.SelectedRows.Count > 0 && Rights.Edit;
        contextMenuItemRename.Visible                = gridItems.SelectedRows.Count > 0 && Rights.Edit;
        contextMenuItemDelete.Visible                = gridItems.SelectedRows.Count > 0 && Rights.Delete;
        contextMenuItemSep2.Visible                  = gridItems.SelectedRows.Count > 0 && Rights.Delete; 
 
        // The bar is reparented to the form and shrunk to zero size so that it is never seen
        // itself; only its dropped-down popup appears at the point.
        contextMenuBarItems.Parent                   = this;
        contextMenuBarItems.Dock                     = System.Windows.Forms.DockStyle.None;
        contextMenuBarItems.Left                     = 0;
        contextMenuBarItems.Top                      = 0;
        contextMenuBarItems.Width                    = 0;
        contextMenuBarItems.Height                   = 0;
        contextMenuItemParent.FitHeightToLayout      = false;
        contextMenuItemParent.FitWidthToLayout       = false;
        contextMenuItemParent.Visible                = false;

        contextMenuBarItems.Left                     = pt.X;
        contextMenuBarItems.Top                      = pt.Y;
        contextMenuItemParent.OpenDropDown();
      }
  		catch (Exception exc)
  		{
  			frmException exceptionForm = new frmException(exc);
  			exceptionForm.ShowDialog();
  		}
    }

    /// <summary>
    /// Keeps OK in step with the selection, so OK can only close the dialog with a row selected.
    /// </summary>
    private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
    {
      try
      {
        btnOK.Enabled  = gridItems.SelectedRows.Count > 0;
      }
  		catch (Exception exc)
  		{
  			frmException exceptionForm = new frmException(exc);
  			exceptionForm.ShowDialog();
  		}
    }

    /// <summary>
    /// Wired to the IMAGE, NAME and DESC cells; it accepts the dialog at once when a row is
    /// selected.
    /// </summary>
    private void celldataRowTemplate1column1_DoubleClick(object sender, System.EventArgs e)
    {
      try
      {
        if (gridItems.SelectedRows.Count > 0)
        {
          DialogResult         = DialogResult.OK;
          Close();
        }
      }
  		catch (Exception exc)
  		{
  			frmException exceptionForm = new frmException(exc);
  			exceptionForm.ShowDialog();
  		}
    }

    /// <summary>
    /// When the wizard returns true, the list is reloaded with SelectedID 0, so no row is selected
    /// afterwards.
    /// </summary>
    private void btnNew_Click(object sender, System.EventArgs e)
    {
      try
      {
        if (Folder.NewItemWizard(ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_CAPTION"),
                                  "",
                                  "",
                                  false))
       {
         FillItemList(Folder, 0);
       }
      }
  		catch (Exception exc)
  		{
  			frmException exceptionForm = (Folder != null) ? new frmException(exc, Folder.Component) : new frmException(exc);
  			exceptionForm.ShowDialog();
  		}
    }

    /// <summary>
    /// Each typed character goes to the type-ahead search over NAME; this handler has no try block,
    /// so an error here is not caught in this method.
    /// </summary>
    private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (gridSearch == null)
      {
        gridSearch = new GridSearch(gridItems, "NAME");
      }
      gridSearch.DoSearch(e.KeyChar);
    }

    /// <summary>
    /// The Apps (context menu) key opens the menu, passing the grid's Left and Top as the point
    /// instead of a mouse position.
    /// </summary>
    private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Apps)
        {
          ShowItemContextMenu(sender, new Point(gridItems.Left, gridItems.Top));
        }
      }
  		catch (Exception exc)
  		{
  			frmException exceptionForm = new frmException(exc);
  			exceptionForm.ShowDialog();
  		}
    }

    /// <summary>
    /// Wired on both the grid and the cells, so sender is either the grid or a DataCell, which
    /// ShowItemContextMenu tells apart.
    /// </summary>
    private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      try
      {
        if (e.Button == System.Windows.Forms.MouseButtons.Right) 
        {
          ShowItemContextMenu(sender, new Point(e.X, e.Y));
        }
      }
  		catch (Exception exc)
  		{
  			frmException exceptionForm = new frmException(exc);
  			exceptionForm.ShowDialog();
  		}
    }

    private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
    {
      // make sure the grid doesn't move to the next cell when the edit-text is cancelled by pressing escape
      gridItems.AllowCellNavigation        = false;   // don't automatically go to the next cell
    }

    /// <summary>
    /// Validates a renamed NAME before the edit is accepted and writes it into the table. Setting
    /// e.Cancel rejects the leave, and an early return after a database problem still lets the new
    /// value stand in the grid.
    /// </summary>
    private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
    {
      try
      {
        if (!Loading)
        {
          gridItems.AllowCellNavigation                         = false;
          Xceed.Grid.DataCell dataCellName                      = (Xceed.Grid.DataCell) sender;
          if (e.NewValue == dataCellName.Value)                                // no changes
          {
            e.Cancel = true;
            return;
          }
          // A name made only of spaces counts as empty.
          if (e.NewValue.ToString().Trim().Length == 0)                        // name is empty
          {
            MessageBox.Show(this, ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_RENAME_ITEM_NAME_NONAMESPECIFIED") , ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = true;
            return;
          }
          // Length is checked on the untrimmed text: 100 characters pass, 101 are rejected.
          if (e.NewValue.ToString().Length > 100)                                // name too long
          {
            MessageBox.Show(this, ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_RENAME_ITEM_NAME_TOOLONG") , ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = true;
            return;
          }
          // Compares case-insensitively with every other row's NAME; the edited cell is skipped by
          // comparing each row's NAME cell object with sender.
          foreach (Xceed.Grid.DataRow dataRow in gridItems.DataRows)          // see if the name exists in the grid
          {
            if (!dataRow.Cells["NAME"].Equals(sender))
            {
              if (dataRow.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
              {
                MessageBox.Show(this, ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()) , ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
              }
            }
          }

          CodeBase.Data4 data4Get             = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES"); 
          if (Folder.Component.Computer.Codebase.errorCode != 0)
          {
            frmDataError frmDataErrorView     = new frmDataError(Folder.Component.Computer.Codebase);
            frmDataErrorView.ShowDialog();
            frmDataErrorView.Dispose();
            return;
          }
          CodeBase.Field4 field4infoGet_NAME         = new CodeBase.Field4(data4Get, "NAME"); 
          // Seeks on the TAG_PK index with the CAT_ID held in the row's Tag; seek returns 0 when
          // the record is found.
          data4Get.select("TAG_PK");
          if (data4Get.seek(Convert.ToInt32(dataCellName.ParentRow.Tag)) == 0)
          {
            // The record is locked only around the assignment and unlocked right after it.
            data4Get.lockAll();
            field4infoGet_NAME.assignUnicode(e.NewValue.ToString());
            data4Get.unlock();
          }
          else
          {
            // The message uses the cell's current (old) name; the leave is not cancelled, so the
            // grid keeps the new text although no record was written.
            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", dataCellName.ParentRow.Cells["NAME"].Value.ToString()) , ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          data4Get.close();
        }
      }
  		catch (Exception exc)
  		{
  			frmException exceptionForm = new frmException(exc, Folder.Component);
  			exceptionForm.ShowDialog();
  		}
    }

    /// <summary>
    /// Opens the folder's property pages for the selected category, keyed by its Tag text, and
    /// reloads the list only when ItemProperties reports true.
    /// </summary>
    private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
    {
      try
      {
        if (gridItems.SelectedRows.Count > 0)
        {
          // GetItemPropertyPages can return null, and in that case nothing opens.
          System.Windows.Forms.Control[] controlPages          = Folder.Component.ComponentDescriptor.GetItemPropertyPages("");
          if (controlPages != null)
        	{
            bool reload                = Folder.ItemProperties(FindForm(), 
                                             controlPages,
                                              ((Xceed.Grid.DataRow) (Xceed.Grid.DataRow)gridItems.SelectedRows[0]).Tag.ToString(),
                                              ResourceUtils.GetString("PP4_CATEGORIES_PROPERTIES_CAPTION", ((Xceed.Grid.DataRow) gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString()),
                                              ResourceUtils.GetString("PP4_CATEGORIES_PROPERTIES_LBLTITLE"),
                                              ResourceUtils.GetString("PP4_CATEGORIES_PROPERTIES_LBLTITLEDESC"),
                                              "",
                                              "",
                                              false
                                              );
           if (reload)
           {
             FillItemList(Folder, 0);
           }
         }
        }
      }
  		catch (Exception exc)
  		{
  			frmException exceptionForm = new frmException(exc, Folder.Component);
  			exceptionForm.ShowDialog();
  		}
    }

    /// <summary>
    /// Rights is checked again here as well as through the menu's visibility. The NAME cell is made
    /// writable and put into edit mode, so DataCellName_LeavingEdit decides whether the new name is
    /// kept.
    /// </summary>
    private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
    {
      try
      {
        if (Rights.Edit && gridItems.SelectedRows.Count > 0)
        {
          gridItems.AllowCellNavigation                                   = true;   // allow that the grid goes to the next cell when the edit-text is accepted by hitting enter, or when leaving the current grid-cell
          Xceed.Grid.DataRow dataRow_Selected                             = (Xceed.Grid.DataRow) gridItems.SelectedRows[0];
          dataRow_Selected.Cells["NAME"].ReadOnly                         = false;
          dataRow_Selected.Cells["NAME"].EnterEdit();
        }
      }
      catch (Exception exc)
      {
        frmException exceptionForm = new frmException(exc, Folder.Component);
        exceptionForm.ShowDialog();
      }
    }

    /// <summary>
    /// After a Yes, the record is deleted by its TAG_PK key and then the row is removed from the
    /// grid; removal happens only if the delete call returned without throwing.
    /// </summary>
    private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
    {
      try
      {
        if (gridItems.SelectedRows.Count > 0 && Rights.Delete)
        {
          Xceed.Grid.DataRow dataRow_Selected                             = (Xceed.Grid.DataRow) gridItems.SelectedRows[0];
          if (MessageBox.Show(this, ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_DELETE_CONFIRM", dataRow_Selected.Cells["NAME"].Value.ToString()) , ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES", "TAG_PK", Convert.ToInt32(dataRow_Selected.Tag));
            dataRow_Selected.Remove();
          }
        }
      }
  		catch (Exception exc)
  		{
  			frmException exceptionForm = new frmException(exc, Folder.Component);
  			exceptionForm.ShowDialog();
  		}
    }

    /// <summary>
    /// Reloads the list with SelectedID 0, which clears the selection and so disables OK until the
    /// user picks a row again.
    /// </summary>
    private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
    {
      try
      {
        FillItemList(Folder, 0);
      }
      catch (Exception exc)
      {
        frmException exceptionForm = new frmException(exc, Folder.Component);
        exceptionForm.ShowDialog();
      }
    }

    /// <summary>
    /// The guard covers Enter through AcceptButton, which can reach this handler regardless of the
    /// selection.
    /// </summary>
    private void btnOK_Click(object sender, System.EventArgs e)
    {
      if (gridItems.SelectedRows.Count == 0) 
      {
        return;
      }
      DialogResult         = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Opens the help page for this dialog with the form as owner.
    /// </summary>
    private void btnHelp_Click_1(object sender, System.EventArgs e)
    {
      HelpUtils.ShowHelp(this, "SelectSpamCategory.htm");	
    }

  }
}
