/*
 * Shows a modal picker for language records read from the PP4_LANGUAGES table and hands the chosen
 * rows back to the caller through SelectedItems. The caller passes a folder and an exclusion list
 * to FillList. FillList finds the languages component on that folder's computer and stores the
 * component's parent folder, which all later database work uses. FillItemList then loads the grid
 * and fetches the folder rights. The context menu and the New button call back into FillItemList
 * after creating, editing or duplicating a record, and they read the stored Folder and Rights, so
 * they rely on a successful FillList. Each grid row's Tag holds the record's LANG_ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Viewers;
using Xceed.Grid.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System.IO;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Summary description for frmSelectLanguage.
	/// </summary>
	public class frmSelectLanguage : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;
		private Panel panelCaption;
		private Panel panelCaption_Sep1;
		private Panel panelCaption_Sep2;
		private Panel panelClient;
		private Panel panelSep1;
		private PictureBox picCaption;
		private DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Column colImage;
		private Column colName;
		private Column colDesc;
		private Panel panelItems;
		private ImageList imagelistItems;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private Panel panelButtonsTop2;
		private Xceed.Editors.WinPanel winPanel2;
		private Label lblItems;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDuplicate;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private Xceed.Editors.WinPanel winPanel1;
		private NumericViewer numericViewer1;
		private NumericEditor numericEditor1;
		private TextEditor textEditor1;
		private TextEditor textEditor2;
		private Label lblTitleDesc;
		private Label lblTitle;
		private ToolTip toolTip;

		/// <summary>
		/// Parent folder of the languages component found by FillList, not the folder the caller
		/// passed in; every reload, database write and error report goes through it.
		/// </summary>
		private PP_Folder	Folder;
		/// <summary>
		/// Records whose LANG_ID is found here by GetByID are left out of the grid; the same list
		/// is reused on every reload.
		/// </summary>
		private PP_SelectedItems	excludeItemsList = null;
		/// <summary>
		/// Fetched again on each FillItemList; the context menu and the rename, duplicate and
		/// delete handlers read it, so they need a prior load.
		/// </summary>
		private PP_FolderRights Rights;
		/// <summary>
		/// Created on the first key press in the grid and reused for later key presses.
		/// </summary>
		private GridSearch gridSearch = null;
		/// <summary>
		/// True while FillItemList adds rows, so DataCellName_LeavingEdit does not treat those cell
		/// values as user renames and write them to the table.
		/// </summary>
		private bool Loading = false;

		/// <summary>
		/// Builds the designer controls, applies the shared font and saved size, then replaces the
		/// designer placeholder texts with localized strings. A failure opens the exception dialog
		/// instead of propagating, so the form is still created, possibly with some captions unset.
		/// </summary>
		public frmSelectLanguage()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				this.InitializeComponent();
				// Runs after InitializeComponent because it acts on the controls that method
				// creates.
				ResourceUtils.UpdateFont(this);
				// Restores a stored size for this form; Dispose saves it again through
				// SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				this.Text = ResourceUtils.GetString("FRM_SELECTLANGUAGE_CAPTION");
				this.lblTitle.Text= ResourceUtils.GetString("FRM_SELECTLANGUAGE_TITLE");
				this.lblTitleDesc.Text= ResourceUtils.GetString("FRM_SELECTLANGUAGE_TITLEDESC");
				this.lblItems.Text= ResourceUtils.GetString("FRM_SELECTLANGUAGE_LBLITEMS");

				// color images
				this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				this.colName.Title= ResourceUtils.GetString("FRM_SELECTLANGUAGE_COLNAME");
				this.colDesc.Title= ResourceUtils.GetString("FRM_SELECTLANGUAGE_COLDESC");
				this.btnOK.Text= ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text= ResourceUtils.GetString("BTN_CANCEL");
				this.btnHelp.Text= ResourceUtils.GetString("BTN_HELP");

				this.contextMenuItemProperties.Text= ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				this.contextMenuItemRename.Text= ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				this.contextMenuItemDelete.Text= ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemDuplicate.Text= ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
				this.contextMenuItemRefresh.Text= ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
				this.btnNew.Text= ResourceUtils.GetString("BTN_NEW");

				this.toolTip.SetToolTip(this.btnNew, ResourceUtils.GetString("FRM_SELECTLANGUAGE_TOOLTIP_NEWITEM"));
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saves the current size only on an explicit dispose, pairing with
					// LoadControlSize in the constructor.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Builds a new list on each read from the currently selected rows. Each item gets its
		/// LANG_ID from the row Tag plus the NAME and DESC cell texts. With no selection the list
		/// is empty.
		/// </summary>
		public PP_SelectedItems SelectedItems
		{
			get
			{
				//Get the id of the track selected.
				PP_SelectedItems itemsList = new PP_SelectedItems();
				if (this.gridItems.SelectedRows.Count > 0)
				{
					foreach (DataRow row in this.gridItems.SelectedRows)
					{
						itemsList.Add(new PP_SelectedItem(Convert.ToInt32(row.Tag), row.Cells["NAME"].Value.ToString(), row.Cells["DESC"].Value.ToString()));
					}
				}

				return itemsList;
			}
		}

		/// <summary>
		/// Uses the given folder only to reach its computer. If no component named
		/// PPE_LANGUAGES.DLL is found there, no state is stored and the grid stays empty.
		/// </summary>
		public void FillList(PP_Folder Folder, PP_SelectedItems excludeItemsList)
		{
			try
			{
				PP_Component Component = Folder.Component.Computer.FindComponent("PPE_LANGUAGES.DLL");
				if (Component != null)
				{
					this.excludeItemsList = excludeItemsList;
					// Later reloads and database writes use this folder rather than the one passed
					// in.
					this.Folder = Component.ParentFolder;
	
					// Fill item list ----------------
					this.FillItemList(this.Folder, this.excludeItemsList);
				}
			}
			catch (Exception ex)
			{
                // If the lookup fails before the first successful call, this.Folder is still null,
                // so the error form is then built without a component.
                frmException f = (this.Folder != null) ? new frmException(ex, this.Folder.Component) : new frmException(ex);
				f.ShowDialog();
			}
		}

		#region Items

		/// <summary>
		/// Reloads the grid from PP4_LANGUAGES, skipping deleted records and any LANG_ID present in
		/// the exclude list. Loading stays true while rows are added so that LeavingEdit does not
		/// write them back; the early return after a data error clears it too.
		/// </summary>
		void FillItemList(PP_Folder SelectedFolder, PP_SelectedItems excludeItemsList)
		{
			try
			{
				// Must be cleared on every normal exit; the data error branch below clears it
				// before returning early.
				this.Loading = true;

				// Read script entries -------------
				this.gridItems.DataRows.Clear();

				// Get user rights
				this.Rights = SelectedFolder.GetFolderRights();
				// Creating a record needs both View and Create rights.
				this.btnNew.Enabled = (this.Rights.View && this.Rights.Create);
				// Without View rights the grid is greyed and disabled, and no rows are read after
				// the clear above.
				if (!this.Rights.View)
				{
					this.gridItems.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.Control);
					this.gridItems.Enabled = false;
				}
				else
				{
					// Colors handled through the theme
					this.gridItems.ResetBackColor(); // Force to original color

					this.gridItems.Enabled = true;

					Data4		d = new Data4(SelectedFolder.Component.Computer.Codebase, "PP4_LANGUAGES");
					// A nonzero errorCode after opening the table shows the data error dialog and
					// leaves the grid empty.
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
                        frmDataError f = new frmDataError(this.Folder.Component.Computer.Codebase);
						f.ShowDialog();
						f.Dispose();
						this.Loading = false;
						return;
					}
					// BeginInit and EndInit bracket the row additions as one batch.
					this.gridItems.BeginInit();

					Field4 	   id = new Field4(d, "LANG_ID");
					Field4   name = new Field4(d, "NAME");
					Field4   desc = new Field4(d, "DESC");

					d.top();
					// eof() returns 0 while a current record exists; skip(1) moves to the next
					// record, so every record is visited once from top().
					while (d.eof() == 0)
					{
						// deleted() is nonzero for records marked deleted. Those records and any
						// LANG_ID in the exclusion list get no row.
						if ((d.deleted() == 0) && (excludeItemsList.GetByID(id.getInt()) == null))
						{
							DataRow row = this.gridItems.DataRows.AddNew();
							// Index 0 in imagelistItems, which the ImageViewer set on colImage
							// draws for every row.
							row.Cells["IMAGE"].Value = 0;
							row.Cells["NAME"].Value = name.str();
							row.Cells["DESC"].Value = desc.str();
							// LANG_ID kept on the row; SelectedItems, the rename seek, Duplicate,
							// Properties and Delete all read it back from Tag.
							row.Tag = id.getInt();
							row.EndEdit();
						}
						d.skip(1);
					}
					d.close();

					this.gridItems.EndInit();

					this.gridItems.Width++;
				}

				this.Loading = false;
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Compares names without regard to case by upper-casing both sides, so "French" and
		/// "FRENCH" match. ExcludeRow is skipped so a row never matches itself. If an exception
		/// occurs, the error dialog is shown and the method returns false.
		/// </summary>
		private bool NameExistsInGrid(string Name, DataRow ExcludeRow)
		{
			try
			{
				foreach (DataRow row in this.gridItems.DataRows)
				{
					if ((!row.Equals(ExcludeRow)) && (row.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper())))
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}

			return false;
		}

		/// <summary>
		/// The sender is either a data cell, from the per-cell handlers, or the grid itself. pt is
		/// relative to the sender. A click on a cell first makes that row the only selection and
		/// the current row, so the menu acts on it. The point is then converted through screen
		/// coordinates into form coordinates, because the menu bar is a child of the form.
		/// </summary>
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell) sender;
					// Select the record which the user has clicked on with the right-mouse button and move the cursor to that record.
					this.gridItems.SelectedRows.Clear();
					this.gridItems.SelectedRows.Add(cell.ParentRow);
					this.gridItems.CurrentRow = cell.ParentRow;
					pt = cell.PointToScreen(pt);
					pt = PointToClient(pt);
				}
				else
				{
					pt = this.gridItems.PointToScreen(pt);
					pt = PointToClient(pt);
				}

				// Enable/disable context menu items
				this.contextMenuItemProperties.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);
				this.contextMenuItemSep1.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);
				this.contextMenuItemRename.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);
				this.contextMenuItemDelete.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete);
				this.contextMenuItemDuplicate.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Create && this.Rights.Edit);
				this.contextMenuItemSep2.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete);

				// Show context menu
				this.contextMenuBarItems.Parent = this; // Placing this control on the form at position 0,0 (left upper corner) with no dimensions.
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
			catch (Exception ex)
			{
                frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// OK is usable only while at least one row is selected, matching the guard in
				// btnOK_Click.
				this.btnOK.Enabled = this.gridItems.SelectedRows.Count > 0;
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Wired to the double-click of all three cells; closes with OK only when a row is
		/// selected, so SelectedItems is not empty.
		/// </summary>
		private void celldataRowTemplate1column1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (this.gridItems.SelectedRows.Count > 0)
				{
					DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The grid reloads only when the wizard returns true.
				if (Folder != null && Folder.NewItemWizard(ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_CAPTION"), "", "", false))
				{
					FillItemList(Folder, excludeItemsList);
				}
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (this.gridSearch == null)
			{
				// Type-ahead search on the NAME column, built once against gridItems.
				this.gridSearch = new GridSearch(this.gridItems, "NAME");
			}
            this.gridSearch.DoSearch(e.KeyChar);
		}

		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
                // The Apps (context menu) key opens the menu at the grid's Left and Top values
                // rather than at a mouse position.
                if (e.KeyCode == Keys.Apps)
				{
					ShowItemContextMenu(sender, new Point(this.gridItems.Left, this.gridItems.Top));
				}
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					ShowItemContextMenu(sender, new Point(e.X, e.Y));
				}
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Turns cell navigation off again once an edit started by Rename ends, back to the
		/// designer default of false.
		/// </summary>
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			this.gridItems.AllowCellNavigation = false;
		}

		/// <summary>
		/// Validates a rename of the NAME cell in a fixed order: no change, blank, longer than 100
		/// characters, then a name already used by another row. Any of these cancels the edit.
		/// After that, the new name is written to the record whose key matches the row Tag. Rows
		/// added during loading are skipped through the Loading flag.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				if (!this.Loading)
				{
					this.gridItems.AllowCellNavigation = false;

					DataCell cell = (DataCell) sender;
					// Compares the two values as object references, then cancels the edit without
					// a message.
					if (e.NewValue == cell.Value)
					{
						e.Cancel = true;
						return;
					}
					// Trims before checking, so a name of only spaces, such as "   ", counts as
					// empty.
					if (e.NewValue.ToString().Trim().Length == 0)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}
					// Checks the untrimmed length, so 99 letters plus two trailing spaces (101
					// characters) is rejected.
					if (e.NewValue.ToString().Length > 100)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}

					// Check if the entered name already exists in the list.
					foreach (DataRow row in this.gridItems.DataRows)
					{
						// Compares each row's NAME cell with the sender so the row being edited is
						// not counted as a duplicate of itself.
						if ((!row.Cells["NAME"].Equals(sender)) && (row.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper())))
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							e.Cancel = true;
							return;
						}
					}

					// Access database
					Data4		Data = new Data4(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
                        frmDataError f = new frmDataError(this.Folder.Component.Computer.Codebase);
						f.ShowDialog();
						f.Dispose();
						return;
					}
					Field4   nameField = new Field4(Data, "NAME");

					// Seeks on the TAG_PK index by LANG_ID. A result of 0 is treated as found, and
					// the field is then assigned under lockAll and released by unlock.
					Data.select("TAG_PK");
					int count = Data.seek(Convert.ToInt32(cell.ParentRow.Tag));
					if (count == 0)
					{
						Data.lockAll();
						nameField.assignUnicode(e.NewValue.ToString());
						Data.unlock();
					}
					else 
					{
						// Item not found in database
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", cell.ParentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// Closes the table on both the found and the not-found paths.
					Data.close();
				}
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the component's item property pages for the first selected row, passing its
		/// LANG_ID as text. The grid reloads only when ItemProperties returns true.
		/// </summary>
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (this.gridItems.SelectedRows.Count > 0)
				{
					Control[] controlList = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("");
					if ((controlList != null) && (this.Folder.ItemProperties(this.FindForm(), controlList, this.gridItems.SelectedRows[0].Tag.ToString(), ResourceUtils.GetString("PP4_LANGUAGES_PROPERTIES_CAPTION", ((DataRow)this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("PP4_LANGUAGES_PROPERTIES_LBLTITLE"), ResourceUtils.GetString("PP4_LANGUAGES_PROPERTIES_LBLTITLEDESC"), "", "", false)))
					{
						FillItemList(this.Folder, this.excludeItemsList);
					}
				}
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// The grid is read-only from the designer, so this makes only this row's NAME cell
		/// writable and starts editing. DataCellName_LeavingEdit then validates the new name and
		/// writes it.
		/// </summary>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.Rights.Edit) && (this.gridItems.SelectedRows.Count > 0))
				{
					this.gridItems.AllowCellNavigation = true;

					DataRow row = this.gridItems.SelectedRows[0];
row.Cells["NAME"].ReadOnly = false;
row.Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Picks a name not already in the grid, copies the selected PP4_LANGUAGES record under a
		/// new LANG_ID, then copies its PP4_LANGUAGE_ELEMS rows to that LANG_ID and reloads.
		/// </summary>
		private void contextMenuItemDuplicate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Create))
				{
					DataRow	row = this.gridItems.SelectedRows[0];
					int		count = 1;
					string	newName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", ((DataRow)this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString());

					// Find a good non-duplicate name
					while (NameExistsInGrid(newName, this.gridItems.SelectedRows[0]))
					{
						// Tries the alternate format with count 1, then 2 and so on, until
						// NameExistsInGrid finds no match.
						newName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME", ((DataRow)this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString(), count.ToString());
						count++;
					}

					// Closed through CloseIt on both the success and the failure path.
					ProgressFormEx f = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

					// Write the language to the database
					string	lang_id = DataUtils.GetNextPKEx(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES", "LANG_ID").ToString();
					// Overrides LANG_ID, NAME and the creation and modification fields in the
					// copy. The dates are 14-digit yyyyMMddHHmmss strings and the user is the
					// computer's current user. The element rows are copied only if this call
					// returns true.
					if (DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES", "LANG_ID" + "=" + row.Tag.ToString(), "LANG_ID", lang_id, "NAME", newName, "C_DATE", System.DateTime.Now.ToString("yyyyMMddHHmmss"), "C_USER", this.Folder.Component.Computer.User.Username, "LM_DATE", System.DateTime.Now.ToString("yyyyMMddHHmmss"), "LM_USER", this.Folder.Component.Computer.User.Username))
					{
						// Duplicate record
						DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGE_ELEMS", "LANG_ID" + "=" + row.Tag.ToString(), "LANG_ID", lang_id.ToString());
					}
					else
					{
						f.CloseIt();
						MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write language entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					f.CloseIt();

					FillItemList(this.Folder, this.excludeItemsList);
				}
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete))
				{
					// Acts on the first selected row only, after a Yes in the confirmation box.
					DataRow	row = this.gridItems.SelectedRows[0];

					// Confirm the deletion 
					if (MessageBox.Show(this, ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_DELETE_CONFIRM", row.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Delete the object
						DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_LANGUAGES", "TAG_PK", Convert.ToInt32(row.Tag));
						// Removes the row locally after the table delete instead of reloading the
						// whole list.
						row.Remove();
						// Replaces the items label with the remaining row count.
						this.lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString());
					}
				}
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				FillItemList(this.Folder, this.excludeItemsList);
			}
			catch (Exception ex)
			{
                frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		#endregion

		#region Buttons

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Guards the Enter key as well, because btnOK is the form's AcceptButton.
			if (this.gridItems.SelectedRows.Count == 0) return;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
            // Opens the help topic for this dialog.
            HelpUtils.ShowHelp(this, "SelectLanguage.htm");
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectLanguage));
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
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FlatSunken;
            this.winPanel1.Controls.Add(this.gridItems);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(0, 20);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(464, 153);
            this.winPanel1.TabIndex = 104;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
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
            this.gridItems.ShowFocusRectangle = false;
            this.gridItems.Size = new System.Drawing.Size(462, 151);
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
            this.colDesc.VisibleIndex = 2;
            this.colDesc.Width = 200;
            this.colDesc.Initialize("DESC", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
            this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column1.Initialize("IMAGE");
            this.celldataRowTemplate1column11.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
            this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
            this.celldataRowTemplate1column11.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
            this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column11.Initialize("NAME");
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
            this.winPanel2.Size = new System.Drawing.Size(464, 20);
            this.winPanel2.TabIndex = 16;
            this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblItems
            // 
            this.lblItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItems.Location = new System.Drawing.Point(0, 0);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(384, 20);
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
            this.btnNew.Size = new System.Drawing.Size(80, 20);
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
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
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
            this.lblTitleDesc.TabIndex = 20;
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
            this.lblTitle.TabIndex = 21;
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
            // frmSelectLanguage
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
            this.Name = "frmSelectLanguage";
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
		#endregion
	}
}
