/*
 * A modal dialog that lists the records of the PP4_SCHEDULES table in a grid and hands back the
 * one the user picks. The caller first calls FillList with any folder. FillList finds the
 * PPE_SCHEDULES.DLL component on that folder's computer, keeps that component's parent folder in
 * Folder, and has FillItemList load one grid row per record, with the record's SCH_ID stored in
 * the row's Tag. FillItemList also sets Rights, which the context menu and its handlers read.
 * Rename, duplicate, delete and properties write to the table through Folder's Codebase and then
 * reload or patch the grid. Once the dialog closes with OK, SelectedItem turns the chosen row into
 * a PP_SelectedItem.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    using QuariTo.PolicyPatrol.Email.Administration.Resources;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Xceed.Editors;
    using Xceed.Grid;
    using Xceed.Grid.Editors;
    using Xceed.Grid.Viewers;
    using Xceed.SmartUI;
    using Xceed.SmartUI.Controls.MenuBar;
    using Xceed.UI;
    using Xceed.Utils.Collections;

    public class frmSelectSchedule : Form
    {
        private IContainer components;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column11;
        private Xceed.Grid.DataCell celldataRowTemplate1column12;
        private Xceed.Grid.Column colDesc;
        private Xceed.Grid.Column colImage;
        private Xceed.Grid.Column colName;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDuplicate;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
        private PopupMenuItem contextMenuItemParent;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private WinButton btnCancel;
        private WinButton btnHelp;
        private WinButton btnNew;
        private WinButton btnOK;
        private Xceed.Editors.WinPanel panelButtons;
        private Panel panelButtonsSep1;
        private Panel panelButtonsTop2;
        private Xceed.Editors.WinPanel panelButtonsTop1;
        private Panel panelCaption;
        private Panel panelCaption_Sep1;
        private Panel panelCaption_Sep2;
        private Panel panelClient;
        private Panel panelItems;
        private Panel panelSep1;
        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Editors.WinPanel winPanel2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Label lblItems;
        private Xceed.Grid.Editors.TextEditor textEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor2;

        private Xceed.Grid.Editors.NumericEditor numericEditor1;
        private Label lblTitle;
        private Label lblTitleDesc;
        private ImageList imagelistItems;
        private PictureBox picCaption;
        private GridControl gridItems;
        private Xceed.Grid.Viewers.NumericViewer numericViewer1;
        private ToolTip toolTip;
        /// <summary>
        /// Parent folder of the schedules component, set by FillList. It is the source of the
        /// Codebase used for every read and write, and the target of every reload. It stays null
        /// until FillList finds the component.
        /// </summary>
        private PP_Folder Folder = null;
        /// <summary>
        /// Folder permissions, read again on every fill. They decide whether the grid is usable,
        /// whether New is enabled, and which context menu items appear.
        /// </summary>
        private PP_FolderRights Rights = null;
        /// <summary>
        /// Created on the first key press over the grid and reused afterwards, so the search state
        /// carries over from one keystroke to the next.
        /// </summary>
        private GridSearch gridSearch = null;
        /// <summary>
        /// Set to true while FillItemList rebuilds the rows, so that DataCellName_LeavingEdit does
        /// nothing during a fill.
        /// </summary>
        private bool Loading = false;

        /// <summary>
        /// Builds the controls, applies the shared font and the saved window size, then replaces
        /// the designer placeholder texts with localized strings. Any error is shown in the
        /// exception dialog instead of being thrown to the caller.
        /// </summary>
        public frmSelectSchedule()
        {
            try
            {
                this.InitializeComponent();

                ResourceUtils.UpdateFont(this);
                // Restores the size that Dispose saved for this form in this assembly.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                this.Text = ResourceUtils.GetString("FRM_SELECTSCHEDULE_CAPTION");
                this.lblTitle.Text = ResourceUtils.GetString("FRM_SELECTSCHEDULE_TITLE");
                this.lblTitleDesc.Text = ResourceUtils.GetString("FRM_SELECTSCHEDULE_TITLEDESC");

                this.lblItems.Text = ResourceUtils.GetString("FRM_SELECTSCHEDULE_LBLITEMS");

                // set up grid columns
                this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
                // Column titles are localized here. The IMAGE column gets an image viewer, so each
                // cell value works as an index into imagelistItems.
                this.colName.Title = ResourceUtils.GetString("FRM_SELECTSCHEDULE_COLNAME");
                this.colDesc.Title = ResourceUtils.GetString("FRM_SELECTSCHEDULE_COLDESC");

                this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
                this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
                this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

                this.contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
                this.contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
                this.contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
                this.contextMenuItemDuplicate.Text = ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
                this.contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

                this.btnNew.Text = ResourceUtils.GetString("BTN_NEW");
                this.toolTip.SetToolTip(this.btnNew, ResourceUtils.GetString("FRM_SELECTSCHEDULE_TOOLTIP_NEWITEM"));
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex);
                ExceptionForm.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Runs only when disposing is true and before the components are released, so
                    // the size is read while the form still exists. The constructor restores it
                    // the next time the dialog opens.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Public Functions
        //***************************************************************************

        /// <summary>
        /// Get the selected schedule
        /// </summary>
        public PP_SelectedItem SelectedItem
        {
            // Builds a new object from the first selected row: the Tag converted to int as the id,
            // plus the NAME and DESC cell texts. The grid uses single selection, so at most one
            // row can be selected. Returns null when no row is selected.
            get
            {
                if (this.gridItems.SelectedRows.Count > 0)
                {
                    DataRow dataRow = (DataRow)this.gridItems.SelectedRows[0];
                    return new PP_SelectedItem(Convert.ToInt32(dataRow.Tag), dataRow.Cells["NAME"].Value.ToString(), dataRow.Cells["DESC"].Value.ToString());
                }

                return null;
            }
        }

        /// <summary>
        /// Fill in the schedules list
        /// </summary>
        public void FillList(PP_Folder Folder)
        {
            // Rows come from the schedules component's parent folder, not from the folder passed
            // in. If the computer has no PPE_SCHEDULES.DLL component, nothing is loaded and Folder
            // keeps its previous value.
            try
            {
                PP_Component PPESchedules = Folder.Component.Computer.FindComponent("PPE_SCHEDULES.DLL");
                if (PPESchedules != null)
                {
                    this.Folder = PPESchedules.ParentFolder;
                    this.FillItemList(this.Folder);
                }
            }
            catch (Exception ex)
            {
                // The exception dialog gets the component only when a folder is known.
                frmException ExceptionForm = (this.Folder != null) ? new frmException(ex, this.Folder.Component) : new frmException(ex);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Private Functions
        //***************************************************************************
        private void FillItemList(PP_Folder SelectedFolder)
        {
            // Clears the grid and reads the rights. Without the View right, the grid is greyed,
            // disabled and left empty. Otherwise the method opens PP4_SCHEDULES, walks it from the
            // first record to the end, skips records marked deleted, and adds one row per
            // remaining record.
            try
            {
                this.Loading = true;
                CodeBase.Data4 PP3Schedules;
                CodeBase.Field4 SchID;
                CodeBase.Field4 Name;
                CodeBase.Field4 Desc;

                this.gridItems.DataRows.Clear();
                this.Rights = SelectedFolder.GetFolderRights();
                // New needs both View and Create. For example, Create without View leaves the
                // button disabled.
                this.btnNew.Enabled = this.Rights.View && this.Rights.Create;
                if (!this.Rights.View)
                {
                    // The control colour together with Enabled false shows the list as
                    // unavailable.
                    this.gridItems.BackColor = Color.FromKnownColor(KnownColor.Control);
                    this.gridItems.Enabled = false;
                }
                else
                {
                    this.gridItems.ResetBackColor();
                    this.gridItems.Enabled = true;
                    // BeginInit batches the row additions. Every path must reach the matching
                    // EndInit, which is why the open-error branch calls it before returning.
                    this.gridItems.BeginInit();

                    PP3Schedules = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_SCHEDULES");
                    // A nonzero errorCode right after construction means the table did not open.
                    // The data error form reports it, and the grid stays empty.
                    if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        frmDataError ErrorForm = new frmDataError(this.Folder.Component.Computer.Codebase);
                        ErrorForm.ShowDialog();
                        ErrorForm.Dispose();
                        this.gridItems.EndInit();
                        this.Loading = false;
                        return;
                    }
                    SchID = new CodeBase.Field4(PP3Schedules, "SCH_ID");
                    Name = new CodeBase.Field4(PP3Schedules, "NAME");
                    Desc = new CodeBase.Field4(PP3Schedules, "DESC");

                    // top() goes to the first record, eof() stays 0 until the loop has moved past
                    // the last one, and skip(1) moves forward by one record.
                    PP3Schedules.top();
                    while (PP3Schedules.eof() == 0)
                    {
                        // A nonzero deleted() marks a record that is flagged as deleted but still
                        // in the file. Such records are not listed.
                        if (PP3Schedules.deleted() == 0)
                        {
                            DataRow DataRow = this.gridItems.DataRows.AddNew();

                            // Value 0 shows the first image in imagelistItems.
                            DataRow.Cells["IMAGE"].Value = 0;
                            DataRow.Cells["NAME"].Value = Name.str();
                            DataRow.Cells["DESC"].Value = Desc.str();

                            // The SCH_ID in Tag identifies the record for SelectedItem, rename,
                            // duplicate, delete and properties alike.
                            DataRow.Tag = SchID.getInt();
                            DataRow.EndEdit();
                        }
                        PP3Schedules.skip(1);
                    }

                    // The table is closed before EndInit, so it is not held open while the grid
                    // redraws.
                    PP3Schedules.close();
                    this.gridItems.EndInit();

                    this.gridItems.Width++; // workaround .NET bug to force a redraw
                }

                this.Loading = false;
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Checks if a Name already exists in a grid. Used when editing a name
        // and needing to check for a duplicate.
        //***************************************************************************
        private bool NameExistsInGrid(string Name, Xceed.Grid.DataRow ExcludeRow)
        {
            // Compares names without regard to case by uppercasing both sides, and skips
            // ExcludeRow. For example, "Daily" matches a row "DAILY". It returns false when no
            // match is found, and also after an exception has been shown.
            try
            {
                foreach (Xceed.Grid.DataRow DataRow in this.gridItems.DataRows)
                {
                    if (!DataRow.Equals(ExcludeRow))
                    {
                        if (DataRow.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex, this.Folder.Component);
                ExceptionForm.ShowDialog();
            }
            return false;
        }

        //***************************************************************************
        // Show context menu
        //***************************************************************************
        private void ShowItemContextMenu(object sender, Point pt)
        {
            // Works out where the menu should open and on which row, sets which items are visible,
            // then opens the popup.
            try
            {
                if (sender is Xceed.Grid.DataCell)
                {
                    Xceed.Grid.DataCell DataCell = (Xceed.Grid.DataCell)sender;
                    // Clearing and then adding keeps a single selection and makes the clicked row
                    // the target of the menu actions.
                    this.gridItems.SelectedRows.Clear();
                    this.gridItems.SelectedRows.Add(DataCell.ParentRow);
                    this.gridItems.CurrentRow = DataCell.ParentRow;

                    // For a cell, the point is relative to that cell. It goes to screen
                    // coordinates and then to form client coordinates, because the menu bar's
                    // parent is the form.
                    pt = DataCell.PointToScreen(pt);
                    pt = this.PointToClient(pt);
                }
                else
                {
                    // In this branch the point is taken as relative to the grid control.
                    pt = this.gridItems.PointToScreen(pt);
                    pt = this.PointToClient(pt);
                }

                // Properties, Rename and the first separator need Edit. Delete and the second
                // separator need Delete. Duplicate needs Create and Edit. Refresh stays visible,
                // so with nothing selected it is the only item shown.
                this.contextMenuItemProperties.Visible = this.gridItems.SelectedRows.Count > 0 && this.Rights.Edit;
                this.contextMenuItemSep1.Visible = this.gridItems.SelectedRows.Count > 0 && this.Rights.Edit;
                this.contextMenuItemRename.Visible = this.gridItems.SelectedRows.Count > 0 && this.Rights.Edit;
                this.contextMenuItemDelete.Visible = this.gridItems.SelectedRows.Count > 0 && this.Rights.Delete;
                this.contextMenuItemDuplicate.Visible = this.gridItems.SelectedRows.Count > 0 && this.Rights.Create && this.Rights.Edit;
                this.contextMenuItemSep2.Visible = this.gridItems.SelectedRows.Count > 0 && this.Rights.Delete;

                // attach menu to form and open it
                this.contextMenuBarItems.Parent = this;
                // The bar is docked nowhere and shrunk to zero size, and its top item is hidden,
                // so only the drop-down appears. The designer also sets the bar to Visible false.
                this.contextMenuBarItems.Dock = DockStyle.None;
                this.contextMenuBarItems.Left = 0;
                this.contextMenuBarItems.Top = 0;
                this.contextMenuBarItems.Width = 0;
                this.contextMenuBarItems.Height = 0;
                this.contextMenuItemParent.FitHeightToLayout = false;
                this.contextMenuItemParent.FitWidthToLayout = false;
                this.contextMenuItemParent.Visible = false;
                // Moving the empty bar to the computed point makes the drop-down open at the click
                // position.
                this.contextMenuBarItems.Left = pt.X;
                this.contextMenuBarItems.Top = pt.Y;

                this.contextMenuItemParent.OpenDropDown();
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Event called when the selection of the grid has changed.
        // Used to enable or disable the OK button.
        //***************************************************************************
        private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
        {
            try
            {
                // OK starts disabled in the designer and is enabled only while a row is selected.
                this.btnOK.Enabled = (this.gridItems.SelectedRows.Count > 0) ? true : false;
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Event called when a cell in the grid is double-clicked.
        // Used to close the dialog.
        //***************************************************************************
        private void celldataRowTemplate1column1_DoubleClick(object sender, EventArgs e)
        {
            // Wired to all three template cells, so double-clicking anywhere on a row accepts the
            // dialog, but only if a row is selected.
            try
            {
                if (this.gridItems.SelectedRows.Count > 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Event called when the New button is clicked
        //***************************************************************************
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when Folder is null. The list is reloaded only when the wizard
                // returns true, so the new schedule appears without a manual refresh.
                if (this.Folder != null && this.Folder.NewItemWizard(ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_CAPTION"), "", "", false))
                {
                    this.FillItemList(this.Folder);
                }
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex, this.Folder.Component);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Event called when a character key is pressed over the grid.
        // Used to locate the next match in the list.
        //***************************************************************************
        private void gridItems_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Searches the NAME column. One instance is kept, so successive characters go to the
            // same search.
            if (this.gridSearch == null)
            {
                this.gridSearch = new GridSearch(this.gridItems, "NAME");
            }

            gridSearch.DoSearch(e.KeyChar);
        }

        //***************************************************************************
        // Event called when a key is released.
        // Used to show the context menu when the ContextMenu key is pressed.
        //***************************************************************************
        private void gridItems_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys.Apps is the context menu key on the keyboard. The grid's own Left and Top
                // are passed and are read as relative to whichever control raised the event, the
                // grid or a cell.
                if (e.KeyCode == Keys.Apps)
                {
                    this.ShowItemContextMenu(sender, new Point(this.gridItems.Left, this.gridItems.Top));
                }
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Event called when a mouse button is up.
        // Used to show the context menu when right-clicked.
        //***************************************************************************
        private void gridItems_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // e.X and e.Y are relative to the sender, which may be the grid or one of the
                    // template cells. ShowItemContextMenu converts them accordingly.
                    this.ShowItemContextMenu(sender, new Point(e.X, e.Y));
                }
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Event called when the cell has left edit mode.
        //***************************************************************************
        private void celldataRowTemplate1column11_EditLeft(object sender, EditLeftEventArgs e)
        {
            // Switches cell navigation off again once editing ends. Rename switches it on only to
            // allow the edit.
            this.gridItems.AllowCellNavigation = false;
        }


        private void DataCellName_LeavingEdit(object sender, LeavingEditEventArgs e)
        {
            // Checks the new name in this order: unchanged, blank after trimming, longer than 100
            // characters, or equal without regard to case to another row's name. Each failure
            // cancels the edit. A name that passes is written to the record whose key equals the
            // row's Tag.
            try
            {
                if (!this.Loading)
                {
                    // Switched off here as well, before the checks, so every way out of the edit
                    // leaves navigation disabled.
                    this.gridItems.AllowCellNavigation = false;

                    Xceed.Grid.DataCell DataCell = (Xceed.Grid.DataCell)sender;

                    // check if there is a change
                    if (e.NewValue == ((Xceed.Grid.Cell)DataCell).Value)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Check the length
                    if (e.NewValue.ToString().Trim().Length == 0)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }

                    // Check the length
                    if (e.NewValue.ToString().Length > 100)
                    {
                        // The limit counts the untrimmed text. A 100-character name passes and a
                        // 101-character name is rejected.
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }

                    foreach (Xceed.Grid.DataRow DataRow in this.gridItems.DataRows)
                    {
                        // Compares cell objects, so the cell being edited is skipped.
                        // NameExistsInGrid skips a row instead.
                        if (!DataRow.Cells["NAME"].Equals(sender))
                        {
                            // Check for duplicate name
                            if (DataRow.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
                            {
                                // The message includes the rejected name.
                                MessageBox.Show(this, ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                                return;
                            }
                        }
                    }

                    // update the PP3_Schedule
                    CodeBase.Data4 PP3Schedule = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_SCHEDULES");
                    // If the table does not open, the method returns without writing. The grid
                    // cell does not go back to its old value here.
                    if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        frmDataError ErrorForm = new frmDataError(this.Folder.Component.Computer.Codebase);
                        ErrorForm.ShowDialog();
                        ErrorForm.Dispose();
                        return;
                    }
                    CodeBase.Field4 Name = new CodeBase.Field4(PP3Schedule, "NAME");

                    // Switches to the TAG_PK index so that seek looks up by key. The Tag is
                    // converted to double for the seek, and a return value of 0 means the record
                    // was found.
                    PP3Schedule.select("TAG_PK");
                    if (PP3Schedule.seek(Convert.ToDouble(DataCell.ParentRow.Tag)) == 0)  // record found
                    {
                        // The table is locked around the assignment and unlocked right after it.
                        PP3Schedule.lockAll();

                        Name.assignUnicode(e.NewValue.ToString());
                        PP3Schedule.unlock();
                    }
                    else
                    {
                        // Nothing is written in this case. The message names the row by its
                        // current grid value.
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", DataCell.ParentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Reached by both the found and the not-found branch.
                    PP3Schedule.close();
                }
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex, this.Folder.Component);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Context menu Item "Properties" clicked
        //***************************************************************************
        private void contextMenuItemProperties_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // Gets the property pages from the component descriptor. The properties dialog
                // receives the Tag as a string id and captions built from the row's name. The list
                // is reloaded only when that call returns true.
                if (this.gridItems.SelectedRows.Count > 0)
                {
                    System.Windows.Forms.Control[] PropertyPages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("");

                    if ((PropertyPages != null) && (this.Folder.ItemProperties(this.FindForm(), PropertyPages, this.gridItems.SelectedRows[0].Tag.ToString(), ResourceUtils.GetString("PP4_SCHEDULES_PROPERTIES_CAPTION", ((this.gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString())), ResourceUtils.GetString("PP4_SCHEDULES_PROPERTIES_LBLTITLE"), ResourceUtils.GetString("PP4_SCHEDULES_PROPERTIES_LBLTITLEDESC"), "", "", false)))
                    {
                        this.FillItemList(this.Folder);
                    }
                }
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex, this.Folder.Component);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Context menu Item "Rename" clicked: start editing the name cell.
        //***************************************************************************
        private void contextMenuItemRename_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // Edit is checked again here as well as in the menu's visibility rules. After the
                // cell enters edit mode, DataCellName_LeavingEdit validates and saves the name,
                // and the EditLeft handler switches navigation off again.
                if (this.Rights.Edit && this.gridItems.SelectedRows.Count > 0)
                {
                    this.gridItems.AllowCellNavigation = true;

                    Xceed.Grid.DataRow DataRow = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
                    // The grid is read-only from the designer. Only this row's NAME cell is marked
                    // writable before editing starts.
                    DataRow.Cells["NAME"].ReadOnly = false;
                    DataRow.Cells["NAME"].EnterEdit();
                }
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex, this.Folder.Component);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Context menu Item "Duplicate" clicked
        //***************************************************************************
        private void contextMenuItemDuplicate_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // Builds a free name, reserves the next SCH_ID, copies the source record with a
                // new id, name and creation and last-modified fields, and then reloads the list.
                if (this.gridItems.SelectedRows.Count > 0 && this.Rights.Create)
                {
                    Xceed.Grid.DataRow DataRow = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];

                    int count = 1;
                    string NewName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", ((this.gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString()));
                    // Tries ALLFORMS_DUPLICATE_NAME first, then ALLFORMS_DUPLICATE_ALT_NAME with
                    // count 1, 2, 3 and so on. For example, if the first name and the alternative
                    // with 1 are both taken, the loop stops at the alternative with 2. The source
                    // row is left out of the check.
                    while (this.NameExistsInGrid(NewName, (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]))
                    {
                        NewName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME", ((this.gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString()), count.ToString());
                        count++;
                    }

                    // The progress form is closed on both the failure and the success path before
                    // anything else is shown.
                    ProgressFormEx ProgressForm = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

                    // The new primary key is taken from the table before the copy, so it can go in
                    // as the SCH_ID override.
                    string NewSchID = DataUtils.GetNextPKEx(this.Folder.Component.Computer.Codebase, "PP4_SCHEDULES", "SCH_ID").ToString();

                    // The record is copied where SCH_ID equals the source row's Tag. The listed
                    // field and value pairs replace those columns in the copy. Both dates use the
                    // 14-character yyyyMMddHHmmss format, and both user fields take the current
                    // user's name.
                    if (!DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_SCHEDULES",
                        "SCH_ID=" + DataRow.Tag.ToString(),
                        "SCH_ID", NewSchID,
                        "NAME", NewName,
                        "C_DATE", System.DateTime.Now.ToString("yyyyMMddHHmmss"),
                        "C_USER", this.Folder.Component.Computer.User.Username,
                        "LM_DATE", System.DateTime.Now.ToString("yyyyMMddHHmmss"),
                        "LM_USER", this.Folder.Component.Computer.User.Username))
                    {
                        ProgressForm.CloseIt();
                        MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write schedule entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    ProgressForm.CloseIt();

                    // A full reload is used so the copied row appears in its sorted place with its
                    // Tag set.
                    this.FillItemList(this.Folder);
                }
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex, this.Folder.Component);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Context menu Item "Delete" clicked
        //***************************************************************************
        private void contextMenuItemDelete_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // Asks for confirmation, naming the row. On Yes, the record is deleted through the
                // TAG_PK key, and then only that row is removed from the grid, with no reload.
                if (this.gridItems.SelectedRows.Count > 0 && this.Rights.Delete)
                {
                    Xceed.Grid.DataRow DataRow = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];

                    if (MessageBox.Show(this, ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_DELETE_CONFIRM", DataRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_SCHEDULES", "TAG_PK", Convert.ToInt32(DataRow.Tag));
                        DataRow.Remove();
                    }
                }
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex, this.Folder.Component);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // Context menu Item "Refresh" clicked
        //***************************************************************************
        private void contextMenuItemRefresh_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // Reads the table again from Folder, which also picks up changed rights.
                this.FillItemList(this.Folder);
            }
            catch (Exception ex)
            {
                frmException ExceptionForm = new frmException(ex, this.Folder.Component);
                ExceptionForm.ShowDialog();
            }
        }

        //***************************************************************************
        // OK button clicked
        //***************************************************************************
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Returning here means the form closes with OK only while SelectedItem is non-null.
            if (this.gridItems.SelectedRows.Count == 0)
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        //***************************************************************************
        // Help button clicked
        //***************************************************************************
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page for this dialog.
            HelpUtils.ShowHelp(this, "SelectSchedule.htm");
        }

        /// <summary>
        /// Builds the layout: a caption band at the top, the New button and label above the grid,
        /// and OK, Cancel and Help below. The grid is read-only with single selection, shows IMAGE,
        /// NAME and DESC columns, and is sorted by NAME ascending. The menu bar is hidden and
        /// serves only as the popup host. Each template cell shares the KeyUp, MouseUp and
        /// DoubleClick handlers, while only the NAME cell gets LeavingEdit and EditLeft. The
        /// placeholder texts set here are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectSchedule));
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelItems = new System.Windows.Forms.Panel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colImage = new Xceed.Grid.Column();
            this.colName = new Xceed.Grid.Column();
            this.colDesc = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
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
            this.contextMenuItemDuplicate = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDuplicate");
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
            // 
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
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.ThemedDockPanelBorder;
            this.winPanel1.Controls.Add(this.gridItems);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(0, 21);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(464, 152);
            this.winPanel1.TabIndex = 0;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Smart;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colDesc);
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
            this.gridItems.UIStyle = Xceed.UI.UIStyle.Smart;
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
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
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
            // columnManagerRow1
            // 
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Height = 16;
            this.cellcolumnManagerRow1column1.Initialize("IMAGE");
            this.cellcolumnManagerRow1column11.Initialize("NAME");
            this.cellcolumnManagerRow1column12.Initialize("DESC");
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
            this.winPanel2.UIStyle = Xceed.UI.UIStyle.Smart;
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
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.Smart;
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
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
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
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
            this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.contextMenuBarItems.Items.AddRange(new object[] {
            this.contextMenuItemParent});
            this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBarItems.Name = "contextMenuBarItems";
            this.contextMenuBarItems.Size = new System.Drawing.Size(484, 24);
            this.contextMenuBarItems.TabIndex = 106;
            this.contextMenuBarItems.Text = "contextMenuBarItems";
            this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Smart;
            this.contextMenuBarItems.Visible = false;
            // 
            // contextMenuItemParent
            // 
            this.contextMenuItemParent.Items.AddRange(new object[] {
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
            // frmSelectSchedule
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
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 200);
            this.Name = "frmSelectSchedule";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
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
    }
}
