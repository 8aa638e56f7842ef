/*
 * Modal picker that lets the user choose one filter record of a given type from the PP4_FILTERS
 * table, browsing the records by folder. FillListEx sets the root folder, builds the folder tree
 * from the filter component's folder node, then selects either the folder holding a preselected
 * filter or the first node. Each tree selection change runs FillItemList, which queries the table
 * for that folder and filter type and rebuilds the grid. The grid's context menu and buttons edit,
 * rename, duplicate, move, delete and create records directly in the CodeBase tables, gated by the
 * folder rights that the last fill cached in Rights. After OK, the caller reads SelectedItem for
 * the chosen row's ID, name and description.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.UI;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.EditControl;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils {
    /// <summary>
    /// Dialog form that is built, localized and sized in its constructor, and then filled by a call
    /// to FillListEx before it is shown.
    /// </summary>
    public class frmSelectFilter : System.Windows.Forms.Form {

        private System.ComponentModel.IContainer components;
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
        /// <summary>
        /// Grid columns bound in InitializeComponent to the cell keys IMAGE, NAME and DESC, which
        /// the code below reads and writes by name.
        /// </summary>
        private Xceed.Grid.Column colImage;
        private Xceed.Grid.Column colName;
        private Xceed.Grid.Column colDesc;
        private System.Windows.Forms.Panel panelFolders;
        private System.Windows.Forms.Panel panelItems;
        private System.Windows.Forms.Splitter splitter1;
        /// <summary>
        /// Icons for the IMAGE column; FillItemList stores index 0, 1 or 2 in that column according
        /// to FilterType.
        /// </summary>
        private System.Windows.Forms.ImageList imagelistItems;
        /// <summary>
        /// Tree icons, where the index doubles as node state: 0 marks a plain folder, 1 the
        /// currently highlighted folder and 2 the top "predefined filters" caption node.
        /// </summary>
        private System.Windows.Forms.ImageList imagelistFolder;
        private GridControl gridItems;
        /// <summary>
        /// Column keyed TYPE, which shows the localized label for the filter type of each row.
        /// </summary>
        private Xceed.Grid.Column colType;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
        private Xceed.Grid.DataCell celldataRowTemplate1column13;
        /// <summary>
        /// Folder tree whose nodes carry a PP_Folder in Tag; it holds copies of nodes from the
        /// component's own folder tree, not the original nodes.
        /// </summary>
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
        private Xceed.Editors.WinPanel winPanel1;
        private System.Windows.Forms.Label lblFolder;
        private Xceed.Editors.WinButton btnNewFolder;
        private Xceed.Editors.WinPanel winPanel2;
        private System.Windows.Forms.Label lblItems;
        private Xceed.Editors.WinButton btnNew;
        private Xceed.Editors.WinPanel panelButtons;
        private Xceed.Editors.WinButton btnOK;
        private System.Windows.Forms.Panel panelButtonsSep1;
        private Xceed.Editors.WinButton btnCancel;
        private Xceed.Editors.WinButton btnHelp;
        private Xceed.Editors.WinPanel panelButtonsTop1;
        private System.Windows.Forms.Panel panelButtonsTop2;
        /// <summary>
        /// Hidden menu bar that is reparented and resized on each right-click so that its single
        /// popup item opens at the click point.
        /// </summary>
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
        private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDuplicate;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemMove;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
        private Xceed.Editors.WinPanel winPanel3;
        private Xceed.Grid.Viewers.NumericViewer numericViewer1;
        private Xceed.Grid.Editors.NumericEditor numericEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor2;
        private Xceed.Grid.Editors.TextEditor textEditor3;
        private System.Windows.Forms.Label lblTitleDesc;
        private System.Windows.Forms.Label lblTitle;
        private ToolTip toolTip;

        /// <summary>
        /// Root folder passed to FillListEx and then replaced by the filter component's parent
        /// folder; later CodeBase access, new-folder rebuilds and error reports go through it.
        /// </summary>
        private PP_Folder Folder = null;
        /// <summary>
        /// Rights of the folder most recently loaded by FillItemList; the context menu and its
        /// handlers check it, so it stays null until a folder has been loaded.
        /// </summary>
        private PP_FolderRights Rights = null;
        /// <summary>
        /// Filter kind given to the constructor: "WORD" maps to TYPE=1 and icon 0, "ATTACH" to
        /// TYPE=2 and icon 1, and any other value to TYPE=3 and icon 2; it is also passed to the
        /// property pages and to the new-item wizard.
        /// </summary>
        private string FilterType = "";
        /// <summary>
        /// Filter ID to highlight; it is nonzero only while FillListEx runs, so only that first
        /// tree selection preselects a grid row.
        /// </summary>
        private int PreSelectedID = 0;
        /// <summary>
        /// Node currently drawn with icon 1, so the next selection change can return it to icon 0.
        /// </summary>
        private Node LastSelectedItem = null;
        /// <summary>
        /// Type-ahead search over the NAME column, created on the first key press.
        /// </summary>
        private GridSearch gridSearch = null;
        /// <summary>
        /// True while FillItemList refills the grid, so that name edits and deletes raised during
        /// the refill are ignored.
        /// </summary>
        private bool Loading = false;

        /// <summary>
        /// Loads the designer layout, applies the application font and the saved window size, and
        /// replaces every caption, column title, menu text and tooltip with its localized resource
        /// string.
        /// </summary>
        public frmSelectFilter(string FilterType) {
            try {
                InitializeComponent();
                // Runs after InitializeComponent so that the font update reaches controls that
                // already exist.
                ResourceUtils.UpdateFont(this);

                // Restores the size that Dispose saved with SaveControlSize.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                this.FilterType = FilterType;

                this.Text = ResourceUtils.GetString("FRM_SELECTFILTER_CAPTION");
                lblTitle.Text = ResourceUtils.GetString("FRM_SELECTFILTER_TITLE");
                lblTitleDesc.Text = ResourceUtils.GetString("FRM_SELECTFILTER_TITLEDESC");
                lblFolder.Text = ResourceUtils.GetString("FRM_SELECTFILTER_LBLFOLDERS");
                lblItems.Text = ResourceUtils.GetString("FRM_SELECTFILTER_LBLITEMS");

                // The image column displays the integer from the IMAGE cell as an icon from
                // imagelistItems.
                colImage.CellViewer = new ImageViewer(imagelistItems);
                colName.Title = ResourceUtils.GetString("FRM_SELECTFILTER_COLNAME");
                colType.Title = ResourceUtils.GetString("FRM_SELECTFILTER_COLTYPE");
                colDesc.Title = ResourceUtils.GetString("FRM_SELECTFILTER_COLDESC");

                contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
                contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
                contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
                contextMenuItemDuplicate.Text = ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
                contextMenuItemMove.Text = ResourceUtils.GetString("ALLFORMS_MENU_MOVE");
                contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

                btnOK.Text = ResourceUtils.GetString("BTN_OK");
                btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
                btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
                btnNew.Text = ResourceUtils.GetString("BTN_NEW");
                toolTip.SetToolTip(btnNew, ResourceUtils.GetString("FRM_SELECTFILTER_TOOLTIP_NEWITEM"));
                btnNewFolder.Text = ResourceUtils.GetString("BTN_NEW");
                toolTip.SetToolTip(btnNewFolder, ResourceUtils.GetString("ALLFORMS_TOOLTIP_NEWFOLDER"));
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc);
                frmExc.ShowDialog();
            }
        }

		/// <summary>
		/// Saves the current window size before the components are released, so the next instance
		/// can open at the same size.
		/// </summary>
		protected override void Dispose(bool disposing) {
            try {
                if (disposing) {
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

                    if (components != null) {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc);
                frmExc.ShowDialog();
            }
		}

        /// <summary>
        /// Builds the result from the first selected row: Tag holds the FLT_ID stored by
        /// FillItemList, and the NAME and DESC cells supply the text. Returns null when no row is
        /// selected.
        /// </summary>
        public PP_SelectedItem SelectedItem {
            get {
                if (gridItems.SelectedRows.Count > 0) {
                    DataRow dataRow = ((DataRow)gridItems.SelectedRows[0]);
                    return new PP_SelectedItem(Convert.ToInt32(dataRow.Tag), dataRow.Cells["NAME"].Value.ToString(), dataRow.Cells["DESC"].Value.ToString());
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Entry point that the caller must run before showing the dialog. SelectedID is a filter
        /// primary key to preselect, or zero or less to select the first tree node.
        /// </summary>
        public void FillListEx(PP_Folder Folder, int SelectedID) {
            try {
                this.Folder = Folder;
                this.PreSelectedID = SelectedID;

                // Check for a filter component, and if one has been found, modify the folder
                // to point to that component in the computer hierarchy
                PP_Component Component = Folder.Component.Computer.FindComponent("PPE_FILTERS.DLL");
                // When no filter component is found, the tree is not filled.
                if (Component != null) {
                    this.Folder = Component.ParentFolder;
                    FillFolderList(this.Folder);
                }

                // SelectItem selects the tree node, and that selection fires
                // treeviewItems_SelectedItemChanged, whose FillItemList call reads PreSelectedID.
                // The ID is therefore cleared only after this step.
                if (SelectedID > 0) {
                    SelectItem();
                } else if (treeviewItems.Items.Count > 0) {
                    // With no preselection, the top caption node is selected; its icon index is 2,
                    // so FillItemList disables the grid instead of loading rows.
                    treeviewItems.Items[0].Select();
                }
                this.PreSelectedID = 0;
            } catch (Exception exc) {
                // The report uses this.Folder, which at this point may already be the component's
                // parent folder.
                frmException frmExc = new frmException(exc, this.Folder.Component);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch under a caption node tagged with ParentFolder. Which
        /// branches appear depends on the license: Enterprise gets both the predefined folder and
        /// the copied user folders, AntiSpam and DisclaimersAndAntiSpam get only the predefined
        /// folder, and any other license gets only the user folders.
        /// </summary>
        private void FillFolderList(PP_Folder ParentFolder) {
            Node nodeParent = null;
            Node nodeRegular = null;
            Node CurrentNode = null;

            try {
                // Updates are suspended so that clearing the tree and adding nodes redraw once,
                // when ResumeUpdate runs.
                treeviewItems.SuspendUpdate();
                // Clearing the tree also drops the current selection, so a rebuild leaves no
                // folder loaded until a node is selected again.
                treeviewItems.Items.Clear();
                
                nodeParent = new Node();
                nodeParent.UseMnemonic = false;
                nodeParent.Text = ResourceUtils.GetString("FRM_SELECTFILTER_PREDEFINED_FILTERCAPTION");
                nodeParent.Tag = ParentFolder;
                // Icon 2 marks this caption node; FillItemList and FindFolderNode both key off
                // that value to treat it as a non-folder.
                nodeParent.ImageIndex = 2;
                treeviewItems.Items.Add(nodeParent);

                if (ParentFolder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise ||
                    ParentFolder.Component.Computer.LicenseType == PP_LicenseTypeEnum.AntiSpam ||
                    ParentFolder.Component.Computer.LicenseType == PP_LicenseTypeEnum.DisclaimersAndAntiSpam) {
                    // The predefined folder shares ParentFolder as its Tag with the caption node.
                    // It is told apart by its localized text, which FillItemList and
                    // ShowItemContextMenu compare against.
                    nodeRegular = new Node();
                    nodeRegular.UseMnemonic = false;
                    nodeRegular.Text = ResourceUtils.GetString("FRM_SELECTFILTER_PREDEFINED_FOLDERNAME");
                    nodeRegular.Tag = ParentFolder;
                    nodeRegular.ImageIndex = 0;
                    nodeParent.Items.Add(nodeRegular);
                }

                // The source tree is the folder node the component already keeps; only its
                // children are copied, not the node itself.
                CurrentNode = ParentFolder.FolderNode;

                if (ParentFolder.Component.Computer.LicenseType != PP_LicenseTypeEnum.AntiSpam && 
                    ParentFolder.Component.Computer.LicenseType != PP_LicenseTypeEnum.DisclaimersAndAntiSpam) {
                    foreach (Node CurrentChildNode in CurrentNode.Items) {
                        CreateChildNodes(CurrentChildNode, nodeParent);
                    }
                }

                treeviewItems.ResumeUpdate();
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Copies CurrentNode and its subtree under ParentNode, or at the top level when ParentNode
        /// is null. Only nodes tagged with a PP_Folder are copied; any other node is skipped
        /// together with all of its descendants.
        /// </summary>
        private void CreateChildNodes(Node CurrentNode, Node ParentNode) {
            Node folderNode = null;

            try {
                if (CurrentNode.Tag is PP_Folder) {
                    folderNode = new Node();
                    folderNode.UseMnemonic = false;
                    folderNode.Text = CurrentNode.Text;
                    folderNode.Tag = CurrentNode.Tag;
                    folderNode.ImageIndex = 0;
                    if (ParentNode == null) {
                        treeviewItems.Items.Add(folderNode);
                    } else {
                        ParentNode.Items.Add(folderNode);
                    }

                    // Go through all children of this node if there are any
                    foreach (Node currentNodeItem in CurrentNode.Items) {
                        CreateChildNodes(currentNodeItem, folderNode);
                    }
                }
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Reloads the grid with the filters of SelectedFolder that match FilterType, and updates
        /// the New buttons from the folder rights. Only folder nodes with icon index 0 or 1 are
        /// loaded; the caption node (index 2), or a folder without View rights, leaves the grid
        /// empty, white and disabled.
        /// </summary>
        private void FillItemList(PP_Folder SelectedFolder) {
            DataRow newRow = null;
            CodeBase.Data4 data4 = null;
            frmDataError frmError;
            CodeBase.Field4 field4PK = null;
            CodeBase.Field4 field4Name = null;
            CodeBase.Field4 field4Desc = null;
            CodeBase.Relate4set relSet = null;

            try {
                Loading = true;

                gridItems.DataRows.Clear();

                Rights = SelectedFolder.GetFolderRights();
                // Creating items needs View and Create rights, and is not allowed in a folder
                // whose ParentID is -1.
                btnNew.Enabled = Rights.View && Rights.Create && SelectedFolder.ParentID != -1;
                // Subfolders can be created by the folder owner anywhere except the predefined
                // folder, which is matched by its localized caption.
                btnNewFolder.Enabled = (Rights.Owner && !((Node)treeviewItems.SelectedItem).Text.Equals(ResourceUtils.GetString("FRM_SELECTFILTER_PREDEFINED_FOLDERNAME")));

                DataRow preSelectedRow = null;

                if (Rights.View && ((Node)treeviewItems.SelectedItem).ImageIndex <= 1) {
                    gridItems.ResetBackColor();
                    gridItems.Enabled = true;

                    data4 = new CodeBase.Data4(SelectedFolder.Component.Computer.Codebase, "PP4_FILTERS");
                    // The open result is read from the shared Codebase error code rather than from
                    // data4, and any error stops the load before the grid is touched.
                    if (Folder.Component.Computer.Codebase.errorCode != 0) {
                        frmError = new frmDataError(Folder.Component.Computer.Codebase);
                        frmError.ShowDialog();
                        frmError.Dispose();

                        return;
                    }

                    // BeginInit and EndInit bracket the row additions so that the grid lays out
                    // once.
                    gridItems.BeginInit();

                    field4PK = new CodeBase.Field4(data4, "FLT_ID");
                    field4Name = new CodeBase.Field4(data4, "NAME");
                    field4Desc = new CodeBase.Field4(data4, "DESC");

                    relSet = new CodeBase.Relate4set(data4);
                    if (FilterType.Equals("WORD")) {
                        // A folder with ParentID -1 is queried as folder 0. For example, folder 7
                        // with parent 3 and FilterType "WORD" produces the query
                        // FOLDER_ID=7.AND.TYPE=1.
                        relSet.querySet("FOLDER_ID=" + (SelectedFolder.ParentID != -1 ? SelectedFolder.FolderID.ToString() : "0") + ".AND.TYPE=1");
                    } else if (FilterType.Equals("ATTACH")) {
                        relSet.querySet("FOLDER_ID=" + (SelectedFolder.ParentID != -1 ? SelectedFolder.FolderID.ToString() : "0") + ".AND.TYPE=2");
                    } else {
                        relSet.querySet("FOLDER_ID=" + (SelectedFolder.ParentID != -1 ? SelectedFolder.FolderID.ToString() : "0") + ".AND.TYPE=3");
                    }
                    relSet.top();
                    // Walks the query result until eof returns nonzero.
                    while (relSet.eof() == 0) {
                        // Records flagged as deleted are skipped, and so is the record whose
                        // FLT_ID is 1100003.
                        if (data4.deleted() == 0 && field4PK.getInt() != 1100003) {
                            newRow = gridItems.DataRows.AddNew();

                            // Icon index follows the same three-way FilterType choice as the
                            // query: 0 for WORD, 1 for ATTACH, 2 otherwise.
                            if (FilterType.Equals("WORD")) {
                                ((DataRow)newRow).Cells["IMAGE"].Value = 0;
                            } else if (FilterType.Equals("ATTACH")) {
                                ((DataRow)newRow).Cells["IMAGE"].Value = 1;
                            } else {
                                ((DataRow)newRow).Cells["IMAGE"].Value = 2;
                            }

                            ((DataRow)newRow).Cells["NAME"].Value = field4Name.str();

                            // The TYPE cell shows a localized label for the same three cases.
                            if (FilterType.Equals("WORD")) {
                                ((DataRow)newRow).Cells["TYPE"].Value = ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_WORD");
                            } else if (FilterType.Equals("ATTACH")) {
                                ((DataRow)newRow).Cells["TYPE"].Value = ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_FILE");
                            } else {
                                ((DataRow)newRow).Cells["TYPE"].Value = ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_EMAIL");
                            }
                            
                            ((DataRow)newRow).Cells["DESC"].Value = field4Desc.str();
                            ((DataRow)newRow).Tag = field4PK.getInt();
                            ((DataRow)newRow).EndEdit();

                            // Remembers the row whose key matches PreSelectedID; it is selected
                            // only after EndInit, once every row exists.
                            if (PreSelectedID > 0 && PreSelectedID == field4PK.getInt()) {
                                preSelectedRow = newRow;
                            }
                        }
                        // Advances the relation cursor. This runs for skipped records too, so the
                        // loop always moves forward.
                        relSet.skip(1);
                    }
                    // The relation set is released before its data file is closed.
                    relSet.free();
                    data4.close();

                    gridItems.EndInit();

                    // Clearing the selection enables or disables OK through
                    // gridItems_SelectedRowsChanged, so a freshly loaded folder starts with OK off
                    // unless a row was preselected.
                    gridItems.SelectedRows.Clear();
                    if (preSelectedRow != null) {
                        gridItems.SelectedRows.Add((Row)preSelectedRow);
                    }

                    // Changing the width forces a layout readjust.  Apparently the layout doesn't set
                    // the widths to stop with a horizontal scrollbar displayed.
                    gridItems.Width = gridItems.Width + 1;
                } else {
                    // Rows are cleared again so that a folder without access never shows stale
                    // entries.
                    gridItems.DataRows.Clear();

                    gridItems.BackColor = Color.FromKnownColor(KnownColor.Window);
                    gridItems.Enabled = false;
                }

                Loading = false;
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Finds the folder that holds the PreSelectedID filter and selects its tree node, which in
        /// turn loads the grid. Nothing happens when the record is not found or lies in folder 0.
        /// </summary>
        private void SelectItem() {
            int FolderID = GetItemFolderID();
            if (FolderID > 0) {
                // The search starts at the top caption node, so every copied folder beneath it is
                // reachable.
                Node foundItem = FindFolderNode((Node)treeviewItems.Items[0], FolderID);
                if (foundItem != null) {
                    treeviewItems.SelectedItem = foundItem;
                }
            }
        }

        /// <summary>
        /// Looks up the FOLDER_ID of record PreSelectedID through the TAG_PK index. It returns 0
        /// when the table fails to open or the seek misses, and SelectItem treats 0 as no folder.
        /// </summary>
        private int GetItemFolderID() {
            int FolderID = 0;

            CodeBase.Data4 data4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
            if (Folder.Component.Computer.Codebase.errorCode != 0) {
                frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
                frmError.ShowDialog();
                frmError.Dispose();

                return 0;
            }
            CodeBase.Field4 field4FolderID = new CodeBase.Field4(data4, "FOLDER_ID");

            data4.select("TAG_PK");
            // seek returns 0 only on an exact match; any other code leaves FolderID at 0.
            if (data4.seek(PreSelectedID) == 0) {
                FolderID = field4FolderID.getInt();
            }

            data4.close();

            return FolderID;
        }

        /// <summary>
        /// Depth-first search for the first node with a PP_Folder tag whose FolderID matches,
        /// skipping the icon-2 caption node because it carries the same folder as the predefined
        /// node. Returns null when no node matches.
        /// </summary>
        private Node FindFolderNode(Node ParentNode, int FolderID) {
            if (ParentNode.Tag is PP_Folder && ParentNode.ImageIndex != 2 && ((PP_Folder)ParentNode.Tag).FolderID == FolderID) {
                return ParentNode;
            } else {
                foreach (Node CurrentNode in ParentNode.Items) {
                    Node FoundItem = FindFolderNode(CurrentNode, FolderID);
                    if (FoundItem != null) {
                        return FoundItem;
                    }
                }
            }

            return null;
        }

		/// <summary>
		/// Selects the clicked row, if any, converts the click point to form coordinates, and opens
		/// the context menu there with items shown according to the cached Rights.
		/// </summary>
		private void ShowItemContextMenu(object sender, System.Drawing.Point pt) {
			try {
				// If the user clicked a cell we want to select the row the cell belongs to
				if (sender is DataCell) {
					DataCell currentDataCell = (DataCell)sender;

					// Set the IRow object the cell belongs to as the selected object
					gridItems.SelectedRows.Clear();
					gridItems.SelectedRows.Add(currentDataCell.ParentRow);
					gridItems.CurrentRow = currentDataCell.ParentRow;

					// Translate cell point relative coordinates to context menu dialog box coordinates
					pt = currentDataCell.PointToScreen(pt);
					pt = this.PointToClient(pt);
				} else {
					// This indicates the datagrid itself was clicked - translate coordinates to the context menu
					pt = gridItems.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}

                // Each item needs a selected row plus a right: Edit for properties and rename,
                // Delete for delete and move, and both Create and Edit for duplicate. Refresh is
                // always shown.
                contextMenuItemProperties.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
                contextMenuItemSep1.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
                contextMenuItemRename.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
                contextMenuItemDelete.Visible = gridItems.SelectedRows.Count > 0 && Rights.Delete;
                contextMenuItemDuplicate.Visible = gridItems.SelectedRows.Count > 0 && Rights.Create && Rights.Edit;
                contextMenuItemMove.Visible = gridItems.SelectedRows.Count > 0 && Rights.Delete;
                contextMenuItemSep2.Visible = gridItems.SelectedRows.Count > 0 && Rights.Delete;

                // In the predefined folder only properties and refresh remain available.
                if (((Node)treeviewItems.SelectedItem).Text.Equals(ResourceUtils.GetString("FRM_SELECTFILTER_PREDEFINED_FOLDERNAME"))) {
                    contextMenuItemRename.Visible = false;
                    contextMenuItemDelete.Visible = false;
                    contextMenuItemDuplicate.Visible = false;
                    contextMenuItemMove.Visible = false;
                    contextMenuItemSep2.Visible = false;
                }

				// Set our context menu to appear wherever the user clicked
				contextMenuBarItems.Parent = this;
				// The menu bar is made zero-sized and undocked, then moved to the click point, so
				// that opening its hidden parent item drops the popup at that point.
				contextMenuBarItems.Dock = DockStyle.None;
				contextMenuBarItems.Left = 0;
				contextMenuBarItems.Top = 0;
				contextMenuBarItems.Width = 0;
				contextMenuBarItems.Height = 0;
				contextMenuItemParent.FitHeightToLayout = false;
				contextMenuItemParent.FitWidthToLayout = false;
				contextMenuItemParent.Visible = false;
				contextMenuBarItems.Left = pt.X;
				contextMenuBarItems.Top = pt.Y;
				contextMenuItemParent.OpenDropDown();
			} catch(Exception exc) {
				frmException frmExc = new frmException(exc);
				frmExc.ShowDialog();
			}
		}

        /// <summary>
        /// Case-insensitive check, using upper-casing, of whether any grid row other than
        /// ExcludeRow already has Name in its NAME cell. Returns false when the grid is empty, or
        /// when an error is caught and reported.
        /// </summary>
        private bool NameExistsInGrid(string Name, DataRow ExcludeRow) {
            try {
                foreach (DataRow checkRow in gridItems.DataRows) {
                    if (!checkRow.Equals(ExcludeRow)) {
                        if (((DataRow)checkRow).Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper())) {
                            return true;
                        }
                    }
                }
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }

            return false;
        }

        #region Tree View events

        /// <summary>
        /// Loads the grid for the newly selected node, then moves the highlight icon. FillItemList
        /// runs first, so it still sees the node's original index of 0 or 2.
        /// </summary>
        private void treeviewItems_SelectedItemChanged(object sender, EventArgs e) {
            try {
                if (treeviewItems.SelectedItem != null) {
                    if (treeviewItems.SelectedItem.Tag is PP_Folder) {
                        PP_Folder SelectedFolder = (PP_Folder)treeviewItems.SelectedItem.Tag;
                        FillItemList(SelectedFolder);
                    }
                    // The previous node is returned to icon 0, and only folder nodes (index below
                    // 2) take icon 1. Selecting the caption node therefore leaves no folder
                    // highlighted.
                    if (LastSelectedItem != null) {
                        LastSelectedItem.ImageIndex = 0;
                    }
                    if (treeviewItems.SelectedItem.ImageIndex < 2) {
                        treeviewItems.SelectedItem.ImageIndex = 1;
                        LastSelectedItem = (Node)treeviewItems.SelectedItem;
                    }
                } else {
                    // With nothing selected, the grid is emptied.
                    gridItems.DataRows.Clear();
                }
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc);
                frmExc.ShowDialog();
            }
        }

        #endregion

        #region Grid events

        private void gridItems_SelectedRowsChanged(object sender, EventArgs e) {
            try {
                // OK is enabled exactly when a row is selected, matching the guard in btnOK_Click.
                btnOK.Enabled = gridItems.SelectedRows.Count > 0;
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Double-clicking any cell of a selected row accepts the dialog, just as OK does; every
        /// data cell template is wired to this handler.
        /// </summary>
        private void celldataRowTemplate1column1_DoubleClick(object sender, EventArgs e) {
            try {
                if (gridItems.SelectedRows.Count > 0) {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc);
                frmExc.ShowDialog();
            }
        }

        #endregion

        #region Bottom buttons and context menu events

        /// <summary>
        /// Runs the new-item wizard for the selected folder with the current FilterType, and
        /// reloads the grid only when the wizard reports that an item was created.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e) {
            try {
                if (treeviewItems.SelectedItem != null && treeviewItems.SelectedItem.Tag is PP_Folder) {
                    PP_Folder CurrentFolder = (PP_Folder)treeviewItems.SelectedItem.Tag;
                    if (CurrentFolder.NewItemWizard(ResourceUtils.GetString("PP4_FILTERS_WIZARD_CAPTION"), "", FilterType, false)) {
                        FillItemList(CurrentFolder);
                    }
                }
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Creates a subfolder under the selected node's folder, or under the root folder when
        /// nothing is selected. On success the whole tree is rebuilt from Folder, which also clears
        /// the current selection.
        /// </summary>
        private void btnNewFolder_Click(object sender, System.EventArgs e) {
            PP_Folder SelectedFolder = Folder;

            if (treeviewItems.SelectedItem != null) {
                SelectedFolder = (PP_Folder)treeviewItems.SelectedItem.Tag;
            }

            PP_Folder CurrentFolder = SelectedFolder;
            PP_Folder NewFolder = null;
            if (CurrentFolder.CreateSubFolder(out NewFolder)) {
                FillFolderList(Folder);
            }
        }

        /// <summary>
        /// Each typed character is passed to a GridSearch bound to the NAME column. It is created
        /// only once, so its state carries over between key presses.
        /// </summary>
        private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            if (gridSearch == null) {
                gridSearch = new GridSearch(gridItems, "NAME");
            }
            gridSearch.DoSearch(e.KeyChar);
        }

		/// <summary>
		/// The Apps key opens the context menu at the grid's own Left/Top values. The sender may be
		/// the grid or a cell, and ShowItemContextMenu converts the point from that sender's
		/// coordinates.
		/// </summary>
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			try {
				// Show context menu when context menu key is hit
				if (e.KeyCode == System.Windows.Forms.Keys.Apps) {
					ShowItemContextMenu(sender, new Point(gridItems.Left, gridItems.Top));
				}
			} catch (Exception exc) {
				frmException frmExc = new frmException(exc);
				frmExc.ShowDialog();
			}			
		}

		/// <summary>
		/// Only a right-button release opens the menu; the click position is relative to the grid
		/// or the cell that raised the event.
		/// </summary>
		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			try {
				// If the user didn't click the right mouse button don't do anything
				if (e.Button != MouseButtons.Right) { return; }

				ShowItemContextMenu(sender, new Point(e.X, e.Y));
			} catch (Exception exc) {
				frmException frmExc = new frmException(exc);
				frmExc.ShowDialog();
			}
		}

        /// <summary>
        /// Validates a renamed NAME cell and writes the new name to the matching PP4_FILTERS
        /// record. Setting e.Cancel keeps the cell in edit mode with the rejected value, and edits
        /// raised while the grid is loading are ignored.
        /// </summary>
        private void DataCellName_LeavingEdit(object sender, LeavingEditEventArgs e) {
            DataCell currentDataCell = null;
            CodeBase.Data4 data4 = null;
            frmDataError frmError;
            CodeBase.Field4 field4Name = null;

            try {
                if (!Loading) {
                    // Cell navigation is turned back off right away, so the grid returns to row
                    // selection whether or not the rename succeeds.
                    gridItems.AllowCellNavigation = false;

                    currentDataCell = (DataCell)sender;
                    if (e.NewValue == currentDataCell.Value) {
                        e.Cancel = true;
                        return;
                    }

                    // Names made only of whitespace are rejected. Length is checked on the
                    // untrimmed text: 100 characters pass and 101 are rejected.
                    if (e.NewValue.ToString().Trim().Length == 0) {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        e.Cancel = true;
                        return;
                    } else if (e.NewValue.ToString().Length > 100) {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        e.Cancel = true;
                        return;
                    }
                    // Duplicate check against the NAME cell of every other row, ignoring case; the
                    // row being edited is recognised because its NAME cell is the sender.
                    foreach (DataRow currentRow in gridItems.DataRows) {
                        if (!((DataRow)currentRow).Cells["NAME"].Equals(sender)) {
                            if (((DataRow)currentRow).Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper())) {
                                MessageBox.Show(this, ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                                e.Cancel = true;
                                return;
                            }
                        }
                    }

                    data4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
                    if (Folder.Component.Computer.Codebase.errorCode != 0) {
                        frmError = new frmDataError(Folder.Component.Computer.Codebase);
                        frmError.ShowDialog();
                        frmError.Dispose();

                        return;
                    }
                    field4Name = new CodeBase.Field4(data4, "NAME");

                    data4.select("TAG_PK");
                    // The row Tag holds the FLT_ID, which is looked up through the TAG_PK index.
                    // The field is assigned while the whole file is locked, and the lock is
                    // released before the file is closed.
                    if (data4.seek(Convert.ToInt32(currentDataCell.ParentRow.Tag)) == 0) {
                        data4.lockAll();
                        field4Name.assignUnicode(e.NewValue.ToString());
                        data4.unlock();
                    } else {
                        // The record may have been removed by someone else; the grid keeps the new
                        // value even though nothing was written.
                        MessageBox.Show(base.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", ((DataCell)currentDataCell.ParentRow.Cells["NAME"]).Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    data4.close();
                }
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Runs after edit mode ends by any route, so navigation is disabled even when LeavingEdit
        /// returned early.
        /// </summary>
        private void celldataRowTemplate1column11_EditLeft(object sender, EditLeftEventArgs e) {
            gridItems.AllowCellNavigation = false;
        }

        /// <summary>
        /// Opens the property pages that the component descriptor provides for FilterType, passing
        /// the selected row's FLT_ID as text, and reloads the grid when ItemProperties returns
        /// true. When the descriptor returns no pages, nothing opens.
        /// </summary>
        private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
            try {
                if (gridItems.SelectedRows.Count > 0) {
                    PP_Folder CurrentFolder = (PP_Folder)((Node)treeviewItems.SelectedItem).Tag;

                    Control[] pages = CurrentFolder.Component.ComponentDescriptor.GetItemPropertyPages(FilterType);
                    if (pages != null) {
                        if (CurrentFolder.ItemProperties(FindForm(), pages, ((DataRow)gridItems.SelectedRows[0]).Tag.ToString(), ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_CAPTION", ((DataCell)((DataRow)gridItems.SelectedRows[0]).Cells["NAME"]).Value.ToString()), ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLE"), ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLEDESC"), "", "", false)) {
                            FillItemList(CurrentFolder);
                        }
                    }
                }
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Rename works by enabling cell navigation and putting the NAME cell of the selected row
        /// into edit mode. DataCellName_LeavingEdit then validates and saves the name, and the
        /// EditLeft handler turns navigation off again.
        /// </summary>
        private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
            try {
                if (Rights.Edit && gridItems.SelectedRows.Count > 0) {
                    gridItems.AllowCellNavigation = true;
                    DataRow currentRow = ((DataRow)gridItems.SelectedRows[0]);

                    ((DataCell)currentRow.Cells["NAME"]).ReadOnly = false;
                    ((DataCell)currentRow.Cells["NAME"]).EnterEdit();
                }
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the selected filter record under a new unique name and a new FLT_ID, then copies
        /// its PP4_FILTER_ELEMS rows to the new ID and reloads the grid.
        /// </summary>
        private void contextMenuItemDuplicate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
            DataRow currentRow = null;

            int DuplicateCounter = 0;
            string DupeName = "";
            ProgressFormEx ProgressForm;
            int NextID;

            try {
                if (gridItems.SelectedRows.Count > 0 && Rights.Create) {
                    currentRow = ((DataRow)gridItems.SelectedRows[0]);

                    // The first candidate is the ALLFORMS_DUPLICATE_NAME form of the name. If that
                    // is taken, ALT names with counters 1, 2, 3 and so on are tried. For example,
                    // when the plain candidate and counter 1 both exist, the loop stops on counter
                    // 2 and leaves DuplicateCounter at 3.
                    DuplicateCounter = 1;
                    DupeName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", ((DataCell)((DataRow)gridItems.SelectedRows[0]).Cells["NAME"]).Value.ToString());
                    while (NameExistsInGrid(DupeName, ((DataRow)gridItems.SelectedRows[0]))) {
                        DupeName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME", ((DataCell)((DataRow)gridItems.SelectedRows[0]).Cells["NAME"]).Value.ToString(), DuplicateCounter.ToString());

                        DuplicateCounter += 1;
                    }

                    ProgressForm = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

                    // The new key is taken from the table's FLT_ID column before the copy is
                    // written.
                    NextID = DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID");
                    // Overrides the key, the name, and the creation and last-modified fields,
                    // using yyyyMMddHHmmss timestamps and the current user. The element rows are
                    // copied only when this main record is written.
                    if (DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + currentRow.Tag.ToString(), "FLT_ID", NextID.ToString(), "NAME", DupeName, "C_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"), "C_USER", Folder.Component.Computer.User.Username, "LM_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"), "LM_USER", Folder.Component.Computer.User.Username)) {
                        DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS", "FLT_ID=" + currentRow.Tag.ToString(), "FLT_ID", NextID.ToString());
                    } else {
                        // The progress form is closed before the error box appears, so the box is
                        // not hidden behind it.
                        ProgressForm.CloseIt();
                        MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write filter entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;
                    }

                    ProgressForm.CloseIt();

                    // Fill list
                    if (treeviewItems.SelectedItem.Tag != null && treeviewItems.SelectedItem.Tag is PP_Folder) {
                        FillItemList((PP_Folder)treeviewItems.SelectedItem.Tag);
                    }
                }
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Moves the selected filter to a folder chosen in frmMoveToFolder by rewriting its
        /// FOLDER_ID. The row is then removed from the grid, because it no longer belongs to the
        /// folder shown.
        /// </summary>
        private void contextMenuItemMove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
            try {
                if (Rights.Delete && gridItems.SelectedRows.Count > 0) {
                    frmMoveToFolder frmMove = new frmMoveToFolder(Folder, true);
                    if (frmMove.ShowDialog(this.FindForm()) == DialogResult.OK) {
                        DataRow currentRow = ((DataRow)gridItems.SelectedRows[0]);

                        // The move is refused when the destination already holds a filter with the
                        // same name; the existence check is passed true, and the dialog names both
                        // the filter and the folder.
                        if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "NAME", currentRow.Cells["NAME"].Value.ToString(), true, "FOLDER_ID", frmMove.DestinationFolder.FolderID)) {
                            MessageBox.Show(this, ResourceUtils.GetString("FRM_MAINFORM_DRAGDROP_ERROR_ITEMEXISTSINFOLDER", currentRow.Cells["NAME"].Value.ToString(), frmMove.DestinationFolder.Name), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        CodeBase.Data4 data4;
                        frmDataError frmError;
                        CodeBase.Field4 field4FolderID;

                        data4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
                        if (Folder.Component.Computer.Codebase.errorCode != 0) {
                            frmError = new frmDataError(Folder.Component.Computer.Codebase);
                            frmError.ShowDialog();
                            frmError.Dispose();

                            return;
                        }
                        field4FolderID = new CodeBase.Field4(data4, "FOLDER_ID");

                        data4.select("TAG_PK");
                        // The seek uses the row's FLT_ID on the TAG_PK index, and the write is
                        // done under a lock on the whole file.
                        if (data4.seek(Convert.ToInt32(currentRow.Tag)) == 0) {
                            data4.lockAll();
                            field4FolderID.assignInt(frmMove.DestinationFolder.FolderID);
                            data4.unlock();

                            currentRow.Remove();
                        } else {
                            MessageBox.Show(base.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", currentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        data4.close();
                    }
                }
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes the selected filter from PP4_FILTERS and
        /// PP4_FILTER_ELEMS by the row's key, and removes the row without reloading. Requests made
        /// while the grid is loading are ignored.
        /// </summary>
        private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
            try {
                if (Loading) {
                    return;
                }

                if (gridItems.SelectedRows.Count > 0 && Rights.Delete) {

                    DataRow currentRow = ((DataRow)gridItems.SelectedRows[0]);
                    if (MessageBox.Show(this, ResourceUtils.GetString("PP4_FILTERS_TASKLIST_DELETE_CONFIRM", currentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        ProgressFormEx PrgForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"), false);

                        // The progress form stays open across both table deletes and is closed
                        // once the grid row is gone.
                        DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "TAG_PK", Convert.ToInt32(currentRow.Tag));
                        DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS", "TAG_PK", Convert.ToInt32(currentRow.Tag));

                        currentRow.Remove();

                        PrgForm.CloseIt();
                    }
                }
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Reloads the grid for the selected folder node, keeping the current tree selection.
        /// </summary>
        private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
            try {
                if (treeviewItems.SelectedItem.Tag != null && treeviewItems.SelectedItem.Tag is PP_Folder) {
                    FillItemList((PP_Folder)treeviewItems.SelectedItem.Tag);
                }
            } catch (Exception exc) {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
        }

        #endregion

        #region Modal dialog functions

        /// <summary>
        /// Enter maps to this button through AcceptButton, so the selection check guards the
        /// keyboard path too.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            // If the user doesn't select something don't close the dialog
            if (gridItems.SelectedRows.Count == 0) {
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Opens the help page for this dialog.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e) {
            HelpUtils.ShowHelp(this, "SelectFilter.htm");
        }

        #endregion

        #region Windows Control Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectFilter));
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelItems = new System.Windows.Forms.Panel();
            this.winPanel3 = new Xceed.Editors.WinPanel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colImage = new Xceed.Grid.Column();
            this.colName = new Xceed.Grid.Column();
            this.colDesc = new Xceed.Grid.Column();
            this.colType = new Xceed.Grid.Column();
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
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelFolders = new System.Windows.Forms.Panel();
            this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.imagelistFolder = new System.Windows.Forms.ImageList(this.components);
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.lblFolder = new System.Windows.Forms.Label();
            this.btnNewFolder = new Xceed.Editors.WinButton();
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
            this.contextMenuItemMove = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemMove");
            this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
            this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
            this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelClient.SuspendLayout();
            this.panelItems.SuspendLayout();
            this.winPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.winPanel2.SuspendLayout();
            this.panelFolders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
            this.winPanel1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
            this.SuspendLayout();
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.panelItems);
            this.panelClient.Controls.Add(this.splitter1);
            this.panelClient.Controls.Add(this.panelFolders);
            this.panelClient.Controls.Add(this.panelSep1);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 64);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(628, 322);
            this.panelClient.TabIndex = 3;
            // 
            // panelItems
            // 
            this.panelItems.Controls.Add(this.winPanel3);
            this.panelItems.Controls.Add(this.winPanel2);
            this.panelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelItems.Location = new System.Drawing.Point(220, 10);
            this.panelItems.Name = "panelItems";
            this.panelItems.Size = new System.Drawing.Size(398, 277);
            this.panelItems.TabIndex = 1;
            // 
            // winPanel3
            // 
            this.winPanel3.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Thin;
            this.winPanel3.Controls.Add(this.gridItems);
            this.winPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel3.Location = new System.Drawing.Point(0, 20);
            this.winPanel3.Name = "winPanel3";
            this.winPanel3.Size = new System.Drawing.Size(398, 257);
            this.winPanel3.TabIndex = 104;
            this.winPanel3.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colDesc);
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
            this.gridItems.Size = new System.Drawing.Size(396, 255);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colName});
            this.gridItems.SynchronizeDetailGrids = false;
            this.gridItems.TabIndex = 9;
            this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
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
            this.colDesc.VisibleIndex = 3;
            this.colDesc.Width = 200;
            this.colDesc.Initialize("DESC", typeof(string));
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
            this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
            this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column13.Initialize("TYPE");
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
            this.cellcolumnManagerRow1column13.Initialize("TYPE");
            // 
            // winPanel2
            // 
            this.winPanel2.Controls.Add(this.lblItems);
            this.winPanel2.Controls.Add(this.btnNew);
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel2.Location = new System.Drawing.Point(0, 0);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(398, 20);
            this.winPanel2.TabIndex = 17;
            this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblItems
            // 
            this.lblItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItems.Location = new System.Drawing.Point(0, 0);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(318, 20);
            this.lblItems.TabIndex = 11;
            this.lblItems.Text = "items:";
            this.lblItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNew
            // 
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Location = new System.Drawing.Point(318, 0);
            this.btnNew.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(80, 20);
            this.btnNew.TabIndex = 1;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(216, 10);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 277);
            this.splitter1.TabIndex = 13;
            this.splitter1.TabStop = false;
            // 
            // panelFolders
            // 
            this.panelFolders.Controls.Add(this.treeviewItems);
            this.panelFolders.Controls.Add(this.winPanel1);
            this.panelFolders.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelFolders.Location = new System.Drawing.Point(10, 10);
            this.panelFolders.Name = "panelFolders";
            this.panelFolders.Size = new System.Drawing.Size(206, 277);
            this.panelFolders.TabIndex = 0;
            // 
            // treeviewItems
            // 
            this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeviewItems.ItemsImageList = this.imagelistFolder;
            this.treeviewItems.Location = new System.Drawing.Point(0, 20);
            this.treeviewItems.Name = "treeviewItems";
            this.treeviewItems.Size = new System.Drawing.Size(206, 257);
            this.treeviewItems.TabIndex = 13;
            this.treeviewItems.Text = "treeviewItems";
            this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
            // 
            // imagelistFolder
            // 
            this.imagelistFolder.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistFolder.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistFolder.ImageStream")));
            this.imagelistFolder.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // winPanel1
            // 
            this.winPanel1.Controls.Add(this.lblFolder);
            this.winPanel1.Controls.Add(this.btnNewFolder);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel1.Location = new System.Drawing.Point(0, 0);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(206, 20);
            this.winPanel1.TabIndex = 16;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblFolder
            // 
            this.lblFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFolder.Location = new System.Drawing.Point(0, 0);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(126, 20);
            this.lblFolder.TabIndex = 12;
            this.lblFolder.Text = "folders:";
            this.lblFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNewFolder
            // 
            this.btnNewFolder.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnNewFolder.Image")));
            this.btnNewFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewFolder.Location = new System.Drawing.Point(126, 0);
            this.btnNewFolder.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
            this.btnNewFolder.Name = "btnNewFolder";
            this.btnNewFolder.Size = new System.Drawing.Size(80, 20);
            this.btnNewFolder.TabIndex = 0;
            this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
            // 
            // panelSep1
            // 
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSep1.Location = new System.Drawing.Point(10, 287);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(608, 6);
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
            this.panelButtons.Location = new System.Drawing.Point(10, 293);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(608, 29);
            this.panelButtons.TabIndex = 105;
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(420, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtonsSep1
            // 
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonsSep1.Location = new System.Drawing.Point(512, 5);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
            this.panelButtonsSep1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(516, 5);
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
            this.panelButtonsTop1.Size = new System.Drawing.Size(608, 4);
            this.panelButtonsTop1.TabIndex = 0;
            // 
            // panelButtonsTop2
            // 
            this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop2.Name = "panelButtonsTop2";
            this.panelButtonsTop2.Size = new System.Drawing.Size(608, 1);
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
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(628, 40);
            this.panelCaption.TabIndex = 4;
            // 
            // lblTitleDesc
            // 
            this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
            this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(596, 16);
            this.lblTitleDesc.TabIndex = 16;
            this.lblTitleDesc.Text = "[description]";
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(596, 20);
            this.lblTitle.TabIndex = 17;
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
            this.panelCaption_Sep1.Size = new System.Drawing.Size(628, 1);
            this.panelCaption_Sep1.TabIndex = 2;
            // 
            // panelCaption_Sep2
            // 
            this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
            this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
            this.panelCaption_Sep2.Name = "panelCaption_Sep2";
            this.panelCaption_Sep2.Size = new System.Drawing.Size(628, 1);
            this.panelCaption_Sep2.TabIndex = 3;
            // 
            // contextMenuBarItems
            // 
            this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.contextMenuBarItems.Items.AddRange(new object[] {
            this.contextMenuItemParent});
            this.contextMenuBarItems.Location = new System.Drawing.Point(0, 40);
            this.contextMenuBarItems.Name = "contextMenuBarItems";
            this.contextMenuBarItems.Size = new System.Drawing.Size(628, 24);
            this.contextMenuBarItems.TabIndex = 106;
            this.contextMenuBarItems.Text = "contextMenuBarItems";
            this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.contextMenuBarItems.Visible = false;
            // 
            // contextMenuItemParent
            // 
            this.contextMenuItemParent.Items.AddRange(new object[] {
            this.contextMenuItemProperties,
            this.contextMenuItemSep1,
            this.contextMenuItemRename,
            this.contextMenuItemDuplicate,
            this.contextMenuItemMove,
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
            // contextMenuItemMove
            // 
            this.contextMenuItemMove.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemMove.Image")));
            this.contextMenuItemMove.Text = "contextMenuItemMove";
            this.contextMenuItemMove.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemMove_Click);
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
            // textEditor3.TemplateControl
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
            // frmSelectFilter
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(628, 401);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.contextMenuBarItems);
            this.Controls.Add(this.panelCaption);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 200);
            this.Name = "frmSelectFilter";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
            this.panelClient.ResumeLayout(false);
            this.panelItems.ResumeLayout(false);
            this.winPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.winPanel2.ResumeLayout(false);
            this.panelFolders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
            this.winPanel1.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }

}
