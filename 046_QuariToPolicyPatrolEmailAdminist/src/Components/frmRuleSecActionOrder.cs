/*
 * Lets the user reorder a folder component's selected secondary actions and writes the new order
 * back when OK is pressed. FillActionList copies every action that is not Primary but is Selected
 * into the grid, keeping its OrderID in the hidden SORT column and the action itself in the row
 * Tag. The grid stays sorted ascending on SORT, so the move buttons reorder rows only by swapping
 * SORT values between the selected row and the neighbour that FindSortRow returns. btnOK_Click
 * then copies each row's SORT back to its action's OrderID; Cancel has no handler here, so only OK
 * changes the actions.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Utils;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Modal dialog without a control box; its window size is restored from and saved to layout
	/// settings keyed by the component descriptor name.
	/// </summary>
	public class frmRuleSecActionOrder : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelClient;
		public System.Windows.Forms.Panel panelUCClient;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colSort;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.GridControl gridItems;
		private System.Windows.Forms.Panel panelUpDown;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private Xceed.Editors.WinButton btnDown;
		private Xceed.Editors.WinButton btnUp;
		private Xceed.Editors.WinButton btnTop;
		private Xceed.Editors.WinButton btnBottom;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Folder whose component supplies the actions, the layout key and the context for every
		/// exception dialog; set once in the constructor.
		/// </summary>
		private PP_Folder Folder = null;

		#region DRAW_COMPONENT
		/// <summary>
		/// Builds the controls, localises captions and tooltips, restores the saved size and fills
		/// the grid; any failure is shown in an exception dialog instead of being thrown to the
		/// caller.
		/// </summary>
		public frmRuleSecActionOrder(PP_Folder Folder) {
			try {
				InitializeComponent();

				ResourceUtils.UpdateFont(this);

				this.Folder = Folder;
				this.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_FRMRULESECACTIONOPRDER_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_FRMRULESECACTIONOPRDER_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_FRMRULESECACTIONOPRDER_TITLEDESC");

				// Must run after Folder is assigned, since the layout key comes from it; Dispose
				// saves under the same key.
				LayoutUtils.LoadControlSizeEx(Folder.Component.ComponentDescriptor.Name, this);

				colName.Title = ResourceUtils.GetString("PP4_RULES_WIZARD_FRMRULESECACTIONOPRDER_COLNAME");
				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
				toolTip.SetToolTip(this.btnTop, ResourceUtils.GetString("PP4_RULES_WIZARD_FRMRULESECACTIONOPRDER_TOOLTIP_MOVETOTOP"));
				toolTip.SetToolTip(this.btnUp, ResourceUtils.GetString("PP4_RULES_WIZARD_FRMRULESECACTIONOPRDER_TOOLTIP_MOVEUP"));
				toolTip.SetToolTip(this.btnBottom, ResourceUtils.GetString("PP4_RULES_WIZARD_FRMRULESECACTIONOPRDER_TOOLTIP_MOVETOBOTTOM"));
				toolTip.SetToolTip(this.btnDown, ResourceUtils.GetString("PP4_RULES_WIZARD_FRMRULESECACTIONOPRDER_TOOLTIP_MOVEDOWN"));

				FillActionList();
			} catch(Exception exp) {
				frmException f = new frmException(exp, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Saves the current size before the components are released, and only on explicit
		/// disposal.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			try {
				if( disposing )	{
					LayoutUtils.SaveControlSizeEx(Folder.Component.ComponentDescriptor.Name, this);
					if(components != null) components.Dispose();
				}
				base.Dispose( disposing );
			} catch(Exception exp) {
				frmException e = new frmException(exp, Folder.Component);
				e.ShowDialog();
			}
		}

		#region Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRuleSecActionOrder));
      this.components = new System.ComponentModel.Container();
      this.panelClient = new System.Windows.Forms.Panel();
      this.panelUCClient = new System.Windows.Forms.Panel();
      this.winPanel1 = new Xceed.Editors.WinPanel();
      this.gridItems = new Xceed.Grid.GridControl();
      this.colSort = new Xceed.Grid.Column();
      this.colName = new Xceed.Grid.Column();
      this.dataRowTemplate1 = new Xceed.Grid.DataRow();
      this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
      this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
      this.panelUpDown = new System.Windows.Forms.Panel();
      this.btnDown = new Xceed.Editors.WinButton();
      this.btnUp = new Xceed.Editors.WinButton();
      this.btnTop = new Xceed.Editors.WinButton();
      this.btnBottom = new Xceed.Editors.WinButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panelButtons = new Xceed.Editors.WinPanel();
      this.btnOK = new Xceed.Editors.WinButton();
      this.panelButtonsSep1 = new System.Windows.Forms.Panel();
      this.btnCancel = new Xceed.Editors.WinButton();
      this.btnHelp = new Xceed.Editors.WinButton();
      this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
      this.panelButtonsTop2 = new System.Windows.Forms.Panel();
      this.panelDesc = new System.Windows.Forms.Panel();
      this.lblTitleDesc = new System.Windows.Forms.Label();
      this.lblTitle = new System.Windows.Forms.Label();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelCaption_sep2 = new System.Windows.Forms.Panel();
      this.panelCaption_sep1 = new System.Windows.Forms.Panel();
      this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
      this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
      this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.panelClient.SuspendLayout();
      this.panelUCClient.SuspendLayout();
      this.winPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
      this.panelUpDown.SuspendLayout();
      this.panelButtons.SuspendLayout();
      this.panelDesc.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
      this.SuspendLayout();
      // 
      // panelClient
      // 
      this.panelClient.Controls.Add(this.panelUCClient);
      this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelClient.DockPadding.Left = 10;
      this.panelClient.DockPadding.Right = 10;
      this.panelClient.DockPadding.Top = 10;
      this.panelClient.Location = new System.Drawing.Point(0, 40);
      this.panelClient.Name = "panelClient";
      this.panelClient.Size = new System.Drawing.Size(532, 207);
      this.panelClient.TabIndex = 5;
      // 
      // panelUCClient
      // 
      this.panelUCClient.Controls.Add(this.winPanel1);
      this.panelUCClient.Controls.Add(this.panelUpDown);
      this.panelUCClient.Controls.Add(this.panel2);
      this.panelUCClient.Controls.Add(this.panelButtons);
      this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelUCClient.Location = new System.Drawing.Point(10, 10);
      this.panelUCClient.Name = "panelUCClient";
      this.panelUCClient.Size = new System.Drawing.Size(512, 197);
      this.panelUCClient.TabIndex = 0;
      // 
      // winPanel1
      // 
      this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
      this.winPanel1.Controls.Add(this.gridItems);
      this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel1.Location = new System.Drawing.Point(0, 0);
      this.winPanel1.Name = "winPanel1";
      this.winPanel1.Size = new System.Drawing.Size(480, 164);
      this.winPanel1.TabIndex = 103;
      this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // gridItems
      // 
      this.gridItems.AllowCellNavigation = false;
      this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.gridItems.Columns.Add(this.colSort);
      this.gridItems.Columns.Add(this.colName);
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
      this.gridItems.Size = new System.Drawing.Size(478, 162);
      this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
                                                                      this.colSort});
      this.gridItems.TabIndex = 0;
      this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
      this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
      // 
      // colSort
      // 
      this.colSort.SortDirection = Xceed.Grid.SortDirection.Ascending;
      this.colSort.Title = "";
      this.colSort.Visible = false;
      this.colSort.VisibleIndex = 0;
      this.colSort.Width = 30;
      this.colSort.Initialize("SORT", typeof(int));
      // 
      // colName
      // 
      this.colName.CanBeSorted = false;
      this.colName.VisibleIndex = 1;
      this.colName.Width = 400;
      this.colName.Initialize("NAME", typeof(string));
      // 
      // dataRowTemplate1
      // 
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
      // 
      // celldataRowTemplate1column11
      // 
      this.celldataRowTemplate1column11.Initialize("SORT");
      // 
      // celldataRowTemplate1column12
      // 
      this.celldataRowTemplate1column12.Initialize("NAME");
      // 
      // columnManagerRow1
      // 
      this.columnManagerRow1.AllowColumnReorder = false;
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
      this.columnManagerRow1.Height = 16;
      // 
      // cellcolumnManagerRow1column11
      // 
      this.cellcolumnManagerRow1column11.Initialize("SORT");
      // 
      // cellcolumnManagerRow1column12
      // 
      this.cellcolumnManagerRow1column12.Initialize("NAME");
      // 
      // panelUpDown
      // 
      this.panelUpDown.Controls.Add(this.btnDown);
      this.panelUpDown.Controls.Add(this.btnUp);
      this.panelUpDown.Controls.Add(this.btnTop);
      this.panelUpDown.Controls.Add(this.btnBottom);
      this.panelUpDown.Controls.Add(this.panel1);
      this.panelUpDown.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelUpDown.Location = new System.Drawing.Point(480, 0);
      this.panelUpDown.Name = "panelUpDown";
      this.panelUpDown.Size = new System.Drawing.Size(32, 164);
      this.panelUpDown.TabIndex = 1;
      // 
      // btnDown
      // 
      this.btnDown.CanSelect = false;
      this.btnDown.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
      this.btnDown.Location = new System.Drawing.Point(4, 100);
      this.btnDown.Name = "btnDown";
      this.btnDown.Size = new System.Drawing.Size(28, 32);
      this.btnDown.TabIndex = 10;
      this.btnDown.UIStyle = Xceed.UI.UIStyle.Office2003;
      this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
      // 
      // btnUp
      // 
      this.btnUp.CanSelect = false;
      this.btnUp.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
      this.btnUp.Location = new System.Drawing.Point(4, 32);
      this.btnUp.Name = "btnUp";
      this.btnUp.Size = new System.Drawing.Size(28, 32);
      this.btnUp.TabIndex = 9;
      this.btnUp.UIStyle = Xceed.UI.UIStyle.Office2003;
      this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
      // 
      // btnTop
      // 
      this.btnTop.CanSelect = false;
      this.btnTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnTop.Image = ((System.Drawing.Image)(resources.GetObject("btnTop.Image")));
      this.btnTop.Location = new System.Drawing.Point(4, 0);
      this.btnTop.Name = "btnTop";
      this.btnTop.Size = new System.Drawing.Size(28, 32);
      this.btnTop.TabIndex = 11;
      this.btnTop.UIStyle = Xceed.UI.UIStyle.Office2003;
      this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
      // 
      // btnBottom
      // 
      this.btnBottom.CanSelect = false;
      this.btnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.btnBottom.Image = ((System.Drawing.Image)(resources.GetObject("btnBottom.Image")));
      this.btnBottom.Location = new System.Drawing.Point(4, 132);
      this.btnBottom.Name = "btnBottom";
      this.btnBottom.Size = new System.Drawing.Size(28, 32);
      this.btnBottom.TabIndex = 12;
      this.btnBottom.UIStyle = Xceed.UI.UIStyle.Office2003;
      this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
      // 
      // panel1
      // 
      this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(4, 164);
      this.panel1.TabIndex = 4;
      // 
      // panel2
      // 
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 164);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(512, 4);
      this.panel2.TabIndex = 2;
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
      this.panelButtons.Location = new System.Drawing.Point(0, 168);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(512, 29);
      this.panelButtons.TabIndex = 102;
      this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnOK.Location = new System.Drawing.Point(324, 5);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(92, 24);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "BTN_OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // panelButtonsSep1
      // 
      this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelButtonsSep1.Location = new System.Drawing.Point(416, 5);
      this.panelButtonsSep1.Name = "panelButtonsSep1";
      this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
      this.panelButtonsSep1.TabIndex = 4;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCancel.Location = new System.Drawing.Point(420, 5);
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
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // panelButtonsTop1
      // 
      this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
      this.panelButtonsTop1.Name = "panelButtonsTop1";
      this.panelButtonsTop1.Size = new System.Drawing.Size(512, 4);
      this.panelButtonsTop1.TabIndex = 0;
      // 
      // panelButtonsTop2
      // 
      this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
      this.panelButtonsTop2.Name = "panelButtonsTop2";
      this.panelButtonsTop2.Size = new System.Drawing.Size(512, 1);
      this.panelButtonsTop2.TabIndex = 1;
      // 
      // panelDesc
      // 
      this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
      this.panelDesc.Controls.Add(this.lblTitleDesc);
      this.panelDesc.Controls.Add(this.lblTitle);
      this.panelDesc.Controls.Add(this.picCaption);
      this.panelDesc.Controls.Add(this.panelCaption_sep2);
      this.panelDesc.Controls.Add(this.panelCaption_sep1);
      this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelDesc.Location = new System.Drawing.Point(0, 0);
      this.panelDesc.Name = "panelDesc";
      this.panelDesc.Size = new System.Drawing.Size(532, 40);
      this.panelDesc.TabIndex = 6;
      // 
      // lblTitleDesc
      // 
      this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
      this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
      this.lblTitleDesc.Name = "lblTitleDesc";
      this.lblTitleDesc.Size = new System.Drawing.Size(500, 16);
      this.lblTitleDesc.TabIndex = 10;
      this.lblTitleDesc.Text = "[description]";
      // 
      // lblTitle
      // 
      this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblTitle.ForeColor = System.Drawing.Color.White;
      this.lblTitle.Location = new System.Drawing.Point(32, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(500, 20);
      this.lblTitle.TabIndex = 11;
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
      // panelCaption_sep2
      // 
      this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelCaption_sep2.Location = new System.Drawing.Point(0, 38);
      this.panelCaption_sep2.Name = "panelCaption_sep2";
      this.panelCaption_sep2.Size = new System.Drawing.Size(532, 1);
      this.panelCaption_sep2.TabIndex = 2;
      // 
      // panelCaption_sep1
      // 
      this.panelCaption_sep1.BackColor = System.Drawing.Color.White;
      this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelCaption_sep1.Location = new System.Drawing.Point(0, 39);
      this.panelCaption_sep1.Name = "panelCaption_sep1";
      this.panelCaption_sep1.Size = new System.Drawing.Size(532, 1);
      this.panelCaption_sep1.TabIndex = 3;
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
      // frmRuleSecActionOrder
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
      this.BackColor = System.Drawing.SystemColors.Window;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(532, 262);
      this.ControlBox = false;
      this.Controls.Add(this.panelClient);
      this.Controls.Add(this.panelDesc);
      this.DockPadding.Bottom = 15;
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(540, 270);
      this.Name = "frmRuleSecActionOrder";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "action ordering";
      this.panelClient.ResumeLayout(false);
      this.panelUCClient.ResumeLayout(false);
      this.winPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
      this.panelUpDown.ResumeLayout(false);
      this.panelButtons.ResumeLayout(false);
      this.panelDesc.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
      this.ResumeLayout(false);

    }
		#endregion
		#endregion

		#region EVENT_HANDLER
		/// <summary>
		/// Runs before the form closes with DialogResult.OK. Because moves only swap SORT values,
		/// the OrderIDs written here are the ones read in FillActionList, redistributed among the
		/// same actions; for example, actions holding 10, 20 and 30, with the last moved to the
		/// top, end up with 20, 30 and 10.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e) {
			try {
				foreach(DataRow row in gridItems.DataRows) {
					BaseAction action = row.Tag as BaseAction;
					action.OrderID = Convert.ToInt32(row.Cells["SORT"].Value);
				}
			} catch (Exception exp) {
				frmException f = new frmException(exp, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Move buttons are enabled only while a row is selected; SelectionMode One allows at most
		/// one.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try {
				this.btnTop.Enabled = this.gridItems.SelectedRows.Count > 0;
				this.btnUp.Enabled = this.gridItems.SelectedRows.Count > 0;
				this.btnBottom.Enabled = this.gridItems.SelectedRows.Count > 0;
				this.btnDown.Enabled = this.gridItems.SelectedRows.Count > 0;
			} catch (Exception exp) {
				frmException f = new frmException(exp, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Swaps SORT with the row holding the next smaller value, which the ascending sort shows
		/// directly above; at the top FindSortRow returns null and nothing changes. The moved row
		/// is then scrolled into view and made current.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			try {
				if(this.gridItems.SelectedRows.Count > 0)	{
					DataRow sel = (DataRow)this.gridItems.SelectedRows[0];
					DataRow sort = FindSortRow(Convert.ToInt32(sel.Cells["SORT"].Value), true);
					if(sort != null) {
						object o = sort.Cells["SORT"].Value;
						sort.Cells["SORT"].Value = sel.Cells["SORT"].Value;
						sel.Cells["SORT"].Value = o;
						sel.BringIntoView();
						this.gridItems.CurrentRow = sel;
					}
				}
			} catch (Exception exp) {
				frmException f = new frmException(exp, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Mirror of btnUp_Click: swaps with the next larger SORT value, the row shown directly
		/// below.
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			try {
				if(this.gridItems.SelectedRows.Count > 0)	{
					DataRow sel = (DataRow)this.gridItems.SelectedRows[0];
					DataRow sort = FindSortRow(Convert.ToInt32(sel.Cells["SORT"].Value), false);
					if(sort != null) {
						object o = sort.Cells["SORT"].Value;
						sort.Cells["SORT"].Value = sel.Cells["SORT"].Value;
						sel.Cells["SORT"].Value = o;
						sel.BringIntoView();
						this.gridItems.CurrentRow = sel;
					}
				}
			} catch (Exception exp) {
				frmException f = new frmException(exp, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Repeats the single-step upward swap until no smaller SORT value remains, so the row
		/// reaches the top while each row it passes moves down one place. Example: SORT 1, 3 and 7
		/// with 7 selected; it swaps to 3, then to 1, leaving the other two rows at 3 and 7.
		/// </summary>
		private void btnTop_Click(object sender, System.EventArgs e)
		{
			try {
				if(this.gridItems.SelectedRows.Count > 0)	{
					DataRow sel = (DataRow)this.gridItems.SelectedRows[0];
					DataRow sort = FindSortRow(Convert.ToInt32(sel.Cells["SORT"].Value), true);
					if(sort != null) {
						do {
							object o = sort.Cells["SORT"].Value;
							sort.Cells["SORT"].Value = sel.Cells["SORT"].Value;
							sel.BeginEdit();
							sel.Cells["SORT"].Value = o;
							sel.EndEdit();
							// Searching from the new value walks one neighbour further on each
							// pass; a row with an equal SORT value is never strictly smaller, so
							// the loop stops there.
							sort = FindSortRow(Convert.ToInt32(sel.Cells["SORT"].Value), true);
						} while (sort != null);
						sel.BringIntoView();
						this.gridItems.CurrentRow = sel;
					}
				}
			} catch (Exception exp) {
				frmException f = new frmException(exp, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Mirror of btnTop_Click: keeps swapping with the next larger value until the row holds
		/// the largest SORT.
		/// </summary>
		private void btnBottom_Click(object sender, System.EventArgs e)
		{
			try {
				if(this.gridItems.SelectedRows.Count > 0)	{
					DataRow sel = (DataRow)this.gridItems.SelectedRows[0];
					DataRow sort = FindSortRow(Convert.ToInt32(sel.Cells["SORT"].Value), false);
					if(sort != null) {
						do {
							object o = sort.Cells["SORT"].Value;
							sort.Cells["SORT"].Value = sel.Cells["SORT"].Value;
							sel.BeginEdit();
							sel.Cells["SORT"].Value = o;
							sel.EndEdit();
							sort = FindSortRow(Convert.ToInt32(sel.Cells["SORT"].Value), false);
						} while (sort != null);
						sel.BringIntoView();
						this.gridItems.CurrentRow = sel;
					}
				}
			} catch (Exception exp) {
				frmException f = new frmException(exp, Folder.Component);
				f.ShowDialog();
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			HelpUtils.ShowHelp(this, "SecondaryActionOrdering.htm");		
		}
		#endregion
		#region /// PRIVATE METHODS ///
		/// <summary>
		/// Only non-primary, selected actions are listed, so only their OrderIDs can change; each
		/// row's Tag holds the action for btnOK_Click.
		/// </summary>
		private void FillActionList() {
			try {
				foreach(BaseAction action in Folder.Component.Computer.Actions) {
					if(!action.Primary && action.Selected) {
						DataRow row = this.gridItems.DataRows.AddNew();
						row.Cells["SORT"].Value = action.OrderID;
						row.Cells["NAME"].Value = action.Name;
						row.Tag = action;
						// Commits the row begun by AddNew once its cells and Tag are set.
						row.EndEdit();
					}
				}
				// Starts with nothing selected, so no move applies until the user picks a row.
				this.gridItems.SelectedRows.Clear();
			} catch (Exception exp) {
				frmException f = new frmException(exp, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Returns the row whose SORT is the closest value strictly below SortID when FindSmaller
		/// is true, or strictly above it otherwise, or null when there is none or an error was
		/// shown. Example: values 2, 5 and 9 with SortID 5 give the row with 2 when smaller and the
		/// row with 9 when larger. It scans every row, so the result does not depend on display
		/// order.
		/// </summary>
		private Xceed.Grid.DataRow FindSortRow(int SortID, bool FindSmaller) {
			Xceed.Grid.DataRow foundRow = null;
			try {
				if(FindSmaller) {
					foreach(Xceed.Grid.DataRow row in this.gridItems.DataRows) {
						if(SortID > Convert.ToInt32(row.Cells["SORT"].Value)) {
							if(foundRow != null) {
								if(Convert.ToInt32(row.Cells["SORT"].Value) > Convert.ToInt32(foundRow.Cells["SORT"].Value)) {
									foundRow = row;
								}
							} else {
								foundRow = row;
							}
						}
					}
				} else {
					foreach(Xceed.Grid.DataRow row in this.gridItems.DataRows) {
						if(SortID < Convert.ToInt32(row.Cells["SORT"].Value)) {
							if(foundRow != null) {
								if(Convert.ToInt32(row.Cells["SORT"].Value) < Convert.ToInt32(foundRow.Cells["SORT"].Value)) {
									foundRow = row;
								}
							} else {
								foundRow = row;
							}
						}
					}
				}
			} catch (Exception exp) {
				frmException f = new frmException(exp, Folder.Component);
				f.ShowDialog();
			}
			return foundRow;
		}
		#endregion
	}
}
