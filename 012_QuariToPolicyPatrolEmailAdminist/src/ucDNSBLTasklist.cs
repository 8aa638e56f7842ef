/*
 * A user control that lists the records of the PP4_DNSBL table in a grid and lets the user add,
 * edit, rename, enable or disable, delete and reorder them. UpdateInformation reads each record
 * that is not marked deleted into a grid row and keeps its DNSBL_ID in the row's Tag. Later
 * handlers use that Tag to seek the record through the TAG_PK index before writing. Buttons and
 * menu entries are gated on the Rights value that UpdateSecurity caches. The shared Loading flag
 * blocks re-entry into the wizard and dialog handlers, and it skips rename validation while rows
 * are being filled.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <exclude>
	/// <summary>
	/// class ucDNSBLTasklist
	/// </summary>
	public class ucDNSBLTasklist : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTasklist
	{
		#region "constructors"

		/// <summary>
		/// Builds the designer controls, applies the font and the saved size, and stores the status
		/// bar handler. It then replaces every placeholder caption, title, menu text and tooltip
		/// with a localized string. Any exception is shown in a frmException dialog instead of
		/// being thrown, so the control can come out only partly initialized.
		/// </summary>
		public ucDNSBLTasklist(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler) : base()
		{
			try
			{
				//This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Update Font
				ResourceUtils.UpdateFont(this);
				// Replaces the bold font set in InitializeComponent with one built from the
				// control's own font name, size and style, so this entry follows whatever
				// UpdateFont chose.
				contextMenuItemProperties.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, this.Font.Style);

				// load control size information
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// register statusbar event handler
				StatusBarEvent = StatusbarEventHandler;

				// update locale information
				lblCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_DNSBL_LBLCAPTION");
				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_DNSBL_LBLDESC");

				// The image column draws the imagelistItems entry whose index is the row's integer
				// IMAGE value, which UpdateInformation sets to 0 or 1.
				this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				
				this.colName.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_DNSBL_COLNAME");
				this.colDesc.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_DNSBL_COLDESC");
	

				this.contextMenuNewItem.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_DNSBL_MENU_NEWITEM");
				this.contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				this.contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				this.contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				this.contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_ENABLE");
				this.contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				// init toolbar items
				toolNewItem.ToolTipText = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_DNSBL_TOOLTIP_NEWITEM");
				toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_FOLDERPROPERTIES");
				toolRefresh.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");

				// update localized resources strings
				btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				btnDel.Text = ResourceUtils.GetString("BTN_DELETE");
				btnProperties.Text = ResourceUtils.GetString("BTN_EDIT");
				btnOrdering.Text = ResourceUtils.GetString("BTN_ORDER");
			}
			catch(Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}
		#endregion

		#region "clean up"

		/// <summary>
		/// The layout size is saved only on an explicit dispose, before the child components go
		/// away.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					// save control size information
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}
		#endregion

		#region "public methods"

		/// <summary>
		/// Empties only the grid. No database record is touched.
		/// </summary>
		public override void ClearInformation()
		{
			try
			{
				gridItems.DataRows.Clear();
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Reads the folder rights once and caches them in Rights, which the other handlers read
		/// later. Delete and Edit also need a selected row. gridItems_SelectedRowsChanged
		/// re-evaluates those two whenever the selection changes.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				this.Rights = this.Folder.GetFolderRights();

				// Toolbar / Buttons
				this.btnNew.Enabled = this.Rights.Create;
				this.btnDel.Enabled = (this.gridItems.SelectedRows.Count > 0 && this.Rights.Delete);
				this.btnProperties.Enabled = (this.gridItems.SelectedRows.Count > 0 && this.Rights.Edit);
				this.btnOrdering.Enabled = this.Rights.Edit;

				// Toolbar / toolbar
				this.toolNewItem.Visible = this.Rights.Create;
				this.toolSep1.Visible = this.Rights.Create;
				// Only a folder owner sees the folder properties tool. The separator before New
				// follows the Create right.
				this.toolFolderProperties.Visible = this.Rights.Owner;
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Appends each tool of the hidden smartToolBar1 to the host toolbar. Unlike
		/// UpdateContextMenu, it does not clear the host's items first.
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				for (int i = 0; i < this.smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[i]);
				}
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Clears the host menu first and then hands it the folder-level entries (new item,
		/// separator, folder properties) from the hidden contextMenuParent.
		/// </summary>
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				contextMenu.Items.Clear();
				for (int i = 0; i < this.contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[i]);
				}
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}
		
		/// <summary>
		/// Sets the folder-level menu entries from the cached Rights. The separator shows only when
		/// both New and Folder Properties are visible, so it never sits alone at the menu's edge.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				try
				{
					// Toolbar / contextMenu
					this.contextMenuNewItem.Visible = this.Rights.Create;
					this.contextMenuSep1.Visible = (this.Rights.Create && this.Rights.Owner);
					this.contextMenuFolderProperties.Visible = this.Rights.Owner;
				}
				catch (Exception ex)
				{
					new frmException(ex, Folder.Component).ShowDialog();
				}
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}
		#endregion
   
		#region "internal sub-routines"

		/// <summary>
		/// Loading stays true for the whole load, which makes DataCellName_LeavingEdit skip its
		/// checks and makes the wizard and dialog handlers return early. The current selection is
		/// saved first and restored after the table is read. The item count is then shown in the
		/// status bar.
		/// </summary>
		public override void UpdateInformation()
		{

			try
			{
				this.Loading = true;

				// reset dummy counter for statusbar...
				this.DummyCtr1 = 0;

				// save current grid selection
				this.SaveAndClearGridSelection(this.gridItems);

				// Opening the table reports failure through errorCode on the shared Codebase
				// object. A nonzero value shows frmDataError and aborts, and Loading is reset by
				// hand because this return skips the normal reset.
				CodeBase.Data4 dataTable = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_DNSBL");

				// do we have a valid database?
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					this.Loading = false;
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError DataError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
					DataError.ShowDialog();
					DataError.Dispose();

					return;
				}

				// Each Field4 is bound to the table and reads the current record, so its value
				// changes after every skip.
				Field4 fld_id = new CodeBase.Field4(dataTable, "DNSBL_ID");
				Field4 fld_enable = new CodeBase.Field4(dataTable, "ENABLE");
				Field4 fld_name = new CodeBase.Field4(dataTable, "NAME");
				Field4 fld_desc = new CodeBase.Field4(dataTable, "DESC");

				Xceed.Grid.DataRow dataRow;
				dataTable.top();
				// Walks from the first record to end of file. Records flagged as deleted still
				// occupy a position: they add no row but still advance the progress counter.
				while(dataTable.eof() == 0)
				{
					if (dataTable.deleted() == 0)
					{
						dataRow = this.gridItems.DataRows.AddNew();
						// ENABLE 1 maps to image 0 and any other value to image 1. The hidden
						// ENABLE cell keeps the same state as a bool.
						dataRow.Cells["IMAGE"].Value = ((fld_enable.getInt() == 1) ? 0 : 1);
						dataRow.Cells["NAME"].Value = fld_name.str();
						dataRow.Cells["DESC"].Value = fld_desc.str();
						dataRow.Cells["ENABLE"].Value = (fld_enable.getInt() == 1);
						// The record key kept in Tag is what the rename, enable, delete and
						// properties handlers later seek with TAG_PK.
						dataRow.Tag = fld_id.getInt();

						// hide row until all work is done and
						// all sorting has been done...
						// giving a better visual result
						// if updating large number of rows...
						dataRow.Visible = false;

						dataRow.EndEdit();
					}
					// Progress is the running counter over the table's record count, deleted
					// records included. For example, the third of twelve records passes
					// GetPercentage(3, 12).
					this.UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), "", MiscUtils.GetPercentage((this.DummyCtr1 += 1), (Convert.ToInt32(dataTable.recCount()))));
					dataTable.skip(1);
				}
				// The table is closed before the selection is restored, so each load holds the
				// table open only while reading.
				dataTable.close();

				// restore grid selection
				this.RestoreGridSelection(this.gridItems);

				//set statusbar...
				this.UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);

				this.Loading = false;
			}
			catch (Exception ex)
			{
				this.Loading = false;
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Compares names case-insensitively by upper-casing both sides and skips ExcludeRow. It
		/// returns true on the first match. It returns false when nothing matches or when an
		/// exception is caught.
		/// </summary>
		private bool NameExistsInGrid(System.String Name, Xceed.Grid.DataRow ExcludeRow)
		{
			try
			{
				foreach (Xceed.Grid.DataRow current in this.gridItems.DataRows)
				{
					if (!current.Equals(ExcludeRow))
					{
						if (current.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()) == true)
						{
							return true;
						}
					}
				}
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
			return false;
		}

		/// <summary>
		/// The sender is either a data cell (mouse or key on a row) or the grid itself. In both
		/// cases pt is relative to the sender and is converted through screen coordinates into this
		/// control's coordinates. A cell sender also makes its row the only selected and the
		/// current row, so the menu acts on the row that was clicked.
		/// </summary>
		private void ShowItemContextMenu(Object sender, System.Drawing.Point pt)
		{
			try
			{
				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell)sender;

					// make right-clicked row selected
					this.gridItems.SelectedRows.Clear();
					this.gridItems.SelectedRows.Add(cell.ParentRow);

					// focus this row
					this.gridItems.CurrentRow = cell.ParentRow;

					// set point
					pt = cell.PointToScreen(pt);
					pt = PointToClient(pt);
				}
				else
				{
					pt = gridItems.PointToScreen(pt);
					pt = PointToClient(pt);
				}

				// Item entries need a selected row plus the matching right: Edit for properties,
				// enable and rename, and Delete for delete. The last separator appears when either
				// right applies. Refresh is always shown.
				this.contextMenuItemProperties.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);
				this.contextMenuItemSep1.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);

				this.contextMenuItemEnable.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);
				this.contextMenuItemSep2.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);

				this.contextMenuItemRename.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);

				this.contextMenuItemDelete.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Delete);
				this.contextMenuItemSep3.Visible = (this.gridItems.SelectedRows.Count > 0 && (Rights.Edit || Rights.Delete));

				if (this.gridItems.SelectedRows.Count > 0)
				{
					// update text and item for enable/disable item depending
					// on current selection
					if ((bool)((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["ENABLE"].Value == true)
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

				// prepare for visible context menu
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = System.Windows.Forms.DockStyle.None;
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
			catch(Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}

		/// <summary>
		/// The Owner right is checked here again because the toolbar tool and the menu entry both
		/// route to this handler. When FolderProperties returns true, the caption and description
		/// are refreshed from the folder.
		/// </summary>
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// show folder properties only if rigts allow
				if (this.Rights.Owner == true)
				{
					if (this.Folder.FolderProperties(this.FindForm(), false, false))
					{
						lblCaption.Text = this.Folder.Name;
						lblDesc.Text = this.Folder.Description;
					}
				}
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// The menu entries reuse the button handlers, so rights and Loading checks live in one
		/// place.
		/// </summary>
		private void contextMenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnNew_Click(sender, new System.EventArgs());
		}
		
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnProperties_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// The designer leaves cell navigation off, so it is switched on here to let the NAME cell
		/// enter edit mode. The celldataRowTemplate1column11_EditLeft handler switches it back off.
		/// Validation and saving happen in DataCellName_LeavingEdit.
		/// </summary>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Edit && this.gridItems.SelectedRows.Count > 0)
				{
					this.gridItems.AllowCellNavigation = true;
					Xceed.Grid.DataRow dataRow = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					dataRow.Cells["NAME"].ReadOnly = false;
					dataRow.Cells["NAME"].EnterEdit();
				}
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnDel_Click(sender, new System.EventArgs());
		}
		
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				this.UpdateInformation();
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Reads the current state and key of the first selected row and seeks the record through
		/// TAG_PK, where a seek result of 0 means found. It writes the inverted value under a lock
		/// and then flips both grid cells. For example, ENABLE true and IMAGE 0 become database
		/// ENABLE 0, cell false and IMAGE 1. If the record is not found, the grid is left
		/// unchanged.
		/// </summary>
		private void contextMenuItemEnable_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (this.gridItems.SelectedRows.Count > 0 && Rights.Edit)
			{
				bool Enabled = (bool)((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["ENABLE"].Value;
				int dnsbl_id = Convert.ToInt32(((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Tag);

				CodeBase.Data4 dataTable = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_DNSBL");
				Field4 fld_enable = new CodeBase.Field4(dataTable, "ENABLE");

				// index by tag_pk
				CodeBase.Tag4 t4pk = new CodeBase.Tag4(dataTable, "TAG_PK");
				dataTable.select(t4pk);

				if (dataTable.seek(dnsbl_id) == 0)
				{
					dataTable.lockAll();
					fld_enable.assignInt((Enabled) ? 0 : 1);
					dataTable.unlock();
					((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["ENABLE"].Value = !(Enabled);

					if (Convert.ToInt32(((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 0)
						((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value = 1;
					else
						((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value = 0;
				}
				dataTable.close();
			}
		}

		/// <summary>
		/// Turns cell navigation back off after a rename, so the grid returns to whole-row
		/// selection.
		/// </summary>
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			this.gridItems.AllowCellNavigation = false;
		}
		
		/// <summary>
		/// Keeps Delete and Edit in step with the selection, using the Rights cached by
		/// UpdateSecurity.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.btnDel.Enabled = (this.gridItems.SelectedRows.Count > 0 && Rights.Delete);
				this.btnProperties.Enabled = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// The Apps (menu) key opens the item menu at the grid's Left and Top, passed as a point
		/// relative to the sender.
		/// </summary>
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Apps)
				{
					ShowItemContextMenu(sender, new System.Drawing.Point(gridItems.Left, gridItems.Top));
				}
			}
			catch(Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}
		
		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Right)
				{
					ShowItemContextMenu(sender, new System.Drawing.Point(e.X, e.Y));
				}
			}
			catch(Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}

		/// <summary>
		/// Checks a renamed NAME before the grid accepts it, setting e.Cancel on each rejection.
		/// The checks are: a blank value after trimming ("  " fails), more than 100 characters
		/// counted before trimming, and a name another row already uses, ignoring case ("abc" fails
		/// when "ABC" exists). Only a value that passes every check is written to the record found
		/// by the row's Tag.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				if (this.Loading == false)
				{
					Xceed.Grid.DataCell dataCell = (Xceed.Grid.DataCell)sender;

					if (e.NewValue == dataCell.Value)
					{
						// if values still match, nothing to do here...
						e.Cancel = true;
						return;
					}

					if (e.NewValue.ToString().Trim().Length == 0)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_DNSBL_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						e.Cancel = true;	
						return;
					}
					
					if (e.NewValue.ToString().Length > 100)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_DNSBL_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						e.Cancel = true;	
						return;
					}

					foreach (Xceed.Grid.DataRow current in this.gridItems.DataRows)
					{
						// Comparing the row's NAME cell object to the sender skips the row being
						// edited, so a row is never flagged as a duplicate of itself.
						if (!current.Cells["NAME"].Equals(sender))
						{
							if (current.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()) == true)
							{
								MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_DNSBL_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
								e.Cancel = true;
								return;
							}
						}
					}

					// Same open-and-check pattern as UpdateInformation. Here Loading was never
					// set, so nothing needs resetting before the return.
					CodeBase.Data4 dataTable = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_DNSBL");

					// do we have a valid database?
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError DataError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
						DataError.ShowDialog();
						DataError.Dispose();
						
						return;
					}

					Field4 fld_name = new CodeBase.Field4(dataTable, "NAME");

					// index by tag_pk
					dataTable.select("TAG_PK");

					// A seek result of 0 means the key was found. The new name is written with
					// assignUnicode under a lock. The not-found message quotes the cell's current
					// Value rather than e.NewValue.
					if (dataTable.seek(Convert.ToInt32(dataCell.ParentRow.Tag)) == 0)
					{
						dataTable.lockAll();
						fld_name.assignUnicode(e.NewValue.ToString());
						dataTable.unlock();
					}
					else
					{
						// data row could not be found in database, report to user
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", dataCell.ParentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}

					dataTable.close();
				}
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// The type-ahead helper is created on the first key press over the NAME column and is then
		/// reused for every character.
		/// </summary>
		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (this.gridSearch == null)
			{
				this.gridSearch = new GridSearch(this.gridItems, "NAME");
			}
			this.gridSearch.DoSearch(e.KeyChar);
		}

		/// <summary>
		/// Returns at once while Loading is set, so repeated clicks cannot open a second wizard.
		/// The registry setting keyed by the component file name plus "_DNSBL" chooses whether the
		/// wizard starts at the welcome page (ucStep0_DNSBL) or skips it (ucStep1_DNSBL). The grid
		/// is reloaded only when NewItemWizard returns true.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading == true)
				{
					return;
				}

				this.Loading = true;

				if (this.Rights.Create)
				{
					BaseUCWizard ucWizardPage = null;

					if (RegUtils.SkipWelcomStepInWizard(Folder.Component.ComponentDescriptor.Filename + "_DNSBL"))
						ucWizardPage = new ucStep1_DNSBL();
					else
						ucWizardPage = new ucStep0_DNSBL();

					if (this.Folder.NewItemWizard(
						ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_CAPTION"),
						"",
						ucWizardPage,
						"",
						false))
					{
						this.UpdateInformation();
					}
				}
				this.Loading = false;
			}
			catch(Exception ex)
			{
				this.Loading = false;
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// After confirmation, removes the key in Tag from both PP4_DNSBL and PP4_DNSBL_RETURNS
		/// through their TAG_PK index. It then drops only this grid row and updates the count,
		/// without reloading.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.gridItems.SelectedRows.Count > 0 && Rights.Delete)
				{
					Xceed.Grid.DataRow dataRow = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					
					if (MessageBox.Show(this.FindForm(),
						ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_DNSBL_DELETE_CONFIRM", dataRow.Cells["NAME"].Value.ToString()),
						ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						DataUtils.DeleteFromTable(
							this.Folder.Component.Computer.Codebase,
							"PP4_DNSBL",
							"TAG_PK",
							Convert.ToInt32(dataRow.Tag));

						DataUtils.DeleteFromTable(
							this.Folder.Component.Computer.Codebase,
							"PP4_DNSBL_RETURNS",
							"TAG_PK",
							Convert.ToInt32(dataRow.Tag));

						dataRow.Remove();
						this.UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);
					}
				}
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Also runs on a double-click of any visible data cell through the template wiring.
		/// Property pages come from the component descriptor under "DNSBL". When none are returned,
		/// nothing opens. The row's Tag is passed as the item key, and the grid is reloaded when
		/// ItemProperties returns true.
		/// </summary>
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading == true)
				{
					return;
				}

				this.Loading = true;

				if (this.gridItems.SelectedRows.Count > 0 && Rights.Edit)
				{
					Xceed.Grid.DataRow dataRow = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					System.Windows.Forms.Control[] itemPropertyPages =
						this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("DNSBL");
					if (itemPropertyPages != null)
					{
						if (this.Folder.ItemProperties(
							this.FindForm(),
							itemPropertyPages,
							dataRow.Tag.ToString(),
							ResourceUtils.GetString("PP4_ANTISPAM_DNSBL_PROPERTIES_CAPTION", dataRow.Cells["NAME"].Value.ToString()),
							ResourceUtils.GetString("PP4_ANTISPAM_DNSBL_PROPERTIES_LBLTITLE"),
							ResourceUtils.GetString("PP4_ANTISPAM_DNSBL_PROPERTIES_LBLTITLEDESC"),
							"",
							"",
							false))
						{
							UpdateInformation();
						}
						this.FindForm().BringToFront();
					}
				}
				this.Loading = false;
			}
			catch (Exception ex)
			{
				this.Loading = false;
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Needs the Edit right and honours the Loading guard. The order dialog runs modally on
		/// this folder, and the grid is not reloaded afterwards.
		/// </summary>
		private void btnOrdering_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Rights.Edit == false)
					return;

				if (this.Loading == true)
					return;

				this.Loading = true;

				frmDNSBLOrder dlgOrder = new QuariTo.PolicyPatrol.Email.Administration.Components.frmDNSBLOrder(this.Folder);
				dlgOrder.ShowDialog(this.FindForm());
				dlgOrder.Dispose();

				this.Loading = false;
			}
			catch(Exception ex)
			{
				this.Loading = false;
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}
				
		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region "windows designer controls"
			
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// A hidden toolbar whose tools are copied into the host toolbar by UpdateToolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Row icons, indexed by each row's IMAGE value.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		/// <summary>
		/// Rows added with AddNew are built from this template, so the events wired on its cells in
		/// InitializeComponent apply to every row.
		/// </summary>
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		/// <summary>
		/// A hidden bar holding the item-level popup that ShowItemContextMenu positions and opens.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		/// <summary>
		/// A hidden bar whose folder-level entries are handed to the host by UpdateContextMenu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		/// <summary>
		/// A hidden bool column mirroring the record's ENABLE field. It is read by the enable
		/// toggle and the menu text.
		/// </summary>
		private Xceed.Grid.Column colEnabled;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnDel;
		private System.Windows.Forms.Panel panel3;
		private Xceed.Editors.WinButton btnProperties;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private Xceed.Editors.WinButton btnOrdering;
		/// <summary>
		/// Index 0 is the "enable" icon and index 1 is the "disable" icon, as used by
		/// ShowItemContextMenu.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistEnable;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep3;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemEnable;

		/// <summary>
		/// The grid is single-select, sorted ascending by NAME, and keeps ENABLE hidden. The cell
		/// handlers are wired on the row template. Every caption set here is a placeholder that the
		/// constructor overwrites with localized text.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDNSBLTasklist));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colEnabled = new Xceed.Grid.Column();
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
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemEnable = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemEnable");
			this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep3 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOrdering = new Xceed.Editors.WinButton();
			this.btnDel = new Xceed.Editors.WinButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnNew = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.imagelistEnable = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			this.panel1.SuspendLayout();
			this.winPanel2.SuspendLayout();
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
			this.panelTop.Size = new System.Drawing.Size(648, 40);
			this.panelTop.TabIndex = 26;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				this.toolFolderProperties,
																				this.toolSep1,
																				this.toolNewItem,
																				this.separatorTool1,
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
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.Columns.Add(this.colEnabled);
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
			this.gridItems.Size = new System.Drawing.Size(620, 257);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.TabIndex = 57;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.OfficeXP;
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
			this.colDesc.VisibleIndex = 2;
			this.colDesc.Width = 200;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colEnabled
			// 
			this.colEnabled.SortDirection = Xceed.Grid.SortDirection.None;
			this.colEnabled.Visible = false;
			this.colEnabled.VisibleIndex = 3;
			this.colEnabled.Initialize("ENABLE", typeof(bool));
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
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate1column11.Initialize("NAME");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column12.Initialize("DESC");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.Initialize("ENABLE");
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
			this.cellcolumnManagerRow1column13.Initialize("ENABLE");
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					  this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBarItems.TabIndex = 61;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OfficeXP;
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
																						this.contextMenuItemDelete,
																						this.contextMenuItemSep3,
																						this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// contextMenuBar
			// 
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBar.TabIndex = 62;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OfficeXP;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					this.contextMenuNewItem,
																					this.contextMenuSep1,
																					this.contextMenuFolderProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuNewItem
			// 
			this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
			this.contextMenuNewItem.Text = "contextMenuNewItem";
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			// 
			// contextMenuFolderProperties
			// 
			this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
			this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
			this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(5, 5);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(622, 259);
			this.winPanel1.TabIndex = 63;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.OfficeXP;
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
			// checkBoxEditor1
			// 
			this.checkBoxEditor1.TemplateControl.Checked = false;
			this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor1.TemplateControl.Name = "";
			this.checkBoxEditor1.TemplateControl.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(8, 464);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(632, 8);
			this.panel2.TabIndex = 75;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(640, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 358);
			this.panelRight.TabIndex = 74;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 114);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 358);
			this.panelLeft2.TabIndex = 73;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblDesc);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.DockPadding.All = 5;
			this.panel1.Location = new System.Drawing.Point(8, 114);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(632, 52);
			this.panel1.TabIndex = 104;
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
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.winPanel1);
			this.winPanel2.Controls.Add(this.panelButtons);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.DockPadding.All = 5;
			this.winPanel2.Location = new System.Drawing.Point(8, 166);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(632, 298);
			this.winPanel2.TabIndex = 105;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOrdering);
			this.panelButtons.Controls.Add(this.btnDel);
			this.panelButtons.Controls.Add(this.panel3);
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnNew);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(5, 264);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(622, 29);
			this.panelButtons.TabIndex = 102;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.OfficeXP;
			// 
			// btnOrdering
			// 
			this.btnOrdering.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOrdering.Image = ((System.Drawing.Image)(resources.GetObject("btnOrdering.Image")));
			this.btnOrdering.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOrdering.Location = new System.Drawing.Point(530, 4);
			this.btnOrdering.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnOrdering.Name = "btnOrdering";
			this.btnOrdering.Size = new System.Drawing.Size(100, 25);
			this.btnOrdering.TabIndex = 7;
			this.btnOrdering.Text = "ORDER";
			this.btnOrdering.Click += new System.EventHandler(this.btnOrdering_Click);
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
			// imagelistEnable
			// 
			this.imagelistEnable.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistEnable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistEnable.ImageStream")));
			this.imagelistEnable.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ucDNSBLTasklist
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDNSBLTasklist";
			this.Size = new System.Drawing.Size(648, 472);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			this.panel1.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
