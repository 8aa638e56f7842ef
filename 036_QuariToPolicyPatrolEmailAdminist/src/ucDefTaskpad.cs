/*
 * Shows the report definitions stored in the PP4_REPORTS table in a grid and lets the user enable
 * reporting, pick the report database, run a report, set auto-generation and, when a registry flag
 * allows it, add, edit or delete reports. UpdateInformation loads the system parameters and table
 * rows into the grid, and selection changes then decide which buttons and menu items are usable.
 * The Rights value cached by UpdateSecurity is read by the selection, menu and button handlers, so
 * UpdateSecurity has to run before they matter. The inherited Loading flag keeps the checkbox
 * handler from writing parameters while data is being loaded, and stops a report run from starting
 * twice. txtDatabase carries the server name in Text and the connection string in Tag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.Shared;

using CodeBase;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.Editors;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Taskpad control hosted by the main form, which calls the overridden hooks to refresh data,
	/// security, toolbar and context menu.
	/// </summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private ImageList imagelistItems;
		/// <summary>
		/// Hidden at design time; its tools are added to the host's toolbar by UpdateToolbar.
		/// </summary>
		private SmartToolBar smartToolBar1;
		private Tool toolFolderProperties;
		private GridControl gridItems;
		private Column colName;
		private Column colDesc;
		private Column colImage;
		/// <summary>
		/// Template for each added grid row; its NAME, DESC and IMAGE cells send double-click to
		/// btnRun_Click and mouse and key events to the grid handlers.
		/// </summary>
		private DataRow dataRowTemplate1;
		private DataCell celldataRowTemplate1column1;
		private DataCell celldataRowTemplate1column11;
		private DataCell celldataRowTemplate1column13;
		private ColumnManagerRow columnManagerRow1;
		private ColumnManagerCell cellcolumnManagerRow1column1;
		private ColumnManagerCell cellcolumnManagerRow1column11;
		private ColumnManagerCell cellcolumnManagerRow1column13;
		/// <summary>
		/// Hidden bar whose contextMenuParent items are copied into the host's context menu.
		/// </summary>
		private SmartMenuBar contextMenuBar;
		private MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		/// <summary>
		/// Hidden bar used only to pop up the per-item menu at a given point, see
		/// ShowItemContextMenu.
		/// </summary>
		private SmartMenuBar contextMenuBarItems;
		private PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private SeparatorMenuItem contextMenuItemSeparator1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRun;
		private Column colAutoGen;
		private ColumnManagerCell cellcolumnManagerRow1column12;
		private DataCell celldataRowTemplate1column12;
		/// <summary>
		/// Hidden column holding the CAN_AG value that decides whether auto-generation can be set
		/// for a row.
		/// </summary>
		private Column colCanAG;
		private ColumnManagerCell cellcolumnManagerRow1column14;
		private DataCell celldataRowTemplate1column14;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemAutoGen;
		private SeparatorMenuItem contextMenuItemSeparator2;
		private SeparatorTool separatorTool1;
		private WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panel1;
		private WinPanel winPanel2;
		private WinPanel winPanel16;
		/// <summary>
		/// Read-only display whose Text holds the SQL server name and whose Tag holds the full
		/// connection string.
		/// </summary>
		private WinTextBox txtDatabase;
		private System.Windows.Forms.Label lblDatabase;
		private WinPanel winPanel4;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.PictureBox pictureBox1;
		private WinPanel winPanel3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private WinPanel winPanel5;
		private System.Windows.Forms.Panel panel2;
		private WinPanel panelGroupOptions;
		private System.Windows.Forms.Label lblGroupReports;
		private WinCheckBox chkEnableReporting;
		private WinPanel panelButtons;
		private WinButton btnAutoGen;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private WinButton btnRun;
		private WinPanel panelButtonsTop1;
		/// <summary>
		/// Holds the database picker, enabled only while reporting is checked and the user has Edit
		/// rights.
		/// </summary>
		private WinPanel panelEnableReporting;
		private WinButton btnDatabase;
		private WinButton btnAddReport;
		private WinButton btnEditReport;
		private WinButton btnDeleteReport;
		private Tool toolRefresh;
		//====
		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler) 
		{
			// Any failure during setup is shown in a dialog and not rethrown, so the control can
			// end up only partly initialised.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Update Font if necessary
				ResourceUtils.UpdateFont(this);

				//have to put this in because it docent inherit font prop from contexmenu
				contextMenuItemRun.Font = new Font(this.Font.Name, this.Font.Size, this.Font.Style);

				// Load Control Size
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Event Handler
				StatusBarEvent = StatusbarEventHandler;

				// Replace the designer placeholder texts with localised resource strings.
				lblCaption.Text = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LBLCAPTION");
				lblDesc.Text = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LBLDESC");
				chkEnableReporting.Text = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_CHKENABLE");
				lblDatabase.Text = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LBLSQLSERVER");
				btnDatabase.Text = ResourceUtils.GetString("BTN_BROWSE");
				lblGroupReports.Text = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LBLLIST");
			  
				// IMAGE cells hold an index into imagelistItems; UpdateInformation always stores
				// 0.
				colImage.CellViewer = new ImageViewer(imagelistItems);
				colName.Title = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_COLNAME");
				colDesc.Title = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_COLDESC");
				colAutoGen.Title = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_COLAUTOGEN");
				
				// contextmenu & toolbar strings
				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				contextMenuItemRun.Text = ResourceUtils.GetString("BTN_RUN");
				contextMenuItemAutoGen.Text = ResourceUtils.GetString("ALLFORMS_MENU_AUTOGENERATE");
				contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
				btnRun.Text = ResourceUtils.GetString("BTN_RUN");
				btnAutoGen.Text = ResourceUtils.GetString("BTN_AUTOGEN");
				
				// Access to add/edit/delete button
				btnAddReport.Visible = RegUtils.GetPPString("ShowAddReport").Equals("1");
				// Edit and Delete follow Add, which is shown only when the registry value
				// ShowAddReport is exactly "1".
				btnDeleteReport.Visible = btnAddReport.Visible;
				btnEditReport.Visible = btnAddReport.Visible;

				//toolbar tool tips
				this.toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
				this.toolRefresh.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Control size is saved before the components and base are disposed, while the child
		/// controls still exist.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Save Control Size
				if (disposing) LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				if( disposing )
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		public override void ClearInformation()
		{
			try
			{
				// Tag is reset too, so the next server dialog opens with an empty connection
				// string.
				gridItems.DataRows.Clear();
				txtDatabase.Text = "";
				txtDatabase.Tag = "";
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		public override void UpdateSecurity()
		{
			try
			{
				// Rights is cached here and read later by the selection, menu and button handlers.
				Rights = Folder.GetFolderRights();

				// Running a report needs a selected row and the Create right.
				btnRun.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Create;
				chkEnableReporting.Enabled = Rights.Edit;

				// Set other menu items
				toolFolderProperties.Visible = Rights.Owner;
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Leaving with reporting checked but no database chosen stores the enable flag as "0"; the
		/// checkbox itself is left as it is.
		/// </summary>
		public override void Leaving()
		{
			// If enabled but database hasn't been selected yet, then display message
			if (chkEnableReporting.Enabled && chkEnableReporting.Checked && txtDatabase.Text.Length == 0)
			{
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "0");
			}
		}

		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				// Each item of the hidden toolbar is added to the host toolbar in order.
				for (int i = 0; i < smartToolBar1.Items.Count; i++)
					toolbar.Items.Add(smartToolBar1.Items[i]);
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				// The host menu is emptied first, so only this taskpad's items appear in it.
				contextMenu.Items.Clear();
				for (int i = 0; i < contextMenuParent.Items.Count; i++)
					contextMenu.Items.Add(contextMenuParent.Items[i]);
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		public override void PoppingContextMenu()
		{
			try
			{
				// Component properties are offered only to the folder owner.
				contextMenuComponentProperties.Visible = Rights.Owner;
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		public override void UpdateInformation()
		{
			Data4 tableReports;

			try 
			{
				// Loading stays true while Checked is set below, so chkEnable_CheckedChanged does
				// not write the parameter back.
				Loading = true;

				// Save gridrows and selection
				SaveAndClearGridSelection(gridItems);

				// Update Tables
				chkEnableReporting.Checked = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "0").Equals("1");
				// Server name goes to Text and connection string to Tag; both default to empty
				// when the parameter is missing.
				txtDatabase.Text = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "$SYS_REPORT_SERVER", "");
				txtDatabase.Tag = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "$SYS_REPORT_CONNECTION", "");

				// Update Explorer View
				Application.DoEvents();

				// Update listview progressively
				tableReports = new Data4(Folder.Component.Computer.Codebase, "PP4_REPORTS");
				// A nonzero error code after opening the table shows the data error dialog and
				// ends the load.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError f = new frmDataError(Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return;
				}

				Field4 fieldID = new Field4(tableReports, "REPORT_ID");
				Field4 fieldName = new Field4(tableReports, "NAME");
				Field4 fieldDesc = new Field4(tableReports, "DESC");
				Field4 fieldCanAG = new Field4(tableReports, "CAN_AG");
				Field4 fieldAutoGen = new Field4(tableReports, "AUTOGEN");
				Field4 fieldAGIval = new Field4(tableReports, "AG_IVAL");
				Field4 fieldLicenseType = new Field4(tableReports, "LICTYPE");
				
				tableReports.top();
				// Walks the table from its first record until eof, skipping deleted records.
				while (tableReports.eof() == 0) 
				{
					// If undeleted record then add to list
					if (tableReports.deleted() == 0) 
					{
						// Bypass check if standard or pro
						if (((Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.AntiSpam || (int)Folder.Component.Computer.LicenseType == 128) && fieldLicenseType.getInt() == 1)
							|| Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise)
						{
							// A record is listed only when the license is AntiSpam or raw value
							// 128 and the record's LICTYPE is 1, or when the license is
							// Enterprise, which lists every record.
							DataRow itemRow = gridItems.DataRows.AddNew();

							itemRow.Cells["IMAGE"].Value = 0;
							itemRow.Cells["NAME"].Value = fieldName.str();
							itemRow.Cells["DESC"].Value = fieldDesc.str();
							itemRow.Cells["CAN_AG"].Value = fieldCanAG.getInt();
							// CAN_AG 0 shows "not applicable". Otherwise, AUTOGEN 1 picks the
							// schedule from the first character of AG_IVAL, so "1…" reads as
							// weekly; a leading digit above 2 leaves the cell empty. An empty or
							// non-numeric AG_IVAL throws and ends the load through the catch.
							if (fieldCanAG.getInt() > 0)
							{
								if(fieldAutoGen.getInt() == 1)
								{
									switch(Convert.ToInt32(fieldAGIval.str().Trim().ToString().Substring(0, 1)))
									{
										case 0:
											itemRow.Cells["AUTOGEN"].Value = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_AUTOGEN_DAILY");
											break;
										case 1:
											itemRow.Cells["AUTOGEN"].Value = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_AUTOGEN_WEEKLY");
											break;
										case 2:
											itemRow.Cells["AUTOGEN"].Value = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_AUTOGEN_MONTHLY");
											break;
									}
								}
								else
								{
									itemRow.Cells["AUTOGEN"].Value = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_AUTOGEN_NO");
								}
							}
							else
							{
								itemRow.Cells["AUTOGEN"].Value = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_AUTOGEN_NA");
							}
							// Save the unique report id so we can run or edit it
							itemRow.Tag = fieldID.getInt();
							itemRow.Visible = false; // its hidden until all information shows.. so informaion displays instaneously
							itemRow.EndEdit();
						}
					}
				
					// Update status
					UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), "", MiscUtils.GetPercentage(tableReports.recNo(), tableReports.recCount()));
			
					// Next record
					tableReports.skip(1);
				}

				// Close file
				tableReports.close();
				// Restore Saved Selection
				RestoreGridSelection(gridItems);

				// After the selection is restored, the status bar progress is reset to 0 and the
				// text shows the number of grid rows.
				UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0);

				Loading = false;
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Raises the status update through the delegate stored in the constructor, passing this
		/// control as sender.
		/// </summary>
		private void UpdateStatusbar(string text, int progress)
		{
			try
			{
				// Update Statusbar (progress) - indirectly through event-handler in Main Form
				StatusBarEvent.DynamicInvoke(new Object[] {this, new PP_StatusBarUpdateEventArgs(text, progress)});
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Compares names case-insensitively through ToUpper, skipping ExcludeRow, so "Daily"
		/// matches "DAILY". After an exception it shows the dialog and returns false.
		/// </summary>
		private bool NameExistsInGrid(string Name, DataRow ExcludeRow)
		{
			try
			{
				foreach (DataRow dataRow in gridItems.DataRows)
				{
					if (!dataRow.Equals(ExcludeRow) && dataRow.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()))
					{
						return true;
					}
				}
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
			return false;
		}

		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				// A right-click on a cell first makes that cell's row the only selected and
				// current row, then converts the point from cell to control coordinates.
				if (sender is DataCell)
				{
					DataCell dataCell = (DataCell)sender;
					gridItems.SelectedRows.Clear();
					gridItems.SelectedRows.Add(dataCell.ParentRow);
					gridItems.CurrentRow = dataCell.ParentRow;
					pt = dataCell.PointToScreen(pt);
					pt = PointToClient(pt);
				}
				else
				{
					// Points from the grid itself are converted from grid to control coordinates.
					pt = gridItems.PointToScreen(pt);
					pt = PointToClient(pt);
				}

				// Run and its separator need a selection and the Create right, as with btnRun.
				contextMenuItemRun.Visible = gridItems.SelectedRows.Count > 0 && Rights.Create;
				contextMenuItemSeparator1.Visible = gridItems.SelectedRows.Count > 0 && Rights.Create;

				// AutoGen is offered only with Edit rights and a selected row whose CAN_AG is
				// above 0.
				bool bAG = false;
				if (gridItems.SelectedRows.Count > 0 && Rights.Edit)
					bAG = Convert.ToInt32((gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["CAN_AG"].Value) > 0;

				contextMenuItemAutoGen.Visible = bAG;
				contextMenuItemSeparator2.Visible = bAG;

				// Hide
				contextMenuBarItems.Parent = this;
				// The bar is undocked and shrunk to zero size at the origin, so only the dropdown
				// is ever seen.
				contextMenuBarItems.Dock = DockStyle.None;
				contextMenuBarItems.Left = 0;
				contextMenuBarItems.Top = 0;
				contextMenuBarItems.Width = 0;
				contextMenuBarItems.Height = 0;
				contextMenuItemParent.FitHeightToLayout = false;
				contextMenuItemParent.FitWidthToLayout = false;
				contextMenuItemParent.Visible = false;

				// Show
				contextMenuBarItems.Left = pt.X;
				contextMenuBarItems.Top = pt.Y;
				// Only the bar is moved to the point before the dropdown opens, so the menu
				// appears where the user clicked.
				contextMenuItemParent.OpenDropDown();
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		//--------
		// EVENTS
		//--------

		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Owner is checked again because the toolbar tool is wired to this handler too.
				if (Rights.Owner)
				{
					Folder.Component.ComponentProperties(this.FindForm());
				}
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		private void contextMenuItemRun_Click(object sender, SmartItemClickEventArgs e)
		{
			// Routed through btnRun_Click so the Loading guard and checks apply.
			btnRun_Click(sender, new System.EventArgs());
		}

		private void contextMenuItemAutoGen_Click(object sender, SmartItemClickEventArgs e)
		{
			// btnAutoGen_Click checks selection, rights and CAN_AG again itself.
			btnAutoGen_Click(sender, new System.EventArgs());
		}

		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Reloads the whole grid and the reporting settings.
				UpdateInformation();
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		//--------------
		// GRID EVENTS
		//--------------

		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				// Same rules as in UpdateSecurity, reapplied for each selection change.
				btnRun.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Create;

				bool bAG = false;
				if (gridItems.SelectedRows.Count > 0 && Rights.Edit && Convert.ToInt32((gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["CAN_AG"].Value) > 0)
					bAG = true;
				btnAutoGen.Enabled = bAG;

				// Edit is available only when shown and exactly one row is selected.
				btnEditReport.Enabled = btnEditReport.Visible && gridItems.SelectedRows.Count == 1;
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		private void gridItems_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
                // The Apps key opens the item menu at the grid's Left and Top position.
                if (e.KeyCode == Keys.Apps)
                    ShowItemContextMenu(sender, new Point(gridItems.Left, gridItems.Top));
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		private void gridItems_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Right)
				{
					ShowItemContextMenu(sender, new Point(e.X, e.Y));
				}
			}

			catch(Exception ex) 
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		private void gridItems_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The search helper over the NAME column is created on the first key press and reused
			// afterwards.
			if (gridSearch == null) gridSearch = new GridSearch(gridItems, "NAME");
			gridSearch.DoSearch(e.KeyChar);
		}
		//==============
		// OTHER EVENTS
		//==============

		private void chkEnable_CheckedChanged(object sender, EventArgs e)
		{
			// The database picker follows the checkbox, but only with Edit rights.
			panelEnableReporting.Enabled = chkEnableReporting.Enabled && chkEnableReporting.Checked && Rights.Edit;

			// Parameters are written only for user changes, since UpdateInformation sets Checked
			// while Loading is true.
			if (chkEnableReporting.Enabled && !Loading)
			{
				// If enabled on and database loaded, then continue
				if (chkEnableReporting.Checked && txtDatabase.Text.Length > 0)
				{
					// Checking with a database already chosen stores "1" directly.
					DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "1");
				}
				else
					// If database not loaded, then prompt to configure
					if (chkEnableReporting.Checked && txtDatabase.Text.Length == 0)
				{
					// Checking without a database opens the server dialog, which stores "1" only
					// on OK; on Cancel the box stays checked and nothing is written.
					btnServer_Click(sender, new System.EventArgs());
				}
					// Disable reporting
				else
				{
					// Unchecking stores "0".
					DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "0");
				}
			}
		}

		private void btnServer_Click(object sender, System.EventArgs e)
		{
			frmSQLServer f = new frmSQLServer(Folder);
			// The dialog is given the current connection string kept in Tag.
			f.ConnectionString = txtDatabase.Tag.ToString();
			// On OK both the display and the stored server and connection parameters are updated,
			// and reporting is enabled; on Cancel nothing changes.
			if (f.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				txtDatabase.Text = f.SQLServer;
				txtDatabase.Tag = f.ConnectionString;
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "$SYS_REPORT_SERVER", f.SQLServer);
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "$SYS_REPORT_CONNECTION", f.ConnectionString);

				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "1");
			}
			f.Dispose();
		}

		private void btnRun_Click(object sender, System.EventArgs e)
		{
			ProgressFormEx p = null;

			try
			{
				// Ignored while loading or while another run is in progress; cell double-clicks
				// also arrive here.
				if(Loading) 
				{
					return;
				}

				Loading = true;

				if (gridItems.SelectedRows.Count > 0)
				{
					// The connection string is read from the stored parameter, not from
					// txtDatabase.Tag.
					string connectionString = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "$SYS_REPORT_CONNECTION", "");
					if (connectionString.Trim().Length == 0)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_REPORTS_TASKPAD_ERR_NOREPORTDATABASESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						Loading = false;
						return;
					}

					// A connection string containing "connect timeout=30" is given "connect
					// timeout=360"; one without that exact text is used unchanged.
					connectionString = connectionString.Replace("connect timeout=30", "connect timeout=360");

					frmReport f = new frmReport(Folder);
					// The progress form stays up only for the RunReport call and is closed before
					// any message or report dialog appears.
					p = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PP4_REPORTS_TASKPAD_PROGRESS_CREATINGREPORT"), false);
					string error = "";
					// The selected row's Tag holds the report id.
					bool result = f.RunReport(connectionString, Convert.ToInt32(gridItems.SelectedRows[0].Tag), out error);
					p.CloseIt(); p = null;
					if (!result) 
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_REPORTS_TASKPAD_ERR_CREATINGREPORT", error), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						Loading = false;
						return;
					}

					// The report dialog opens only after a successful run.
					f.ShowDialog(this.FindForm());
				}

				Loading = false;
			}

			catch(Exception ex) 
			{
				// The progress form is closed here too when the failure happened during RunReport.
				if (p != null) p.CloseIt();
				Loading = false;
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		private void btnAutoGen_Click(object sender, System.EventArgs e)
		{
			// Rechecks the same condition used to enable the button, because the context menu
			// calls this directly.
			if (gridItems.SelectedRows.Count > 0 && Rights.Edit && Convert.ToInt32((gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["CAN_AG"].Value) > 0)
			{
				// The dialog gets the report id and the row's CAN_AG value.
				frmAutoGen f = new frmAutoGen(Folder, Convert.ToInt32(gridItems.SelectedRows[0].Tag), Convert.ToInt32((gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["CAN_AG"].Value));
				f.FillInformation();
				// The grid is reloaded only when the dialog returns OK.
				if (f.ShowDialog(this) == DialogResult.OK) UpdateInformation();
				f.Dispose();
			}
		}

		private void btnAddReport_Click(object sender, EventArgs e)
		{
			frmAddReport f = new frmAddReport(Folder);
			f.ShowDialog(this);
			f.Dispose();

			// The grid is reloaded however the dialog was closed.
			UpdateInformation();
		}

		private void btnDeleteReport_Click(object sender, EventArgs e)
		{
			if (gridItems.SelectedRows.Count > 0)
			{
				if (MessageBox.Show(this.FindForm(), "Do you want to remove this report?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// Deletes the record whose TAG_PK key equals the row's report id, then removes
					// only that grid row without reloading.
					DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_REPORTS", "TAG_PK", Convert.ToInt32(gridItems.SelectedRows[0].Tag));
					gridItems.SelectedRows[0].Remove();
				}
			}
		}

		private void btnEditReport_Click(object sender, EventArgs e)
		{
			if (gridItems.SelectedRows.Count == 1)
			{
				// Opens the same dialog as Add, but for the selected report id.
				frmAddReport f = new frmAddReport(Folder, Convert.ToInt32(gridItems.SelectedRows[0].Tag));
				f.ShowDialog(this);
				f.Dispose();

				UpdateInformation();
			}
		}

		//----------------

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		
		}

		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
		
		}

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
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.colAutoGen = new Xceed.Grid.Column();
			this.colCanAG = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemRun = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRun");
			this.contextMenuItemSeparator1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemAutoGen = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemAutoGen");
			this.contextMenuItemSeparator2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelGroupOptions = new Xceed.Editors.WinPanel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.panelEnableReporting = new Xceed.Editors.WinPanel();
			this.winPanel16 = new Xceed.Editors.WinPanel();
			this.txtDatabase = new Xceed.Editors.WinTextBox();
			this.btnDatabase = new Xceed.Editors.WinButton();
			this.lblDatabase = new System.Windows.Forms.Label();
			this.winPanel4 = new Xceed.Editors.WinPanel();
			this.chkEnableReporting = new Xceed.Editors.WinCheckBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.winPanel3 = new Xceed.Editors.WinPanel();
			this.winPanel5 = new Xceed.Editors.WinPanel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnAddReport = new Xceed.Editors.WinButton();
			this.btnEditReport = new Xceed.Editors.WinButton();
			this.btnAutoGen = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnRun = new Xceed.Editors.WinButton();
			this.btnDeleteReport = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.lblGroupReports = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			this.panelTopLine.SuspendLayout();
			this.panelGroupOptions.SuspendLayout();
			this.winPanel2.SuspendLayout();
			this.panelEnableReporting.SuspendLayout();
			this.winPanel16.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDatabase)).BeginInit();
			this.txtDatabase.SuspendLayout();
			this.winPanel3.SuspendLayout();
			this.winPanel5.SuspendLayout();
			this.panelButtons.SuspendLayout();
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
			this.panelTop.Size = new System.Drawing.Size(716, 40);
			this.panelTop.TabIndex = 26;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Location = new System.Drawing.Point(40, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(676, 40);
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
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                              this.toolFolderProperties,
                                                                              this.separatorTool1,
                                                                              this.toolRefresh});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(716, 26);
			this.smartToolBar1.TabIndex = 50;
			this.smartToolBar1.Text = "smartToolBar1";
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
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colAutoGen);
			this.gridItems.Columns.Add(this.colCanAG);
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
			this.gridItems.Size = new System.Drawing.Size(688, 141);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
                                                                           this.colName});
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			// 
			// colName
			// 
			this.colName.CanBeGrouped = false;
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.Title = "PPIM_QUOTAS_TASKPAD_LISTVIEW_COLNAME";
			this.colName.VisibleIndex = 1;
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colDesc
			// 
			this.colDesc.FormatSpecifier = "# KB";
			this.colDesc.SortDirection = Xceed.Grid.SortDirection.None;
			this.colDesc.Title = "PPIM_QUOTAS_TASKPAD_LISTVIEW_COLBANDWIDTHTOTAL";
			this.colDesc.VisibleIndex = 2;
			this.colDesc.Width = 300;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.MaxWidth = 18;
			this.colImage.MinWidth = 18;
			this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colAutoGen
			// 
			this.colAutoGen.VisibleIndex = 3;
			this.colAutoGen.Initialize("AUTOGEN", typeof(string));
			// 
			// colCanAG
			// 
			this.colCanAG.Visible = false;
			this.colCanAG.VisibleIndex = 4;
			this.colCanAG.Initialize("CAN_AG", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.ShowTreeLine = true;
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnRun_Click);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnRun_Click);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.Initialize("DESC");
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnRun_Click);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column13.Initialize("IMAGE");
			this.celldataRowTemplate1column12.Initialize("AUTOGEN");
			this.celldataRowTemplate1column14.Initialize("CAN_AG");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.None;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column11.Initialize("DESC");
			this.cellcolumnManagerRow1column13.Initialize("IMAGE");
			this.cellcolumnManagerRow1column12.Initialize("AUTOGEN");
			this.cellcolumnManagerRow1column14.Initialize("CAN_AG");
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                              this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(716, 24);
			this.contextMenuBar.TabIndex = 51;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                 this.contextMenuComponentProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuComponentProperties
			// 
			this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
			this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
			this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                   this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(716, 24);
			this.contextMenuBarItems.TabIndex = 62;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                     this.contextMenuItemRun,
                                                                                     this.contextMenuItemSeparator1,
                                                                                     this.contextMenuItemAutoGen,
                                                                                     this.contextMenuItemSeparator2,
                                                                                     this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemRun
			// 
			this.contextMenuItemRun.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuItemRun.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRun.Image")));
			this.contextMenuItemRun.Text = "contextMenuItemRun";
			this.contextMenuItemRun.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRun_Click);
			// 
			// contextMenuItemAutoGen
			// 
			this.contextMenuItemAutoGen.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemAutoGen.Image")));
			this.contextMenuItemAutoGen.Text = "contextMenuItemAutoGen";
			this.contextMenuItemAutoGen.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemAutoGen_Click);
			// 
			// contextMenuItemRefresh
			// 
			this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
			this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.ThemedHighlighted;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 20);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(690, 143);
			this.winPanel1.TabIndex = 68;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 114);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 338);
			this.panelLeft2.TabIndex = 69;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(708, 114);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(8, 338);
			this.panel3.TabIndex = 70;
			// 
			// panelTopLine
			// 
			this.panelTopLine.Controls.Add(this.lblDesc);
			this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopLine.DockPadding.All = 5;
			this.panelTopLine.Location = new System.Drawing.Point(8, 114);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(700, 52);
			this.panelTopLine.TabIndex = 71;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(5, 5);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(690, 42);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(8, 444);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(700, 8);
			this.panel1.TabIndex = 72;
			// 
			// panelGroupOptions
			// 
			this.panelGroupOptions.Controls.Add(this.winPanel2);
			this.panelGroupOptions.Controls.Add(this.panel4);
			this.panelGroupOptions.Controls.Add(this.pictureBox1);
			this.panelGroupOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGroupOptions.DockPadding.All = 5;
			this.panelGroupOptions.Location = new System.Drawing.Point(8, 166);
			this.panelGroupOptions.Name = "panelGroupOptions";
			this.panelGroupOptions.Size = new System.Drawing.Size(700, 74);
			this.panelGroupOptions.TabIndex = 90;
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.panelEnableReporting);
			this.winPanel2.Controls.Add(this.chkEnableReporting);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(5, 12);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(690, 57);
			this.winPanel2.TabIndex = 88;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panelEnableReporting
			// 
			this.panelEnableReporting.Controls.Add(this.winPanel16);
			this.panelEnableReporting.Controls.Add(this.lblDatabase);
			this.panelEnableReporting.Controls.Add(this.winPanel4);
			this.panelEnableReporting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEnableReporting.Enabled = false;
			this.panelEnableReporting.Location = new System.Drawing.Point(0, 16);
			this.panelEnableReporting.Name = "panelEnableReporting";
			this.panelEnableReporting.Size = new System.Drawing.Size(690, 41);
			this.panelEnableReporting.TabIndex = 88;
			// 
			// winPanel16
			// 
			this.winPanel16.Controls.Add(this.txtDatabase);
			this.winPanel16.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel16.Location = new System.Drawing.Point(16, 16);
			this.winPanel16.Name = "winPanel16";
			this.winPanel16.Size = new System.Drawing.Size(674, 20);
			this.winPanel16.TabIndex = 81;
			// 
			// txtDatabase
			// 
			this.txtDatabase.Controls.Add(this.txtDatabase.TextBoxArea);
			this.txtDatabase.Controls.Add(this.btnDatabase);
			this.txtDatabase.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtDatabase.DropDownButton = null;
			this.txtDatabase.Location = new System.Drawing.Point(0, 0);
			this.txtDatabase.Name = "txtDatabase";
			this.txtDatabase.Size = new System.Drawing.Size(236, 20);
			this.txtDatabase.TabIndex = 81;
			this.txtDatabase.TextBoxArea.Name = "";
			this.txtDatabase.TextBoxArea.ReadOnly = true;
			this.txtDatabase.TextBoxArea.TabIndex = 0;
			this.txtDatabase.TextBoxArea.TabStop = false;
			// 
			// btnDatabase
			// 
			this.btnDatabase.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnDatabase.Location = new System.Drawing.Point(210, 0);
			this.btnDatabase.Name = "btnDatabase";
			this.btnDatabase.Size = new System.Drawing.Size(24, 18);
			this.btnDatabase.TabIndex = 1;
			this.btnDatabase.Text = "...";
			this.btnDatabase.Click += new System.EventHandler(this.btnServer_Click);
			// 
			// lblDatabase
			// 
			this.lblDatabase.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDatabase.Location = new System.Drawing.Point(16, 0);
			this.lblDatabase.Name = "lblDatabase";
			this.lblDatabase.Size = new System.Drawing.Size(674, 16);
			this.lblDatabase.TabIndex = 79;
			this.lblDatabase.Text = "Specify Database:";
			// 
			// winPanel4
			// 
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel4.Location = new System.Drawing.Point(0, 0);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(16, 41);
			this.winPanel4.TabIndex = 90;
			// 
			// chkEnableReporting
			// 
			this.chkEnableReporting.Checked = false;
			this.chkEnableReporting.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkEnableReporting.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnableReporting.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkEnableReporting.Location = new System.Drawing.Point(0, 0);
			this.chkEnableReporting.Name = "chkEnableReporting";
			this.chkEnableReporting.Size = new System.Drawing.Size(690, 16);
			this.chkEnableReporting.TabIndex = 0;
			this.chkEnableReporting.Text = "Enable reporting";
			this.chkEnableReporting.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(5, 7);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(690, 5);
			this.panel4.TabIndex = 90;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(5, 5);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(600, 2);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 89;
			this.pictureBox1.TabStop = false;
			// 
			// winPanel3
			// 
			this.winPanel3.Controls.Add(this.winPanel5);
			this.winPanel3.Controls.Add(this.pictureBox2);
			this.winPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel3.DockPadding.All = 5;
			this.winPanel3.Location = new System.Drawing.Point(8, 240);
			this.winPanel3.Name = "winPanel3";
			this.winPanel3.Size = new System.Drawing.Size(700, 204);
			this.winPanel3.TabIndex = 91;
			// 
			// winPanel5
			// 
			this.winPanel5.BackColor = System.Drawing.SystemColors.Window;
			this.winPanel5.Controls.Add(this.winPanel1);
			this.winPanel5.Controls.Add(this.panelButtons);
			this.winPanel5.Controls.Add(this.lblGroupReports);
			this.winPanel5.Controls.Add(this.panel2);
			this.winPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.winPanel5.Location = new System.Drawing.Point(5, 7);
			this.winPanel5.Name = "winPanel5";
			this.winPanel5.Size = new System.Drawing.Size(690, 192);
			this.winPanel5.TabIndex = 88;
			this.winPanel5.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnAddReport);
			this.panelButtons.Controls.Add(this.btnEditReport);
			this.panelButtons.Controls.Add(this.btnAutoGen);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnRun);
			this.panelButtons.Controls.Add(this.btnDeleteReport);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 163);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(690, 29);
			this.panelButtons.TabIndex = 101;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnAddReport
			// 
			this.btnAddReport.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAddReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddReport.Location = new System.Drawing.Point(414, 4);
			this.btnAddReport.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnAddReport.Name = "btnAddReport";
			this.btnAddReport.Size = new System.Drawing.Size(100, 25);
			this.btnAddReport.TabIndex = 5;
			this.btnAddReport.Text = "Add";
			this.btnAddReport.Visible = false;
			this.btnAddReport.Click += new System.EventHandler(this.btnAddReport_Click);
			// 
			// btnEditReport
			// 
			this.btnEditReport.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnEditReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEditReport.Location = new System.Drawing.Point(506, 4);
			this.btnEditReport.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnEditReport.Name = "btnEditReport";
			this.btnEditReport.Size = new System.Drawing.Size(100, 25);
			this.btnEditReport.TabIndex = 6;
			this.btnEditReport.Text = "Edit";
			this.btnEditReport.Visible = false;
			this.btnEditReport.Click += new System.EventHandler(this.btnEditReport_Click);
			// 
			// btnAutoGen
			// 
			this.btnAutoGen.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnAutoGen.Enabled = false;
			this.btnAutoGen.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoGen.Image")));
			this.btnAutoGen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAutoGen.Location = new System.Drawing.Point(136, 4);
			this.btnAutoGen.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnAutoGen.Name = "btnAutoGen";
			this.btnAutoGen.Size = new System.Drawing.Size(170, 25);
			this.btnAutoGen.TabIndex = 1;
			this.btnAutoGen.Text = "AUTOGEN";
			this.btnAutoGen.Click += new System.EventHandler(this.btnAutoGen_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonsSep1.Location = new System.Drawing.Point(132, 4);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 25);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnRun
			// 
			this.btnRun.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnRun.Enabled = false;
			this.btnRun.Image = ((System.Drawing.Image)(resources.GetObject("btnRun.Image")));
			this.btnRun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRun.Location = new System.Drawing.Point(0, 4);
			this.btnRun.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(132, 25);
			this.btnRun.TabIndex = 0;
			this.btnRun.Text = "RUN";
			this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
			// 
			// btnDeleteReport
			// 
			this.btnDeleteReport.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnDeleteReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDeleteReport.Location = new System.Drawing.Point(598, 4);
			this.btnDeleteReport.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnDeleteReport.Name = "btnDeleteReport";
			this.btnDeleteReport.Size = new System.Drawing.Size(100, 25);
			this.btnDeleteReport.TabIndex = 7;
			this.btnDeleteReport.Text = "Delete";
			this.btnDeleteReport.Visible = false;
			this.btnDeleteReport.Click += new System.EventHandler(this.btnDeleteReport_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(690, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// lblGroupReports
			// 
			this.lblGroupReports.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblGroupReports.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGroupReports.Location = new System.Drawing.Point(0, 5);
			this.lblGroupReports.Name = "lblGroupReports";
			this.lblGroupReports.Size = new System.Drawing.Size(690, 15);
			this.lblGroupReports.TabIndex = 93;
			this.lblGroupReports.Text = "reports";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(690, 5);
			this.panel2.TabIndex = 92;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(5, 5);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(600, 2);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 89;
			this.pictureBox2.TabStop = false;
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel3);
			this.Controls.Add(this.panelGroupOptions);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(716, 452);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			this.panelTopLine.ResumeLayout(false);
			this.panelGroupOptions.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.panelEnableReporting.ResumeLayout(false);
			this.winPanel16.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDatabase)).EndInit();
			this.txtDatabase.ResumeLayout(false);
			this.winPanel3.ResumeLayout(false);
			this.winPanel5.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
	}
}
