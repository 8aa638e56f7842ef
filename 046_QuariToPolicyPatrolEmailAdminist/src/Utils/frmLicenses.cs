/*
 * Shows, adds and removes the license serials stored in the PP4_LICENSES CodeBase table of one
 * PP_Computer, and recomputes that computer's license state when the dialog is closed. FillList
 * reads the table through FillLicenseList into the Licenses buffer. It then validates each serial
 * with Validator and adds one grid row per serial. The Add and Remove handlers write to the table
 * first and then call FillList again, so the grid always reflects the stored table. btnClose_Click
 * reads the table again and validates it as a whole with ValidatorClass.AnyValidLicense. It writes
 * the result into the PP_Computer and sets the ForceLicenseCheck registry value. Every handler
 * catches its own exceptions and shows them in frmException.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Reflection;
	using System.Windows.Forms;
	using Xceed.Grid;
	using Xceed.Grid.Editors;
	using Xceed.Grid.Viewers;
	using Xceed.Utils.Collections;
	using Xceed.UI;
	using Xceed.Editors;
	using PPE_LicVerLib;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	/// <summary>
	/// Summary description for frmLicenses.
	/// </summary>
	public class frmLicenses : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelBottom_sep4;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		/// <summary>
		/// Grid columns and cells are keyed by the names IMAGE, SERIAL, PRODUCT, TYPE, USER_COUNT
		/// and EXPIRES, which FillList uses to fill each row; rows are read-only and only one can
		/// be selected.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colSerial;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colProduct;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colUserCount;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.Column colExpires;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinButton btnClose;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnAdd;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnRemove;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinPanel winPanel3;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Grid.Editors.TextEditor textEditor5;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;

		// variables
		private PP_Computer Computer = null;
		/// <summary>
		/// Serial strings with hyphens stripped, cleared and refilled by FillLicenseList on every
		/// FillList call; only FillList reads it.
		/// </summary>
		private System.Collections.ArrayList Licenses = null;
		/// <summary>
		/// Set to true by a successful add, or by a confirmed remove even when no matching record
		/// is found; callers read it through HasChanged.
		/// </summary>
		private bool bHasChanged = false;

		/// <summary>
		/// Sets up fonts, saved sizes and localized texts but loads no rows; the grid stays empty
		/// until FillList is called.
		/// </summary>
		public frmLicenses(PP_Computer Computer)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// fonts
				ResourceUtils.UpdateFont(this);

				// Control Sizes
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// vars
				this.Computer = Computer;
				// Created here so FillLicenseList can Clear it without a null check.
				this.Licenses = new ArrayList();

				// caption
				this.Text = ResourceUtils.GetString("FRM_LICENSES_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("FRM_LICENSES_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("FRM_LICENSES_TITLEDESC");

				// grid
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				// Column titles come from resources, replacing the designer placeholders.
				colSerial.Title = ResourceUtils.GetString("FRM_LICENSES_COLSERIAL");
				colProduct.Title = ResourceUtils.GetString("FRM_LICENSES_COLPRODUCT");
				colType.Title = ResourceUtils.GetString("FRM_LICENSES_COLTYPE");
				colUserCount.Title = ResourceUtils.GetString("FRM_LICENSES_COLUSERS");
				colExpires.Title = ResourceUtils.GetString("FRM_LICENSES_COLEXPIRES");

				// buttons
				btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
				btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");
				// The close button is labelled with the OK string even though its DialogResult is
				// Cancel, and the form uses it as both AcceptButton and CancelButton.
				btnClose.Text = ResourceUtils.GetString("BTN_OK");
				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");			
			}
			catch (Exception exc)
			{
				// An exception here leaves the form partly initialized; the error dialog is shown
				// and construction still completes.
				frmException frm = new frmException(exc, this.Computer);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Saves the current control size before the components are disposed, so the next instance
		/// can restore it in the constructor through LoadControlSize.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Control Sizes
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception exc)
			{
				frmException frm = new frmException(exc, Computer);
				frm.ShowDialog();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLicenses));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.winPanel3 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colSerial = new Xceed.Grid.Column();
			this.colProduct = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.colUserCount = new Xceed.Grid.Column();
			this.colExpires = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnAdd = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnRemove = new Xceed.Editors.WinButton();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.panelBottom_sep4 = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.btnClose = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor5 = new Xceed.Grid.Editors.TextEditor();
			this.panelTop.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.winPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblTitleDesc);
			this.panelTop.Controls.Add(this.lblTitle);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Controls.Add(this.panelCaption_sep1);
			this.panelTop.Controls.Add(this.panelCaption_sep2);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(776, 40);
			this.panelTop.TabIndex = 3;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(744, 16);
			this.lblTitleDesc.TabIndex = 36;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(744, 20);
			this.lblTitle.TabIndex = 37;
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
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(776, 1);
			this.panelCaption_sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(776, 1);
			this.panelCaption_sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.winPanel3);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Controls.Add(this.panelBottom_sep4);
			this.panelClient.Controls.Add(this.winPanel1);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(776, 218);
			this.panelClient.TabIndex = 4;
			// 
			// winPanel3
			// 
			this.winPanel3.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.winPanel3.Controls.Add(this.gridItems);
			this.winPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel3.Location = new System.Drawing.Point(10, 10);
			this.winPanel3.Name = "winPanel3";
			this.winPanel3.Size = new System.Drawing.Size(756, 142);
			this.winPanel3.TabIndex = 107;
			this.winPanel3.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colSerial);
			this.gridItems.Columns.Add(this.colProduct);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colUserCount);
			this.gridItems.Columns.Add(this.colExpires);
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
			this.gridItems.Size = new System.Drawing.Size(754, 140);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			   this.colProduct});
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.System;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colSerial
			// 
			this.colSerial.CanBeSorted = false;
			this.colSerial.VisibleIndex = 1;
			this.colSerial.Width = 200;
			this.colSerial.Initialize("SERIAL", typeof(string));
			// 
			// colProduct
			// 
			this.colProduct.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colProduct.VisibleIndex = 2;
			this.colProduct.Width = 200;
			this.colProduct.Initialize("PRODUCT", typeof(string));
			// 
			// colType
			// 
			this.colType.VisibleIndex = 3;
			this.colType.Initialize("TYPE", typeof(string));
			// 
			// colUserCount
			// 
			this.colUserCount.VisibleIndex = 4;
			this.colUserCount.Initialize("USER_COUNT", typeof(string));
			// 
			// colExpires
			// 
			this.colExpires.VisibleIndex = 5;
			this.colExpires.Initialize("EXPIRES", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.Initialize("SERIAL");
			this.celldataRowTemplate1column12.Initialize("PRODUCT");
			this.celldataRowTemplate1column13.Initialize("TYPE");
			this.celldataRowTemplate1column14.Initialize("USER_COUNT");
			this.celldataRowTemplate1column15.Initialize("EXPIRES");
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
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("SERIAL");
			this.cellcolumnManagerRow1column12.Initialize("PRODUCT");
			this.cellcolumnManagerRow1column13.Initialize("TYPE");
			this.cellcolumnManagerRow1column14.Initialize("USER_COUNT");
			this.cellcolumnManagerRow1column15.Initialize("EXPIRES");
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnAdd);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnRemove);
			this.panelButtons.Controls.Add(this.winPanel2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 152);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(756, 29);
			this.panelButtons.TabIndex = 103;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAdd.Location = new System.Drawing.Point(568, 4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(100, 25);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "BTN_ADD";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(660, 4);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 25);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnRemove
			// 
			this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemove.Location = new System.Drawing.Point(664, 4);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(100, 25);
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "BTN_REMOVE";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(0, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(756, 4);
			this.winPanel2.TabIndex = 0;
			// 
			// panelBottom_sep4
			// 
			this.panelBottom_sep4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom_sep4.Location = new System.Drawing.Point(10, 181);
			this.panelBottom_sep4.Name = "panelBottom_sep4";
			this.panelBottom_sep4.Size = new System.Drawing.Size(756, 8);
			this.panelBottom_sep4.TabIndex = 23;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.btnClose);
			this.winPanel1.Controls.Add(this.btnHelp);
			this.winPanel1.Controls.Add(this.panelButtonsTop1);
			this.winPanel1.Controls.Add(this.panelButtonsTop2);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.winPanel1.Location = new System.Drawing.Point(10, 189);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(756, 29);
			this.winPanel1.TabIndex = 102;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnClose.Location = new System.Drawing.Point(664, 5);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(92, 24);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "BTN_CLOSE";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
			this.panelButtonsTop1.Size = new System.Drawing.Size(756, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(756, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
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
			// frmLicenses
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(776, 273);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelTop);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "frmLicenses";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_LICENSES_CAPTION";
			this.panelTop.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.winPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Defines

		private void FillList()
		{
			// Uses this form as the progress window's parent; called after Add and Remove.
			FillList(this);
		}

		/// <summary>
		/// Clears the grid, reloads serials from the table, and validates each one by its index in
		/// a LicenseList built from the same serials. For each serial it adds a row showing its
		/// validity, product, type, user count and expiry. ParentForm only owns the progress
		/// window.
		/// </summary>
		public void FillList(Form ParentForm)
		{
			try
			{
				ProgressFormEx ProgressForm = new ProgressFormEx(ParentForm, ResourceUtils.GetString("FRM_LICENSES_PROGRESS_READINGLICENSES"), false);
				this.gridItems.DataRows.Clear();

				// fill licenselist
				FillLicenseList();

				// The LicenseList holds the serials in the same order as Licenses, so index i
				// below refers to the same serial in both.
				LicenseList licList = new LicenseList();
				foreach (string strLic in Licenses)
				{
					licList.Add(strLic);
				}

				// validate licence list
				Validator lv = new Validator();
				// The index is a short because Validate takes a short position.
				for (short i = 0; i < licList.Count; i++)
				{
					// validate license
					bool bValid = false;
					// These defaults apply when Validate throws. An empty product falls to the
					// unknown-product text, and type -1 matches no case below, leaving TYPE,
					// USER_COUNT and EXPIRES empty.
					string strProduct = "";
					short iType = -1;
					int iUserCount = 0;
					string strExpires = "";
					try
					{
						bool bEvalForProd = false;
						bool bEvalForProdUsers = false;
						bool bDemoProd = false;
						bool bDemoProdUsers = false;
						bool bAdditional = false;
						lv.Validate(licList, i, ref bValid, ref strProduct, ref iType, ref iUserCount, ref strExpires, ref bEvalForProd, ref bEvalForProdUsers, ref bDemoProd, ref bDemoProdUsers, ref bAdditional);
					}
					catch
					{
						bValid = false;
					}

					DataRow row = gridItems.DataRows.AddNew();
					// Tag keeps the unformatted serial; btnRemove_Click uses it in its delete
					// query, while the SERIAL cell holds the formatted display text.
					row.Tag = licList.get_Serial(i);
					// Image index 0 in imagelistItems marks a valid license and 1 an invalid one,
					// including any serial whose validation threw.
					row.Cells["IMAGE"].Value = (bValid) ? 0 : 1;
					row.Cells["SERIAL"].Value = MiscUtils.FormatSerialNumber(licList.get_Serial(i));
					// Maps the product code returned by Validate to a localized product name; an
					// unlisted code shows the unknown text.
					switch (strProduct)
					{
						case "PPA":
							row.Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_POLICYPATROLARCHIVER");
							break;
						case "PPD":
							row.Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_POLICYPATROLDISCLAIMERS");
							break;
						case "PPS":
							row.Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_POLICYPATROLANTISPAM");
							break;
						case "PPZ":
							row.Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_POLICYPATROLZIP");
							break;
						case "PPE":
							row.Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_POLICYPATROLENTERPRISE");
							break;
						case "PDA":
							row.Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_POLICYPATROLARCHIVEANDDDISCLAIMERS");
							break;
						case "PDS":
							row.Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_POLICYPATROLDISCLAIMERSANDANTISPAM");
							break;
						default:
							row.Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_UNKNOWN");
							break;
					}
					// Type 0 is shown as evaluation, 1 as production, 2 as additional users, 3 as
					// not for resale and 4 as promotion; only 0 and 4 show an expiry date.
					switch (iType)
					{
						case 0:
							row.Cells["TYPE"].Value = ResourceUtils.GetString("FRM_LICENSES_LICTYPE_EVALUATION");
							// Evaluation rows always show unlimited users, whatever iUserCount
							// holds.
							row.Cells["USER_COUNT"].Value = ResourceUtils.GetString("FRM_LICENSES_UNLIMITEDUSERS");
							row.Cells["EXPIRES"].Value = strExpires;
							break;
						case 1:
							row.Cells["TYPE"].Value = ResourceUtils.GetString("FRM_LICENSES_LICTYPE_PRODUCTION");
							// A user count of -1 means unlimited; for example, 25 is shown as
							// "25", while -1 is shown as the unlimited-users text.
							row.Cells["USER_COUNT"].Value = (iUserCount != -1) ? iUserCount.ToString() : ResourceUtils.GetString("FRM_LICENSES_UNLIMITEDUSERS");
							row.Cells["EXPIRES"].Value = ResourceUtils.GetString("FRM_LICENSES_LICENSENEVEREXPIRE");
							break;
						case 2:
							row.Cells["TYPE"].Value = ResourceUtils.GetString("FRM_LICENSES_LICTYPE_ADDITIONALUSERS");
							row.Cells["USER_COUNT"].Value = (iUserCount != -1) ? iUserCount.ToString() : ResourceUtils.GetString("FRM_LICENSES_UNLIMITEDUSERS");
							row.Cells["EXPIRES"].Value = ResourceUtils.GetString("FRM_LICENSES_LICENSENEVEREXPIRE");
							break;
						case 3:
							row.Cells["TYPE"].Value = ResourceUtils.GetString("FRM_LICENSES_LICTYPE_NOTFORRESALE");
							row.Cells["USER_COUNT"].Value = (iUserCount != -1) ? iUserCount.ToString() : ResourceUtils.GetString("FRM_LICENSES_UNLIMITEDUSERS");
							row.Cells["EXPIRES"].Value = ResourceUtils.GetString("FRM_LICENSES_LICENSENEVEREXPIRE");
							break;
						case 4:
							row.Cells["TYPE"].Value = ResourceUtils.GetString("FRM_LICENSES_LICTYPE_PROMOTION");
							row.Cells["USER_COUNT"].Value = (iUserCount != -1) ? iUserCount.ToString() : ResourceUtils.GetString("FRM_LICENSES_UNLIMITEDUSERS");
							row.Cells["EXPIRES"].Value = strExpires;
							break;
					}
					// Commits the new row's cell values to the grid.
					row.EndEdit();
				}
				ProgressForm.CloseIt();
			}
			catch (Exception exc)
			{
				frmException frm = new frmException(exc, this.Computer);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// True once this dialog has added or removed a license, so the caller can tell whether to
		/// refresh.
		/// </summary>
		public bool HasChanged
		{
			get
			{
				return this.bHasChanged;
			}
		}

		/// <summary>
		/// Walks every record of PP4_LICENSES from the top and stores each SERIAL value with its
		/// hyphens removed. For example, "ABCD-EFGH" becomes "ABCDEFGH". An empty table leaves
		/// Licenses empty.
		/// </summary>
		private void FillLicenseList()
		{
			try
			{
				this.Licenses.Clear();
				CodeBase.Data4 data = new CodeBase.Data4(this.Computer.Codebase, "PP4_LICENSES");
				CodeBase.Field4 fieldSerial = new CodeBase.Field4(data, "SERIAL");
				data.top();
				// eof() returns 0 while the cursor is on a record; skip(1) advances it.
				while (data.eof() == 0)
				{
					this.Licenses.Add(fieldSerial.str().Replace("-", ""));
					data.skip(1);
				}
				data.close();
			}
			catch (Exception exc)
			{
				frmException frm = new frmException(exc, this.Computer);
				frm.ShowDialog();
			}
		}
		#endregion

		/// <summary>
		/// Remove is enabled only while a row is selected.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// buttons
				btnRemove.Enabled = (this.gridItems.SelectedRows.Count > 0);
			}
			catch (Exception exc)
			{
				frmException frm = new frmException(exc, this.Computer);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Asks for a serial in frmAddLicense, rejects a duplicate, and validates the serial on its
		/// own. If its product differs from the computer's current license type, it asks to clear
		/// all stored licenses first. It then appends the serial, resets the notification flags and
		/// reloads the grid.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmAddLicense frm = new frmAddLicense();
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					// license already exits?
					if (DataUtils.RowExistsInTable(this.Computer.Codebase, "PP4_LICENSES", "SERIAL='" + frm.SerialNumber + "'"))
					{
						// The duplicate check is an exact match between the stored SERIAL text and
						// the entered serial.
						MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_LICENSEALREADYEXISTS"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					// check licence
					ProgressFormEx ProgressForm = new ProgressFormEx(this, ResourceUtils.GetString("FRM_LICENSES_PROGRESS_READINGLICENSES"), false);
					// A one-item list, so the new serial is validated at index 0 without regard to
					// the stored licenses.
					LicenseList lic = new LicenseList();
					Validator lv = new Validator();
					lic.Add(frm.SerialNumber);
					bool bValid = false;
					string strProduct = "";
					short iType = 0;
					string strExpires = "";
					int iUserCount = 0;
					bool bEvalForProd = false;
					bool bEvalForProdUsers = false;
					bool bDemoProd = false;
					bool bDemoProdUsers = false;
					bool bAdditional = false;
					lv.Validate(lic, 0, ref bValid, ref strProduct, ref iType, ref iUserCount, ref strExpires, ref bEvalForProd, ref bEvalForProdUsers, ref bDemoProd, ref bDemoProdUsers, ref bAdditional);
					ProgressForm.CloseIt();
					// Types 0 and 4, which FillList shows as evaluation and promotion, carry an
					// expiry date, so their message includes strExpires; any other invalid type
					// gets the generic message.
					if (!bValid)
					{
						switch (iType)
						{
							case 0:
							case 4:
								MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_INVALIDLICENSE_EXPIRED", strExpires), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								break;
							default:
								MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_INVALIDLICENSE"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								break;
						}
						return;
					}

					// typcheck
					bool bDoTypeCheck = false;
					// bDoTypeCheck becomes true only for a known product code that differs from
					// Computer.LicenseType; an unknown code leaves it false, and the serial is
					// appended without the prompt.
					switch(strProduct)
					{
						case "PPA":
							bDoTypeCheck = (Computer.LicenseType != PP_LicenseTypeEnum.Archiving);
							break;
						case "PPD":
							bDoTypeCheck = (Computer.LicenseType != PP_LicenseTypeEnum.Disclaimers);
							break;
						case "PPZ":
							bDoTypeCheck = (Computer.LicenseType != PP_LicenseTypeEnum.Zip);
							break;
						case "PPS":
							bDoTypeCheck = (Computer.LicenseType != PP_LicenseTypeEnum.AntiSpam);
							break;
						case "PPE":
							bDoTypeCheck = (Computer.LicenseType != PP_LicenseTypeEnum.Enterprise);
							break;
						case "PDA":
							bDoTypeCheck = (Computer.LicenseType != PP_LicenseTypeEnum.DisclaimersAndArchiving);
							break;
						case "PDS":
							bDoTypeCheck = (Computer.LicenseType != PP_LicenseTypeEnum.DisclaimersAndAntiSpam);
							break;
					}

					if (bDoTypeCheck)
					{
						// On Yes, zap and pack empty PP4_LICENSES, so the new serial replaces
						// every existing license; on No, nothing is written.
						if (MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_LICENSETYPECHANGE_CONFIRM") , ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
						{
							CodeBase.Data4 dataR = new CodeBase.Data4(Computer.Codebase, "PP4_LICENSES");
							dataR.zap();
							dataR.pack();
							dataR.close();
						}
						else
						{
							return;
						}
					}

					// update database
					CodeBase.Data4 dataA = new CodeBase.Data4(Computer.Codebase, "PP4_LICENSES");
					CodeBase.Field4 fieldAddSerial = new CodeBase.Field4(dataA, "SERIAL");

                    // The table is locked before the record is started, blanked, assigned and
                    // appended.
                    dataA.lockAll();
                    dataA.appendStart();
                    dataA.blank();
					
					// serial
					fieldAddSerial.assign(frm.SerialNumber + "\0");

                    // save to DB
                    dataA.append();
					// Closing the table ends the append.
					dataA.close(); dataA = null;

					// changes
					bHasChanged = true;

					// reset update warnings
					RegUtils.SetPPString("WeekNotificationSent", "0");
					// The week, day and expired notification flags are set back to "0" in the
					// registry.
					RegUtils.SetPPString("DayNotificationSent", "0");
					RegUtils.SetPPString("ExpiredNotificationSent", "0");

					// reload license
					FillList();
				}
				frm.Dispose();
			}
			catch (Exception exc)
			{
				frmException frm = new frmException(exc, this.Computer);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Asks for confirmation, quoting the formatted serial of the first selected row. It then
		/// finds the record whose SERIAL equals that row's Tag and deletes it, packs the table and
		/// reloads the grid. bHasChanged is set before the record is looked up.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.gridItems.SelectedRows.Count > 0 && 
					MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_REMOVELICENSEQUESTION", ((Xceed.Grid.DataRow) this.gridItems.SelectedRows[0]).Cells["SERIAL"].Value.ToString()) , ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// changed
					this.bHasChanged = true;

					// delete license
					CodeBase.Data4 data = new CodeBase.Data4(this.Computer.Codebase, "PP4_LICENSES");
					CodeBase.Field4 fieldSerial = new CodeBase.Field4(data, "SERIAL");
					CodeBase.Relate4set querySet = new CodeBase.Relate4set(data);
					// The query uses the raw serial kept in Tag, not the formatted cell text.
					querySet.querySet("SERIAL='" + this.gridItems.SelectedRows[0].Tag.ToString() + @"'");
					querySet.top();

					// remove from datatable
					if (querySet.eof() == 0)
					{
                        data.lockAll();
						// deleteRec marks the current record, and pack physically removes marked
						// records.
						data.deleteRec();
						data.pack();
						data.unlock();
					}
					data.close();

					// fill list
					FillList();
				}
			}
			catch (Exception exc)
			{
				frmException frm = new frmException(exc, this.Computer);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Rebuilds the computer's license state from PP4_LICENSES. Unlike FillLicenseList, it
		/// keeps the serials as stored, hyphens included. It stores the serial list, validity, user
		/// count and product type on the PP_Computer. It reports when no license is valid, warns
		/// when licensed users exceed the allowed count, and sets the force-check flag.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				ProgressFormEx ProgressForm = new ProgressFormEx(this, ResourceUtils.GetString("FRM_LICENSES_PROGRESS_READINGLICENSES"), false);
				try
				{
					// licenses becomes the computer's LicenseList; lic is the same serials in
					// LicenseList form for AnyValidLicense.
					ArrayList licenses = new ArrayList();
					LicenseList lic = new LicenseList();
					ValidatorClass lv = new ValidatorClass();
					CodeBase.Data4 data = new CodeBase.Data4(this.Computer.Codebase, "PP4_LICENSES");
					CodeBase.Field4 fieldSerial = new CodeBase.Field4(data, "SERIAL");
					data.top();
					while (data.eof() == 0)
					{
						lic.Add(fieldSerial.str());
						licenses.Add(fieldSerial.str());
						data.skip(1);
					}
					data.close();
					// validate licences
					if (licenses.Count == 0)
					{
						// With no stored serials, the computer is marked unlicensed with zero
						// users, and LicenseType is left unchanged.
						this.Computer.LicenseList = licenses;
						this.Computer.HasValidLicense = false;
						this.Computer.LicenseUserCount = 0;
					}
					else
					{
						bool bValid = false;
						int iUserCount = 0;
						string strProduct = "";
						short iType = 0;
						bool bEvalForProd = false;
						bool bEvalForProdUsers = false;
						bool bDemoProd = false;
						// The whole set is judged together, and the product, validity and user
						// count it returns describe the computer's license as a whole.
						lv.AnyValidLicense(lic, ref bValid, ref strProduct, ref iType, ref iUserCount, ref bEvalForProd, ref bEvalForProdUsers, ref bDemoProd);
						// set license type
						switch (strProduct)
						{
							case "PPA":
								this.Computer.LicenseType = PP_LicenseTypeEnum.Archiving;
								break;
							case "PPD":
								this.Computer.LicenseType = PP_LicenseTypeEnum.Disclaimers;
								break;
							case "PPS":
								this.Computer.LicenseType = PP_LicenseTypeEnum.AntiSpam;
								break;
							case "PPZ":
								this.Computer.LicenseType = PP_LicenseTypeEnum.Zip;
								break;
							case "PPE":
								this.Computer.LicenseType = PP_LicenseTypeEnum.Enterprise;
								break;
							case "PDA":
								this.Computer.LicenseType = PP_LicenseTypeEnum.DisclaimersAndArchiving;
								break;
							case "PDS":
								this.Computer.LicenseType = PP_LicenseTypeEnum.DisclaimersAndAntiSpam;
								break;
							default:
								// An unlisted product code, including an empty one, sets
								// LicenseType to Unknown.
								this.Computer.LicenseType = PP_LicenseTypeEnum.Unknown;
								break;
						}
						this.Computer.LicenseList = licenses;
						this.Computer.HasValidLicense = bValid;
						this.Computer.LicenseUserCount = iUserCount;
					}
				}
				catch
				{
					// error
					this.Computer.HasValidLicense = false;
					// Any failure while reading or validating counts as having no valid license.
					this.Computer.LicenseUserCount = 0;
				}

				// valid license?
				if (!this.Computer.HasValidLicense)
				{
					ProgressForm.CloseIt();
					MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_NOVALIDLICENSE") , ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Returns before the user count check and the ForceLicenseCheck write.
					return;
				}

				// get number of users
				CodeBase.Data4 dataU = new CodeBase.Data4(this.Computer.Codebase, "PP4_USERS");
				int iUsers = DataUtils.GetLicensedUsersCount(dataU);
				dataU.close();
				// LicenseUserCount -1 means unlimited and skips the warning. For example, 10
				// licensed against 12 users shows the warning, but the method still continues.
				if (this.Computer.LicenseUserCount < iUsers && this.Computer.LicenseUserCount != -1)
				{
					// The progress window is hidden while the message box is up and shown again
					// afterwards.
					ProgressForm.Hide();
					MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_NOTENOGUHLICENSES", this.Computer.LicenseUserCount.ToString(), iUsers.ToString()) , ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					ProgressForm.Show();
				}

				// notify everyone to recheck their license
                if (Computer.IsLocal)
                    RegUtils.SetPPString("ForceLicenseCheck", "1");
                else                
                    RegUtils.SetPPStringEx(Computer, "ForceLicenseCheck", "1");
                
				// ForceLicenseCheck was set to "1" just before this, in the local registry for a
				// local computer or through SetPPStringEx for a remote one.
				ProgressForm.CloseIt();
			}
			catch (Exception exc)
			{
				frmException frm = new frmException(exc, this.Computer);
				frm.ShowDialog();
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the Licenses.htm help page with this form as owner.
			HelpUtils.ShowHelp(this, "Licenses.htm");		
		}
	}
}
