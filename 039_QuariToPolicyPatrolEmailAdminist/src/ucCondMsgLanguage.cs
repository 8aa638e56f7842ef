/*
 * Lets the user pick languages for a rule condition from two side-by-side lists. Records read from
 * the PP4_LANGUAGES table go either to an "available" grid or to a "selected" grid, and buttons or
 * double-clicks move rows between them. SetData finds the folder of the languages component and
 * fills both grids from a stored pipe-separated ID string. GetData turns the selected grid back
 * into that string and a comma-separated list of names. A context menu on either grid can edit,
 * rename, duplicate, delete or refresh records directly in the table. The grid it was opened on is
 * kept in the menu bar's Tag, so the menu and rename handlers only act after ShowItemContextMenu
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using Xceed.Grid.Collections;
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;

#pragma warning disable 612

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Rule dialog page holding the two grids, the move buttons between them and a hidden menu bar
	/// that serves as their context menu.
	/// </summary>
	public class ucCondMsgLanguage : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelAvail;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colAvailName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.Column colAvailDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.GridControl gridAvailable;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.DataRow dataRowTemplate2;
		private Xceed.Grid.Column colSelName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRowTemplate2column1;
		private Xceed.Grid.Column colSelDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
		private Xceed.Grid.DataCell celldataRowTemplate2column11;
		private System.Windows.Forms.Panel panelSel;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtonsTop;
		private System.Windows.Forms.Panel panelButtonsLeft;
		private System.Windows.Forms.Panel panelButtonsRight;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Grid.GridControl gridSelected;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colSelImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell celldataRowTemplate2column12;
		private Xceed.Grid.Column colAvailImage;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Editors.WinButton btnAddOne;
		private Xceed.Editors.WinButton btnDelOne;
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems; 
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDuplicate;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private Xceed.Editors.WinPanel winPanel4;
		private System.Windows.Forms.Label lblAvail;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinPanel winPanel5;
		private System.Windows.Forms.Label lblSel;
		private System.Windows.Forms.ToolTip toolTip;

		private BaseCondition Condition = null;
		/// <summary>
		/// Parent folder of the languages component, set by SetData; FillItemList, btnNew_Click and
		/// the menu handlers all go through it, so SetData must run before any of them.
		/// </summary>
		private Utils.PP_Folder Folder = null;
		/// <summary>
		/// Created on the first key press in the matching grid, so both search helpers stay null
		/// until the user types.
		/// </summary>
		private Utils.GridSearch gridAvailableSearch = null;
		private Utils.GridSearch gridSelectedSearch = null; 
		private bool Loading = false;

		/// <summary>
		/// Builds the designer controls, then replaces their placeholder texts with localized
		/// strings; an exception is shown in a dialog instead of being thrown, so the control may
		/// come up only partly set up.
		/// </summary>
		public ucCondMsgLanguage(BaseCondition condition)
		{
			try
			{
				InitializeComponent();

				Resources.ResourceUtils.UpdateFont(this);
				// Restores a saved control size; Dispose saves it again with SaveControlSize
				// before the components are released.
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				Condition = condition;

				lblAvail.Text = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_LBLAVAILABLE");
				// The IMAGE column holds an int that this viewer uses as an index into
				// imagelistItems; FillItemList always stores 0, the first image.
				colAvailImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colAvailName.Title = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_COLNAME");
				colAvailDesc.Title = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_COLDESC");

				lblSel.Text = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_LBLSELECTED");
				colSelImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colSelName.Title = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_COLNAME");
				colSelDesc.Title = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_COLDESC");

				contextMenuItemProperties.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				contextMenuItemRename.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				contextMenuItemDelete.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				contextMenuItemDuplicate.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
				contextMenuItemRefresh.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				btnNew.Text = Resources.ResourceUtils.GetString("BTN_NEW");
				toolTip.SetToolTip(btnNew, Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_TOOLTIP_NEWITEM"));
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex);
				ex2.ShowDialog();
			}
		}
		/// <summary>
		/// Saves the current size only on an explicit dispose, and shows any failure in a dialog
		/// instead of letting it escape.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing)
				{
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex);
				ex2.ShowDialog();
			}
		}

		#region Public properties

		public override System.Drawing.Image CaptionImage
		{
			get	{	return picCaption.Image; }
		}

		public override System.Drawing.Image CategoryImage
		{
			get	{	return picCategory.Image; }
		}

		/// <summary>
		/// Fixed lower bound of 600 by 400 pixels that the hosting dialog reads through the base
		/// class.
		/// </summary>
		public override System.Drawing.Size MinimumSize
		{
			get
			{
				return new System.Drawing.Size(600, 400);
			}
		}

		#endregion Public properties

		#region Public functions

		/// <summary>
		/// If no languages component is found, nothing is loaded and Folder stays null.
		/// </summary>
		public override void SetData(Utils.PP_Folder Folder, string Data)
		{
			Utils.PP_Component Component = Folder.Component.Computer.FindComponent("PPE_LANGUAGES.DLL");
			if( Component != null )
			{
				this.Folder = Component.ParentFolder;
				// Data like "3|7" is parsed into IDs 3 and 7, which then land in the selected grid
				// while all other records go to the available grid.
				this.FillItemList(CreateSelectedIDs(Data));
			}
		}

		/// <summary>
		/// Walks the selected grid in row order; rows with Tag 3 "English" and Tag 7 "French" give
		/// Data "3|7" and Description "English,French", and an empty grid gives two empty strings.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			foreach(Xceed.Grid.DataRow row in this.gridSelected.DataRows)
			{
				if(Data.Length > 0)
				{
					Data += "|";
				}
				// Tag holds the record's LANG_ID, set in FillItemList and carried along when rows
				// move between grids.
				Data += row.Tag.ToString();

				if(Description.Length > 0)
				{
					Description += ",";
				}
				Description += row.Cells["NAME"].Value.ToString();
			}
		}

		/// <summary>
		/// Returns false when the selected grid has no rows, showing the message only when
		/// ShowMessage is true.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			if(this.gridSelected.DataRows.Count == 0)
			{
				if(ShowMessage)
				{
					System.Windows.Forms.MessageBox.Show(
						this.FindForm(), 
						Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_VALIDATION_NOOPTIONSPECIFIED"),
						Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
						MessageBoxButtons.OK, 
						MessageBoxIcon.Information);
				}
				return false;
			}

			return true;
		}

		#endregion Public functions

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgLanguage));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelAvail = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridAvailable = new Xceed.Grid.GridControl();
			this.colAvailName = new Xceed.Grid.Column();
			this.colAvailDesc = new Xceed.Grid.Column();
			this.colAvailImage = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.winPanel4 = new Xceed.Editors.WinPanel();
			this.lblAvail = new System.Windows.Forms.Label();
			this.btnNew = new Xceed.Editors.WinButton();
			this.column2 = new Xceed.Grid.Column();
			this.gridSelected = new Xceed.Grid.GridControl();
			this.colSelName = new Xceed.Grid.Column();
			this.colSelDesc = new Xceed.Grid.Column();
			this.colSelImage = new Xceed.Grid.Column();
			this.dataRowTemplate2 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column12 = new Xceed.Grid.DataCell();
			this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
			this.panelSel = new System.Windows.Forms.Panel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.winPanel5 = new Xceed.Editors.WinPanel();
			this.lblSel = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnDelOne = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnAddOne = new Xceed.Editors.WinButton();
			this.panelButtonsTop = new System.Windows.Forms.Panel();
			this.panelButtonsLeft = new System.Windows.Forms.Panel();
			this.panelButtonsRight = new System.Windows.Forms.Panel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
			this.contextMenuItemDuplicate = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDuplicate");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelAvail.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.winPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			this.panelSel.SuspendLayout();
			this.winPanel2.SuspendLayout();
			this.winPanel5.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(12, 236);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 268);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelAvail
			// 
			this.panelAvail.Controls.Add(this.winPanel1);
			this.panelAvail.Controls.Add(this.winPanel4);
			this.panelAvail.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAvail.Location = new System.Drawing.Point(0, 24);
			this.panelAvail.Name = "panelAvail";
			this.panelAvail.Size = new System.Drawing.Size(264, 316);
			this.panelAvail.TabIndex = 18;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.RaisedBorder;
			this.winPanel1.Controls.Add(this.gridAvailable);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 20);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(264, 296);
			this.winPanel1.TabIndex = 20;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2007;
			// 
			// gridAvailable
			// 
			this.gridAvailable.AllowCellNavigation = false;
			this.gridAvailable.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridAvailable.Columns.Add(this.colAvailName);
			this.gridAvailable.Columns.Add(this.colAvailDesc);
			this.gridAvailable.Columns.Add(this.colAvailImage);
			this.gridAvailable.DataRowTemplate = this.dataRowTemplate1;
			this.gridAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAvailable.FixedColumnSplitter.Visible = false;
			this.gridAvailable.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridAvailable.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridAvailable.GridLineColor = System.Drawing.Color.Transparent;
			this.gridAvailable.Location = new System.Drawing.Point(0, 0);
			this.gridAvailable.Name = "gridAvailable";
			this.gridAvailable.ReadOnly = true;
			this.gridAvailable.RowSelectorPane.Visible = false;
			this.gridAvailable.ShowFocusRectangle = false;
			this.gridAvailable.Size = new System.Drawing.Size(262, 294);
			this.gridAvailable.TabIndex = 19;
			this.gridAvailable.SelectedRowsChanged += new System.EventHandler(this.gridAvailable_SelectedRowsChanged);
			this.gridAvailable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.gridAvailable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.gridAvailable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridAvailable_KeyPress);
			// 
			// colAvailName
			// 
			this.colAvailName.VisibleIndex = 1;
			this.colAvailName.Initialize("NAME", typeof(string));
			// 
			// colAvailDesc
			// 
			this.colAvailDesc.VisibleIndex = 2;
			this.colAvailDesc.Width = 200;
			this.colAvailDesc.Initialize("DESC", typeof(string));
			// 
			// colAvailImage
			// 
			this.colAvailImage.CanBeSorted = false;
			this.colAvailImage.Title = "";
			this.colAvailImage.VisibleIndex = 0;
			this.colAvailImage.Width = 18;
			this.colAvailImage.Initialize("IMAGE", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column1.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column1.Initialize("NAME");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column11.Initialize("DESC");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column12.Initialize("IMAGE");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("DESC");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("IMAGE");
			// 
			// winPanel4
			// 
			this.winPanel4.Controls.Add(this.lblAvail);
			this.winPanel4.Controls.Add(this.btnNew);
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel4.Location = new System.Drawing.Point(0, 0);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(264, 20);
			this.winPanel4.TabIndex = 22;
			this.winPanel4.UIStyle = Xceed.UI.UIStyle.Office2007;
			// 
			// lblAvail
			// 
			this.lblAvail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAvail.Location = new System.Drawing.Point(0, 0);
			this.lblAvail.Name = "lblAvail";
			this.lblAvail.Size = new System.Drawing.Size(184, 20);
			this.lblAvail.TabIndex = 11;
			this.lblAvail.Text = "avail items:";
			this.lblAvail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(184, 0);
			this.btnNew.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(80, 20);
			this.btnNew.TabIndex = 1;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// column2
			// 
			this.column2.VisibleIndex = int.MaxValue;
			this.column2.Initialize("column2", typeof(string));
			// 
			// gridSelected
			// 
			this.gridSelected.AllowCellNavigation = false;
			this.gridSelected.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridSelected.Columns.Add(this.colSelName);
			this.gridSelected.Columns.Add(this.colSelDesc);
			this.gridSelected.Columns.Add(this.colSelImage);
			this.gridSelected.DataRowTemplate = this.dataRowTemplate2;
			this.gridSelected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSelected.FixedColumnSplitter.Visible = false;
			this.gridSelected.FixedHeaderRows.Add(this.columnManagerRow2);
			this.gridSelected.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridSelected.GridLineColor = System.Drawing.Color.Transparent;
			this.gridSelected.Location = new System.Drawing.Point(0, 0);
			this.gridSelected.Name = "gridSelected";
			this.gridSelected.ReadOnly = true;
			this.gridSelected.RowSelectorPane.Visible = false;
			this.gridSelected.ShowFocusRectangle = false;
			this.gridSelected.Size = new System.Drawing.Size(286, 294);
			this.gridSelected.TabIndex = 19;
			this.gridSelected.SelectedRowsChanged += new System.EventHandler(this.gridSelected_SelectedRowsChanged);
			this.gridSelected.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.gridSelected.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.gridSelected.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridSelected_KeyPress);
			// 
			// colSelName
			// 
			this.colSelName.VisibleIndex = 1;
			this.colSelName.Initialize("NAME", typeof(string));
			// 
			// colSelDesc
			// 
			this.colSelDesc.VisibleIndex = 2;
			this.colSelDesc.Width = 200;
			this.colSelDesc.Initialize("DESC", typeof(string));
			// 
			// colSelImage
			// 
			this.colSelImage.CanBeSorted = false;
			this.colSelImage.Title = "";
			this.colSelImage.VisibleIndex = 0;
			this.colSelImage.Width = 18;
			this.colSelImage.Initialize("IMAGE", typeof(int));
			// 
			// dataRowTemplate2
			// 
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column11);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column12);
			// 
			// celldataRowTemplate2column1
			// 
			this.celldataRowTemplate2column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate2column1.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column1.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate2column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column1.Initialize("NAME");
			// 
			// celldataRowTemplate2column11
			// 
			this.celldataRowTemplate2column11.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column11.Initialize("DESC");
			// 
			// celldataRowTemplate2column12
			// 
			this.celldataRowTemplate2column12.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column12.Initialize("IMAGE");
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.AllowColumnReorder = false;
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
			this.columnManagerRow2.Height = 16;
			// 
			// cellcolumnManagerRow2column1
			// 
			this.cellcolumnManagerRow2column1.Initialize("NAME");
			// 
			// cellcolumnManagerRow2column11
			// 
			this.cellcolumnManagerRow2column11.Initialize("DESC");
			// 
			// cellcolumnManagerRow2column12
			// 
			this.cellcolumnManagerRow2column12.Initialize("IMAGE");
			// 
			// panelSel
			// 
			this.panelSel.Controls.Add(this.winPanel2);
			this.panelSel.Controls.Add(this.winPanel5);
			this.panelSel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSel.Location = new System.Drawing.Point(332, 24);
			this.panelSel.Name = "panelSel";
			this.panelSel.Size = new System.Drawing.Size(288, 316);
			this.panelSel.TabIndex = 20;
			// 
			// winPanel2
			// 
			this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.RaisedBorder;
			this.winPanel2.Controls.Add(this.gridSelected);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(0, 20);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(288, 296);
			this.winPanel2.TabIndex = 20;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2007;
			// 
			// winPanel5
			// 
			this.winPanel5.Controls.Add(this.lblSel);
			this.winPanel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel5.Location = new System.Drawing.Point(0, 0);
			this.winPanel5.Name = "winPanel5";
			this.winPanel5.Size = new System.Drawing.Size(288, 20);
			this.winPanel5.TabIndex = 28;
			this.winPanel5.UIStyle = Xceed.UI.UIStyle.Office2007;
			// 
			// lblSel
			// 
			this.lblSel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSel.Location = new System.Drawing.Point(0, 0);
			this.lblSel.Name = "lblSel";
			this.lblSel.Size = new System.Drawing.Size(288, 20);
			this.lblSel.TabIndex = 11;
			this.lblSel.Text = "sel items:";
			this.lblSel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel7
			// 
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.TabIndex = 0;
			// 
			// panel8
			// 
			this.panel8.Location = new System.Drawing.Point(0, 0);
			this.panel8.Name = "panel8";
			this.panel8.TabIndex = 0;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnDelOne);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnAddOne);
			this.panelButtons.Controls.Add(this.panelButtonsTop);
			this.panelButtons.Controls.Add(this.panelButtonsLeft);
			this.panelButtons.Controls.Add(this.panelButtonsRight);
			this.panelButtons.Controls.Add(this.picCategory);
			this.panelButtons.Controls.Add(this.picCaption);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtons.Location = new System.Drawing.Point(264, 24);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(68, 316);
			this.panelButtons.TabIndex = 21;
			this.panelButtons.SizeChanged += new System.EventHandler(this.panelButtons_SizeChanged);
			// 
			// btnDelOne
			// 
			this.btnDelOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDelOne.Image = ((System.Drawing.Image)(resources.GetObject("btnDelOne.Image")));
			this.btnDelOne.Location = new System.Drawing.Point(4, 102);
			this.btnDelOne.Margins = new Xceed.Editors.Margins(0, 0, 1, 0);
			this.btnDelOne.Name = "btnDelOne";
			this.btnDelOne.Size = new System.Drawing.Size(60, 30);
			this.btnDelOne.TabIndex = 19;
			this.btnDelOne.UIStyle = Xceed.UI.UIStyle.Office2007;
			this.btnDelOne.Click += new System.EventHandler(this.btnDelOne_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsSep1.Location = new System.Drawing.Point(4, 98);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(60, 4);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnAddOne
			// 
			this.btnAddOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAddOne.Image = ((System.Drawing.Image)(resources.GetObject("btnAddOne.Image")));
			this.btnAddOne.Location = new System.Drawing.Point(4, 68);
			this.btnAddOne.Margins = new Xceed.Editors.Margins(0, 0, 1, 0);
			this.btnAddOne.Name = "btnAddOne";
			this.btnAddOne.Size = new System.Drawing.Size(60, 30);
			this.btnAddOne.TabIndex = 18;
			this.btnAddOne.UIStyle = Xceed.UI.UIStyle.Office2007;
			this.btnAddOne.Click += new System.EventHandler(this.btnAddOne_Click);
			// 
			// panelButtonsTop
			// 
			this.panelButtonsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop.Location = new System.Drawing.Point(4, 0);
			this.panelButtonsTop.Name = "panelButtonsTop";
			this.panelButtonsTop.Size = new System.Drawing.Size(60, 68);
			this.panelButtonsTop.TabIndex = 0;
			// 
			// panelButtonsLeft
			// 
			this.panelButtonsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonsLeft.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsLeft.Name = "panelButtonsLeft";
			this.panelButtonsLeft.Size = new System.Drawing.Size(4, 316);
			this.panelButtonsLeft.TabIndex = 2;
			// 
			// panelButtonsRight
			// 
			this.panelButtonsRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsRight.Location = new System.Drawing.Point(64, 0);
			this.panelButtonsRight.Name = "panelButtonsRight";
			this.panelButtonsRight.Size = new System.Drawing.Size(4, 316);
			this.panelButtonsRight.TabIndex = 3;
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
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					  this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(620, 24);
			this.contextMenuBarItems.TabIndex = 107;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2007;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																						this.contextMenuItemProperties,
																						this.contextMenuItemSep1,
																						this.contextMenuItemRename,
																						this.contextMenuItemDuplicate,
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
			// contextMenuItemDuplicate
			// 
			this.contextMenuItemDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDuplicate.Image")));
			this.contextMenuItemDuplicate.Text = "contextMenuItemDuplicate";
			this.contextMenuItemDuplicate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDuplicate_Click);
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
			// ucCondMsgLanguage
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelSel);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelAvail);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucCondMsgLanguage";
			this.Size = new System.Drawing.Size(620, 340);
			this.Resize += new System.EventHandler(this.ucCondMsgLanguage_Resize);
			this.panelAvail.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.winPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			this.panelSel.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.winPanel5.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Private functions

		/// <summary>
		/// Rebuilds both grids from every non-deleted record, putting a record into the selected
		/// grid when its ID is in selectedItems and into the available grid otherwise. IDs in
		/// selectedItems that have no record appear in neither grid, so the next GetData no longer
		/// contains them.
		/// </summary>
		private void FillItemList(Utils.PP_SelectedItems selectedItems)
		{
			try
			{
				Utils.PP_FolderRights rights = this.Folder.GetFolderRights();
				// New items need both view and create rights; without view rights both grids are
				// greyed and disabled and keep their current rows.
				this.btnNew.Enabled = rights.View && rights.Create;
				if( ! rights.View )
				{
					this.gridAvailable.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
					this.gridAvailable.Enabled = false;
					this.gridSelected.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
					this.gridSelected.Enabled = false;
				}
				else
				{
					// If opening the table fails, the data error is shown and the method returns
					// before the grids are cleared.
					CodeBase.Data4 d = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
					if( this.Folder.Component.Computer.Codebase.errorCode != 0 )
					{
						Utils.frmDataError ex = new Utils.frmDataError(this.Folder.Component.Computer.Codebase);
						ex.ShowDialog();
						ex.Dispose();
						return;
					}

					// Clearing first keeps a reload from duplicating rows; BeginInit and EndInit
					// wrap the whole refill.
					this.gridAvailable.DataRows.Clear();
					this.gridSelected.DataRows.Clear();
					this.gridAvailable.BeginInit();
					this.gridSelected.BeginInit();
					CodeBase.Field4 fieldID = new CodeBase.Field4(d, "LANG_ID");
					CodeBase.Field4 fieldName = new CodeBase.Field4(d, "NAME");
					CodeBase.Field4 fieldDesc = new CodeBase.Field4(d, "DESC");
					// Starts at the first record and steps one record at a time until end of file;
					// records flagged as deleted remain in the file and are skipped here.
					d.top();
					while(d.eof()==0)
					{
						if(d.deleted()==0)
						{
							Xceed.Grid.DataRow row = null;
							// GetByID returns null for an ID that is not in the selection, which
							// sends the row to the available grid.
							if(null == selectedItems.GetByID(fieldID.getInt()))
							{
								row = this.gridAvailable.DataRows.AddNew();
							}
							else
							{
								row = this.gridSelected.DataRows.AddNew();
							}
							row.Cells["IMAGE"].Value = 0;
							row.Cells["NAME"].Value = fieldName.str();
							row.Cells["DESC"].Value = fieldDesc.str();
							row.Tag = fieldID.getInt();
							// Commits the new row so its cell values and Tag are in place before
							// the next record.
							row.EndEdit();
						}
						d.skip(1);
					}
					d.close();
					this.gridAvailable.EndInit();
					this.gridSelected.EndInit();
					this.gridAvailable.Width += 1;
					this.gridSelected.Width += 1;
				}
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the context menu for a grid, a row or a cell at a point given in the sender's own
		/// coordinates.
		/// </summary>
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				Xceed.Grid.GridControl gridCurrent = this.GetActiveGrid(sender);
				// Remembers the grid so the menu handlers and the edit handlers know which grid to
				// act on.
				this.contextMenuBarItems.Tag = gridCurrent;

				// get actual mouse position (screen) and translate it to the current form
				if(sender is Xceed.Grid.DataCell)
				{
					// A click on a cell first makes its row the only selected and current row, so
					// the menu acts on the row under the mouse.
					Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell)sender;
					gridCurrent.SelectedRows.Clear();
					gridCurrent.SelectedRows.Add(cell.ParentRow);
					gridCurrent.CurrentRow = cell.ParentRow;
					// Converts to screen coordinates and back into this control's client area,
					// because the menu bar is placed as a child of this control.
					pt = cell.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				else
				{
					pt = gridCurrent.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}

				// decide which menu items can be shown (based/on selected items and active object)
				this.contextMenuItemProperties.Visible = gridCurrent.SelectedRows.Count>0;
				// On the selected grid only Properties and Refresh are offered; with no selected
				// row only Refresh remains.
				this.contextMenuItemSep1.Visible =  gridCurrent.SelectedRows.Count>0;
				this.contextMenuItemRename.Visible =  gridCurrent.SelectedRows.Count>0 && !(gridCurrent == this.gridSelected);
				this.contextMenuItemDelete.Visible =  gridCurrent.SelectedRows.Count>0 && !(gridCurrent == this.gridSelected);
				this.contextMenuItemDuplicate.Visible =  gridCurrent.SelectedRows.Count>0 && !(gridCurrent == this.gridSelected);
				this.contextMenuItemSep2.Visible =  gridCurrent.SelectedRows.Count>0 && !(gridCurrent == this.gridSelected);

				// resize context menu bar
				this.contextMenuBarItems.Parent = this;
				// The bar is shrunk to zero size and its parent item hidden, so that only the
				// opened drop-down shows at the point.
				this.contextMenuBarItems.Dock = DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				this.contextMenuItemParent.Visible = false;

				// move the context menu bar to appropriate position
				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;
				this.contextMenuItemParent.OpenDropDown();
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// Maps a grid, row or cell sender to its grid; any other sender gives null.
		/// </summary>
		private Xceed.Grid.GridControl GetActiveGrid(object sender)
		{
			if(sender is Xceed.Grid.GridControl)
			{
				return (Xceed.Grid.GridControl)sender;
			}
			else if(sender is Xceed.Grid.DataRow)
			{
				return ((Xceed.Grid.DataRow)sender).GridControl;
			}
			else if(sender is Xceed.Grid.DataCell)
			{
				return ((Xceed.Grid.DataCell)sender).GridControl;
			}
			return null;
		}

		/// <summary>
		/// Reads the IDs from the selected grid through GetData, so that a reload keeps what the
		/// user has chosen on screen even though it has not been saved.
		/// </summary>
		private Utils.PP_SelectedItems GetSelectedIDs()
		{
			Utils.PP_SelectedItems selectedItems = new Utils.PP_SelectedItems();
			string Data = "", Description = null;
			this.GetData(out Data, out Description);
			string[] arr = Data.Split("|".ToCharArray());
			int id = -1;
			foreach(string buf in arr)
			{
				if(buf.Length > 0)
				{
					try
					{
						id = System.Convert.ToInt32(buf);
						selectedItems.Add(id, "", "");
					}
					catch
					{
						// Tokens that are not whole numbers are skipped without notice.
						;
					}
				}
			}
			return selectedItems;
		}

		/// <summary>
		/// Parses a stored string such as "3||x|7" into IDs 3 and 7: empty tokens and tokens that
		/// are not numbers are skipped, and an empty string gives an empty set.
		/// </summary>
		private Utils.PP_SelectedItems CreateSelectedIDs(string Data)
		{
			Utils.PP_SelectedItems selectedItems = new Utils.PP_SelectedItems();
			string[] arr = Data.Split("|".ToCharArray());
			int id = -1;
			foreach(string buf in arr)
			{
				if(buf.Length > 0)
				{
					try
					{
						id = System.Convert.ToInt32(buf);
						selectedItems.Add(id, "", "");
					}
					catch
					{
						;
					}
				}
			}
			return selectedItems;
		}

		/// <summary>
		/// Compares names case-insensitively through ToUpper, skipping ExcludeRow; if an exception
		/// occurs it is shown and the result is false.
		/// </summary>
		private bool NameExistsInGrid(Xceed.Grid.GridControl gridCurrent, string Name, Xceed.Grid.DataRow ExcludeRow)
		{
			try
			{
				foreach(Xceed.Grid.DataRow row in gridCurrent.DataRows)
				{
					if(!row.Equals(ExcludeRow))
					{
						if(row.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()))
						{
							return true;
						}
					}
				}
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex, this.Folder.Component);
				ex2.ShowDialog();
			}
			return false;
		}
		#endregion Private functions

		#region Event handlers
		/// <summary>
		/// Keeps the move buttons near the vertical middle: a height of 316 gives a top spacer of
		/// 158 - 42 = 116.
		/// </summary>
		private void panelButtons_SizeChanged(object sender, System.EventArgs e)
		{
			this.panelButtonsTop.Height = this.panelButtons.Height / 2 - 42;
		}

		private void ucCondMsgLanguage_Resize(object sender, System.EventArgs e)
		{
			// The available panel takes half the width minus half of the button panel, and the
			// selected panel fills the rest: 620 wide with 68 for the buttons gives 310 - 34 =
			// 276.
			this.panelAvail.Width = this.Width/2 - this.panelButtons.Width/2;
		}

		private void gridAvailable_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			// The add button is enabled only while rows are selected in the available grid.
			this.btnAddOne.Enabled = (this.gridAvailable.SelectedRows.Count>0);
		}

		private void gridSelected_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			this.btnDelOne.Enabled = (this.gridSelected.SelectedRows.Count>0);
		}

		/// <summary>
		/// Also wired to double-click on available-grid cells. Each selected row is copied field by
		/// field with its Tag into the selected grid and then removed; since removing the row drops
		/// it from SelectedRows, index 0 is always the next one.
		/// </summary>
		private void btnAddOne_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.gridAvailable.BeginInit();
				this.gridSelected.BeginInit();
				while(this.gridAvailable.SelectedRows.Count>0)
				{
					Xceed.Grid.DataRow rowOrg = (Xceed.Grid.DataRow)this.gridAvailable.SelectedRows[0];
					Xceed.Grid.DataRow rowNew = this.gridSelected.DataRows.AddNew();
					foreach(Xceed.Grid.Column col in this.gridAvailable.Columns)
					{
						rowNew.Cells[col.FieldName].Value = rowOrg.Cells[col.FieldName].Value;
					}
					rowNew.Tag = rowOrg.Tag;
					rowNew.EndEdit();
					this.gridAvailable.DataRows.Remove(rowOrg);
				}
				this.gridAvailable.EndInit();
				this.gridSelected.EndInit();
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// Also wired to double-click on selected-grid cells; it reads field names from
		/// gridAvailable's columns, which are NAME, DESC and IMAGE in both grids.
		/// </summary>
		private void btnDelOne_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.gridAvailable.BeginInit();
				this.gridSelected.BeginInit();
				while(this.gridSelected.SelectedRows.Count>0)
				{
					Xceed.Grid.DataRow rowOrg = (Xceed.Grid.DataRow)this.gridSelected.SelectedRows[0];
					Xceed.Grid.DataRow rowNew = this.gridAvailable.DataRows.AddNew();
					foreach(Xceed.Grid.Column col in this.gridAvailable.Columns)
					{
						rowNew.Cells[col.FieldName].Value = rowOrg.Cells[col.FieldName].Value;
					}
					rowNew.Tag = rowOrg.Tag;
					rowNew.EndEdit();
					this.gridSelected.DataRows.Remove(rowOrg);
				}
				this.gridAvailable.EndInit();
				this.gridSelected.EndInit();
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// After the wizard adds a record, the reload keeps the current selection, and the new item
		/// lands in the available grid because its ID is not selected.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Calls GetComponent here, whereas SetData locates the component with
				// FindComponent.
				Utils.PP_Component Component = this.Folder.Component.Computer.GetComponent("PPE_LANGUAGES.DLL");
				if(Component != null)
				{
					if(Component.ParentFolder.NewItemWizard(Resources.ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_CAPTION"), 
						                                    "",
						                                    "",
						                                    false))
					{
						this.FillItemList(this.GetSelectedIDs());
					}
				}
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex);
				ex2.ShowDialog();
			}
		}

		private void gridAvailable_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if(this.gridAvailableSearch == null)
				{
					// Type-ahead search over the NAME column of this grid; any failure is ignored
					// so typing never raises an error dialog.
					this.gridAvailableSearch = new Utils.GridSearch(this.gridAvailable, "NAME");
				}
				this.gridAvailableSearch.DoSearch(e.KeyChar);
			}
			catch
			{;}
		}

		private void gridSelected_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if(this.gridSelectedSearch == null)
				{
					this.gridSelectedSearch = new Utils.GridSearch(this.gridSelected, "NAME");
				}
				this.gridSelectedSearch.DoSearch(e.KeyChar);
			}
			catch
			{;}
		}

		private void gridAvailable_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Only the Apps (context menu) key opens the menu, placed at the grid's Left and
				// Top.
				if(e.KeyCode != Keys.Apps)
				{
					return;
				}
				Xceed.Grid.GridControl gridCurrent = this.GetActiveGrid(sender);
				this.ShowItemContextMenu(sender, new Point(gridCurrent.Left, gridCurrent.Top));
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex);
				ex2.ShowDialog();
			}
		}

		private void gridAvailable_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only a right-button release opens the menu, at the mouse position.
				if(e.Button != MouseButtons.Right)
				{
					return;
				}
				this.ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// Turns cell navigation off again on the grid remembered by the menu once a rename edit
		/// has ended, undoing what the rename handler turned on.
		/// </summary>
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			if(!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
			{
				return;
			}
			Xceed.Grid.GridControl gridCurrent = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
			gridCurrent.AllowCellNavigation = false;
		}

		/// <summary>
		/// Validates a new name in order: unchanged, blank, longer than 100 characters, then
		/// already used in the same grid (case-insensitive). The first failed check cancels the
		/// change; only a name that passes every check is written to the table.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				if(this.Loading)
				{
					return;
				}
				if(!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
				{
					return;
				}

				Xceed.Grid.GridControl gridCurrent = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
				Xceed.Grid.DataCell dataCell = (Xceed.Grid.DataCell)sender;
				gridCurrent.AllowCellNavigation = false;

				// verify that there is a change
				if(e.NewValue == dataCell.Value)
				{
					e.Cancel = true;
					return;
				}

				// verify that the name is defined
				if(e.NewValue.ToString().Trim().Length == 0)
				{
					MessageBox.Show( this.FindForm(),
						Resources.ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_RENAME_ITEM_NAME_NONAMESPECIFIED"), 
						Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}
				// verify that the name is not longer than allowed
				if(e.NewValue.ToString().Length > 100)
				{
					MessageBox.Show( this.FindForm(),
						Resources.ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_RENAME_ITEM_NAME_TOOLONG"), 
						Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}
				// verify that the name does not already exist
				foreach(Xceed.Grid.DataRow row in gridCurrent.DataRows)
				{
					// Skips the cell being edited, so a row is not compared with its own name.
					if( ! row.Cells["NAME"].Equals(sender) )
					{
						if(row.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
						{
							MessageBox.Show( this.FindForm(),
								Resources.ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_RENAME_ITEM_NAME_EXISTS", 
								                                  e.NewValue.ToString()), 
								Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
							e.Cancel = true;
							return;
						}
					}
				}
				// accept the data; write it to the data file
				CodeBase.Data4 d = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
				if( this.Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					Utils.frmDataError ex = new Utils.frmDataError(this.Folder.Component.Computer.Codebase);
					ex.ShowDialog();
					ex.Dispose();
					return;
				}

				CodeBase.Field4 fieldName = new CodeBase.Field4(d, "NAME");
				// Looks the record up by the row's Tag on the TAG_PK index; a seek result of 0
				// means an exact match.
				d.select("TAG_PK");
				if(d.seek((double)Convert.ToInt32(dataCell.ParentRow.Tag)) == 0)
				{
					// The whole table is locked while the NAME field is assigned, then unlocked.
					d.lockAll();
					fieldName.assignUnicode(e.NewValue.ToString());
					d.unlock();
				}
				else
				{
					MessageBox.Show( this.FindForm(),
						Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", 
						                                  dataCell.ParentRow.Cells["NAME"].Value.ToString()), 
						Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
				d.close();
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex, this.Folder.Component);
				ex2.ShowDialog();
			}
		}
		#endregion Event handlers

		#region Event handlers - ContextMenu handlers
		/// <summary>
		/// Opens the property pages for the first selected row, passing its Tag as the item ID; a
		/// true result reloads both grids while keeping the current selection.
		/// </summary>
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
				{
					return;
				}
				Xceed.Grid.GridControl gridCurrent = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
				if(gridCurrent.SelectedRows.Count>0)
				{
					System.Windows.Forms.Control[] ctrlArr = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("");
					if(ctrlArr == null)
					{
						return;
					}
					if( this.Folder.ItemProperties(
						this.FindForm(), 
						ctrlArr,                 
						gridCurrent.SelectedRows[0].Tag.ToString(),
						Resources.ResourceUtils.GetString("PP4_LANGUAGES_PROPERTIES_CAPTION", 
						                                  ((Xceed.Grid.DataRow)gridCurrent.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString()),
						Resources.ResourceUtils.GetString("PP4_LANGUAGES_PROPERTIES_LBLTITLE"), 
						Resources.ResourceUtils.GetString("PP4_LANGUAGES_PROPERTIES_LBLTITLEDESC"),
						"",
						"",
						false) )
					{
						this.FillItemList(this.GetSelectedIDs());
					}
				}
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex, this.Folder.Component);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// Makes the NAME cell writable and enters edit mode; DataCellName_LeavingEdit saves the
		/// change and the EditLeft handler turns navigation off again.
		/// </summary>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
				{
					return;
				}
				Xceed.Grid.GridControl gridCurrent = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
				if(gridCurrent.SelectedRows.Count>0)
				{
					gridCurrent.AllowCellNavigation = true;
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridCurrent.SelectedRows[0];
					((Xceed.Grid.DataCell)row.Cells["NAME"]).ReadOnly = false;
					row.Cells["NAME"].EnterEdit();
				}
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex, this.Folder.Component);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// Copies the first selected record under a new key and a unique name, then copies its
		/// element records to the new key and reloads.
		/// </summary>
		private void contextMenuItemDuplicate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
				{
					return;
				}
				Xceed.Grid.GridControl gridCurrent = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
				if(gridCurrent.SelectedRows.Count>0)
				{
					Xceed.Grid.DataRow row1 = (Xceed.Grid.DataRow)gridCurrent.SelectedRows[0];
					int count = 1;
					// Tries the plain duplicate name first, then the alternative form with a
					// counter of 1, 2, 3 and so on until no other row in the grid has that name.
					string name = Resources.ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", row1.Cells["NAME"].Value.ToString());
					while(this.NameExistsInGrid(gridCurrent, name, row1))
					{
						name = Resources.ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME",
							                                     row1.Cells["NAME"].Value.ToString(),
						                                         count.ToString());
						count++;
					}
					Utils.ProgressFormEx progressForm = new Utils.ProgressFormEx( Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
					// The new key is taken before copying and is used for both the language record
					// and its element records.
					string NewID = Utils.DataUtils.GetNextPKEx(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES", "LANG_ID").ToString();
					// Both time stamps use the 14-digit yyyyMMddHHmmss form, and creation and
					// modification are set to the current user.
					if( Utils.DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, 
					                                    "PP4_LANGUAGES", 
					                                    "LANG_ID="+row1.Tag.ToString(),
					                                    "LANG_ID", NewID,
					                                    "NAME", name,
					                                    "C_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"),
					                                    "C_USER", this.Folder.Component.Computer.User.Username,
					                                    "LM_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"),
					                                    "LM_USER", this.Folder.Component.Computer.User.Username) )
					{
						// Copies the rows keyed by the old LANG_ID to NewID.
						Utils.DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, 
						                                "PP4_LANGUAGE_ELEMS", 
						                                "LANG_ID="+row1.Tag.ToString(),
						                                "LANG_ID", NewID);
					}
					else
					{
						// If the language record could not be copied, the progress form is closed
						// and an error is shown, and no reload follows.
						progressForm.CloseIt();
						System.Windows.Forms.MessageBox.Show(
							this.FindForm(), 
							Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write language entry"),
							Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
						return;
					}
					progressForm.CloseIt();
					this.FillItemList(this.GetSelectedIDs());
				}
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex, this.Folder.Component);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// After the user confirms, deletes the record on the TAG_PK index using the row's Tag and
		/// removes the row from the grid without reloading.
		/// </summary>
		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
				{
					return;
				}
				Xceed.Grid.GridControl gridCurrent = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
				if(gridCurrent.SelectedRows.Count>0)
				{
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridCurrent.SelectedRows[0];
					if(System.Windows.Forms.MessageBox.Show(
						this.FindForm(), 
						Resources.ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_DELETE_CONFIRM", row.Cells["NAME"].Value.ToString()),
						Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
						MessageBoxButtons.YesNo, 
						MessageBoxIcon.Question) == DialogResult.Yes)
					{
						Utils.DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES", "TAG_PK", Convert.ToInt32(row.Tag));
						row.Remove();
					}
				}
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex, this.Folder.Component);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// Reloads both grids from the table, keeping the IDs currently in the selected grid.
		/// </summary>
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				this.FillItemList(this.GetSelectedIDs());
			}
			catch(Exception ex)
			{
				Utils.frmException ex2 = new Utils.frmException(ex, this.Folder.Component);
				ex2.ShowDialog();
			}
		}
		#endregion Event handlers - ContextMenu handlers
	}
}
