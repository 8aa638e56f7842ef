/*
 * Fills a grid with the rows of PP4_FILTERS, keyed by FLT_ID, and opens a filter's property pages
 * from the edit button or a double-click on any of its cells. UpdateInformation is the single
 * loader: it fills the grid and g_pagetypes together, so the edit handler can map a row's Tag to
 * the property page kind. UpdateSecurity sets Rights, which the edit button, the selection handler
 * and the owner-only tools all read. The toolbar built here stays hidden; UpdateToolbar adds its
 * tools to the host's toolbar, and a successful edit reloads the grid through UpdateInformation.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Taskpad of the filters component node. It lists the predefined filters, the e-mail and word
	/// black and white lists that CreateTableStructure seeds with FOLDER_ID 0, and opens their
	/// property pages. Each grid row's Tag holds the filter's FLT_ID.
	/// </summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolComponentProperties;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.Column colDesc;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnProperties;

		/// <summary>
		/// Property page type (WORD, FILE, EMAIL) of each listed filter, by FLT_ID
		/// </summary>
		private Hashtable g_pagetypes = new Hashtable();

		public ucDefTaskpad(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler) : base()
		{
			try
			{
				// The designer controls must exist before the font and the saved size are applied
				// to them, and before their titles are set.
				InitializeComponent();
				Resources.ResourceUtils.UpdateFont(this);
				Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				this.StatusBarEvent = StatusbarEventHandler;
				this.colName.Title = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_COLNAME");
				this.colType.Title = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_COLTYPE");
				this.colDesc.Title = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_COLDESC");
				this.btnProperties.Text = Resources.ResourceUtils.GetString("BTN_EDIT");
				this.toolComponentProperties.ToolTipText = Resources.ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
				this.toolRefresh.ToolTipText = Resources.ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");
			}
			catch (Exception eException)
			{
				Utils.frmException myException = new Utils.frmException(eException);
				myException.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Stores the size restored by LoadControlSize in the constructor, before the
					// child components are released.
					Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog();
			}
		}

		public override void ClearInformation()
		{
			this.lblCaption.Text = "";
			this.lblDesc.Text = "";
			this.gridItems.DataRows.Clear();
		}

		public override void UpdateSecurity()
		{
			try
			{
				this.Rights = this.Folder.GetFolderRights();
				// The same rule as in gridItems_SelectedRowsChanged: a selected row plus the Edit
				// right.
				this.btnProperties.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit));
				this.toolComponentProperties.Visible = this.Rights.Owner;
				this.toolSep1.Visible = this.Rights.Owner;
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog();
			}
		}

		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			// The tools are reached through smartToolBar1, which is never shown, so the host
			// toolbar is where they appear. UpdateSecurity changes the visibility of these same
			// tool objects.
			for (int i = 0; i < this.smartToolBar1.Items.Count; i++)
			{
				toolbar.Items.Add(this.smartToolBar1.Items[i]);
			}
		}

		/// <summary>
		/// Reloads the grid with the filters of FOLDER_ID 0, the folder the rule and anti-spam
		/// dialogs show as the predefined filters.
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				this.lblCaption.Text = this.Folder.Name;
				this.lblDesc.Text = this.Folder.Description;
				this.Loading = true;
				// The selection is saved before the reload and restored after it, so a refresh
				// keeps the chosen filter.
				this.SaveAndClearGridSelection(this.gridItems);
				this.g_pagetypes.Clear();
				CodeBase.Data4 TempData = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_FILTERS");
				// The error code is checked right after opening the table; on failure the data
				// error dialog is shown and the method returns before any row is read.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError dataerror = new Utils.frmDataError(this.Folder.Component.Computer.Codebase);
					dataerror.ShowDialog();
					dataerror.Dispose();
					return;
				}
				CodeBase.Field4 ID = new CodeBase.Field4(TempData, "FLT_ID");
				CodeBase.Field4 Name = new CodeBase.Field4(TempData, "NAME");
				CodeBase.Field4 Desc = new CodeBase.Field4(TempData, "DESC");
				CodeBase.Field4 Type = new CodeBase.Field4(TempData, "TYPE");

				// Seeks key 0 on the TAG_FOLDER index, then seekNext(0) walks the following
				// records with the same key, ending when the key changes. Deleted records are
				// skipped but do not end the walk.
				TempData.select("TAG_FOLDER");
				if (TempData.seek(0) == 0)
				{
					do
					{
						if (TempData.deleted() == 0)
						{
							Xceed.Grid.DataRow r = this.gridItems.DataRows.AddNew();
							// TYPE 1 gives WORD, 2 gives FILE, and any other value, 3 or an
							// unexpected one, gives EMAIL. The result also completes the resource
							// key, e.g. TYPE 2 gives PP4_FILTERS_TASKLIST_TYPE_FILE.
							string pagetype = (Type.getInt() == 1) ? "WORD" : (Type.getInt() == 2) ? "FILE" : "EMAIL";
							r.Cells["TYPE"].Value = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_" + pagetype);
							r.Cells["NAME"].Value = Name.str();
							r.Cells["DESC"].Value = Desc.str();
							// Boxed int FLT_ID. btnProperties_Click passes it back to g_pagetypes,
							// whose keys are boxed ints as well, so Hashtable equality matches
							// them.
							r.Tag = ID.getInt();
							r.EndEdit();
							this.g_pagetypes[ID.getInt()] = pagetype;
						}
					}
					while (TempData.seekNext(0) == 0);
				}
				TempData.close();
				this.RestoreGridSelection(this.gridItems);
				// The count shown is of all grid rows after the reload.
				this.UpdateStatusbar("", Resources.ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);
				Loading = false;
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog();
			}
		}

		#region Events
		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			// Reads the Rights last set by UpdateSecurity.
			this.btnProperties.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit));
		}

		/// <summary>
		/// Opens the filter's property pages; the list's kind (ADDITIONALINFO) picks the wording and
		/// picture of the e-mail and word pages.
		/// </summary>
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The button and the three cell double-click events all come here; the flag makes
				// a call that arrives during a load or during another edit return at once.
				if (this.Loading) return;
				this.Loading = true;
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit))
				{
					Xceed.Grid.DataRow dr = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					string additionalinfo = "";
					// Only these five FLT_IDs get a list kind; any other filter passes an empty
					// string.
					switch (Convert.ToInt32(dr.Tag))
					{
						case 1000001: additionalinfo = "EMAILBLACKLIST"; break;
						case 1000002: additionalinfo = "WORDBLACKLIST"; break;
						case 1000003: additionalinfo = "EMAILWHITELIST"; break;
						case 1000004: additionalinfo = "WORDWHITELIST"; break;
						case 1100003: additionalinfo = "WHITELISTEXCLUDE"; break;
					}
					// The page kind comes from the same load that filled the grid, so a row always
					// has an entry.
					System.Windows.Forms.Control[] plugInPage = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages((string)this.g_pagetypes[dr.Tag]);
					// The row's FLT_ID, as text, names the item to edit; the NAME cell fills the
					// caption. A true result means the pages were saved, and the grid is reloaded.
					if (this.Folder.ItemProperties(this.FindForm(), plugInPage, dr.Tag.ToString(), Resources.ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_CAPTION", dr.Cells["NAME"].Value.ToString()), Resources.ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLE"), Resources.ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLEDESC"), "", additionalinfo, false))
					{
						this.UpdateInformation();
					}
				}
				Loading = false;
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog();
			}
		}

		private void toolComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// The dialog opens only for owners; on success just the caption and description
				// are refreshed, and the grid rows stay as loaded.
				if (this.Rights.Owner && this.Folder.Component.ComponentProperties(this.FindForm()))
				{
					this.lblCaption.Text = this.Folder.Name;
					this.lblDesc.Text = this.Folder.Description;
				}
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog();
			}
		}

		private void toolRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.UpdateInformation();
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.lblDesc = new System.Windows.Forms.Label();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolComponentProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(48)))), ((int)(((byte)(99)))));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(648, 40);
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCaption.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(40, 40);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabStop = false;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(648, 24);
			this.lblDesc.UseMnemonic = false;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
			this.toolComponentProperties,
			this.toolSep1,
			this.toolRefresh});
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolComponentProperties
			// 
			this.toolComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolComponentProperties.Image")));
			this.toolComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolComponentProperties_Click);
			// 
			// toolRefresh
			// 
			this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolRefresh_Click);
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
			this.colName});
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colName
			// 
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.VisibleIndex = 0;
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colType
			// 
			this.colType.SortDirection = Xceed.Grid.SortDirection.None;
			this.colType.VisibleIndex = 1;
			this.colType.Initialize("TYPE", typeof(string));
			// 
			// colDesc
			// 
			this.colDesc.SortDirection = Xceed.Grid.SortDirection.None;
			this.colDesc.VisibleIndex = 2;
			this.colDesc.Width = 300;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column2.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column2.Initialize("TYPE");
			this.celldataRowTemplate1column3.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column3.Initialize("DESC");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column2.Initialize("TYPE");
			this.cellcolumnManagerRow1column3.Initialize("DESC");
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(100, 213);
			// 
			// btnProperties
			// 
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnProperties.Enabled = false;
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(90, 24);
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// ucDefTaskpad
			// 
			this.Controls.Add(this.gridItems);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.lblDesc);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(648, 400);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
