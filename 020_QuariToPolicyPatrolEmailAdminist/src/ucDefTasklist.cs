/*
 * Lists the rules stored in the PP4_RULES table for one folder in an Xceed grid, and lets the user
 * create, edit, rename, duplicate, move, enable or disable, delete, export and import them.
 * UpdateInformation seeks the folder's records on TAG_FOLDER and adds one grid row per live
 * record, keeping the record's RULE_ID in the row Tag. Actions on a selected rule read that Tag to
 * seek the record on TAG_PK, change it, and then either patch the grid row or reload through
 * UpdateInformation. The inherited Loading flag is shared state: it is set while the grid fills
 * and while modal dialogs are open, so the selection, edit and button handlers stay idle. Rights
 * fetched by UpdateSecurity decide which commands are shown or enabled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.Grid;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucDefTasklist.
	/// </summary>
	public class ucDefTasklist : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTasklist
	{
		#region Designer generated code
		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose( bool disposing )
		{
			// Any exception raised while saving the size or disposing is caught and shown in the
			// exception dialog instead of propagating, with the current folder's component for
			// context.
			try
			{
				if(disposing)
				{
					// The control's size is saved only on an explicit dispose, before the child
					// components are released, so LoadControlSize in the constructor can restore
					// it later.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hidden holder for the toolbar tools. UpdateToolbar hands its items to an outside toolbar
		/// in designer order: new folder, folder properties, separator, new item, separator,
		/// refresh.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewFolder;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Grid of rules for the current folder. Each DataRow carries the rule's RULE_ID in its Tag
		/// and has cells keyed IMAGE, NAME, DESC, TYPE and RULE_DESC.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		/// <summary>
		/// Holds an int icon index into imagelistItems: 0 for global and enabled, 1 for enabled
		/// only, 2 for global but disabled, 3 for neither. Values below 2 are treated as enabled by
		/// the menu and the toggle handler.
		/// </summary>
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		/// <summary>
		/// Template cell for NAME. Its LeavingEdit handler validates and saves renames, and its
		/// EditLeft handler turns cell navigation back off.
		/// </summary>
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		/// <summary>
		/// Hidden menu bar whose single parent item supplies the folder-level entries that
		/// UpdateContextMenu copies out.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewFolder;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuDeleteFolder;
		/// <summary>
		/// Hidden menu bar used to pop up the rule-level menu at a point. ShowItemContextMenu
		/// parents it to this control, shrinks it to zero size and opens its drop-down.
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
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep3;
		/// <summary>
		/// A single entry toggles both ways. ShowItemContextMenu sets its text and icon from the
		/// selected row's IMAGE value each time the menu opens.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemEnable;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Read-only multiline box that shows the RULE_DESC text of the first selected row.
		/// </summary>
		private System.Windows.Forms.TextBox txtRuleDesc;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar2;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblRuleDesc;
		/// <summary>
		/// Hidden column whose value is displayed only through txtRuleDesc.
		/// </summary>
		private Xceed.Grid.Column colRuleDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSepImport;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemImport;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private System.Windows.Forms.Splitter splitter1;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnDel;
		private System.Windows.Forms.Panel panel6;
		private Xceed.Editors.WinButton btnProperties;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor5;
		private Xceed.Grid.Editors.TextEditor textEditor6;
		private Xceed.Grid.Editors.TextEditor textEditor7;
		private Xceed.Grid.Editors.TextEditor textEditor8;
		private System.Windows.Forms.Panel panel7;
		/// <summary>
		/// Visible only when the export registry flag is "1". In that case the constructor also
		/// switches the grid to multi-row selection.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemExportFile;
		/// <summary>
		/// Row icons indexed by the IMAGE cell value, drawn through the ImageViewer set on
		/// colImage.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		/// <summary>
		/// Index 0 goes with the Enable caption and index 1 with the Disable caption of
		/// contextMenuItemEnable.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistEnable;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		#endregion


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="StatusbarEventHandler">Statusbar update event handler for communicating with parent container.</param>
		public ucDefTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			try
			{
				// The designer controls must exist before the fonts, sizes and texts below are
				// applied to them.
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				// The bold font set on contextMenuItemProperties in the designer is replaced with
				// one built from the control's own font name, size and style, after UpdateFont has
				// run.
				this.contextMenuItemProperties.Font = new Font(this.Font.Name,this.Font.Size,this.Font.Style);
				// Restores the size that Dispose saved for an earlier instance.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				//Handle statusbar updates. 
				this.StatusBarEvent = StatusbarEventHandler;

				this.lblCaption.Text = ResourceUtils.GetString("PP4_RULES_TASKLIST_LBLCAPTION");

				// Cells in the IMAGE column show the picture at the stored int index in
				// imagelistItems instead of the number.
				this.colImage.CellViewer = new ImageViewer(imagelistItems);
				this.colName.Title = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_COLNAME");
				this.colType.Title = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_COLTYPE");
				this.colDesc.Title = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_COLDESC");

				this.lblRuleDesc.Text = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_LBLRULEDESCRIPTION");

				this.contextMenuNewItem.Text = ResourceUtils.GetString("PP4_RULES_TASKLIST_MENU_NEWITEM");
				this.contextMenuNewFolder.Text = ResourceUtils.GetString("ALLFORMS_MENU_NEWFOLDER");
				this.contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				this.contextMenuDeleteFolder.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETEFOLDER");

				this.contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				this.contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_ENABLE");
				this.contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				this.contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemDuplicate.Text = ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
				this.contextMenuItemMove.Text = ResourceUtils.GetString("ALLFORMS_MENU_MOVE");
				this.contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				// The import separator shows when either the PP30 import flag or the PP5 XML flag
				// is "1". The import item itself needs the PP30 flag. Any other registry value
				// hides them.
				this.contextMenuItemSepImport.Visible = (RegUtils.GetPPString("ShowPP30ImportOptions").Equals("1") || RegUtils.GetPPString("ShowPP5XmlOptions").Equals("1"));
				this.contextMenuItemImport.Visible = RegUtils.GetPPString("ShowPP30ImportOptions").Equals("1");
				this.menuItemExportFile.Visible = RegUtils.GetPPString("ShowPP5ExportOptions").Equals("1");

				// Export works on every selected row, so when export is offered the grid allows
				// extended multi-selection. Otherwise the designer's single-row selection stays.
				if (this.menuItemExportFile.Visible)
					gridItems.SelectionMode = SelectionMode.MultiExtended;

				this.btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				this.btnDel.Text = ResourceUtils.GetString("BTN_DELETE");
				this.btnProperties.Text = ResourceUtils.GetString("BTN_EDIT");

				this.toolNewItem.ToolTipText = ResourceUtils.GetString("PP4_RULES_TASKLIST_TOOLTIP_NEWITEM");
				this.toolNewFolder.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_NEWFOLDER");
				this.toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_FOLDERPROPERTIES");
				this.toolRefresh.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");
			}
			catch (Exception E)
			{
				// Unlike the other handlers, this one builds the exception dialog without the
				// folder's component.
				frmException frm = new frmException(E);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Clear all fields.
		/// </summary>
		public override void ClearInformation()
		{
			// Empties the caption, the folder description and all grid rows. Rights and the
			// selection-dependent button states are left as they are.
			try
			{
				//Clear all fields
				this.lblCaption.Text = "";
				this.lblDesc.Text = "";

				//Clear any items
				gridItems.DataRows.Clear();
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Update security according to access rights.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				// Rights are cached in the inherited Rights field. PoppingContextMenu,
				// ShowItemContextMenu and the click handlers read this cached copy, so their
				// checks reflect the folder only after UpdateSecurity has run.
				this.Rights = this.Folder.GetFolderRights();

				this.btnNew.Enabled = this.Rights.Create;
				// Delete and Edit also need a selected row. gridItems_SelectedRowsChanged
				// recomputes these two buttons whenever the selection changes.
				this.btnDel.Enabled = (this.gridItems.SelectedRows.Count>0) && this.Rights.Delete;
				this.btnProperties.Enabled = (this.gridItems.SelectedRows.Count>0) && this.Rights.Edit;

				// Toolbar tools are hidden rather than disabled. The separator between the folder
				// tools and the new-item tool follows the Create right.
				this.toolNewItem.Visible = this.Rights.Create;
				this.toolSep1.Visible = this.Rights.Create;
				this.toolNewFolder.Visible = this.Rights.Owner;
				this.toolFolderProperties.Visible = this.Rights.Owner;
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}			
		}

		/// <summary>
		/// Update the toolbar with buttons from user control.
		/// </summary>
		/// <param name="toolbar">Toolbar to be updated.</param>
		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{	
				//Add items to the toolbar
				for(int t=0;t<this.smartToolBar1.Items.Count;t++)
				{
					// Items are added to the supplied toolbar one by one in index order. The
					// toolbar is not cleared first, unlike the menu in UpdateContextMenu.
					toolbar.Items.Add(this.smartToolBar1.Items[t]);
				}
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Update the Context Menu with menu items from user control.
		/// </summary>
		/// <param name="contextMenu">Contextmenu(menu bar) to be updated.</param>
		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{

			try
			{
				//Clear menu
				contextMenu.Items.Clear();

				//Add items to the menu
				for(int t=0;t<this.contextMenuParent.Items.Count;t++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[t]);
				}
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Set correct visibility of menu items on context menu popping.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				this.contextMenuNewItem.Visible = this.Rights.Create; 
				// The separator divides the new-item entry from the folder entries, so it shows
				// only when both groups are visible.
				this.contextMenuSep1.Visible = this.Rights.Create && this.Rights.Owner;

				// Creating, editing and deleting folders are all reserved for folder owners.
				this.contextMenuNewFolder.Visible = this.Rights.Owner;
				this.contextMenuFolderProperties.Visible = this.Rights.Owner;
				this.contextMenuDeleteFolder.Visible = this.Rights.Owner;
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Update fields for selected folder or item.
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				// The caption and description are refreshed from the folder before the table is
				// read, so they update even when opening the table fails.
				this.lblCaption.Text = this.Folder.Name;
				this.lblDesc.Text = this.Folder.Description;

				// Loading stays true while rows are added, so gridItems_SelectedRowsChanged leaves
				// txtRuleDesc empty and DataCellName_LeavingEdit ignores edits. DummyCtr1 counts
				// the visited records for the progress value.
				Loading = true;
                DummyCtr1 = 0;

				// The selection is saved and cleared before rows are added. RestoreGridSelection
				// puts it back once the table is closed.
				this.SaveAndClearGridSelection(this.gridItems);

				Data4 tbl = new Data4(this.Folder.Component.Computer.Codebase,"PP4_RULES");
				// A nonzero Codebase errorCode right after opening means the table could not be
				// opened. The data error dialog is shown and the method returns without touching
				// the grid.
				if (this.Folder.Component.Computer.Codebase.errorCode!=0)
				{
					frmDataError frmD = new frmDataError(Folder.Component.Computer.Codebase); 
					frmD.ShowDialog();
					frmD.Dispose();
					return;
				}

				// Field4 objects read from the table's current record, so each read below returns
				// the value of whichever record the table is positioned on.
				Field4 fldID = new Field4(tbl,"RULE_ID");
				Field4 fldName = new Field4(tbl,"NAME");
				Field4 fldDesc = new Field4(tbl,"DESC");
				Field4 fldRuleDesc = new Field4(tbl,"RULE_DESC");
				Field4 fldGlobal = new Field4(tbl,"GLOBAL");
				Field4 fldProcNext = new Field4(tbl,"PROC_NEXT");
				Field4 fldEnable = new Field4(tbl,"ENABLE");
				Field4 fldType = new Field4(tbl,"TYPE");

				// TAG_FOLDER orders records by folder ID. seek returns 0 only when a record with
				// this FolderID exists, so an empty folder skips the loop and adds no rows.
				tbl.select("TAG_FOLDER");
				if (tbl.seek(this.Folder.FolderID) == 0)
				{
				
					//Now loop through all items	
					do
					{
						//Make sure record is not deleted.
						if (tbl.deleted() == 0)
						{
							//Create new row for item
							DataRow newrow = this.gridItems.DataRows.AddNew();

							// The icon index comes from GLOBAL and ENABLE. Both 1 gives 0; GLOBAL
							// 0 with ENABLE 1 gives 1; GLOBAL 1 with ENABLE 0 gives 2; every other
							// combination, unexpected values included, gives 3.
							if ((fldGlobal.getInt() == 1) && (fldEnable.getInt() == 1))
							{
								newrow.Cells["IMAGE"].Value = 0;
							}
							else if ((fldGlobal.getInt() == 0) && (fldEnable.getInt() == 1))
							{
								newrow.Cells["IMAGE"].Value = 1;
							}
							else if ((fldGlobal.getInt() == 1) && (fldEnable.getInt() == 0))
							{
								newrow.Cells["IMAGE"].Value = 2;
							}
							else
							{
								newrow.Cells["IMAGE"].Value = 3;
							}

							//Name
							newrow.Cells["NAME"].Value = fldName.str();

							//Type
							switch (fldType.getInt())
							{
								// TYPE codes 0 to 4 map to the general, content, file, disclaimer
								// and compression captions. Any other code leaves the TYPE cell
								// unset.
								case 0:
									newrow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_GENRAL");
									break;
								case 1:
									newrow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_CONTENT");									
									break;
								case 2:
									newrow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_FILE");									
									break;
								case 3:
									newrow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_DISCLAIMER");									
									break;
								case 4:
									newrow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_COMPRESSION");									
									break;
							}

							//Desc
							newrow.Cells["DESC"].Value = fldDesc.str();
							// The full rule description is kept in the hidden RULE_DESC cell, so a
							// selection change can show it without another table read.
							newrow.Cells["RULE_DESC"].Value = fldRuleDesc.str();

							// The RULE_ID stored in the Tag is the key that every later action
							// uses to seek this record on TAG_PK.
							newrow.Tag = fldID.getInt();

							newrow.Visible = false;
							// EndEdit commits the new row to the grid.
							newrow.EndEdit();
						}

						//Update loading progress
						this.UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"),"",MiscUtils.GetPercentage(++DummyCtr1,Convert.ToInt32(tbl.recCount())));
					} while (tbl.seekNext(this.Folder.FolderID) == 0);
				}	
				// The loop above moves only among records with the same FolderID through seekNext.
				// It reports progress as visited records against the whole table's record count,
				// so the 5th record of a 200-record table reports GetPercentage(5,200). The table
				// is closed once all records are read.
				tbl.close();	

				this.RestoreGridSelection(this.gridItems);

				// The status bar's second text shows the row count, and the progress value is
				// reset to 0.
				this.UpdateStatusbar("",ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT",this.gridItems.DataRows.Count.ToString()),0);
				this.Loading = false;

				// Calling the selection handler after Loading is cleared fills txtRuleDesc and the
				// button states for whatever selection RestoreGridSelection put back.
				this.gridItems_SelectedRowsChanged(this.gridItems,new EventArgs());
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}			
		}

		/// <summary>
		/// Test if name exists in grid.
		/// </summary>
		/// <param name="Name">Item name to be searched for.</param>
		/// <param name="ExcludeRow">Exclude this row from search.</param>
		/// <returns>True if name exists in grid.</returns>
		private bool NameExistsInGrid(string Name, DataRow ExcludeRow)
		{
			try
			{
				// The comparison ignores case by upper-casing both sides, so "Copy" matches
				// "COPY". The excluded row is skipped so the source row of a duplicate never
				// counts against itself. With no rows the result is false.
				foreach(DataRow row in this.gridItems.DataRows) 
				{
					if (!row.Equals(ExcludeRow))
					{
						if(row.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper())) 
						{
							return true;
						}		
					}
				}		
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
			return false;
		}		

		/// <summary>
		/// Shows the item context menu.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="pt">Point to show menu at.</param>
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{	
				// Right-clicks on a data cell arrive with a point relative to that cell. Other
				// senders supply grid coordinates.
				if (sender is Xceed.Grid.DataCell)
				{
					// With single selection, the clicked row becomes the only selected row and the
					// current row, so the menu acts on what was clicked. With export enabled, the
					// existing multi-selection is kept so a right-click does not drop it.
					if (!this.menuItemExportFile.Visible)
					{
						Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell) sender;
						this.gridItems.SelectedRows.Clear();
						this.gridItems.SelectedRows.Add(cell.ParentRow);
						this.gridItems.CurrentRow = cell.ParentRow;
						// The cell-local point is converted to screen coordinates and then to this
						// control's client coordinates, which is where the menu bar is placed
						// below.
						pt = cell.PointToScreen(pt);
						pt = this.PointToClient(pt);
					}
					else
					{
						pt = (sender as Xceed.Grid.DataCell).PointToScreen(pt);
						pt = this.PointToClient(pt);
					}
				}
				else
				{
					pt = this.gridItems.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}

				// Every entry needs at least one selected row plus a cached right. Edit, enable
				// and rename need Edit; delete and move need Delete; duplicate needs both Create
				// and Edit.
				this.contextMenuItemProperties.Visible = this.gridItems.SelectedRows.Count>0 && this.Rights.Edit;
				this.contextMenuItemSep1.Visible = this.gridItems.SelectedRows.Count>0 && this.Rights.Edit;
				this.contextMenuItemEnable.Visible = this.gridItems.SelectedRows.Count>0 && this.Rights.Edit;
				this.contextMenuItemSep2.Visible = this.gridItems.SelectedRows.Count>0 && this.Rights.Edit;
				this.contextMenuItemRename.Visible = this.gridItems.SelectedRows.Count>0 && this.Rights.Edit;
				this.contextMenuItemDelete.Visible = this.gridItems.SelectedRows.Count>0 && this.Rights.Delete;
				this.contextMenuItemDuplicate.Visible = this.gridItems.SelectedRows.Count>0 && this.Rights.Create && this.Rights.Edit;
				this.contextMenuItemMove.Visible = this.gridItems.SelectedRows.Count>0 && this.Rights.Delete;
				this.contextMenuItemSep3.Visible = this.gridItems.SelectedRows.Count>0 && this.Rights.Delete;

				if (this.gridItems.SelectedRows.Count>0)
				{
					// Icon indexes 0 and 1 come from ENABLE 1, so the entry offers Disable.
					// Indexes 2 and 3 come from ENABLE 0, so it offers Enable.
					if (Convert.ToInt32(((this.gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value))<2)
					{
						this.contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_DISABLE");
						this.contextMenuItemEnable.Image = this.imagelistEnable.Images[1];
					}
					else
					{ 
						this.contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_ENABLE");
						this.contextMenuItemEnable.Image = this.imagelistEnable.Images[0];
					}
				}

				// The hidden menu bar becomes a zero-size, undocked child of this control and is
				// moved to the point. Opening its parent item's drop-down then shows the popup
				// there without a visible bar.
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				this.contextMenuItemParent.Visible = false;
				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;
				this.contextMenuItemParent.OpenDropDown();
			}
			catch (Exception E)
			{
				// The exception dialog is built without folder context, as in the key and mouse
				// handlers.
				frmException frm = new frmException(E);
				frm.ShowDialog();
			}
		}

		#region Context Menu Functions

		/// <summary>
		/// Context add new item.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void contextMenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Delegates to btnNew_Click, which checks Create and the Loading flag itself.
			this.btnNew_Click(sender,new EventArgs());
		}

		/// <summary>
		/// Context menu add new folder.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void contextMenuNewFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// This handler is also the toolbar tool's click handler, and the Owner check
				// guards both entry points.
				if (this.Rights.Owner)
				{
					PP_Folder folder = null;
					// CreateSubFolder returns true and sets folder when a subfolder was created.
					// The new folder then receives focus.
					if (this.Folder.CreateSubFolder(out folder))
					{
						folder.Focus();
					}
				}
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Context menu folder properties.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Owner)
				{
					// The caption and description are redrawn only when the properties dialog
					// returns true.
					if (this.Folder.FolderProperties(this.FindForm()))
					{
						this.lblCaption.Text = this.Folder.Name;
						this.lblDesc.Text = this.Folder.Description;
					}
				}
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}
		
		/// <summary>
		/// Context menu delete folder.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void contextMenuDeleteFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{					
				if (this.Rights.Owner)
				{
					// The folder name in the question is taken from the caption label, which holds
					// the folder name after UpdateInformation.
					string[] args = new string[1];
					args[0] = lblCaption.Text;
					DialogResult res = MessageBox.Show(this.FindForm(),ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_QUESTION",args),ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					// After a Yes answer, the grid's row count decides. Any loaded rule blocks the
					// delete with an error, and only an empty list reaches DeleteFolder.
					if (res == DialogResult.Yes)
					{
						//Check if folder is empty
						if (this.gridItems.DataRows.Count > 0)
						{
							MessageBox.Show(this.FindForm(),ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_ERROR_FOLDERNOTEMPTY"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						this.Folder.DeleteFolder();
					}
				}
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Context menu rule properties.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Delegates to btnProperties_Click with an empty EventArgs.
			this.btnProperties_Click(sender,new EventArgs());
		}

		/// <summary>
		/// Context menu rule enable/disable
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void contextMenuItemEnable_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.gridItems.SelectedRows.Count>0) && this.Rights.Edit)
				{
					//Determine whether the rule was enabled or disabled
					bool wasIncluded = Convert.ToInt32(((this.gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value))<2;
					// wasIncluded is true for icon 0 or 1, which came from ENABLE 1. wasEnabled is
					// true for icon 0 or 2, which came from GLOBAL 1.
					bool wasEnabled = ((Convert.ToInt32(((this.gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value))==0) | (Convert.ToInt32(((this.gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value))==2));

					Data4 tblRules = new Data4(Folder.Component.Computer.Codebase,"PP4_RULES"); 
					if (Folder.Component.Computer.Codebase.errorCode!=0)
					{
						frmDataError frmD = new frmDataError(Folder.Component.Computer.Codebase); 
						frmD.ShowDialog();
						frmD.Dispose();
						return;
					}
					Field4 fldEnable = new Field4(tblRules,"ENABLE");

					// The selected row's Tag is looked up on TAG_PK, and seek returning 0 means
					// the record was found.
					tblRules.select("TAG_PK");
					if (tblRules.seek(Convert.ToInt32((this.gridItems.SelectedRows[0] as GridElement).Tag)) == 0)
					{
						// The table is locked only around the field write. ENABLE becomes 0 when
						// the rule was enabled and 1 otherwise.
						tblRules.lockAll();
						fldEnable.assignInt(wasIncluded == false ? 1 : 0);
						tblRules.unlock();

						// The icon is patched in place instead of reloading the grid. The enable
						// bit flips and the global bit stays, so 0 becomes 2, 2 becomes 0, 1
						// becomes 3 and 3 becomes 1.
						if ((wasIncluded==true) & (wasEnabled==true))
						{
							(this.gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value = 2;

						}
						else if ((wasIncluded==false) & (wasEnabled==true))
						{
							(this.gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value = 0;
						}
						else if ((wasIncluded==true) & (wasEnabled==false))
						{
							(this.gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value = 3;
						}
						else if ((wasIncluded==false) & (wasEnabled==false))
						{
							(this.gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value = 1;
						}
					}
					else
					{
						// A missing record leaves the grid untouched, and the error message names
						// the rule.
						MessageBox.Show(this.FindForm(),ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND",
							((this.gridItems.SelectedRows[0] as DataRow).Cells["NAME"].Value).ToString()),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// The table is closed on both the found and the not-found path.
					tblRules.close();
				}
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Context menu rename.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Edit && (this.gridItems.SelectedRows.Count>0))
				{
					// Cell navigation is switched on only for the rename.
					// celldataRowTemplate1column11_EditLeft switches it off again when editing
					// ends.
					this.gridItems.AllowCellNavigation = true;
					DataRow rw = (this.gridItems.SelectedRows[0] as DataRow);
					// The NAME cell of this row is made writable just before it enters edit mode.
					// Validation and saving happen in DataCellName_LeavingEdit.
					rw.Cells["NAME"].ReadOnly = false;
					rw.Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}
	
		/// <summary>
		/// Context menu duplicate.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void contextMenuItemDuplicate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.gridItems.SelectedRows.Count>0) && this.Rights.Create)
				{
					DataRow rw = (this.gridItems.SelectedRows[0] as DataRow);
	
					// DummyCtr1 is reused here as the numeric suffix counter, starting at 1.
					DummyCtr1 = 1;
					// The first candidate uses ALLFORMS_DUPLICATE_NAME with the source name. While
					// a case-insensitive match exists in another grid row,
					// ALLFORMS_DUPLICATE_ALT_NAME is tried with suffix 1, 2 and so on. If the
					// plain candidate and suffix 1 are both taken, suffix 2 is used.
					string newname = ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME",((this.gridItems.SelectedRows[0] as DataRow).Cells["NAME"].Value).ToString());
					while (NameExistsInGrid(newname, (this.gridItems.SelectedRows[0] as DataRow)))
					{
						newname = ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME",((this.gridItems.SelectedRows[0] as DataRow).Cells["NAME"].Value).ToString(),DummyCtr1.ToString());
						DummyCtr1++;
					}

					// The progress form shows a saving message while the records are copied, and
					// it is closed on both exits below.
					ProgressFormEx frmProgress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"),false);

					//Build the new PK values
					string newpk = DataUtils.GetNextPKEx(this.Folder.Component.Computer.Codebase,"PP4_RULES","RULE_ID").ToString();
					// Both RULE_ID and ORDER_ID take the next key value from GetNextPKEx, so the
					// copy gets a fresh primary key and a fresh ordering value.
					string neworder = DataUtils.GetNextPKEx(this.Folder.Component.Computer.Codebase,"PP4_RULES","ORDER_ID").ToString();

					// The main record is copied with the listed field overrides. These are the new
					// keys, the unique name, ENABLE "0" so the copy starts disabled, and creation
					// and last-modified stamps set to now as 14-digit yyyyMMddHHmmss text with the
					// current username.
					if (!(DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase,"PP4_RULES",
						"RULE_ID=" + (rw as GridElement).Tag.ToString(),
						"RULE_ID",newpk,
						"NAME",newname,
						"ORDER_ID",neworder,
						"ENABLE","0",
						"C_DATE",DateTime.Now.ToString("yyyyMMddHHmmss"),
						"C_USER",this.Folder.Component.Computer.User.Username,
						"LM_DATE",DateTime.Now.ToString("yyyyMMddHHmmss"),
						"LM_USER",this.Folder.Component.Computer.User.Username)))
					{
						// On failure the progress form is closed, the error is shown and no child
						// rows are copied.
						frmProgress.CloseIt();
						MessageBox.Show(this.FindForm(),ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING","Failed to write rule entry"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					//Duplicate the rule child information
					DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase,"PP4_RULE_USERS","RULE_ID=" + (rw as GridElement).Tag.ToString(),"RULE_ID",newpk);
					// Child rows in the users, exclusions, conditions and actions tables are
					// copied with RULE_ID replaced by the new key, so the duplicate carries the
					// same settings.
					DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase,"PP4_RULE_EXCLUDE","RULE_ID=" + (rw as GridElement).Tag.ToString(),"RULE_ID",newpk);
					DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase,"PP4_RULE_CONDITIONS","RULE_ID=" + (rw as GridElement).Tag.ToString(),"RULE_ID",newpk);
					DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase,"PP4_RULE_ACTIONS","RULE_ID=" + (rw as GridElement).Tag.ToString(),"RULE_ID",newpk);

					frmProgress.CloseIt();
					// A full reload shows the copy in the grid, sorted by name.
					this.UpdateInformation();
				}
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Context menu move.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void contextMenuItemMove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{			
				if (this.Rights.Delete && (this.gridItems.SelectedRows.Count>0))
				{
					// An OK result from the move dialog supplies DestinationFolder.
					frmMoveToFolder frm = new frmMoveToFolder(this.Folder,true);
					if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						//Check if item is already in destination folder, if so return
						DataRow rowMoveItem = (this.gridItems.SelectedRows[0] as DataRow);

						// The move is refused when a rule with the same NAME already sits under
						// the destination folder's FOLDER_ID.
						if (DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase,"PP4_RULES",
							"NAME",(rowMoveItem.Cells["NAME"].Value).ToString(),true,
							"FOLDER_ID",frm.DestinationFolder.FolderID))
						{
							MessageBox.Show(this.FindForm(), 
								ResourceUtils.GetString("FRM_MAINFORM_DRAGDROP_ERROR_ITEMEXISTSINFOLDER",(rowMoveItem.Cells["NAME"].Value).ToString(),frm.DestinationFolder.Name),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						Data4 tbl = new Data4(this.Folder.Component.Computer.Codebase,"PP4_RULES");
						if (this.Folder.Component.Computer.Codebase.errorCode!=0)
						{
							frmDataError frmD = new frmDataError(this.Folder.Component.Computer.Codebase); 
							frmD.ShowDialog();
							frmD.Dispose();
							return;
						}

						// Only FOLDER_ID is rewritten. The record keeps its RULE_ID and all other
						// fields.
						Field4 fldFolder = new Field4(tbl,"FOLDER_ID");
						tbl.select("TAG_PK");
						if (tbl.seek(Convert.ToInt32((rowMoveItem as GridElement).Tag)) == 0)
						{
							tbl.lockAll();
							fldFolder.assignInt(frm.DestinationFolder.FolderID);
							tbl.unlock();
							// The row leaves this grid because the rule now belongs to another
							// folder.
							this.gridItems.DataRows.Remove(rowMoveItem);
						}
						else
						{
							MessageBox.Show(this.FindForm(),ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND",
								(rowMoveItem.Cells["NAME"].Value).ToString()),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						tbl.close();
					}
				}
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Context menu delete.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Delegates to btnDel_Click, which asks for confirmation and deletes.
			this.btnDel_Click(sender,new EventArgs());
		}

		/// <summary>
		/// Context menu refresh.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Reloads the grid from the table.
				UpdateInformation();
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion

		/// <summary>
		/// Item selected change event.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Uses the same rules as UpdateSecurity, recomputed for the new selection count.
				this.btnDel.Enabled = (this.gridItems.SelectedRows.Count>0) && this.Rights.Delete;
				this.btnProperties.Enabled = (this.gridItems.SelectedRows.Count>0) && this.Rights.Edit;

				// While the grid is loading, the description is cleared instead of read, since
				// rows are still being added.
				if ((this.gridItems.SelectedRows.Count > 0) && (!this.Loading))
				{
					// Line feeds become CR LF because a multiline TextBox breaks lines only on CR
					// LF. For example "a\nb" then shows as two lines.
					this.txtRuleDesc.Text = (this.gridItems.SelectedRows[0] as DataRow).Cells["RULE_DESC"].Value.ToString().Replace("\n","\r\n");
			
				}
				else
				{
					this.txtRuleDesc.Text = "";
				}
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		# region KeyUp/MouseUp
		/// <summary>
		/// KeyUp event for grid items.
		/// </summary>
		/// <param name="sender">Object generating event.</param> 
		/// <param name="e">KeyEvent arguments.</param> 
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Only the Apps (menu) key opens the menu here. Typed characters reach the name
				// search through gridItems_KeyPress instead.
				if (e.KeyCode != Keys.Apps) return;
			
				// The grid's Left and Top are passed as the point, and ShowItemContextMenu
				// converts it according to the sender.
				this.ShowItemContextMenu(sender, new Point(this.gridItems.Left,this.gridItems.Top));
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// MouseUp event for tasklist.
		/// </summary>
		/// <param name="sender">Object generating event.</param> 
		/// <param name="e">MouseEvent arguments.</param>
		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only right-button releases open the menu. The mouse position is relative to the
				// sender.
				if (e.Button != MouseButtons.Right) return;
			
				this.ShowItemContextMenu(sender, new Point(e.X,e.Y));
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E);
				frm.ShowDialog();
			}
		}
		#endregion

		/// <summary>
		/// Leaving the Name cell.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				// Edits that end while the grid is loading are neither validated nor saved.
				if (this.Loading) return;

				Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell) sender;

				//Make sure name has changed
				if (e.NewValue == cell.Value)
				{
					// When the new value is the same object as the cell value, the edit is
					// cancelled and nothing is written.
					e.Cancel = true;
					return;
				}

				//Make sure name has been specific.
				if (e.NewValue.ToString().Trim().Length == 0)
				{
					// Names that are empty or only whitespace are rejected, and the edit is
					// cancelled.
					MessageBox.Show(this.FindForm(),ResourceUtils.GetString("PP4_RULES_TASKLIST_RENAME_ITEM_NAME_NONAMESPECIFIED"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}				
				
				//Make sure name is not too long
				if (e.NewValue.ToString().Length > 100)
				{
					// The limit counts the characters of the untrimmed value: 100 is accepted and
					// 101 is rejected.
					MessageBox.Show(this.FindForm(),ResourceUtils.GetString("PP4_RULES_TASKLIST_RENAME_ITEM_NAME_TOOLONG"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}

				//Check if name exists already
				foreach(DataRow row in this.gridItems.DataRows) 
				{
					//Make sure this is not the item we are renaming and check if name matcher
					if (!row.Cells["NAME"].Equals(sender))
					{
						// A case-insensitive match in any other row's NAME cell rejects the name.
						// The edited cell itself is skipped by comparing each row's NAME cell with
						// sender.
						if(row.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper())) 
						{
							MessageBox.Show(this.FindForm(),ResourceUtils.GetString("PP4_RULES_TASKLIST_RENAME_ITEM_NAME_EXISTS",e.NewValue.ToString()),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK, MessageBoxIcon.Error);
							e.Cancel = true;
							return;
						}
					}
				}				

				//Rename the item in the DB
				Data4 tbl = new Data4(this.Folder.Component.Computer.Codebase,"PP4_RULES");
				if (this.Folder.Component.Computer.Codebase.errorCode!=0)
				{
					frmDataError frmD = new frmDataError(this.Folder.Component.Computer.Codebase); 
					frmD.ShowDialog();
					frmD.Dispose();
					return;
				}
				Field4 fldName = new Field4(tbl,"NAME");

				tbl.select("TAG_PK");
				// The record is found through the row's RULE_ID Tag, and the table is locked only
				// around the write.
				if (tbl.seek(Convert.ToInt32((cell.ParentRow as GridElement).Tag)) == 0)
				{
					tbl.lockAll();
					// The name is written exactly as entered, without trimming.
					fldName.assignUnicode(e.NewValue.ToString());
					tbl.unlock();
				}
				else
				{
					MessageBox.Show(this.FindForm(),ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND",
						((cell.ParentRow as DataRow).Cells["NAME"].Value).ToString()),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				
				tbl.close();
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Editing of the Name cell has ended.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			// Navigation is turned back off once the NAME edit ends, returning the grid to the
			// row-only behaviour set in the designer.
			this.gridItems.AllowCellNavigation = false;
		}

		#region New/Del/Properties

		/// <summary>
		/// Click event for New button.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Loading doubles as a reentrancy guard, so a second click while the wizard is
				// open does nothing.
				if (this.Loading) return;
				this.Loading = true;

				// The wizard runs only with Create rights. A true result reloads the grid.
				if (this.Rights.Create && this.Folder.NewItemWizard(ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_CAPTION"),
					ResourceUtils.GetString("PP4_RULES_WIZARD_LBLDATADESCRIPTION"),
					"",
					true))
				{
					this.UpdateInformation();
				}

				// Loading is cleared here as well, covering the path where the wizard is cancelled
				// and UpdateInformation never runs.
				this.Loading = false;
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();				
			}
		}

		/// <summary>
		/// Click event for Delete button.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Nothing is deleted while the grid is loading or another dialog holds the Loading
				// flag.
				if (this.Loading) return;

				if ((this.gridItems.SelectedRows.Count>0) && this.Rights.Delete)
				{
					// Only the first selected row is deleted, after a Yes answer to a question
					// that names it.
					if (MessageBox.Show(this.FindForm(),ResourceUtils.GetString("PP4_RULES_TASKLIST_DELETE_CONFIRM",
							((this.gridItems.SelectedRows[0] as DataRow).Cells["NAME"].Value).ToString()),ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						ProgressFormEx frmProgress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"),false);

						//Get a reference to theclicked on item.
						DataRow row = (this.gridItems.SelectedRows[0] as DataRow);

						//Delete rules and children details.
						DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase,"PP4_RULES","TAG_PK",Convert.ToInt32((row as GridElement).Tag));
						// The same TAG_PK tag name and RULE_ID value from the row Tag are passed
						// for the rule table and for each child table.
						DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase,"PP4_RULE_USERS","TAG_PK",Convert.ToInt32((row as GridElement).Tag));
						DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase,"PP4_RULE_EXCLUDE","TAG_PK",Convert.ToInt32((row as GridElement).Tag));
						DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase,"PP4_RULE_CONDITIONS","TAG_PK",Convert.ToInt32((row as GridElement).Tag));
						DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase,"PP4_RULE_ACTIONS","TAG_PK",Convert.ToInt32((row as GridElement).Tag));

						// The grid row is removed directly instead of reloading, and the status
						// bar count is refreshed from the remaining rows.
						row.Remove();

						//Reset statusbar
						this.UpdateStatusbar("",ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT",this.gridItems.DataRows.Count.ToString()),0);
						
						frmProgress.CloseIt();
					}
				}
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();				
			}
		}

		/// <summary>
		/// Click event for Properties button.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Also runs on double-clicks in data cells. The Loading guard stops nested
				// property dialogs.
				if (this.Loading) return;
				this.Loading = true;

				if ((this.gridItems.SelectedRows.Count>0) && this.Rights.Edit)
				{					
					//Get a reference to the clicked on item.
					DataRow row = (this.gridItems.SelectedRows[0] as DataRow);
					
					// Property pages come from the component descriptor, and a null result opens
					// nothing.
					System.Windows.Forms.Control[] tabPages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages(String.Empty);

					if (tabPages != null)
					{
						// ItemProperties receives the pages and the RULE_ID as text. A true result
						// reloads the grid.
						if (this.Folder.ItemProperties(this.FindForm(),tabPages, ((row as GridElement).Tag).ToString(),
							ResourceUtils.GetString("PP4_RULES_PROPERTIES_CAPTION",(row.Cells["NAME"].Value).ToString()),
							ResourceUtils.GetString("PP4_RULES_PROPERTIES_LBLTITLE"),
							ResourceUtils.GetString("PP4_RULES_PROPERTIES_LBLTITLEDESC"),
							ResourceUtils.GetString("PP4_RULES_PROPERTIES_LBLDATATITLEDESC"),
							String.Empty, true))
						{
							this.UpdateInformation();
						}

						//Forece the parent form to the front (when the underlaying form is closed).
						this.FindForm().BringToFront();
					}
				}

				// Loading is cleared whether or not a row was selected and whether or not the
				// dialog saved.
				this.Loading = false;
			}
			catch (Exception E)
			{
				frmException frm = new frmException(E,this.Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion

		#region HelpAndOtherButtons
		/// <summary>
		/// Click event for toolbar help button.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		
		}

		#region Not Used
		private void menuHelp_Click(object sender, EventArgs e)
		{
		}

		private void menuItemHelp_Click(object sender, EventArgs e)
		{
		}
		#endregion
		#endregion

		/// <summary>
		/// Builds the designer layout. There is a caption strip, a folder description, the grid and
		/// the rule description box split by a splitter, and a bottom row of New, Edit and Delete
		/// buttons. The grid shows the icon, NAME, TYPE and DESC columns in that order, sorts by
		/// NAME ascending and keeps RULE_DESC hidden. Each visible data cell routes double-clicks
		/// to btnProperties_Click and key and mouse releases to the menu handlers. The toolbar and
		/// both menu bars start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTasklist));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolNewFolder = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.colRuleDesc = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuNewFolder = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewFolder");
			this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
			this.contextMenuDeleteFolder = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuDeleteFolder");
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemEnable = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemEnable");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
			this.contextMenuItemDuplicate = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDuplicate");
			this.contextMenuItemMove = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemMove");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep3 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.contextMenuItemSepImport = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemImport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Import Policy Patrol 3.x compression rules");
			this.menuItemExportFile = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Export to file...");
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtRuleDesc = new System.Windows.Forms.TextBox();
			this.smartToolBar2 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.lblRuleDesc = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Rule description:");
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnDel = new Xceed.Editors.WinButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnNew = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor5 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor6 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor7 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor8 = new Xceed.Grid.Editors.TextEditor();
			this.panel7 = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.imagelistEnable = new System.Windows.Forms.ImageList(this.components);
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar2)).BeginInit();
			this.panel5.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.winPanel2.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor7.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor8.TemplateControl)).BeginInit();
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
			this.panelTop.Size = new System.Drawing.Size(740, 40);
			this.panelTop.TabIndex = 26;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Location = new System.Drawing.Point(40, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(700, 40);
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
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				this.toolNewFolder,
																				this.toolFolderProperties,
																				this.toolSep1,
																				this.toolNewItem,
																				this.separatorTool1,
																				this.toolRefresh});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(740, 26);
			this.smartToolBar1.TabIndex = 50;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolNewFolder
			// 
			this.toolNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolNewFolder.Image")));
			this.toolNewFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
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
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colRuleDesc);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size(712, 141);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.TabIndex = 57;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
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
			this.colDesc.SortDirection = Xceed.Grid.SortDirection.None;
			this.colDesc.VisibleIndex = 3;
			this.colDesc.Width = 200;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colType
			// 
			this.colType.SortDirection = Xceed.Grid.SortDirection.None;
			this.colType.VisibleIndex = 2;
			this.colType.Initialize("TYPE", typeof(string));
			// 
			// colRuleDesc
			// 
			this.colRuleDesc.SortDirection = Xceed.Grid.SortDirection.None;
			this.colRuleDesc.Visible = false;
			this.colRuleDesc.VisibleIndex = 4;
			this.colRuleDesc.Initialize("RULE_DESC", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate1column11.Initialize("NAME");
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column12.Initialize("DESC");
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column13.Initialize("TYPE");
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.Initialize("RULE_DESC");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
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
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("RULE_DESC");
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(740, 24);
			this.contextMenuBar.TabIndex = 63;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					this.contextMenuNewItem,
																					this.contextMenuSep1,
																					this.contextMenuNewFolder,
																					this.contextMenuFolderProperties,
																					this.contextMenuDeleteFolder});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuNewItem
			// 
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
			this.contextMenuNewItem.Text = "contextMenuNewItem";
			// 
			// contextMenuNewFolder
			// 
			this.contextMenuNewFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
			this.contextMenuNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewFolder.Image")));
			this.contextMenuNewFolder.Text = "contextMenuNewFolder";
			// 
			// contextMenuFolderProperties
			// 
			this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
			this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
			// 
			// contextMenuDeleteFolder
			// 
			this.contextMenuDeleteFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDeleteFolder_Click);
			this.contextMenuDeleteFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDeleteFolder.Image")));
			this.contextMenuDeleteFolder.Text = "contextMenuDeleteFolder";
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					  this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(740, 24);
			this.contextMenuBarItems.TabIndex = 64;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																						this.contextMenuItemProperties,
																						this.contextMenuItemSep1,
																						this.contextMenuItemEnable,
																						this.contextMenuItemSep2,
																						this.contextMenuItemRename,
																						this.contextMenuItemDuplicate,
																						this.contextMenuItemMove,
																						this.contextMenuItemDelete,
																						this.contextMenuItemSep3,
																						this.contextMenuItemRefresh,
																						this.contextMenuItemSepImport,
																						this.contextMenuItemImport,
																						this.menuItemExportFile});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemProperties_Click);
			this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuItemProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemProperties.Image")));
			this.contextMenuItemProperties.Text = "contextMenuItemProperties";
			// 
			// contextMenuItemEnable
			// 
			this.contextMenuItemEnable.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemEnable_Click);
			this.contextMenuItemEnable.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemEnable.Image")));
			this.contextMenuItemEnable.Text = "contextMenuItemEnable";
			// 
			// contextMenuItemRename
			// 
			this.contextMenuItemRename.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRename_Click);
			this.contextMenuItemRename.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRename.Image")));
			this.contextMenuItemRename.Text = "contextMenuItemRename";
			// 
			// contextMenuItemDuplicate
			// 
			this.contextMenuItemDuplicate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDuplicate_Click);
			this.contextMenuItemDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDuplicate.Image")));
			this.contextMenuItemDuplicate.Text = "contextMenuItemDuplicate";
			// 
			// contextMenuItemMove
			// 
			this.contextMenuItemMove.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemMove_Click);
			this.contextMenuItemMove.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemMove.Image")));
			this.contextMenuItemMove.Text = "contextMenuItemMove";
			// 
			// contextMenuItemDelete
			// 
			this.contextMenuItemDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDelete_Click);
			this.contextMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDelete.Image")));
			this.contextMenuItemDelete.Text = "contextMenuItemDelete";
			// 
			// contextMenuItemRefresh
			// 
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
			this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
			// 
			// contextMenuItemImport
			// 
			this.contextMenuItemImport.Text = "Import Policy Patrol 3.x compression rules";
			this.contextMenuItemImport.Visible = false;
			this.contextMenuItemImport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemImportPP30_Click);
			// 
			// menuItemExportFile
			// 
			this.menuItemExportFile.Text = "Export to file...";
			this.menuItemExportFile.Visible = false;
			this.menuItemExportFile.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemExportFile_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(123)), ((System.Byte)(158)), ((System.Byte)(189)));
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.DockPadding.All = 1;
			this.panel3.Location = new System.Drawing.Point(5, 152);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(714, 112);
			this.panel3.TabIndex = 66;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.SystemColors.Window;
			this.panel4.Controls.Add(this.panel1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.DockPadding.All = 1;
			this.panel4.Location = new System.Drawing.Point(1, 1);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(712, 110);
			this.panel4.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.smartToolBar2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(1, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(710, 108);
			this.panel1.TabIndex = 66;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtRuleDesc);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.DockPadding.All = 1;
			this.panel2.Location = new System.Drawing.Point(0, 26);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(710, 82);
			this.panel2.TabIndex = 2;
			// 
			// txtRuleDesc
			// 
			this.txtRuleDesc.BackColor = System.Drawing.SystemColors.Window;
			this.txtRuleDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtRuleDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRuleDesc.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtRuleDesc.Location = new System.Drawing.Point(1, 1);
			this.txtRuleDesc.Multiline = true;
			this.txtRuleDesc.Name = "txtRuleDesc";
			this.txtRuleDesc.ReadOnly = true;
			this.txtRuleDesc.Size = new System.Drawing.Size(708, 80);
			this.txtRuleDesc.TabIndex = 1;
			this.txtRuleDesc.Text = "";
			// 
			// smartToolBar2
			// 
			this.smartToolBar2.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				this.lblRuleDesc});
			this.smartToolBar2.Location = new System.Drawing.Point(0, 0);
			this.smartToolBar2.Name = "smartToolBar2";
			this.smartToolBar2.Size = new System.Drawing.Size(710, 26);
			this.smartToolBar2.TabIndex = 0;
			this.smartToolBar2.Text = "smartToolBar2";
			// 
			// lblRuleDesc
			// 
			this.lblRuleDesc.Text = "Rule description:";
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 114);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 350);
			this.panelLeft2.TabIndex = 69;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(732, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 350);
			this.panelRight.TabIndex = 72;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.lblDesc);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.DockPadding.All = 5;
			this.panel5.Location = new System.Drawing.Point(8, 114);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(724, 52);
			this.panel5.TabIndex = 104;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(5, 5);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(714, 42);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.winPanel2);
			this.winPanel1.Controls.Add(this.splitter1);
			this.winPanel1.Controls.Add(this.panel3);
			this.winPanel1.Controls.Add(this.panelButtons);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.DockPadding.All = 5;
			this.winPanel1.Location = new System.Drawing.Point(8, 166);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(724, 298);
			this.winPanel1.TabIndex = 105;
			// 
			// winPanel2
			// 
			this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SingleEtched;
			this.winPanel2.Controls.Add(this.gridItems);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(5, 5);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(714, 143);
			this.winPanel2.TabIndex = 103;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(5, 148);
			this.splitter1.MinSize = 125;
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(714, 4);
			this.splitter1.TabIndex = 68;
			this.splitter1.TabStop = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnDel);
			this.panelButtons.Controls.Add(this.panel6);
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnNew);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(5, 264);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(714, 29);
			this.panelButtons.TabIndex = 102;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(188, 4);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(4, 25);
			this.panel6.TabIndex = 5;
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
			this.panelButtonsTop1.Size = new System.Drawing.Size(714, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// numericEditor1.TemplateControl
			// 
			this.numericEditor1.TemplateControl.AllowDropDown = false;
			this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor1.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																										 this.numericEditor1.TemplateControl.TextBoxArea});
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
			this.textEditor1.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.textEditor1.TemplateControl.TextBoxArea});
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
			this.textEditor2.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.textEditor2.TemplateControl.TextBoxArea});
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
			this.textEditor3.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.textEditor3.TemplateControl.TextBoxArea});
			this.textEditor3.TemplateControl.DropDownButton = null;
			this.textEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor3.TemplateControl.Name = "";
			this.textEditor3.TemplateControl.TabIndex = 0;
			this.textEditor3.TemplateControl.TextBoxArea.Name = "";
			this.textEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor4.TemplateControl
			// 
			this.textEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor4.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.textEditor4.TemplateControl.TextBoxArea});
			this.textEditor4.TemplateControl.DropDownButton = null;
			this.textEditor4.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor4.TemplateControl.Name = "";
			this.textEditor4.TemplateControl.TabIndex = 0;
			this.textEditor4.TemplateControl.TextBoxArea.Name = "";
			this.textEditor4.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor4.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// numericEditor2.TemplateControl
			// 
			this.numericEditor2.TemplateControl.AllowDropDown = false;
			this.numericEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor2.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																										 this.numericEditor2.TemplateControl.TextBoxArea});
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
			// textEditor5.TemplateControl
			// 
			this.textEditor5.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor5.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.textEditor5.TemplateControl.TextBoxArea});
			this.textEditor5.TemplateControl.DropDownButton = null;
			this.textEditor5.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor5.TemplateControl.Name = "";
			this.textEditor5.TemplateControl.TabIndex = 0;
			this.textEditor5.TemplateControl.TextBoxArea.Name = "";
			this.textEditor5.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor5.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor5.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor6.TemplateControl
			// 
			this.textEditor6.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor6.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.textEditor6.TemplateControl.TextBoxArea});
			this.textEditor6.TemplateControl.DropDownButton = null;
			this.textEditor6.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor6.TemplateControl.Name = "";
			this.textEditor6.TemplateControl.TabIndex = 0;
			this.textEditor6.TemplateControl.TextBoxArea.Name = "";
			this.textEditor6.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor6.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor6.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor7.TemplateControl
			// 
			this.textEditor7.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor7.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.textEditor7.TemplateControl.TextBoxArea});
			this.textEditor7.TemplateControl.DropDownButton = null;
			this.textEditor7.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor7.TemplateControl.Name = "";
			this.textEditor7.TemplateControl.TabIndex = 0;
			this.textEditor7.TemplateControl.TextBoxArea.Name = "";
			this.textEditor7.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor7.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor7.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor8.TemplateControl
			// 
			this.textEditor8.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor8.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.textEditor8.TemplateControl.TextBoxArea});
			this.textEditor8.TemplateControl.DropDownButton = null;
			this.textEditor8.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor8.TemplateControl.Name = "";
			this.textEditor8.TemplateControl.TabIndex = 0;
			this.textEditor8.TemplateControl.TextBoxArea.Name = "";
			this.textEditor8.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor8.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor8.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(0, 464);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(740, 8);
			this.panel7.TabIndex = 106;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// imagelistEnable
			// 
			this.imagelistEnable.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistEnable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistEnable.ImageStream")));
			this.imagelistEnable.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ucDefTasklist
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Controls.Add(this.panel7);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTasklist";
			this.Size = new System.Drawing.Size(740, 472);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar2)).EndInit();
			this.panel5.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor7.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor8.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Click event for PP 3.02 compression rule import.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void menuItemImportPP30_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Auto-open is turned off while the .DAT tables are opened. Every exit below sets it
			// back to 1; on a failed open, errorCode is also reset to 0 so later checks do not see
			// the stale error.
			Folder.Component.Computer.Codebase.autoOpen = 0;

			//open PP 3.02 rules
			Data4 opsPP30RULES = new CodeBase.Data4(Folder.Component.Computer.Codebase,"PP30_RULES.DAT");
			if (Folder.Component.Computer.Codebase.errorCode!=0)
			{
				Folder.Component.Computer.Codebase.errorCode = 0;
				Folder.Component.Computer.Codebase.autoOpen = 1;

				//Show error mssage and abort operation
				MessageBox.Show(this.FindForm(),"Policy Patrol 3.x rules not found.","Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			//Link them to fields
			Field4 fldPP30ID = new Field4(opsPP30RULES,"RULE_ID");
			Field4 fldPP30NAME = new Field4(opsPP30RULES,"NAME");
			Field4 fldPP30DESC = new Field4(opsPP30RULES,"DESC");
			Field4 fldPP30ENABLED = new Field4(opsPP30RULES,"ENABLED");
			Field4 fldPP30GLOBAL = new Field4(opsPP30RULES,"GLOBAL");
			Field4 fldPP30INTS = new Field4(opsPP30RULES,"INT_SENT");
			Field4 fldPP30INTR = new Field4(opsPP30RULES,"INT_REC");
			Field4 fldPP30EXTS = new Field4(opsPP30RULES,"EXT_SENT");
			Field4 fldPP30EXTR = new Field4(opsPP30RULES,"EXT_REC");
			Field4 fldPP30CONDAND = new Field4(opsPP30RULES,"COND_AND");
			Field4 fldPP30EXCATIONSAND = new Field4(opsPP30RULES,"EXCEPT_AND");
			Field4 fldPP30PROCNEXT = new Field4(opsPP30RULES,"PROC_NEXT");
			Field4 fldPP30RULEDESC = new Field4(opsPP30RULES,"RULE_DESC");

			//open PP 3.02 rule actions
			Data4 opsPP30RULEACTIONS = new CodeBase.Data4(Folder.Component.Computer.Codebase,"PP30_RULE_ACTIONS.DAT");
			// A missing actions table aborts the import the same way as a missing rules table.
			if (Folder.Component.Computer.Codebase.errorCode!=0)
			{
				Folder.Component.Computer.Codebase.errorCode = 0;
				Folder.Component.Computer.Codebase.autoOpen = 1;

				//Show error mssage and abort operation
				MessageBox.Show(this.FindForm(),"Policy Patrol 3.x rules not found.","Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			//Link them to fields
			Field4 fldPP30ACTID = new Field4(opsPP30RULEACTIONS,"RULE_ID");
			// CONSTANT holds the action's text code, which is matched by prefix below.
			Field4 fldPP30ACTTYPE = new Field4(opsPP30RULEACTIONS,"CONSTANT");

			Folder.Component.Computer.Codebase.autoOpen = 1;

			// The target table is opened with auto-open back on, like every other PP4_RULES access
			// in this control.
			Data4 opsPP40RULES = new Data4(this.Folder.Component.Computer.Codebase,"PP4_RULES"); 
			if (this.Folder.Component.Computer.Codebase.errorCode!=0)
			{
				frmDataError frmD = new frmDataError(this.Folder.Component.Computer.Codebase); 
				frmD.ShowDialog();
				frmD.Dispose();
				return;
			}

			Field4 fldPP40ID = new Field4(opsPP40RULES,"RULE_ID");
			Field4 fldPP40TYPE = new Field4(opsPP40RULES,"TYPE");
			Field4 fldPP40NAME = new Field4(opsPP40RULES,"NAME");
			Field4 fldPP40DESC = new Field4(opsPP40RULES,"DESC");
			Field4 fldPP40RULEDESC = new Field4(opsPP40RULES,"RULE_DESC");
			Field4 fldPP40ENABLE = new Field4(opsPP40RULES,"ENABLE");
			Field4 fldPP40GLOBAL = new Field4(opsPP40RULES,"GLOBAL");
			Field4 fldPP40HASEXLUDE = new Field4(opsPP40RULES,"HAS_EXLUDE");
			Field4 fldPP40PROTCOL = new Field4(opsPP40RULES,"PROTCOL");
			Field4 fldPP40INTS = new Field4(opsPP40RULES,"INT_SENT");
			Field4 fldPP40INTR = new Field4(opsPP40RULES,"INT_REC");
			Field4 fldPP40EXTS = new Field4(opsPP40RULES,"EXT_SENT");
			Field4 fldPP40EXTR = new Field4(opsPP40RULES,"EXT_REC");
			Field4 fldPP40HASCOND = new Field4(opsPP40RULES,"HAS_COND");
			Field4 fldPP40CONDAND = new Field4(opsPP40RULES,"COND_AND");
			Field4 fldPP40HASEXCPT = new Field4(opsPP40RULES,"HAS_EXCEPT");
			Field4 fldPP40EXCPTAND = new Field4(opsPP40RULES,"EXCEPT_AND");
			Field4 fldPP40HASSCH = new Field4(opsPP40RULES,"HAS_SCH");
			Field4 fldPP40SCHID = new Field4(opsPP40RULES,"SCH_ID");
			Field4 fldPP40PRIACT = new Field4(opsPP40RULES,"PRI_ACT");
			Field4 fldPP40ACTDATA = new Field4(opsPP40RULES,"ACT_DATA");
			Field4 fldPP40HASSECACT = new Field4(opsPP40RULES,"HAS_SECACT");
			Field4 fldPP40PROCNEXT = new Field4(opsPP40RULES,"PROC_NEXT");
			Field4 fldPP40ORDERID = new Field4(opsPP40RULES,"ORDER_ID");
			Field4 fldPP40SPLITMSG = new Field4(opsPP40RULES,"SPLIT_MSG");
			Field4 fldPP40FOLDERID = new Field4(opsPP40RULES,"FOLDER_ID");
			Field4 fldPP40CDATE = new Field4(opsPP40RULES,"C_DATE");
			Field4 fldPP40CUSER = new Field4(opsPP40RULES,"C_USER");
			Field4 fldPP40LMDATE = new Field4(opsPP40RULES,"LM_DATE");
			Field4 fldPP40LMUSER = new Field4(opsPP40RULES,"LM_USER");
			
			// The progress bar spans every PP30 rule record and steps once per record, whether or
			// not the record is imported.
			ProgressFormEx frmProgress = new ProgressFormEx(this.FindForm(),ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"),false);
			frmProgress.ShowStatus(opsPP30RULES.recCount());

			//Loop through all rules
			opsPP30RULES.top();
			while (opsPP30RULES.eof() == 0)
			{

				// Only PP30 rules whose ENABLED is 1 are considered.
				if (fldPP30ENABLED.getInt()==1)
				{
					//Find rule action
					bool actionFound = false;
					// The action table is scanned from the top for each rule, so the work grows
					// with rules times actions: 50 rules and 400 actions give up to 20,000 record
					// visits. The scan stops at the first action of this rule whose CONSTANT
					// starts with ACT_COMPRESS or ACT_DECOMPRESS.
					opsPP30RULEACTIONS.top();
					while (opsPP30RULEACTIONS.eof() == 0)
					{
						if (fldPP30ID.getInt()==fldPP30ACTID.getInt())
						{
							if (fldPP30ACTTYPE.str().StartsWith("ACT_COMPRESS") | fldPP30ACTTYPE.str().StartsWith("ACT_DECOMPRESS"))
							{
								actionFound = true;
								break;
							}
						}
						opsPP30RULEACTIONS.skip();
					}

					if (actionFound)
					{
						//Create the compression rule
						opsPP40RULES.lockAll();
						// The keys are computed while the table is locked, so the new RULE_ID, the
						// new ORDER_ID and the appended record all come from one locked step.
						int newID = DataUtils.GetNextPKEx(opsPP40RULES, fldPP40ID.name());
						int newORDERID = DataUtils.GetNextPKEx(opsPP40RULES, fldPP40ORDERID.name());
				
						// appendStart followed by blank starts a new record with empty fields,
						// which the assignments below fill before append writes it.
						opsPP40RULES.appendStart();
						opsPP40RULES.blank();

						fldPP40ID.assignInt(newID);
						// TYPE 4 is the code that UpdateInformation shows with the compression
						// caption.
						fldPP40TYPE.assignInt(4);
						fldPP40NAME.assignUnicode(fldPP30NAME.str());
						fldPP40DESC.assignUnicode(fldPP30DESC.str());
						// The rule description is a fixed English note. The exclusion, condition,
						// exception, schedule and secondary-action flags below are set to 0.
						fldPP40RULEDESC.assignUnicode("Complete the Policy Patrol 3.x migration for this rule");
						// ENABLE is copied from ENABLED, which is always 1 here because of the
						// check above.
						fldPP40ENABLE.assignInt(fldPP30ENABLED.getInt());
						fldPP40GLOBAL.assignInt(fldPP30GLOBAL.getInt());
						fldPP40HASEXLUDE.assignInt(0);
						fldPP40PROTCOL.assignInt(1);
						fldPP40INTS.assignInt(fldPP30INTS.getInt());
						fldPP40INTR.assignInt(fldPP30INTR.getInt());
						fldPP40EXTS.assignInt(fldPP30EXTS.getInt());
						fldPP40EXTR.assignInt(fldPP30EXTR.getInt());
						fldPP40HASCOND.assignInt(0);
						fldPP40CONDAND.assignInt(0);
						fldPP40HASEXCPT.assignInt(0);
						fldPP40EXCPTAND.assignInt(0);
						fldPP40HASSCH.assignInt(0);
						fldPP40SCHID.assignInt(0);
						fldPP40PRIACT.assignInt(1);
						fldPP40ACTDATA.assignUnicode("");
						fldPP40HASSECACT.assignInt(0);
						fldPP40PROCNEXT.assignInt(fldPP30PROCNEXT.getInt());
						fldPP40ORDERID.assignInt(newORDERID);
						fldPP40SPLITMSG.assignInt(1);
						// Imported rules land in the folder that is currently shown.
						fldPP40FOLDERID.assignInt(this.Folder.FolderID);
						// The dates are written with assign rather than assignUnicode, as 14-digit
						// yyyyMMddHHmmss text followed by a NUL character.
						fldPP40CDATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
						fldPP40CUSER.assignUnicode(this.Folder.Component.Computer.User.Username);
						fldPP40LMDATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
						fldPP40LMUSER.assignUnicode(this.Folder.Component.Computer.User.Username);
				
						// append writes the record, and unlock releases the table before the next
						// PP30 rule.
						opsPP40RULES.append();
						opsPP40RULES.unlock();
					}
				}
				frmProgress.StepStatus();
				opsPP30RULES.skip();
			}	
		
			// All three tables are closed, and then the grid is reloaded to show the imported
			// rules.
			opsPP40RULES.close();
			opsPP30RULEACTIONS.close();
			opsPP30RULES.close();

			frmProgress.CloseIt();

			this.UpdateInformation();
		}		


		/// <summary>
		/// Handle keypress event for tasklist.
		/// </summary>
		/// <param name="sender">Object generating event.</param> 
		/// <param name="e">Keypress event arguments.</param>
		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The search helper is created on the first key press and reused after that. Each
			// typed character is passed to it to find rows by NAME.
			if (this.gridSearch==null) this.gridSearch = new GridSearch(this.gridItems,"NAME");
			this.gridSearch.DoSearch(e.KeyChar);			
		}

		/// <summary>
		/// Context menu export to file.
		/// </summary>
		/// <param name="sender">Sender object from source.</param>
		/// <param name="e">Event arguments.</param>
		private void menuItemExportFile_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Export needs at least one selected row. The first selected row's name supplies the
			// default file name, so a rule named Block suggests Block.ppr.
			if ((this.gridItems.SelectedRows.Count>0))
			{
				DataRow rw = (this.gridItems.SelectedRows[0] as DataRow);					

				SaveFileDialog dlgSave = new SaveFileDialog();
				dlgSave.DefaultExt = ".ppr";
				dlgSave.CheckPathExists = true;
				dlgSave.FileName = (rw.Cells["NAME"].Value).ToString() + ".ppr";
				dlgSave.Filter = "Policy Patrol rule files|*.ppr|All files|*.*";
				// The save dialog asks before overwriting an existing file and checks that the
				// folder path exists.
				dlgSave.OverwritePrompt = true;
				dlgSave.Title = "Export rule";
				if (dlgSave.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					// A second dialog collects the export password. Cancelling it stops the
					// export, but the dialog is still disposed.
					frmExportPassword frmR = new frmExportPassword();
					DialogResult enc = frmR.ShowDialog(this.FindForm());
					if (enc == DialogResult.OK)
					{
						//Build an array of row ID's
						ArrayList rowarray = new ArrayList();
						// Every selected row's RULE_ID is gathered, so with multi-selection on,
						// several rules are exported in one call.
						foreach(DataRow row in this.gridItems.SelectedRows) 
						{
							rowarray.Add(Convert.ToInt32((row as GridElement).Tag));
						}
					
						// ExportItem receives the folder, the RULE_IDs as an int array, the chosen
						// path and the password.
						this.Folder.Component.ComponentDescriptor.ExportItem(this.Folder,(int[])rowarray.ToArray(typeof(int)),dlgSave.FileName,frmR.Password);
					}
					frmR.Dispose();
				}
				dlgSave.Dispose();
			}
		}		
	}
}
