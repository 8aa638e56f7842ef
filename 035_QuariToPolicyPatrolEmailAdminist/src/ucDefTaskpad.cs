/*
 * Lists the records of the PP4_REPORT_JOBS table in a grid and lets the user create, edit, rename,
 * enable or disable, duplicate, delete and trigger report jobs. UpdateInformation reads the table
 * through the CodeBase Data4/Field4 cursor and stores each record's JOB_ID in its grid row's Tag.
 * The write handlers all follow one pattern: seek that ID through the TAG_PK index, lock, assign,
 * unlock and close. Buttons, toolbar tools and menu entries are gated by the Rights value last
 * fetched in UpdateSecurity. The Loading flag stops rename validation while rows are being loaded
 * and blocks re-entrant new or edit clicks. The hidden toolbar and menu items here are lent to the
 * host through UpdateToolbar and UpdateContextMenu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Principal;
using System.Security.Cryptography;
using Microsoft.Win32;
using Xceed.Grid;
using Xceed.Utils;
using Xceed.Utils.Win32;
using Xceed.Editors;
using Xceed.UI;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ShortcutBar;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Task pad for report jobs. The host drives it through the overridden Update*,
	/// ClearInformation and PoppingContextMenu members, and user actions arrive as grid, button and
	/// menu events.
	/// </summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelRight;
		/// <summary>
		/// Icons for the IMAGE column. The cell value is an index into this list: 0 for an enabled
		/// job, 1 for a disabled one.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		/// <summary>
		/// Never shown itself. Its tools are handed to the host's toolbar by UpdateToolbar, and
		/// their visibility is set by UpdateSecurity.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colDesc;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.DataRow dataRowTemplate1;
		/// <summary>
		/// The NAME cell of the row template. It is the only template cell wired to LeavingEdit and
		/// EditLeft, so it is the only cell that can be renamed in place.
		/// </summary>
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		/// <summary>
		/// Hidden bar whose parent item holds the pad-level entries (new item, component
		/// properties). UpdateContextMenu copies those entries into the host's popup.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		/// <summary>
		/// Hidden bar that serves only as an anchor. ShowItemContextMenu shrinks it to zero size
		/// and moves it to the click point, then drops down the per-row menu from it.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDuplicate;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnNew;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnProperties;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panel3;
		private Xceed.Editors.WinButton btnDel;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemEnable;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.Grid.Column colLastRun;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private System.Windows.Forms.Panel panel4;
		private Xceed.Editors.WinButton btnRunNow;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRunNow;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep3_1;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep3_2;
		/// <summary>
		/// Images for the enable/disable menu entry: index 0 goes with the Enable text and index 1
		/// with the Disable text.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistEnable;
		private System.Windows.Forms.Panel panelLeft2;

		/// <summary>
		/// Builds the controls, applies the shared font and the saved size, and stores the status
		/// bar handler. It then fills every caption, column title, menu text, button text and
		/// tooltip from resource strings. Any exception is shown in an exception dialog rather than
		/// thrown to the caller.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarExEventHandler)
		{
			try
			{
                InitializeComponent();
                ResourceUtils.UpdateFont(this);
                // Runs after UpdateFont so that this entry takes the control's current font name,
                // size and style instead of the bold Tahoma set during InitializeComponent.
                contextMenuItemProperties.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, this.Font.Style);

                // Restores a size stored for this control and assembly. Dispose saves it back with
                // SaveControlSize.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				
				StatusBarEvent = StatusbarExEventHandler;
				
				lblCaption.Text = ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_LBLCAPTION");
                lblDesc.Text = ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_LBLDESC");

				// Draws the integer in each IMAGE cell as the matching picture from
				// imagelistItems.
				colImage.CellViewer = new ImageViewer(imagelistItems);
				colName.Title = ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_LISTVIEW_COLNAME");
                colType.Title = ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_LISTVIEW_COLTYPE");
                colDesc.Title = ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_LISTVIEW_COLDESC");
                colLastRun.Title = ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_LISTVIEW_COLLASTRUN");
				
				contextMenuNewItem.Text = ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_MENU_NEWITEM");
				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
                contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_ENABLE");
				contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
                contextMenuItemDuplicate.Text = ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
                contextMenuItemRunNow.Text = ResourceUtils.GetString("ALLFORMS_MENU_RUNNOW");
				contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

                btnNew.Text = ResourceUtils.GetString("BTN_NEW");
                btnDel.Text = ResourceUtils.GetString("BTN_DELETE");
                btnProperties.Text = ResourceUtils.GetString("BTN_EDIT");
                btnRunNow.Text = ResourceUtils.GetString("BTN_RUNNOW");

                toolNewItem.ToolTipText = ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_TOOLTIP_NEWITEM");
                toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
                toolRefresh.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex);
				ex2.ShowDialog();
			}
		}

        #region Dispose

		/// <summary>
		/// The size is saved only when disposing is true, and it is saved before the components are
		/// disposed, while the control still has its layout. Errors are shown in a dialog and are
		/// not rethrown.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}
		}

        #endregion

        /// <summary>
        /// Empties the grid only; the database records are left untouched.
        /// </summary>
        public override void ClearInformation()
		{
			try
			{
				gridItems.DataRows.Clear();
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// Re-reads the folder rights into Rights, which the menu and button handlers check later.
		/// Delete, Edit and Run Now also need a selected row, so with no selection they stay
		/// disabled whatever the rights.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
                Rights = Folder.GetFolderRights();
				
				btnNew.Enabled			= Rights.Create;
                btnDel.Enabled          = (gridItems.SelectedRows.Count > 0) && Rights.Delete;
				btnProperties.Enabled	= (gridItems.SelectedRows.Count > 0) && Rights.Edit;
                btnRunNow.Enabled = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
                
                toolNewItem.Visible = Rights.Create;
				toolSep1.Visible = Rights.Create;
                // Only the owner may open component properties.
                toolFolderProperties.Visible = Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}			
		}

		/// <summary>
		/// Appends every tool of the hidden toolbar to the given toolbar. The target is not cleared
		/// first.
		/// </summary>
		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				for (int i = 0; i < smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// Clears the host menu, then adds each pad-level entry, so the menu ends up holding only
		/// this pad's items.
		/// </summary>
		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				contextMenu.Items.Clear();
				for (int i = 0; i < contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// Called before the host shows the shared menu. It sets visibility from the cached Rights:
		/// the new-item entry and its separator need Create, and component properties needs Owner.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
                contextMenuNewItem.Visible = Rights.Create;
                contextMenuSep1.Visible = Rights.Create;
                contextMenuComponentProperties.Visible = Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// Loads every undeleted job record into the grid. The row selection is saved before the
		/// load and restored after it, and the status bar shows progress while loading and the row
		/// count at the end.
		/// </summary>
		public override void UpdateInformation()
		{
            try
			{
				// While this is true, DataCellName_LeavingEdit skips all validation and database
				// writes, and the new and edit buttons ignore clicks.
				Loading = true;


                SaveAndClearGridSelection(gridItems);

				// Opens the jobs table. A nonzero errorCode on the shared Codebase object means
				// the open failed, so the method shows the data error dialog and returns without
				// loading any rows.
				CodeBase.Data4 dataBase = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_REPORT_JOBS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
                    frmError.ShowDialog();
                    frmError.Dispose();
                    return;
                }

                // Each Field4 reads from the cursor's current record, so after each skip the same
                // objects return the next record's values.
                CodeBase.Field4 dFieldJobiID = new CodeBase.Field4(dataBase, "JOB_ID");
                CodeBase.Field4 dFieldsName = new CodeBase.Field4(dataBase, "NAME");
                CodeBase.Field4 dFieldeType = new CodeBase.Field4(dataBase, "TYPE");
                CodeBase.Field4 dFieldsDesc = new CodeBase.Field4(dataBase, "DESC");
                CodeBase.Field4 dFieldsGen_Last = new CodeBase.Field4(dataBase, "GEN_LAST");
                CodeBase.Field4 dFieldsEnable = new CodeBase.Field4(dataBase, "ENABLE");

				dataBase.top();

				// Walks from the first record until eof reports nonzero. Records flagged as
				// deleted add no row, but they still count toward the progress value.
				while (dataBase.eof() == 0)
				{
					if (dataBase.deleted() == 0)
					{
                        DataRow newRow = gridItems.DataRows.AddNew();

                        // ENABLE 1 becomes image index 0 (enabled) and any other value becomes 1.
                        // For example, ENABLE 0 gives index 1.
                        newRow.Cells["IMAGE"].Value = (dFieldsEnable.getInt() == 1) ? 0 : 1;

                        newRow.Cells["NAME"].Value = dFieldsName.str();
                        // TYPE 0 gets the user label and any other value gets the admin label.
                        // btnProperties_Click compares these same resource strings to choose the
                        // property pages, so the two places must stay in step.
                        if (dFieldeType.getInt() == 0)
                        {
                            newRow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_LISTVIEW_TYPE_DESC_USER");
                        }
                        else
                        {
                            newRow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_LISTVIEW_TYPE_DESC_ADMIN");
                        }
                        
                        newRow.Cells["DESC"].Value = dFieldsDesc.str();

                        DateTime Def = new System.DateTime(2006, 1, 1, 0, 0, 0);
                        DateTime LastRun = MiscUtils.ConvertDateStringToDate(dFieldsGen_Last.str());
                        // A GEN_LAST that parses to the fixed default date above leaves LAST_RUN
                        // empty, so the column shows its NullText "-".
                        if (LastRun != Def)
                        {
                            newRow.Cells["LAST_RUN"].Value = LastRun;
                        }
                        
                        // The JOB_ID kept in Tag is the key that the enable, rename, duplicate,
                        // delete, edit and run handlers pass to seek or delete.
                        newRow.Tag = dFieldJobiID.getInt();
						newRow.Visible = false;
						newRow.EndEdit();
					}
					
					// Progress comes from the cursor's current record number and the total record
					// count, as computed by GetPercentage.
					UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), "", MiscUtils.GetPercentage(dataBase.recNo(), dataBase.recCount()));
					dataBase.skip(1);
				}
				
				dataBase.close();

                RestoreGridSelection(gridItems);
				
				// Reports the final number of grid rows and resets progress to 0.
				UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0);
				Loading = false;
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}
		}

        /// <summary>
        /// Returns true when any row other than ExcludeRow has the same name, ignoring case through
        /// ToUpper. For example, "Weekly" matches "WEEKLY". On an exception it shows the dialog and
        /// returns false.
        /// </summary>
        private bool NameExistsInGrid(string Name, DataRow ExcludeRow)
        {
            try
            {
                foreach (DataRow dr in gridItems.DataRows)
                {
                    if (!dr.Equals(ExcludeRow) && dr.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                frmException ex2 = new frmException(ex, Folder.Component);
                ex2.ShowDialog();
            }
            return false;
        }

        /// <summary>
        /// pt is relative to the sender. When a cell was clicked, its row becomes the single
        /// selected and current row. The point is then converted through screen coordinates into
        /// this control's coordinates so the popup opens at the click.
        /// </summary>
        private void ShowItemContextMenu(object sender, Point pt)
        {
            try
            {
                if (sender is DataCell)
                {
                    //select the row
                    DataCell TempDataCell = (DataCell)sender;
                    gridItems.SelectedRows.Clear();
                    gridItems.SelectedRows.Add(TempDataCell.ParentRow);
                    gridItems.CurrentRow = TempDataCell.ParentRow;

                    //convert the grid point to form point
                    pt = TempDataCell.PointToScreen(pt);
                    pt = PointToClient(pt);
                }
                else
                {
                    //convert the grid point to form point
                    pt = gridItems.PointToScreen(pt);
                    pt = PointToClient(pt);
                }

                // Row entries are shown only when a row is selected and the matching right is
                // held. Duplicate needs both Create and Edit.
                contextMenuItemProperties.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
                contextMenuItemSep1.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
                contextMenuItemEnable.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
                
                if (gridItems.SelectedRows.Count > 0)
                {
                    // IMAGE 0 means the job is enabled, so the entry offers Disable with image 1.
                    // Any other value offers Enable with image 0.
                    if (Convert.ToInt32( ((gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value)) == 0)
                    {
                        contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_DISABLE");
                        contextMenuItemEnable.Image = this.imagelistEnable.Images[1];
                    }
                    else
                    {
                        contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_ENABLE");
                        contextMenuItemEnable.Image = this.imagelistEnable.Images[0];
                    }
                }
				
                contextMenuItemSep2.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				contextMenuItemRename.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				contextMenuItemDelete.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Delete;
                contextMenuItemDuplicate.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Create && Rights.Edit;

                contextMenuItemSep3_1.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
                contextMenuItemRunNow.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
                
                // This separator depends only on having a selection, because Refresh below it is
                // always shown.
                contextMenuItemSep3_2.Visible = (gridItems.SelectedRows.Count > 0);
                
				// The hidden bar is reparented to this control, undocked and shrunk to zero size.
				// Its parent item is hidden as well, so only the dropdown becomes visible.
				contextMenuBarItems.Parent = this;
				contextMenuBarItems.Dock = DockStyle.None;
				contextMenuBarItems.Left = 0;
				contextMenuBarItems.Top = 0;
				contextMenuBarItems.Width = 0;
				contextMenuBarItems.Height = 0;

				contextMenuItemParent.FitHeightToLayout = false;
				contextMenuItemParent.FitWidthToLayout = false;
				contextMenuItemParent.Visible = false;
				
				// Moving the zero-size bar to the converted point makes OpenDropDown open the menu
				// there.
				contextMenuBarItems.Left = pt.X;
				contextMenuBarItems.Top = pt.Y;

				contextMenuItemParent.OpenDropDown();
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex);
				ex2.ShowDialog();
			}
		}

		#region Context menu events

		/// <summary>
		/// Menu and toolbar entries reuse the button handlers, so their rights checks and Loading
		/// guards apply here too.
		/// </summary>
		private void contextMenuNewItem_Click(object sender, SmartItemClickEventArgs e)
		{
            btnNew_Click(sender, new System.EventArgs());
		}

		private void contextMenuComponentProperties_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // The rights are checked again here because the toolbar tool calls this handler
                // directly.
                if (Rights.Owner)
                {
                    Folder.Component.ComponentProperties(FindForm());
                }
            }
            catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}
		}
		
		private void contextMenuItemProperties_Click(object sender, SmartItemClickEventArgs e)
		{
            btnProperties_Click(sender, new System.EventArgs());
		}

        /// <summary>
        /// Flips ENABLE for the first selected job in the database and then flips its icon in the
        /// grid. The grid row is changed only when the seek finds the record.
        /// </summary>
        private void contextMenuItemEnable_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                if ((gridItems.SelectedRows.Count > 0) && Rights.Edit)
                {
                    // ShouldEnable is true when the row now shows image 0, the enabled state.
                    // Traced through the write below: ENABLE is stored as 0 and the image set to
                    // 1. So an enabled job is switched off, and a job showing image 1 gets ENABLE
                    // 1 and image 0.
                    bool ShouldEnable = Convert.ToInt32(((gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value)) == 0;


                    CodeBase.Data4 dataBase = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_REPORT_JOBS");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
                        frmError.ShowDialog();
                        frmError.Dispose();
                        return;
                    }

                    CodeBase.Field4 FieldEnable = new CodeBase.Field4(dataBase, "ENABLE");

                    // Selects the TAG_PK index so the seek matches the JOB_ID kept in the row's
                    // Tag. A seek result of 0 is treated as found.
                    dataBase.select("TAG_PK");
                    if (dataBase.seek(Convert.ToInt32((gridItems.SelectedRows[0] as GridElement).Tag)) == 0)
                    {
                        // The table is locked only around the assignment and unlocked before the
                        // table is closed below.
                        dataBase.lockAll();
                        FieldEnable.assignInt(ShouldEnable ? 0 : 1) ;
                        dataBase.unlock();

                        (gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value = ShouldEnable ? 1 : 0 ;
                    }
                    else
                    {
                        // The record is gone, for example deleted elsewhere. The user is told, and
                        // the grid row is left unchanged.
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", (gridItems.SelectedRows[0] as DataRow).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    dataBase.close();
                }
            }
            catch (Exception ex)
            {
                frmException ex2 = new frmException(ex, Folder.Component);
                ex2.ShowDialog();
            }
        }

		/// <summary>
		/// Turns cell navigation on and unlocks the NAME cell so it can be edited in place.
		/// DataCellName_LeavingEdit validates and saves the new name, and EditLeft turns navigation
		/// off again.
		/// </summary>
		private void contextMenuItemRename_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				if (Rights.Edit && (gridItems.SelectedRows.Count > 0) )
				{
					gridItems.AllowCellNavigation = true;
					
					DataRow dr = gridItems.SelectedRows[0] as DataRow;
					dr.Cells["NAME"].ReadOnly = false;
					dr.Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}
		}

		private void contextMenuItemDuplicate_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				if ((gridItems.SelectedRows.Count > 0) && Rights.Create)
				{
					DataRow dr = gridItems.SelectedRows[0] as DataRow;
					
					// Counter for the alternate names. The first candidate comes from
					// ALLFORMS_DUPLICATE_NAME. While a row other than the source already has that
					// name, ALLFORMS_DUPLICATE_ALT_NAME is tried with 1, then 2, and so on until
					// the name is free.
					DummyCtr1 = 1;
					string DupName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", (gridItems.SelectedRows[0] as DataRow).Cells["NAME"].Value.ToString());
					while (NameExistsInGrid(DupName, (gridItems.SelectedRows[0] as DataRow)))
					{
						DupName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME", (gridItems.SelectedRows[0] as DataRow).Cells["NAME"].Value.ToString(), DummyCtr1.ToString());
					    DummyCtr1 += 1;
					}

                    ProgressFormEx frmProgBar = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

                    // The new key comes from GetNextPKEx on the jobs table, and the same ID is
                    // reused for the related tables below.
                    string NewJobID = DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase, "PP4_REPORT_JOBS", "JOB_ID").ToString();
                    // Copies the source job record, selected by a JOB_ID filter built from the
                    // row's Tag, and overrides the listed fields. The copy gets the new ID and
                    // name, ENABLE "0" so it starts disabled, and the current time as
                    // yyyyMMddHHmmss for both creation and modification together with the current
                    // user. If this fails, the progress form is closed and nothing else is copied.
                    if (!DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase, "PP4_REPORT_JOBS", "JOB_ID=" + (dr as GridElement).Tag.ToString(), "JOB_ID", NewJobID,
                                                                                                            "NAME", DupName,
                                                                                                            "ENABLE", "0",
                                                                                                            "C_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"),
                                                                                                            "C_USER", Folder.Component.Computer.User.Username,
                                                                                                            "LM_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"),
                                                                                                            "LM_USER", Folder.Component.Computer.User.Username))
                    {
                        frmProgBar.CloseIt();
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write job entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Copies the job's rows in three related tables, changing only JOB_ID to the
                    // new key.
                    DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase, "PP4_REPORT_JOB_USERS", "JOB_ID=" + (dr as GridElement).Tag.ToString(), "JOB_ID", NewJobID);
                    DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase, "PP4_REPORT_JOB_EXCLUDE", "JOB_ID=" + (dr as GridElement).Tag.ToString(), "JOB_ID", NewJobID);
                    DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase, "PP4_REPORT_JOB_FOLDERS", "JOB_ID=" + (dr as GridElement).Tag.ToString(), "JOB_ID", NewJobID);

					frmProgBar.CloseIt();
					
					// Reloads so that the copy appears with its stored values.
					UpdateInformation();
				}
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}
		}
		
		private void contextMenuItemDelete_Click(object sender, SmartItemClickEventArgs e)
		{
            btnDel_Click(sender, new System.EventArgs());
		}
        
        private void contextMenuItemRunNow_Click(object sender, SmartItemClickEventArgs e)
        {
            btnRunNow_Click(sender, new System.EventArgs());
        }
		
		private void contextMenuItemRefresh_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}
		}
		
		#endregion
		
		#region ListView Events
	
		/// <summary>
		/// Applies the same selection-and-rights rules as UpdateSecurity each time the selection
		/// changes.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
                btnDel.Enabled          = (gridItems.SelectedRows.Count > 0) && Rights.Delete;
                btnProperties.Enabled   = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
                btnRunNow.Enabled       = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}
		}
		
		#endregion

		#region Keypress events

		private void gridItems_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// The Apps (menu) key opens the row menu at the grid's Left and Top values rather
				// than at a mouse position.
				if (e.KeyCode == Keys.Apps)
				{
					ShowItemContextMenu(sender, new Point(gridItems.Left, gridItems.Top));
				}
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex);
				ex2.ShowDialog();
			}
		}

		/// <summary>
		/// Wired to the grid and to the data cells, so e.X and e.Y are relative to whichever
		/// control raised the event. Only right-button releases open the menu.
		/// </summary>
		private void gridItems_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Right)
				{
					return;
				}

				ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex);
				ex2.ShowDialog();
			}
		}

		private void celldataRowTemplate1column1_EditLeft(object sender, EditLeftEventArgs e)
		{
			// Once editing ends, navigation goes back off, which returns the grid to plain row
			// selection.
			gridItems.AllowCellNavigation = false;
		}
		
		#endregion
		
		#region Editing

		/// <summary>
		/// Checks a rename in this order: unchanged value, blank text, more than 100 characters,
		/// then a name that another row already has (ignoring case). Each failing check sets Cancel
		/// and stops. Only a name that passes every check is written to the NAME field of the
		/// record found by JOB_ID. Nothing runs while Loading is true.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, LeavingEditEventArgs e) 
		{
			try
			{
				if (!Loading)
				{
					gridItems.AllowCellNavigation = false;

					DataCell dc = (DataCell) sender;

					if (e.NewValue == dc.Value)
					{
						e.Cancel = true;
						return;
					}

					// Whitespace-only names count as blank because the text is trimmed before its
					// length is checked.
					if (e.NewValue.ToString().Trim().Length == 0)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}

					// The length is measured before trimming, so 98 characters plus 3 spaces (101
					// in all) is rejected.
					if (e.NewValue.ToString().Length > 100)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}

					foreach (DataRow dr in gridItems.DataRows)
					{
						// Skips the row whose NAME cell raised the event, so a name never collides
						// with itself.
						if ( !(dr.Cells["NAME"]).Equals(sender) )
						{
							if ( dr.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
							{
								MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								e.Cancel = true;
								return;
							}
						}
					}

					CodeBase.Data4 dataBase = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_REPORT_JOBS");
					if (Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
						frmError.ShowDialog();
						frmError.Dispose();
						return;
					}

					CodeBase.Field4 dFields = new CodeBase.Field4(dataBase, "NAME");

					dataBase.select("TAG_PK");
                    if (dataBase.seek(Convert.ToInt32((dc.ParentRow as GridElement).Tag)) == 0)
					{
						dataBase.lockAll();
						// The name is written as Unicode text while the table is locked.
						dFields.assignUnicode(e.NewValue.ToString());
						dataBase.unlock();
					}
					else
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", dc.ParentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					
					dataBase.close();
				}
			}
			catch (Exception ex)
			{
				frmException ex2 = new frmException(ex, Folder.Component);
				ex2.ShowDialog();
			}
		}

        #endregion

        /// <summary>
        /// Creates the GridSearch over the NAME column on the first key press and passes it each
        /// typed character after that.
        /// </summary>
        private void gridItems_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (gridSearch == null)
            {
                gridSearch = new GridSearch(gridItems, "NAME");
            }
            gridSearch.DoSearch(e.KeyChar);
        }

        #region Button Events
		
        /// <summary>
        /// Runs the new-item wizard when Create is held and reloads the grid only if the wizard
        /// returns true. Loading blocks a second click while the wizard is open.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (Loading)
                {
                    return;
                }

                Loading = true;

                if (Rights.Create)
				{
                    if (Folder.NewItemWizard(ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_CAPTION"), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_LBLDATADESCRIPTION"), "", false))
					{
						UpdateInformation();
					}
				}

				Loading = false;
            }
            catch (Exception ex)
            {
                frmException ex2 = new frmException(ex, Folder.Component);
                ex2.ShowDialog();
            }
        }
		
        /// <summary>
        /// After confirmation, deletes by the row's Tag through the TAG_PK index from the jobs
        /// table and three related tables. It then removes the grid row and updates the count, with
        /// no full reload.
        /// </summary>
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((gridItems.SelectedRows.Count > 0) && Rights.Delete)
                {
                    DataRow dr = gridItems.SelectedRows[0] as DataRow;
                    if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_DELETE_CONFIRM", (dr.Cells["NAME"].Value).ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_REPORT_JOBS", "TAG_PK", Convert.ToInt32((dr as GridElement).Tag));
                        DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_REPORT_JOB_USERS", "TAG_PK", Convert.ToInt32((dr as GridElement).Tag));
                        DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_REPORT_JOB_EXCLUDE", "TAG_PK", Convert.ToInt32((dr as GridElement).Tag));
                        DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_REPORT_JOB_FOLDERS", "TAG_PK", Convert.ToInt32((dr as GridElement).Tag));

                        dr.Remove();

                        UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0);
                    }
                }
            }
            catch (Exception ex)
            {
                frmException ex2 = new frmException(ex, Folder.Component);
                ex2.ShowDialog();
            }
        }
		
        /// <summary>
        /// Also wired to double-clicks on the NAME, DESC, IMAGE and TYPE cells. The Loading guard
        /// keeps a second click from opening another dialog.
        /// </summary>
        private void btnProperties_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (Loading)
                {
                    return;
                }

                Loading = true;

                if ((gridItems.SelectedRows.Count > 0) && Rights.Edit)
				{
					DataRow dr = gridItems.SelectedRows[0] as DataRow;
                    System.Windows.Forms.Control[] ItemPPages = null;
					
                    // Chooses the property pages by comparing the TYPE text with the labels set in
                    // UpdateInformation. A row matching neither label opens no dialog.
                    if ((dr.Cells["TYPE"].Value).ToString().Equals(ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_LISTVIEW_TYPE_DESC_USER")))
                    {
                        ItemPPages = Folder.Component.ComponentDescriptor.GetItemPropertyPages("USER");
                    }
                    else if ((dr.Cells["TYPE"].Value).ToString().Equals(ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_LISTVIEW_TYPE_DESC_ADMIN")))
                    {
                        ItemPPages = Folder.Component.ComponentDescriptor.GetItemPropertyPages("ADMIN");
                    }

                    if (ItemPPages != null)
                    {
                        // The row's JOB_ID is passed as a string. A true result means something
                        // changed, so the grid is reloaded.
                        if (Folder.ItemProperties(FindForm(), ItemPPages, (dr.Tag).ToString(),
                            ResourceUtils.GetString("PP4_REPORTJOBS_PROPERTIES_CAPTION", (dr.Cells["NAME"].Value).ToString()),
                            ResourceUtils.GetString("PP4_REPORTJOBS_PROPERTIES_LBLTITLE"),
                            ResourceUtils.GetString("PP4_REPORTJOBS_PROPERTIES_LBLTITLEDESC"),
                            ResourceUtils.GetString("PP4_REPORTJOBS_PROPERTIES_LBLDATATITLEDESC"), "", false))
                        {
                            UpdateInformation();
                        }
                    }
				}

                Loading = false;
            }
            catch (Exception ex)
            {
                frmException ex2 = new frmException(ex, Folder.Component);
                ex2.ShowDialog();
            }
        }

        /// <summary>
        /// After confirmation, sets NOPT_1 to 1 on the selected job's record. The completion
        /// message is shown after the table closes, whether or not the seek found the record.
        /// </summary>
        private void btnRunNow_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((gridItems.SelectedRows.Count > 0) && Rights.Edit)
                {
                    DataRow dr = gridItems.SelectedRows[0] as DataRow;
                    if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_RUNNOW_CONFIRM", ((dr as DataRow).Cells["NAME"].Value).ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        CodeBase.Data4 dataBase = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_REPORT_JOBS");
                        if (Folder.Component.Computer.Codebase.errorCode != 0)
                        {
                            frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
                            frmError.ShowDialog();
                            frmError.Dispose();
                            return;
                        }

                        CodeBase.Field4 FieldNOpt1 = new CodeBase.Field4(dataBase, "NOPT_1");

                        dataBase.select("TAG_PK");
                        if (dataBase.seek(Convert.ToInt32((dr as GridElement).Tag)) == 0)
                        {
                            dataBase.lockAll();
                            FieldNOpt1.assignInt(1);
                            dataBase.unlock();
                        }

                        dataBase.close();

                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_TASKPAD_RUNNOW_COMPLETE", ((dr as DataRow).Cells["NAME"].Value).ToString()), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            }
            catch (Exception ex)
            {
                frmException ex2 = new frmException(ex, Folder.Component);
                ex2.ShowDialog();
            }
        }
        
        private void toolHelp_Click(object sender, SmartItemClickEventArgs e)
        {
        }
		
		private void menuHelp_Click(object sender, System.EventArgs e)
		{
        }

		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Builds the layout: a caption bar, a description panel, and the grid above a row of
		/// buttons. The grid is read-only, allows a single selected row and is sorted by name in
		/// ascending order. Most template data cells route DoubleClick to btnProperties_Click and
		/// KeyUp/MouseUp to the grid handlers, so the menu and editing work from any of them; the
		/// LAST_RUN cell has no handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelRight = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.colLastRun = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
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
			this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemEnable = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemEnable");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
			this.contextMenuItemDuplicate = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDuplicate");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep3_1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRunNow = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRunNow");
			this.contextMenuItemSep3_2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnRunNow = new Xceed.Editors.WinButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnDel = new Xceed.Editors.WinButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnNew = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.imagelistEnable = new System.Windows.Forms.ImageList(this.components);
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.panel1.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.winPanel2.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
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
			this.panelTop.Size = new System.Drawing.Size(648, 40);
			this.panelTop.TabIndex = 26;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Location = new System.Drawing.Point(40, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(608, 40);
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
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(640, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 306);
			this.panelRight.TabIndex = 48;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new object[] {
																this.toolFolderProperties,
																this.toolSep1,
																this.toolNewItem,
																this.toolRefresh});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(648, 26);
			this.smartToolBar1.TabIndex = 50;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// toolNewItem
			// 
			this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
			this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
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
			this.gridItems.Columns.Add(this.colLastRun);
			this.gridItems.Columns.Add(this.colType);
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
			this.gridItems.Size = new System.Drawing.Size(620, 213);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.System;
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
			this.colDesc.VisibleIndex = 3;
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
			// colLastRun
			// 
			this.colLastRun.FormatSpecifier = "F";
			this.colLastRun.NullText = "-";
			this.colLastRun.VisibleIndex = 4;
			this.colLastRun.Initialize("LAST_RUN", typeof(System.DateTime));
			// 
			// colType
			// 
			this.colType.VisibleIndex = 2;
			this.colType.Initialize("TYPE", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.ShowTreeLine = true;
			this.celldataRowTemplate1column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column1_EditLeft);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.Initialize("DESC");
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column13.Initialize("IMAGE");
			this.celldataRowTemplate1column12.Initialize("LAST_RUN");
			this.celldataRowTemplate1column14.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column14.Initialize("TYPE");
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
			this.cellcolumnManagerRow1column12.Initialize("LAST_RUN");
			this.cellcolumnManagerRow1column14.Initialize("TYPE");
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBar.Items.AddRange(new object[] {
																this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBar.TabIndex = 51;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.System;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new object[] {
																   this.contextMenuNewItem,
																   this.contextMenuSep1,
																   this.contextMenuComponentProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuNewItem
			// 
			this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
			this.contextMenuNewItem.Text = "contextMenuNewItem";
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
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
			this.contextMenuBarItems.Items.AddRange(new object[] {
																	 this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBarItems.TabIndex = 62;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.System;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new object[] {
																	   this.contextMenuItemProperties,
																	   this.contextMenuItemSep1,
																	   this.contextMenuItemEnable,
																	   this.contextMenuItemSep2,
																	   this.contextMenuItemRename,
																	   this.contextMenuItemDuplicate,
																	   this.contextMenuItemDelete,
																	   this.contextMenuItemSep3_1,
																	   this.contextMenuItemRunNow,
																	   this.contextMenuItemSep3_2,
																	   this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuItemProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemProperties.Image")));
			this.contextMenuItemProperties.Text = "contextMenuItemProperties";
			this.contextMenuItemProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemProperties_Click);
			// 
			// contextMenuItemEnable
			// 
			this.contextMenuItemEnable.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemEnable.Image")));
			this.contextMenuItemEnable.Text = "contextMenuItemEnable";
			this.contextMenuItemEnable.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemEnable_Click);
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
			// contextMenuItemRunNow
			// 
			this.contextMenuItemRunNow.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRunNow.Image")));
			this.contextMenuItemRunNow.Text = "contextMenuItemRunNow";
			this.contextMenuItemRunNow.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRunNow_Click);
			// 
			// contextMenuItemRefresh
			// 
			this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
			this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 114);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 306);
			this.panelLeft2.TabIndex = 64;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblDesc);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.DockPadding.All = 5;
			this.panel1.Location = new System.Drawing.Point(8, 114);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(632, 52);
			this.panel1.TabIndex = 65;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(5, 5);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(622, 42);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 420);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(648, 8);
			this.panel2.TabIndex = 66;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.winPanel2);
			this.winPanel1.Controls.Add(this.panelButtons);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.DockPadding.All = 5;
			this.winPanel1.Location = new System.Drawing.Point(8, 166);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(632, 254);
			this.winPanel1.TabIndex = 67;
			// 
			// winPanel2
			// 
			this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.winPanel2.Controls.Add(this.gridItems);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(5, 5);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(622, 215);
			this.winPanel2.TabIndex = 100;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRunNow);
			this.panelButtons.Controls.Add(this.panel4);
			this.panelButtons.Controls.Add(this.btnDel);
			this.panelButtons.Controls.Add(this.panel3);
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnNew);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(5, 220);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(622, 29);
			this.panelButtons.TabIndex = 99;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnRunNow
			// 
			this.btnRunNow.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnRunNow.Image = ((System.Drawing.Image)(resources.GetObject("btnRunNow.Image")));
			this.btnRunNow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRunNow.Location = new System.Drawing.Point(288, 4);
			this.btnRunNow.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnRunNow.Name = "btnRunNow";
			this.btnRunNow.Size = new System.Drawing.Size(160, 25);
			this.btnRunNow.TabIndex = 8;
			this.btnRunNow.Text = "RUN NOW";
			this.btnRunNow.Click += new System.EventHandler(this.btnRunNow_Click);
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(284, 4);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(4, 25);
			this.panel4.TabIndex = 7;
			// 
			// btnDel
			// 
			this.btnDel.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
			this.btnDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDel.Location = new System.Drawing.Point(192, 4);
			this.btnDel.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(100, 25);
			this.btnDel.TabIndex = 6;
			this.btnDel.Text = "DELETE";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(188, 4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(4, 25);
			this.panel3.TabIndex = 5;
			// 
			// btnProperties
			// 
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnProperties.Image = ((System.Drawing.Image)(resources.GetObject("btnProperties.Image")));
			this.btnProperties.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnProperties.Location = new System.Drawing.Point(96, 4);
			this.btnProperties.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(100, 25);
			this.btnProperties.TabIndex = 1;
			this.btnProperties.Text = "EDIT";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonsSep1.Location = new System.Drawing.Point(92, 4);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 25);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(0, 4);
			this.btnNew.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(100, 25);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "NEW";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(622, 4);
			this.panelButtonsTop1.TabIndex = 0;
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
			// imagelistEnable
			// 
			this.imagelistEnable.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistEnable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistEnable.ImageStream")));
			this.imagelistEnable.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Controls.Add(this.panel2);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(648, 428);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.panel1.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

	}
}
