using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CodeBase;
using Xceed.Grid;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Order in which the server checks the DNSBL servers (PP4_DNSBL.ORDER_ID). The rows are
	/// moved by swapping their order values, so saving only permutes the values already stored.
	/// frmSURBLOrder does the same on PP4_SURBL.
	/// </summary>
	public class frmDNSBLOrder : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelUCClient;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.Column colSort;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colDesc;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.DataCell celldataRowTemplate1column4;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
		private System.Windows.Forms.Panel panelUpDown;
		private Xceed.Editors.WinButton btnTop;
		private Xceed.Editors.WinButton btnUp;
		private Xceed.Editors.WinButton btnDown;
		private Xceed.Editors.WinButton btnBottom;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.ToolTip toolTip;

		private PP_Folder Folder = null;
		private string g_table;
		private string g_key;
		private string g_strings;

		/// <summary>
		/// This constructor binds the form to the DNSBL table, its key field and its resource
		/// prefix. The protected one lets another table reuse the form.
		/// </summary>
		public frmDNSBLOrder(PP_Folder Folder) : this(Folder, "PP4_DNSBL", "DNSBL_ID", "PP4_ANTISPAM_FRMDNSBLORDER")
		{
		}

		protected frmDNSBLOrder(PP_Folder Folder, string Table, string Key, string Strings)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);

				this.Folder = Folder;
				this.g_table = Table;
				this.g_key = Key;
				this.g_strings = Strings;

				// Resource keys are the prefix plus a suffix, e.g. "PP4_ANTISPAM_FRMDNSBLORDER" +
				// "_CAPTION".
				this.Text = ResourceUtils.GetString(g_strings + "_CAPTION");
				this.lblTitle.Text = ResourceUtils.GetString(g_strings + "_TITLE");
				this.lblTitleDesc.Text = ResourceUtils.GetString(g_strings + "_TITLEDESC");

				LayoutUtils.LoadControlSizeEx(Folder.Component.ComponentDescriptor.Name, this);

				this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				this.colName.Title = ResourceUtils.GetString(g_strings + "_COLNAME");
				this.colDesc.Title = ResourceUtils.GetString(g_strings + "_COLDESC");

				this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

				// The tooltips reuse the rule order form's strings.
				this.toolTip.SetToolTip(this.btnTop, ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_TOOLTIP_MOVETOTOP"));
				this.toolTip.SetToolTip(this.btnUp, ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_TOOLTIP_MOVEUP"));
				this.toolTip.SetToolTip(this.btnBottom, ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_TOOLTIP_MOVETOBOTTOM"));
				this.toolTip.SetToolTip(this.btnDown, ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_TOOLTIP_MOVEDOWN"));

				// On a data error FillList returns early, leaving the list empty and OK writing
				// nothing.
				this.FillList();
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					LayoutUtils.SaveControlSizeEx(Folder.Component.ComponentDescriptor.Name, this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
		}

		#region FillList

		/// <summary>
		/// Lists the servers that are not deleted, sorted by their order value; the row Tag keeps
		/// the server's key for the save.
		/// </summary>
		private void FillList()
		{
			Data4 data = new Data4(this.Folder.Component.Computer.Codebase, g_table);
			if(this.Folder.Component.Computer.Codebase.errorCode != 0) 
			{
				frmDataError frmDataErrorTmp = new frmDataError(this.Folder.Component.Computer.Codebase);
				frmDataErrorTmp.ShowDialog();
				frmDataErrorTmp.Dispose();
				return;
			}
			// The key field is read as an integer and kept in the row Tag. btnOK_Click seeks it
			// with the TAG_PK index.
			Field4 fldID = new Field4(data, g_key);
			Field4 fldName = new Field4(data, "NAME");
			Field4 fldDesc = new Field4(data, "DESC");
			Field4 fldEnable = new Field4(data, "ENABLE");
			Field4 fldOrderID = new Field4(data, "ORDER_ID");

			for(data.top(); data.eof() == 0; data.skip(1))
			{
				if(data.deleted() == 0)
				{
					DataRow drowNew = this.gridItems.DataRows.AddNew();
					// Image 0 marks an enabled server and 1 a disabled one, as in the tasklist.
					drowNew.Cells["IMAGE"].Value = (fldEnable.getInt() == 1 ? 0 : 1);
					drowNew.Cells["NAME"].Value = fldName.str();
					drowNew.Cells["DESC"].Value = fldDesc.str();
					// Rows with the same order value are never neighbours to each other, because
					// FindSortRow compares strictly, so a tie stays a tie.
					drowNew.Cells["SORT"].Value = fldOrderID.getInt();
					drowNew.Tag = fldID.getInt();
					drowNew.EndEdit();
				}
			}
			data.close();

			this.colSort.SortDirection = Xceed.Grid.SortDirection.Ascending;
			// With no current or selected row, the move buttons stay disabled until a row is
			// picked.
			this.gridItems.CurrentRow = null;
			this.gridItems.SelectedRows.Clear();
		}

		#endregion

		#region Events

		/// <summary>
		/// Writes each row's order value back to its server, found by the key in the row Tag.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Cancel has no handler, so moves made in the grid are dropped unless OK is pressed.
			try
			{
				Data4 data = new Data4(this.Folder.Component.Computer.Codebase, g_table);
				if(this.Folder.Component.Computer.Codebase.errorCode != 0) 
				{
					frmDataError frmDataErrorTmp = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataErrorTmp.ShowDialog();
					frmDataErrorTmp.Dispose();
					return;
				}
				Field4 fldOrderID = new Field4(data, "ORDER_ID");

				// seek() uses the selected index, so TAG_PK must index the key field; a return of
				// 0 means found.
				data.select("TAG_PK");
				// Every row is written, even if its value did not change. A row whose key is no
				// longer found is skipped.
				foreach (DataRow drowCurrentItem in gridItems.DataRows)
				{
					if(data.seek(Convert.ToInt32(drowCurrentItem.Tag)) == 0)
					{
						// The order value is assigned while the table is locked.
						data.lockAll();
						fldOrderID.assignInt(Convert.ToInt32(drowCurrentItem.Cells["SORT"].Value));
						data.unlock();
					}
				}
				data.close();
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
		}

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			// Any selection enables all four buttons. At the first or last row FindSortRow finds
			// nothing and the move does nothing.
			this.btnTop.Enabled = (this.gridItems.SelectedRows.Count > 0);
			this.btnUp.Enabled = (this.gridItems.SelectedRows.Count > 0);
			this.btnDown.Enabled = (this.gridItems.SelectedRows.Count > 0);
			this.btnBottom.Enabled = (this.gridItems.SelectedRows.Count > 0);
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			MoveSelectedRow(true, false);
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			MoveSelectedRow(false, false);
		}

		private void btnTop_Click(object sender, System.EventArgs e)
		{
			MoveSelectedRow(true, true);
		}

		private void btnBottom_Click(object sender, System.EventArgs e)
		{
			MoveSelectedRow(false, true);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Any table other than PP4_DNSBL gets the SURBL help page.
			HelpUtils.ShowHelp(this, g_table.Equals("PP4_DNSBL") ? "DNSBLOrder.htm" : "SURBLOrder.htm");
		}

		#endregion

		#region Moving

		/// <summary>
		/// Swaps the selected row's order value with its neighbour's, up (smaller value) or down;
		/// to the top or bottom the swap is repeated until no neighbour is left.
		/// </summary>
		private void MoveSelectedRow(bool Up, bool ToEnd)
		{
			try
			{
				if(this.gridItems.SelectedRows.Count > 0)
				{
					DataRow drowSelected = (DataRow) this.gridItems.SelectedRows[0];
					// The sort is ascending, so up means toward smaller order values.
					DataRow drowNext = this.FindSortRow(Convert.ToInt32(drowSelected.Cells["SORT"].Value), Up);
					while(drowNext != null)
					{
						int intTempSortValue = Convert.ToInt32(drowNext.Cells["SORT"].Value);
						// Example: values 1, 3, 5 with 5 selected and moved to the top. Swapping
						// with 3 gives the selected row 3. Swapping with 1 then gives it 1 and
						// leaves the others at 3 and 5.
						drowNext.Cells["SORT"].Value = drowSelected.Cells["SORT"].Value;

						drowSelected.BeginEdit();
						drowSelected.Cells["SORT"].Value = intTempSortValue;
						drowSelected.EndEdit();

						// Without ToEnd the loop runs once, a single swap.
						drowNext = (ToEnd ? this.FindSortRow(intTempSortValue, Up) : null);
					}
					// The selected row is shown and made current again after its new value moves
					// it.
					drowSelected.BringIntoView();
					this.gridItems.CurrentRow = drowSelected;
				}
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
		}

		/// <summary>
		/// The row with the nearest order value below SortID (FindSmaller) or above it; null when
		/// none lies on that side.
		/// </summary>
		private DataRow FindSortRow(int SortID, bool FindSmaller)
		{
			DataRow retRow = null;
			foreach (DataRow drowCurrentItem in this.gridItems.DataRows)
			{
				int sort = Convert.ToInt32(drowCurrentItem.Cells["SORT"].Value);
				// Example: values 1, 3, 5, 8 and SortID 5 give 3 when searching smaller and 8 when
				// searching larger.
				if((FindSmaller ? sort < SortID : sort > SortID) &&
					(retRow == null || (FindSmaller ? sort > Convert.ToInt32(retRow.Cells["SORT"].Value) : sort < Convert.ToInt32(retRow.Cells["SORT"].Value))))
				{
					retRow = drowCurrentItem;
				}
			}
			return retRow;
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDNSBLOrder));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelUCClient = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colSort = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
			this.panelUpDown = new System.Windows.Forms.Panel();
			this.btnTop = new Xceed.Editors.WinButton();
			this.btnUp = new Xceed.Editors.WinButton();
			this.btnDown = new Xceed.Editors.WinButton();
			this.btnBottom = new Xceed.Editors.WinButton();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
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
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelUCClient);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(548, 278);
			this.panelClient.TabIndex = 5;
			// 
			// panelUCClient
			// 
			this.panelUCClient.Controls.Add(this.winPanel1);
			this.panelUCClient.Controls.Add(this.panelUpDown);
			this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUCClient.Location = new System.Drawing.Point(10, 10);
			this.panelUCClient.Name = "panelUCClient";
			this.panelUCClient.Size = new System.Drawing.Size(528, 239);
			this.panelUCClient.TabIndex = 0;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Fixed3D;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(496, 239);
			this.winPanel1.TabIndex = 3;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colSort);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(494, 237);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] { this.colSort });
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 1;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colSort
			// 
			this.colSort.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colSort.Title = "";
			this.colSort.Visible = false;
			this.colSort.VisibleIndex = 0;
			this.colSort.Initialize("SORT", typeof(int));
			// 
			// colName
			// 
			this.colName.CanBeSorted = false;
			this.colName.VisibleIndex = 2;
			this.colName.Width = 180;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colDesc
			// 
			this.colDesc.CanBeSorted = false;
			this.colDesc.VisibleIndex = 3;
			this.colDesc.Width = 280;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column2.Initialize("SORT");
			this.celldataRowTemplate1column3.Initialize("NAME");
			this.celldataRowTemplate1column4.Initialize("DESC");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column4);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column2.Initialize("SORT");
			this.cellcolumnManagerRow1column3.Initialize("NAME");
			this.cellcolumnManagerRow1column4.Initialize("DESC");
			// 
			// panelUpDown
			// 
			this.panelUpDown.Controls.Add(this.btnUp);
			this.panelUpDown.Controls.Add(this.btnTop);
			this.panelUpDown.Controls.Add(this.btnDown);
			this.panelUpDown.Controls.Add(this.btnBottom);
			this.panelUpDown.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelUpDown.DockPadding.Left = 4;
			this.panelUpDown.Location = new System.Drawing.Point(496, 0);
			this.panelUpDown.Name = "panelUpDown";
			this.panelUpDown.Size = new System.Drawing.Size(32, 239);
			this.panelUpDown.TabIndex = 1;
			// 
			// btnTop
			// 
			this.btnTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnTop.Enabled = false;
			this.btnTop.Image = ((System.Drawing.Image)(resources.GetObject("btnTop.Image")));
			this.btnTop.Name = "btnTop";
			this.btnTop.Size = new System.Drawing.Size(28, 32);
			this.btnTop.TabIndex = 0;
			this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
			// 
			// btnUp
			// 
			this.btnUp.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnUp.Enabled = false;
			this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(28, 32);
			this.btnUp.TabIndex = 1;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnDown.Enabled = false;
			this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(28, 32);
			this.btnDown.TabIndex = 2;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnBottom
			// 
			this.btnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnBottom.Enabled = false;
			this.btnBottom.Image = ((System.Drawing.Image)(resources.GetObject("btnBottom.Image")));
			this.btnBottom.Name = "btnBottom";
			this.btnBottom.Size = new System.Drawing.Size(28, 32);
			this.btnBottom.TabIndex = 3;
			this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.DockPadding.Top = 5;
			this.panelButtons.Location = new System.Drawing.Point(10, 249);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(528, 29);
			this.panelButtons.TabIndex = 101;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelDesc.Controls.Add(this.lblTitleDesc);
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(548, 40);
			this.panelDesc.TabIndex = 6;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(516, 16);
			this.lblTitleDesc.TabIndex = 8;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(516, 20);
			this.lblTitle.TabIndex = 9;
			this.lblTitle.Text = "[ORDER CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 38);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// frmDNSBLOrder
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(548, 333);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.Name = "frmDNSBLOrder";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "order";
			this.panelClient.ResumeLayout(false);
			this.panelUCClient.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelUpDown.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelDesc.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
