/*
 * Shows the filter records of one folder in a grid and lets the user create, edit, rename,
 * duplicate, move and delete them, and also manage the folder itself. The host calls
 * UpdateSecurity to cache the folder rights in Rights, then UpdateInformation to fill the grid
 * from PP4_FILTERS, and UpdateToolbar, UpdateContextMenu and PoppingContextMenu to lend its hidden
 * toolbar and folder menu items to the host's bars. Each grid row keeps the filter's FLT_ID in
 * Tag, which the per-item database actions use to find the record, while the TYPE text and IMAGE
 * index stand for the stored type code. The inherited Loading flag is checked by the button
 * handlers and the rename validator to stop reentry during reloads and dialogs. The registry value
 * ShowPP30ImportOptions unlocks an importer for legacy filter tables and the whitelist and
 * blacklist actions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Inherits Folder, Rights, Loading, DummyCtr1, StatusBarEvent, gridSearch, UpdateStatusbar and
	/// the grid selection save and restore helpers from ucBaseTasklist; none of them are declared
	/// here.
	/// </summary>
	public class ucDefTasklist : ucBaseTasklist
	{
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Hidden holder toolbar (Visible is false in InitializeComponent); UpdateToolbar adds its
		/// items to the host toolbar, and their Click handlers stay wired to this control's
		/// methods.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewFolder;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private System.Windows.Forms.ImageList imagelistItems;
        /// <summary>
        /// Single-selection grid with columns IMAGE (icon index into imagelistItems), NAME, DESC
        /// and TYPE; each data row's Tag holds the filter's integer FLT_ID.
        /// </summary>
        private Xceed.Grid.GridControl gridItems;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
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
        private Xceed.Grid.Column colType;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
        private Xceed.Grid.DataCell celldataRowTemplate1column13;
		/// <summary>
		/// Hidden menu bar that hosts the per-item popup; ShowItemContextMenu shrinks it to zero
		/// size, moves it to the click point and opens contextMenuItemParent as a dropdown.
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
		/// <summary>
		/// Hidden holder for the folder-level menu items; UpdateContextMenu copies the items of
		/// contextMenuParent into the host's popup.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewFolder;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuDeleteFolder;
		/// <summary>
		/// Hidden by default and shown by the constructor only when the ShowPP30ImportOptions
		/// registry string is "1".
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemImport;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSepImport;
		/// <summary>
		/// Both list items are hidden by default; ShowItemContextMenu sets their visibility and
		/// text each time the popup opens, based on the selected row's type.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemAddToWhitelist;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemAddToBlacklist;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
        private Panel panelLeft2;
        private Panel panelRight;
        private Panel panel2;
        private Xceed.Editors.WinPanel panelButtons;
        private Xceed.Editors.WinButton btnDel;
        private Panel panel3;
        private Xceed.Editors.WinButton btnProperties;
        private Panel panelButtonsSep1;
        private Xceed.Editors.WinButton btnNew;
        private Xceed.Editors.WinPanel panelButtonsTop1;
        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Grid.Viewers.NumericViewer numericViewer1;
        private Xceed.Grid.Editors.NumericEditor numericEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor2;
        private Xceed.Grid.Editors.TextEditor textEditor3;
        private Panel panel1;
        private Label lblDesc;
        private Xceed.Editors.WinPanel winPanel2;
        private Xceed.Grid.Viewers.NumericViewer numericViewer2;
        private Xceed.Grid.Editors.NumericEditor numericEditor2;
        private Xceed.Grid.Editors.TextEditor textEditor4;
        private Xceed.Grid.Editors.TextEditor textEditor5;
        private Xceed.Grid.Editors.TextEditor textEditor6;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;

		/// <summary>
		/// Builds the designer layout, applies the shared font and stored control size, keeps the
		/// status bar callback and swaps placeholder captions, column titles, menu texts, button
		/// texts and tooltips for localized strings. A failure is shown in a frmException dialog
		/// that, unlike the other handlers, is given no Folder component.
		/// </summary>
		public ucDefTasklist(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler) : base()
		{
			try
			{
				InitializeComponent();
				// UpdateFont runs first so that the next line can give the Properties menu item a
				// new Font built from this control's adjusted name, size and style, replacing the
				// bold Tahoma set by the designer.
				Resources.ResourceUtils.UpdateFont(this);
				((Xceed.SmartUI.SmartItem)this.contextMenuItemProperties).Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, this.Font.Style);
				// Paired with SaveControlSize in Dispose; both calls are keyed by this assembly
				// and this control.
				Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				this.StatusBarEvent = StatusbarEventHandler;
				this.lblCaption.Text = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_LBLCAPTION");
				// The image column draws the imagelistItems entry whose index is in the IMAGE
				// cell: 0 for word, 1 for file and 2 for email rows, as UpdateInformation assigns
				// them.
				this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				this.colName.Title = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_COLNAME");
				this.colType.Title = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_COLTYPE");
				this.colDesc.Title = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_COLDESC");
				this.contextMenuNewItem.Text = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_MENU_NEWITEM");
				this.contextMenuNewFolder.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_NEWFOLDER");
				this.contextMenuFolderProperties.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				this.contextMenuDeleteFolder.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_DELETEFOLDER");
				this.contextMenuItemProperties.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				this.contextMenuItemRename.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				this.contextMenuItemDelete.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemDuplicate.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
				this.contextMenuItemMove.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_MOVE");
				this.contextMenuItemRefresh.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
                // The separator and the import item show only when the registry string equals "1"
                // exactly; any other text, such as "01" or " 1", hides both.
                this.contextMenuItemSepImport.Visible = (Utils.RegUtils.GetPPString("ShowPP30ImportOptions").Equals("1"));
			    this.contextMenuItemImport.Visible = (Utils.RegUtils.GetPPString("ShowPP30ImportOptions").Equals("1"));
				this.btnNew.Text = Resources.ResourceUtils.GetString("BTN_NEW");
				this.btnDel.Text = Resources.ResourceUtils.GetString("BTN_DELETE");
				this.btnProperties.Text = Resources.ResourceUtils.GetString("BTN_EDIT");
				this.toolNewItem.ToolTipText = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TOOLTIP_NEWITEM");
				this.toolNewFolder.ToolTipText = Resources.ResourceUtils.GetString("ALLFORMS_TOOLTIP_NEWFOLDER");
				this.toolFolderProperties.ToolTipText = Resources.ResourceUtils.GetString("ALLFORMS_TOOLTIP_FOLDERPROPERTIES");
				this.toolRefresh.ToolTipText = Resources.ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");
			}
			catch (Exception eException)
			{
				Utils.frmException myException = new Utils.frmException(eException);
				myException.ShowDialog(); ;
			}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The control size is saved only on an explicit dispose, and before the designer
				// components are released.
				if( disposing )
				{
					Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// Blanks the caption, the description and every grid row; Rights and the toolbar state are
		/// left as they are.
		/// </summary>
		public override void ClearInformation()
		{
			try
			{
				this.lblCaption.Text = "";
                this.lblDesc.Text = "";
				this.gridItems.DataRows.Clear(); 
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// Reads the folder rights into Rights, which every menu and button handler checks later,
		/// so this must run before those are used. New depends only on Create, while Delete and
		/// Edit also need a selected row; gridItems_SelectedRowsChanged repeats those two rules
		/// whenever the selection changes.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				this.Rights = this.Folder.GetFolderRights();
				this.btnNew.Enabled = this.Rights.Create;
                this.btnDel.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete));
                this.btnProperties.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit));
				
				// The lent toolbar items follow the same rights: new item and its separator need
				// Create, the folder tools need Owner; separatorTool1 and the refresh tool are not
				// changed here.
				this.toolNewItem.Visible = this.Rights.Create;
				this.toolSep1.Visible = this.Rights.Create;
				this.toolNewFolder.Visible = this.Rights.Owner;
				this.toolFolderProperties.Visible = this.Rights.Owner;
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// Adds each item of the hidden toolbar to the host toolbar in their order: new folder,
		/// folder properties, separator, new item, separator, refresh. The host toolbar is not
		/// cleared first, unlike the popup in UpdateContextMenu.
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
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// Clears the host popup, then adds the folder-level items in order: new item, separator,
		/// new folder, folder properties, delete folder.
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
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// Runs before the folder-level popup opens and hides what the cached Rights do not allow.
		/// The separator shows only when both Create and Owner hold, because it sits between the
		/// new-item entry and the folder entries.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				try
				{
					this.contextMenuNewItem.Visible = this.Rights.Create;
					this.contextMenuSep1.Visible = this.Rights.Create && this.Rights.Owner;
					this.contextMenuNewFolder.Visible = this.Rights.Owner;
					this.contextMenuFolderProperties.Visible = this.Rights.Owner;
					this.contextMenuDeleteFolder.Visible = this.Rights.Owner;
				}
				catch (Exception exception)
				{
					Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
					myException.ShowDialog(); ;
				}
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// Fills the grid with the current folder's filters: it sets caption and description, saves
		/// and clears the grid selection, reads each record found under TAG_FOLDER for
		/// Folder.FolderID, adds one row per record that is not marked deleted, then restores the
		/// selection and shows the item count. Loading is true during the fill, so the button
		/// handlers that check it return early.
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				this.lblCaption.Text = this.Folder.Name;
                this.lblDesc.Text = this.Folder.Description;
				this.Loading = true;
                // Counts visited records for the progress percentage;
                // contextMenuItemDuplicate_Click uses the same field as its name counter.
                this.DummyCtr1 = 0;
				this.SaveAndClearGridSelection(this.gridItems);
				CodeBase.Data4 TempData = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_FILTERS");
				// The table open reports failure through the shared Codebase errorCode rather than
				// an exception; a non-zero code shows the data error dialog and returns before any
				// row is added.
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

				// seek returns 0 when a record with this FolderID is found, and seekNext keeps
				// returning 0 while the following records in TAG_FOLDER order share that key, so
				// the loop walks this folder's records.
				TempData.select("TAG_FOLDER");
				if (TempData.seek(this.Folder.FolderID) == 0)
				{
					do
					{
						// deleted() is non-zero for records marked deleted; those add no row but
						// still advance the progress counter.
						if (TempData.deleted() == 0)
						{
							Xceed.Grid.DataRow r = this.gridItems.DataRows.AddNew();
							int type = Type.getInt();
							// Maps the stored type code to an icon index and localized type text:
							// 1 gives image 0 and the word text, 2 gives image 1 and the file
							// text, 3 gives image 2 and the email text. Any other code leaves
							// IMAGE and TYPE unset, so btnProperties_Click finds no matching text
							// for that row and opens nothing.
							switch (type)
							{
								case 1:
									r.Cells["IMAGE"].Value = 0;
									r.Cells["TYPE"].Value = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_WORD");
									break;
								case 2:
									r.Cells["IMAGE"].Value = 1;
									r.Cells["TYPE"].Value = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_FILE");
									break;
								case 3:
									r.Cells["IMAGE"].Value = 2;
									r.Cells["TYPE"].Value = Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_EMAIL");
									break;
							}
							r.Cells["NAME"].Value = Name.str();
							r.Cells["DESC"].Value = Desc.str();
							// The key stored here is what rename, move, delete, duplicate and the
							// property pages later use to find this record.
							r.Tag = ID.getInt();
							r.Visible = false;
							r.EndEdit();
						}
                        // The total passed to GetPercentage is the record count of the whole
                        // table, not of this folder; after the fifth folder record of a 200-record
                        // table the call receives 5 and 200.
                        this.UpdateStatusbar(Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), "", Utils.MiscUtils.GetPercentage(++this.DummyCtr1, Convert.ToInt32(TempData.recCount())));
					}
					while (TempData.seekNext(this.Folder.FolderID) == 0);
				}
				TempData.close();
				this.RestoreGridSelection(this.gridItems);
				// The closing status call clears the progress text, shows the number of rows and
				// sets the percentage back to 0.
				this.UpdateStatusbar("", Resources.ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);
				Loading = false;
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// Tells whether any grid row other than ExcludeRow already has this name, comparing both
		/// sides with ToUpper, so "Spam" matches an existing "SPAM". Only rows loaded in the grid,
		/// that is this folder's, are compared. An exception shows the error dialog and the method
		/// returns false.
		/// </summary>
		private bool NameExistsInGrid(string Name, Xceed.Grid.DataRow ExcludeRow)
		{
			try
			{
				foreach (Xceed.Grid.DataRow dr in this.gridItems.DataRows)
				{
                    if (!dr.Equals(ExcludeRow) && dr.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()))
						return true;
				}
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
			return false;
		}

		/// <summary>
		/// Opens the per-item popup at pt, which arrives in the coordinates of sender. When sender
		/// is a cell, its row first becomes the only selected and current row, so the menu acts on
		/// the row that was clicked. The point goes to screen and back to this control's client
		/// coordinates because contextMenuBarItems is parented to this control.
		/// </summary>
		private void ShowItemContextMenu(object sender, System.Drawing.Point pt)
		{
			try
			{
				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell dr = (Xceed.Grid.DataCell)sender;
					this.gridItems.SelectedRows.Clear();
					this.gridItems.SelectedRows.Add(dr.ParentRow);
					this.gridItems.CurrentRow = dr.ParentRow;
					pt = dr.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				else
				{
					pt = this.gridItems.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				// build contextmenu
				this.contextMenuItemProperties.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit));
				this.contextMenuItemSep1.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit));
				this.contextMenuItemRename.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit));
				this.contextMenuItemDelete.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete));
				// Duplicate needs both Create and Edit to be shown, while
				// contextMenuItemDuplicate_Click itself checks only Create; Move and the second
				// separator follow the Delete right, like Delete.
				this.contextMenuItemDuplicate.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Create) && (this.Rights.Edit));
				this.contextMenuItemMove.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete));
				this.contextMenuItemSep2.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete));

                // Whitelist and blacklist entries appear only with a selection and the
                // ShowPP30ImportOptions flag, and only for word rows (IMAGE 0) or email rows
                // (IMAGE 2); a file row (IMAGE 1) hides them. Their texts are set again on each
                // opening to match the row type.
                if ((this.gridItems.SelectedRows.Count > 0) && (Utils.RegUtils.GetPPString("ShowPP30ImportOptions").Equals("1")))
				{
					this.contextMenuItemAddToWhitelist.Visible = true;
					this.contextMenuItemAddToBlacklist.Visible = true;
                    if (Convert.ToInt32(((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 0)
					{
						this.contextMenuItemAddToWhitelist.Text = "Add to word/phrase whitelist";
						this.contextMenuItemAddToBlacklist.Text = "Add to word/phrase blacklist";
					}
					else
						if (Convert.ToInt32(((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 2)
					{
						this.contextMenuItemAddToWhitelist.Text = "Add to email/domain whitelist";
						this.contextMenuItemAddToBlacklist.Text = "Add to email/domain blacklist";
					}
					else
					{
						this.contextMenuItemAddToWhitelist.Visible = false;
						this.contextMenuItemAddToBlacklist.Visible = false;
					}
				}
				else
				{
					this.contextMenuItemAddToWhitelist.Visible = false;
					this.contextMenuItemAddToBlacklist.Visible = false;
				}

				// The bar is given this control as parent and shrunk to zero size, and the parent
				// item is hidden with layout fitting off, so the dropdown opened below is what the
				// user sees.
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				this.contextMenuItemParent.Visible = false;
				// popup
				this.contextMenuBarItems.Left=pt.X;
				this.contextMenuBarItems.Top=pt.Y;
				this.contextMenuItemParent.OpenDropDown();
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// Forwards to btnNew_Click, so the tool, the menu item and the button share its Loading
		/// guard and Create check.
		/// </summary>
		private void contextMenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnNew_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// Owner is checked again here. CreateSubFolder hands back the new folder through its out
		/// parameter, and only when it returns true is that folder focused.
		/// </summary>
		private void contextMenuNewFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Owner)
				{
					Utils.PP_Folder NewFolder = null;
					if (this.Folder.CreateSubFolder(out NewFolder))
					{
						NewFolder.Focus();
					}
				}
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// When the properties dialog returns true, only the caption and description are refreshed
		/// from Folder; the grid is not reloaded.
		/// </summary>
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Owner)
				{
					if (this.Folder.FolderProperties(this.FindForm()))
					{
						this.lblCaption.Text = this.Folder.Name;
                        this.lblDesc.Text = this.Folder.Description;
					}
				}
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// The confirmation comes before the emptiness check, so for a folder with rows the user
		/// answers Yes and then sees the not-empty error. Emptiness is judged by the rows currently
		/// loaded in the grid.
		/// </summary>
		private void contextMenuDeleteFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Owner)
				{
					if (System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_QUESTION", this.lblCaption.Text), Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
					{
						if (this.gridItems.DataRows.Count > 0)
						{
							System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_ERROR_FOLDERNOTEMPTY"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							return;
						}
						this.Folder.DeleteFolder();
					}
				}
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// Forwards to btnProperties_Click, which does its own Loading, selection and Edit checks.
		/// </summary>
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnProperties_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// Starts inline editing of the selected row's NAME cell. Cell navigation is switched on
		/// for the edit and switched off again in celldataRowTemplate1column11_EditLeft and
		/// DataCellName_LeavingEdit, where the new name is also checked and saved.
		/// </summary>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Edit)
				{
					if (this.gridItems.SelectedRows.Count > 0)
					{
                        this.gridItems.AllowCellNavigation = true;
						Xceed.Grid.DataRow dr = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
						dr.Cells["NAME"].ReadOnly = false;
						// ReadOnly is cleared on this one cell, then EnterEdit opens its editor.
						dr.Cells["NAME"].EnterEdit();
					}
				}
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}
		
		/// <summary>
		/// Copies the selected filter under a unique name: its PP4_FILTERS record gets a new FLT_ID
		/// from GetNextPKEx and fresh creation and modification stamps, its PP4_FILTER_ELEMS rows
		/// are copied under the new ID, and the grid is reloaded.
		/// </summary>
		private void contextMenuItemDuplicate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Create))
				{
					Xceed.Grid.DataRow dr = ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]);
					
					// get unique name
                    this.DummyCtr1 = 1;
					// First candidate is the plain duplicate form; while it clashes with another
					// row, the alternate form is tried with counter 1, 2 and so on. For a row
					// "Block" whose first candidate and alternate with 1 both exist, the loop ends
					// on the alternate with 2 and leaves DummyCtr1 at 3.
					string NewName = Resources.ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString());
					// The selected row itself is excluded from the check, and names are compared
					// only with rows in this grid.
					while (this.NameExistsInGrid(NewName, ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0])))
					{
                        NewName = Resources.ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME", ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString(), DummyCtr1.ToString());
                        this.DummyCtr1++;
					}
					// save in database
					Utils.ProgressFormEx l_pf = new Utils.ProgressFormEx(Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
					// The new key is taken before the copy; C_DATE and LM_DATE are stamped with
					// local time in yyyyMMddHHmmss form and both user fields with the current
					// username.
					int NewID = Utils.DataUtils.GetNextPKEx(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID");
					// The element rows are copied only after the main record was written; when
					// that write fails the error message is shown and the grid is not reloaded.
					if (Utils.DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + dr.Tag.ToString(), "FLT_ID", NewID.ToString(),
						"NAME", NewName,
						"C_DATE", System.DateTime.Now.ToString("yyyyMMddHHmmss"),
						"C_USER", this.Folder.Component.Computer.User.Username,
						"LM_DATE", System.DateTime.Now.ToString("yyyyMMddHHmmss"),
						"LM_USER", this.Folder.Component.Computer.User.Username))
					{
						Utils.DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS", "FLT_ID=" + dr.Tag.ToString(),
							"FLT_ID", NewID.ToString());
					}
					else
					{
						// The progress form is closed on both paths before any message box or
						// reload.
						l_pf.CloseIt();
						System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write filter entry"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						return;
					}
					l_pf.CloseIt();
					this.UpdateInformation();
				}
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// Moves the selected filter to a folder chosen in frmMoveToFolder by rewriting its
		/// FOLDER_ID, after refusing when the destination already holds an item with the same name.
		/// The grid row is removed only when the record was found.
		/// </summary>
		private void contextMenuItemMove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.Rights.Delete) && (this.gridItems.SelectedRows.Count > 0))
				{
					Utils.frmMoveToFolder frmMTF = new Utils.frmMoveToFolder(this.Folder, true);
					if (frmMTF.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						Xceed.Grid.DataRow dr = ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]);
						// check if we are trying to move an item to a folder where an item with the same name exists
						if (Utils.DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "NAME", dr.Cells["NAME"].Value.ToString(), true, "FOLDER_ID", frmMTF.DestinationFolder.FolderID))
						{
							System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("FRM_MAINFORM_DRAGDROP_ERROR_ITEMEXISTSINFOLDER", dr.Cells["NAME"].Value.ToString(), frmMTF.DestinationFolder.Name), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							return;
						}
						// actually move the item
						CodeBase.Data4 TempData = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_FILTERS");
						if (this.Folder.Component.Computer.Codebase.errorCode != 0)
						{
							Utils.frmDataError dataerror = new Utils.frmDataError(this.Folder.Component.Computer.Codebase);
							dataerror.ShowDialog();
							dataerror.Dispose();
							return;
						}
						CodeBase.Field4 FolderID = new CodeBase.Field4(TempData, "FOLDER_ID");
						// TAG_PK is searched with the integer key kept in the row's Tag.
						TempData.select("TAG_PK");
						if (TempData.seek(Convert.ToInt32(dr.Tag)) == 0)
						{
							// The whole table is locked only around the single field assignment.
							TempData.lockAll();
							FolderID.assignInt(frmMTF.DestinationFolder.FolderID);
							TempData.unlock();
							// remove it from the current folder
							dr.Remove();
						}
						else
						{
							System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", dr.Cells["NAME"].Value.ToString()), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						}
						TempData.close();
					}
				}
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// Forwards to btnDel_Click, which does the confirmation and rights check.
		/// </summary>
		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnDel_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// Reloads the grid through UpdateInformation; the refresh tool is wired here too.
		/// </summary>
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				UpdateInformation();
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

        /// <summary>
        /// Copies filters from the legacy tables PP30_FILTERS.DAT and PP30_FILTER_ELEMS.DAT into
        /// PP4_FILTERS and PP4_FILTER_ELEMS, placing each imported filter in the current folder,
        /// then reloads the grid. It has no exception handler of its own.
        /// </summary>
        private void contextMenuItemImport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            // autoOpen is 0 while the two legacy tables are opened and set back to 1 before the
            // current tables; each early exit for a missing legacy table resets errorCode to 0 and
            // autoOpen to 1, so later opens on the shared Codebase start from a clean state.
            this.Folder.Component.Computer.Codebase.autoOpen = 0;
            CodeBase.Data4 oldFilter = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP30_FILTERS.DAT");
            if (this.Folder.Component.Computer.Codebase.errorCode != 0)
            {
                this.Folder.Component.Computer.Codebase.errorCode = 0;
                this.Folder.Component.Computer.Codebase.autoOpen = 1;
                System.Windows.Forms.MessageBox.Show(this.FindForm(), "Policy Patrol 3.x filters not found.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            CodeBase.Field4 oldFilterElementId = new CodeBase.Field4(oldFilter, "FLT_ID");
            CodeBase.Field4 oldFilterElementType = new CodeBase.Field4(oldFilter, "TYPE");
            CodeBase.Field4 oldFilterElementName = new CodeBase.Field4(oldFilter, "NAME");
            CodeBase.Field4 oldFilterElementDesc = new CodeBase.Field4(oldFilter, "DESC");
            CodeBase.Field4 oldFilterElementWholeWord = new CodeBase.Field4(oldFilter, "WORD");
            CodeBase.Field4 oldFilterElementUseScore = new CodeBase.Field4(oldFilter, "SCORE");
            CodeBase.Field4 oldFilterElementThreshold = new CodeBase.Field4(oldFilter, "THRESHOLD");
            CodeBase.Field4 oldFilterCreationDate = new CodeBase.Field4(oldFilter, "C_DATE");
            CodeBase.Field4 oldFilterCreationUser = new CodeBase.Field4(oldFilter, "C_USER");
            CodeBase.Field4 oldFilterModifiedDate = new CodeBase.Field4(oldFilter, "LM_DATE");
            CodeBase.Field4 oldFilterModifiedUser = new CodeBase.Field4(oldFilter, "LM_USER");

            CodeBase.Data4 oldFilterElement = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP30_FILTER_ELEMS.DAT");
            if (this.Folder.Component.Computer.Codebase.errorCode != 0)
            {
                this.Folder.Component.Computer.Codebase.errorCode = 0;
                this.Folder.Component.Computer.Codebase.autoOpen = 1;

                System.Windows.Forms.MessageBox.Show(this.FindForm(), "Policy Patrol 3.x filters not found.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // For word elements, legacy OPT_1 is copied to CASE_SENS, OPT_2 to SCORE, OPT_3 to
            // MULTI_CNT and OPT_4 to IS_REGEX.
            CodeBase.Field4 oldFilterElementElementId = new CodeBase.Field4(oldFilterElement, "FLT_ELM_ID");
            CodeBase.Field4 oldFilterElementFilterId = new CodeBase.Field4(oldFilterElement, "FLT_ID");
            CodeBase.Field4 oldFilterElementData = new CodeBase.Field4(oldFilterElement, "DATA_1");
            CodeBase.Field4 oldFilterElementDataHash = new CodeBase.Field4(oldFilterElement, "DATA_HASH");
            CodeBase.Field4 oldFilterElementData2 = new CodeBase.Field4(oldFilterElement, "DATA_2");
            CodeBase.Field4 oldFilterElementCaseSensitive = new CodeBase.Field4(oldFilterElement, "OPT_1");
            CodeBase.Field4 oldFilterElementMultiplicity = new CodeBase.Field4(oldFilterElement, "OPT_3");
            CodeBase.Field4 oldFilterElementIsRegex = new CodeBase.Field4(oldFilterElement, "OPT_4");
            CodeBase.Field4 oldFilterElementScore = new CodeBase.Field4(oldFilterElement, "OPT_2");


            this.Folder.Component.Computer.Codebase.autoOpen = 1;
            CodeBase.Data4 newFilter = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_FILTERS");
            if (this.Folder.Component.Computer.Codebase.errorCode != 0)
            {
                Utils.frmDataError dataerror = new Utils.frmDataError(this.Folder.Component.Computer.Codebase);
                dataerror.ShowDialog();
                dataerror.Dispose();
                return;
            }
            CodeBase.Field4 newFilterElementId = new CodeBase.Field4(newFilter, "FLT_ID");
            CodeBase.Field4 newFilterElementName = new CodeBase.Field4(newFilter, "NAME");
            CodeBase.Field4 newFilterElementDesc = new CodeBase.Field4(newFilter, "DESC");
            CodeBase.Field4 newFilterElementType = new CodeBase.Field4(newFilter, "TYPE");
            CodeBase.Field4 newFilterElementWholeWord = new CodeBase.Field4(newFilter, "WHOLE_WORD");
            CodeBase.Field4 newFilterElementUseScore = new CodeBase.Field4(newFilter, "USE_SCORE");
            CodeBase.Field4 newFilterElementThreshold = new CodeBase.Field4(newFilter, "THRESHOLD");
            CodeBase.Field4 newFilterElementFolderId = new CodeBase.Field4(newFilter, "FOLDER_ID");
            CodeBase.Field4 newFilterCreationDate = new CodeBase.Field4(newFilter, "C_DATE");
            CodeBase.Field4 newFilterCreationUser = new CodeBase.Field4(newFilter, "C_USER");
            CodeBase.Field4 newFilterModifiedDate = new CodeBase.Field4(newFilter, "LM_DATE");
            CodeBase.Field4 newFilterModifiedUser = new CodeBase.Field4(newFilter, "LM_USER");

            CodeBase.Data4 newFilterElement = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
            if (this.Folder.Component.Computer.Codebase.errorCode != 0)
            {
                Utils.frmDataError dataerror = new Utils.frmDataError(this.Folder.Component.Computer.Codebase);
                dataerror.ShowDialog();
                dataerror.Dispose();
                return;
            }
            CodeBase.Field4 newFilterElementElementId = new CodeBase.Field4(newFilterElement, "FLT_ID");
            CodeBase.Field4 newFilterElementData = new CodeBase.Field4(newFilterElement, "DATA");
            CodeBase.Field4 newFilterElementData2 = new CodeBase.Field4(newFilterElement, "DATA2");
            CodeBase.Field4 newFilterElementDataRegex = new CodeBase.Field4(newFilterElement, "DATA_REGEX");
            CodeBase.Field4 newFilterElementDataHash = new CodeBase.Field4(newFilterElement, "DATA_HASH");
            CodeBase.Field4 newFilterElementData2Hash = new CodeBase.Field4(newFilterElement, "DATA_HASH2");
            CodeBase.Field4 newFilterElementAltDataHash = new CodeBase.Field4(newFilterElement, "ALT_HASH");
            CodeBase.Field4 newFilterElementAltData2Hash = new CodeBase.Field4(newFilterElement, "ALT_HASH2");
            CodeBase.Field4 newFilterElementCaseSensetive = new CodeBase.Field4(newFilterElement, "CASE_SENS");
            CodeBase.Field4 newFilterElementMultiplicity = new CodeBase.Field4(newFilterElement, "MULTI_CNT");
            CodeBase.Field4 newFilterElementIsRegex = new CodeBase.Field4(newFilterElement, "IS_REGEX");
            CodeBase.Field4 newFilterElementHasWildcard = new CodeBase.Field4(newFilterElement, "HAS_WLDCRD");
            CodeBase.Field4 newFilterElementScore = new CodeBase.Field4(newFilterElement, "SCORE");

            // The progress form is sized by the legacy filter count and stepped once per filter.
            Utils.ProgressFormEx pf = new Utils.ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
            pf.ShowStatus(oldFilter.recCount());

            // Outer loop walks the legacy filters from top() until eof(), advancing with skip().
            oldFilter.top();
            while (oldFilter.eof() == 0)
            {
                // Each new filter is appended under a whole-table lock: appendStart and blank
                // prepare an empty record, the fields are assigned, and append writes it.
                newFilter.lockAll();
                newFilter.appendStart();
                newFilter.blank();

                // The key is computed from the open table for each filter and kept, because the
                // element copies below use it as their FLT_ID.
                int tmpNewFilterElementId = Utils.DataUtils.GetNextPKEx(newFilter, newFilterElementId.name());
                newFilterElementId.assignInt(tmpNewFilterElementId);
                // Name and description get two '\0' characters appended before assignUnicode, and
                // the date strings one '\0' before assign; element data is assigned without them.
                newFilterElementName.assignUnicode(oldFilterElementName.str() + '\0' + '\0');
                newFilterElementDesc.assignUnicode(oldFilterElementDesc.str() + '\0' + '\0');

                newFilterElementFolderId.assignInt(this.Folder.FolderID);
                newFilterCreationDate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
                newFilterCreationUser.assignUnicode(this.Folder.Component.Computer.User.Username);
                newFilterModifiedDate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
                newFilterModifiedUser.assignUnicode(this.Folder.Component.Computer.User.Username);
                // Type text maps to the codes UpdateInformation reads: WORD to 1, ATTACH to 2,
                // EMAIL to 3. Only WORD copies whole-word and score settings, with the threshold
                // kept when SCORE is 1 and set to 5 otherwise, so SCORE 0 with THRESHOLD 12 stores
                // 5. Any other text leaves TYPE as blank() set it, and no elements are copied for
                // that filter.
                switch (oldFilterElementType.str()) {
                    case "WORD":
                        newFilterElementType.assignInt(1);
                        newFilterElementWholeWord.assignInt(oldFilterElementWholeWord.getInt());
                        newFilterElementUseScore.assignInt(oldFilterElementUseScore.getInt());
                        newFilterElementThreshold.assignInt((oldFilterElementUseScore.getInt()==1)?oldFilterElementThreshold.getInt():5);
                        break;
                    case "ATTACH":
                        newFilterElementType.assignInt(2);
                        break;
                    case "EMAIL":
                        newFilterElementType.assignInt(3);
                        break;
                }
                newFilter.append();
                // The lock is released after each filter append, before its elements are copied.
                newFilter.unlock();

                // For each legacy filter the whole element table is scanned from the top and rows
                // with a matching FLT_ID are copied, so the work grows with filters times
                // elements; the legacy filter's type text decides how each element is converted.
                oldFilterElement.top();
                while (oldFilterElement.eof() == 0)
                {
                    // Both sides of the match are legacy FLT_ID values; the new key only enters
                    // when the element's FLT_ID is assigned.
                    if (oldFilterElementFilterId.getInt() == oldFilterElementId.getInt())
                    {
                        // Each matching element is written under its own whole-table lock,
                        // released after the switch.
                        newFilterElement.lockAll();
                        switch (oldFilterElementType.str())
                        {
                            // Word elements keep their case, multiplicity, regex and score
                            // options. Hashes are taken of the text and of its lowercase form,
                            // both with GetHashCode and with MiscUtils.GetAltHashCode; DATA2 is
                            // not set for words.
                            case "WORD":
                                newFilterElement.appendStart();
                                newFilterElement.blank();
                                newFilterElementElementId.assignInt(tmpNewFilterElementId);
                                newFilterElementData.assignUnicode(oldFilterElementData.str());
                                newFilterElementDataHash.assignInt(oldFilterElementData.str().GetHashCode());
                                newFilterElementData2Hash.assignInt(oldFilterElementData.str().ToLower().GetHashCode());
                                newFilterElementAltDataHash.assign(Utils.MiscUtils.GetAltHashCode(oldFilterElementData.str()) + "\0");
                                newFilterElementAltData2Hash.assign(Utils.MiscUtils.GetAltHashCode(oldFilterElementData.str().ToLower()) + "\0");
                                newFilterElementCaseSensetive.assignInt(oldFilterElementCaseSensitive.getInt());
                                newFilterElementMultiplicity.assignInt(oldFilterElementMultiplicity.getInt());
                                newFilterElementIsRegex.assignInt(oldFilterElementIsRegex.getInt());
                                // A regex element stores its text unchanged as DATA_REGEX with
                                // HAS_WLDCRD 0. Otherwise text containing wildcards gets a mask
                                // from CreateRegexMask and HAS_WLDCRD 1, and plain text gets an
                                // empty DATA_REGEX.
                                if (oldFilterElementIsRegex.getInt() == 1)
                                {
                                    newFilterElementHasWildcard.assignInt(0);
                                    newFilterElementDataRegex.assignUnicode(oldFilterElementData.str());
                                }
                                else
                                {
                                    bool wildcard = Utils.MiscUtils.StringHasWildcard(oldFilterElementData.str());
                                    newFilterElementHasWildcard.assignInt((wildcard)?1:0);
                                    if (wildcard)
                                    {
                                        string regexMask = Utils.MiscUtils.CreateRegexMask(oldFilterElementData.str());
                                        newFilterElementDataRegex.assignUnicode(regexMask);
                                    }
                                    else
                                        newFilterElementDataRegex.assignUnicode("");
                                }
                                newFilterElementScore.assignInt(oldFilterElementScore.getInt());

                                newFilterElement.append();
                                break;                        
                            // Attachment elements keep the text in DATA and its lowercase form in
                            // DATA2, set every option field to 0, and build wildcard masks with
                            // CreateAttachEmailRegexMask instead of CreateRegexMask.
                            case "ATTACH":
                                newFilterElement.appendStart();
                                newFilterElement.blank();
                                newFilterElementElementId.assignInt(tmpNewFilterElementId);
                                newFilterElementData.assignUnicode(oldFilterElementData.str());
                                newFilterElementData2.assign(oldFilterElementData.str().ToLower());
                                newFilterElementDataHash.assignInt(oldFilterElementData.str().GetHashCode());
                                newFilterElementData2Hash.assignInt(oldFilterElementData.str().ToLower().GetHashCode());
                                newFilterElementAltDataHash.assign(Utils.MiscUtils.GetAltHashCode(oldFilterElementData.str()) + "\0");
                                newFilterElementAltData2Hash.assign(Utils.MiscUtils.GetAltHashCode(oldFilterElementData.str().ToLower()) + "\0");
                                newFilterElementCaseSensetive.assignInt(0);
                                newFilterElementMultiplicity.assignInt(0);
                                newFilterElementIsRegex.assignInt(0);
                                newFilterElementScore.assignInt(0);
                                newFilterElementHasWildcard.assignInt(Utils.MiscUtils.StringHasWildcard(oldFilterElementData.str()) ? 1 : 0);
                                if (Utils.MiscUtils.StringHasWildcard(oldFilterElementData.str()))
                                {
                                    string regexMask = Utils.MiscUtils.CreateAttachEmailRegexMask(oldFilterElementData.str());
                                    newFilterElementDataRegex.assignUnicode(regexMask);
                                }
                                else
                                    newFilterElementDataRegex.assignUnicode("");
                                newFilterElement.append();

                                break;
                            // Same as attachments except that DATA also holds the lowercased text;
                            // DATA_HASH and ALT_HASH are still computed from the original casing.
                            case "EMAIL":
                                newFilterElement.appendStart();
                                newFilterElement.blank();
                                newFilterElementElementId.assignInt(tmpNewFilterElementId);
                                newFilterElementData.assignUnicode(oldFilterElementData.str().ToLower());
                                newFilterElementData2.assign(oldFilterElementData.str().ToLower());
                                newFilterElementDataHash.assignInt(oldFilterElementData.str().GetHashCode());
                                newFilterElementData2Hash.assignInt(oldFilterElementData.str().ToLower().GetHashCode());
                                newFilterElementAltDataHash.assign(Utils.MiscUtils.GetAltHashCode(oldFilterElementData.str()) + "\0");
                                newFilterElementAltData2Hash.assign(Utils.MiscUtils.GetAltHashCode(oldFilterElementData.str().ToLower()) + "\0");
                                newFilterElementCaseSensetive.assignInt(0);
                                newFilterElementMultiplicity.assignInt(0);
                                newFilterElementIsRegex.assignInt(0);
                                newFilterElementScore.assignInt(0);
                                newFilterElementHasWildcard.assignInt(Utils.MiscUtils.StringHasWildcard(oldFilterElementData.str()) ? 1 : 0);
                                if (Utils.MiscUtils.StringHasWildcard(oldFilterElementData.str()))
                                {
                                    string regexMask = Utils.MiscUtils.CreateAttachEmailRegexMask(oldFilterElementData.str());
                                    newFilterElementDataRegex.assignUnicode(regexMask);
                                }
                                else
                                    newFilterElementDataRegex.assignUnicode("");
                                newFilterElement.append();
                                break;
                        }
                        newFilterElement.unlock();
                    }

                    oldFilterElement.skip();
                }
                pf.StepStatus();
                oldFilter.skip();
            }
            // All four tables are closed before UpdateInformation opens PP4_FILTERS again.
            oldFilterElement.close();
            oldFilter.close();

            newFilterElement.close();
            newFilter.close();
            pf.CloseIt();
            this.UpdateInformation();
        }

		/// <summary>
		/// Keeps the Delete and Edit buttons in step with the selection and the cached rights; New
		/// is left to UpdateSecurity.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				this.btnDel.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete));
                this.btnProperties.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit));
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}

        /// <summary>
        /// Only the Apps key opens the item popup, at a point built from the grid's Left and Top;
        /// when the key comes from a cell, that row is selected first, as with a right click.
        /// </summary>
        private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != System.Windows.Forms.Keys.Apps)
                    return;
                this.ShowItemContextMenu(sender, new System.Drawing.Point(this.gridItems.Left, this.gridItems.Top));
            }
            catch (Exception exception)
            {
                Utils.frmException myException = new Utils.frmException(exception);
                myException.ShowDialog(); ;
            }
        }


		/// <summary>
		/// Only the right button opens the popup; e.X and e.Y are relative to sender, which is a
		/// cell or the grid, and ShowItemContextMenu converts them.
		/// </summary>
		private void gridItems_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button != System.Windows.Forms.MouseButtons.Right)
					return;
				this.ShowItemContextMenu(sender, new System.Drawing.Point(e.X, e.Y));
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception);
				myException.ShowDialog(); ;
			}
		}

		/// <summary>
		/// Turns cell navigation back off when the NAME editor closes, undoing what
		/// contextMenuItemRename_Click switched on.
		/// </summary>
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			this.gridItems.AllowCellNavigation = false;
		}

        /// <summary>
        /// Checks a rename and writes it to PP4_FILTERS. The checks run in order: new value the
        /// same object as the current one, blank after trimming, over 100 characters, and a name
        /// already used by another row in any casing; each sets e.Cancel, and all but the first
        /// show a message. Nothing is checked while Loading is true.
        /// </summary>
        private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
        {
            try
            {
                if (!Loading)
				{
					this.gridItems.AllowCellNavigation = false;
                    Xceed.Grid.DataCell dc = (Xceed.Grid.DataCell)sender;
                    if (e.NewValue == dc.Value)
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (e.NewValue.ToString().Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_NONAMESPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }

                    // The limit counts untrimmed characters, so a 101-character name fails even if
                    // it ends in spaces, and 100 characters pass.
                    if (e.NewValue.ToString().Length > 100)
                    {
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_TOOLONG"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }

                    // The edited cell is compared with sender to skip its own row, so renaming
                    // "abc" to "ABC" passes, but renaming to "Spam" fails when another row is
                    // "SPAM".
                    foreach (Xceed.Grid.DataRow dr in this.gridItems.DataRows)
                    {
                        if (!dr.Cells["NAME"].Equals(sender) && dr.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
                        {
                            System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                    }

                    CodeBase.Data4 TempData = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_FILTERS");
                    if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        Utils.frmDataError dataerror = new Utils.frmDataError(this.Folder.Component.Computer.Codebase);
                        dataerror.ShowDialog();
                        dataerror.Dispose();
                        return;
                    }
                    CodeBase.Field4 Name = new CodeBase.Field4(TempData, "NAME");
                    TempData.select("TAG_PK");
					// The record is found by the row's Tag key and the name is written under a
					// whole-table lock; a missing record shows a message only.
					if (TempData.seek(Convert.ToInt32(dc.ParentRow.Tag)) == 0)
                    {
                        TempData.lockAll();
                        Name.assignUnicode(e.NewValue.ToString());
                        TempData.unlock();
                    }
                    else
                    {
						System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", dc.ParentRow.Cells["NAME"].Value.ToString()), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    TempData.close();
                }
            }
            catch (Exception exception)
            {
                Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
                myException.ShowDialog(); ;
            }
        }

		/// <summary>
		/// Loading blocks reentry while the wizard is open; a true result from NewItemWizard
		/// reloads the grid, whose last step clears Loading before this method clears it again.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading) return;
				this.Loading = true;
				if (this.Rights.Create)
				{
				    if (this.Folder.NewItemWizard(Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_CAPTION"), "", "", false))
                    {
					    this.UpdateInformation();
				    }
                }
				Loading = false;
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}
		
		/// <summary>
		/// Deletes the selected filter after confirmation, then drops the grid row and refreshes
		/// the item count without a full reload. It returns early while Loading is true but does
		/// not set the flag itself.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading) return;
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete))
				{
					Xceed.Grid.DataRow dr = ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]);
					if (System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_DELETE_CONFIRM", dr.Cells["NAME"].Value.ToString()), Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
					{
						Utils.ProgressFormEx l_pf = new Utils.ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"), false);
						// Both tables are deleted through the TAG_PK tag with the same integer key
						// from the row's Tag, the filter record first and then its elements.
						Utils.DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "TAG_PK", Convert.ToInt32(dr.Tag));
						Utils.DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS", "TAG_PK", Convert.ToInt32(dr.Tag));
						// Removing just this row keeps the remaining rows and their order as they
						// are.
						dr.Remove();
						l_pf.CloseIt();
						this.UpdateStatusbar("", Resources.ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);
					}
				}
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
			}
		}
		
		/// <summary>
		/// Opens the property pages of the selected filter. Double-clicking any cell also lands
		/// here, with the cell as sender. A true result from ItemProperties reloads the grid.
		/// </summary>
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading) return;
				this.Loading = true;
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit))
				{
					Xceed.Grid.DataRow dr = ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]);
					System.Windows.Forms.Control[] plugInPage = null;
					
					// The page set is chosen by comparing the TYPE cell text with the same
					// localized strings UpdateInformation wrote, asking the component descriptor
					// for WORD, FILE or EMAIL pages; a row with no match leaves plugInPage null
					// and opens nothing.
					if (dr.Cells["TYPE"].Value.ToString().Equals(Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_WORD")))
					{
						plugInPage = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("WORD");
					}
					else
						if (dr.Cells["TYPE"].Value.ToString().Equals(Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_FILE")))
					{
						plugInPage = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("FILE");
					}
					else
						if (dr.Cells["TYPE"].Value.ToString().Equals(Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_EMAIL")))
					{
						plugInPage = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("EMAIL");
					}
					if (plugInPage != null)
					{
						if (this.Folder.ItemProperties(this.FindForm(), plugInPage, dr.Tag.ToString(), Resources.ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_CAPTION", dr.Cells["NAME"].Value.ToString()), Resources.ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLE"), Resources.ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLEDESC"), "", "", false))
						{
							this.UpdateInformation();
						}
						// Runs whether or not the dialog reported a change.
						this.FindForm().BringToFront();
					}
				}
				Loading = false;
			}
			catch (Exception exception)
			{
				Utils.frmException myException = new Utils.frmException(exception, this.Folder.Component);
				myException.ShowDialog(); ;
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

        /// <summary>
        /// Designer layout: a dark caption strip with an icon, a description panel, then a bordered
        /// grid above a row of New, Edit and Delete buttons, framed by 8-pixel side and bottom
        /// spacers. The grid sorts by NAME ascending, shows TYPE before DESC and allows one
        /// selected row; each template cell routes double-click to btnProperties_Click and key and
        /// mouse release to the popup handlers, and the NAME cell adds the rename handlers. The
        /// toolbar and both menu bars are created hidden.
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
            this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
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
            this.contextMenuItemSepImport = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemImport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Import Policy Patrol 3.x filters");
            this.contextMenuItemAddToWhitelist = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Add to antispam whitelist");
            this.contextMenuItemAddToBlacklist = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Add to antispam blacklist");
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
            this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuNewFolder = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewFolder");
            this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
            this.contextMenuDeleteFolder = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuDeleteFolder");
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelButtons = new Xceed.Editors.WinPanel();
            this.btnDel = new Xceed.Editors.WinButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnProperties = new Xceed.Editors.WinButton();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnNew = new Xceed.Editors.WinButton();
            this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor5 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor6 = new Xceed.Grid.Editors.TextEditor();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.winPanel1.SuspendLayout();
            this.winPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(48)))), ((int)(((byte)(99)))));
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
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.toolNewFolder,
            this.toolFolderProperties,
            this.separatorTool1,
            this.toolNewItem,
            this.toolSep1,
            this.toolRefresh});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(648, 26);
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
            this.gridItems.Columns.Add(this.colType);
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
            this.gridItems.Size = new System.Drawing.Size(620, 213);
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
            this.celldataRowTemplate1column11.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
            this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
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
            this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnProperties_Click);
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
            // contextMenuBarItems
            // 
            this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuItemParent});
            this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBarItems.Name = "contextMenuBarItems";
            this.contextMenuBarItems.Size = new System.Drawing.Size(648, 24);
            this.contextMenuBarItems.TabIndex = 61;
            this.contextMenuBarItems.Text = "contextMenuBarItems";
            this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.contextMenuBarItems.Visible = false;
            // 
            // contextMenuItemParent
            // 
            this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuItemProperties,
            this.contextMenuItemSep1,
            this.contextMenuItemRename,
            this.contextMenuItemDuplicate,
            this.contextMenuItemMove,
            this.contextMenuItemDelete,
            this.contextMenuItemSep2,
            this.contextMenuItemRefresh,
            this.contextMenuItemSepImport,
            this.contextMenuItemImport,
            this.contextMenuItemAddToWhitelist,
            this.contextMenuItemAddToBlacklist});
            this.contextMenuItemParent.Text = "contextMenuItemParent";
            // 
            // contextMenuItemProperties
            // 
            this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // contextMenuItemSepImport
            // 
            this.contextMenuItemSepImport.Visible = false;
            // 
            // contextMenuItemImport
            // 
            this.contextMenuItemImport.Text = "Import Policy Patrol 3.x filters";
            this.contextMenuItemImport.Visible = false;
            this.contextMenuItemImport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemImport_Click);
            // 
            // contextMenuItemAddToWhitelist
            // 
            this.contextMenuItemAddToWhitelist.Text = "Add to antispam whitelist";
            this.contextMenuItemAddToWhitelist.Visible = false;
            this.contextMenuItemAddToWhitelist.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemAddToWhitelist_Click);
            // 
            // contextMenuItemAddToBlacklist
            // 
            this.contextMenuItemAddToBlacklist.Text = "Add to antispam blacklist";
            this.contextMenuItemAddToBlacklist.Visible = false;
            this.contextMenuItemAddToBlacklist.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemAddToBlacklist_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
            this.contextMenuBar.TabIndex = 62;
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
            this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
            this.contextMenuNewItem.Text = "contextMenuNewItem";
            this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
            // 
            // contextMenuNewFolder
            // 
            this.contextMenuNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewFolder.Image")));
            this.contextMenuNewFolder.Text = "contextMenuNewFolder";
            this.contextMenuNewFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
            // 
            // contextMenuFolderProperties
            // 
            this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
            this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
            this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
            // 
            // contextMenuDeleteFolder
            // 
            this.contextMenuDeleteFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDeleteFolder.Image")));
            this.contextMenuDeleteFolder.Text = "contextMenuDeleteFolder";
            this.contextMenuDeleteFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDeleteFolder_Click);
            // 
            // panelLeft2
            // 
            this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point(0, 114);
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size(8, 314);
            this.panelLeft2.TabIndex = 68;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(640, 114);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(8, 314);
            this.panelRight.TabIndex = 71;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(8, 420);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(632, 8);
            this.panel2.TabIndex = 72;
            // 
            // panelButtons
            // 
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
            this.panelButtons.TabIndex = 101;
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
            // winPanel1
            // 
            this.winPanel1.Controls.Add(this.winPanel2);
            this.winPanel1.Controls.Add(this.panelButtons);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.DockPadding.All = 5;
            this.winPanel1.Location = new System.Drawing.Point(8, 166);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(632, 254);
            this.winPanel1.TabIndex = 102;
            // 
            // winPanel2
            // 
            this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Bump;
            this.winPanel2.Controls.Add(this.gridItems);
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel2.Location = new System.Drawing.Point(5, 5);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(622, 215);
            this.winPanel2.TabIndex = 102;
            this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // numericEditor1
            // 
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
            // textEditor1
            // 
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
            // textEditor2
            // 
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
            // textEditor3
            // 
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
            // panel1
            // 
            this.panel1.Controls.Add(this.lblDesc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.DockPadding.All = 5;
            this.panel1.Location = new System.Drawing.Point(8, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 52);
            this.panel1.TabIndex = 103;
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
            // numericEditor2
            // 
            // 
            // numericEditor2.TemplateControl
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
            // textEditor4
            // 
            // 
            // textEditor4.TemplateControl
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
            // 
            // textEditor5.TemplateControl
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
            // textEditor6
            // 
            // 
            // textEditor6.TemplateControl
            // 
            this.textEditor6.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor6.TemplateControl.Controls.Add(this.textEditor6.TemplateControl.TextBoxArea);
            this.textEditor6.TemplateControl.DropDownButton = null;
            this.textEditor6.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor6.TemplateControl.Name = "";
            this.textEditor6.TemplateControl.TabIndex = 0;
            this.textEditor6.TemplateControl.TextBoxArea.Name = "";
            this.textEditor6.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor6.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor6.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // ucDefTasklist
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.winPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Controls.Add(this.contextMenuBarItems);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucDefTasklist";
            this.Size = new System.Drawing.Size(648, 428);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.winPanel1.ResumeLayout(false);
            this.winPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Copies each element row of the selected filter into PP4_FILTER_ELEMS under a fixed
        /// FLT_ID picked by row type: word rows (IMAGE 0) and email rows (IMAGE 2) each have their
        /// own literal, and other rows do nothing. Repeated use adds the same elements again, which
        /// the closing message points to. It reads SelectedRows[0] directly, relying on the popup
        /// showing this item only when a row is selected.
        /// </summary>
        private void contextMenuItemAddToWhitelist_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (Convert.ToInt32(((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 0)
            {
                Utils.ProgressFormEx l_pf = new Utils.ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
                Utils.DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS", "FLT_ID=" + ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Tag.ToString(), "FLT_ID", "1000004");
                l_pf.CloseIt();
                System.Windows.Forms.MessageBox.Show(this.FindForm(), "Remeber to pack the whitelist in order to remove duplicates", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else if (Convert.ToInt32(((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 2)
            {
                Utils.ProgressFormEx l_pf = new Utils.ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
                Utils.DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS", "FLT_ID=" + ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Tag.ToString(), "FLT_ID", "1000003");
                l_pf.CloseIt();
                System.Windows.Forms.MessageBox.Show(this.FindForm(), "Remeber to pack the whitelist in order to remove duplicates", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Works like the whitelist action, with two other fixed FLT_ID literals, again one for
        /// word rows and one for email rows.
        /// </summary>
        private void contextMenuItemAddToBlacklist_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (Convert.ToInt32(((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 0)
            {
                Utils.ProgressFormEx l_pf = new Utils.ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
                Utils.DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS", "FLT_ID=" + ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Tag.ToString(), "FLT_ID", "1000002");
                l_pf.CloseIt();
                System.Windows.Forms.MessageBox.Show(this.FindForm(), "Remeber to pack the blacklist in order to remove duplicates", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else if(Convert.ToInt32(((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 2)
            {
                Utils.ProgressFormEx l_pf = new Utils.ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
                Utils.DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS", "FLT_ID=" + ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Tag.ToString(), "FLT_ID", "1000001");
                l_pf.CloseIt();
                System.Windows.Forms.MessageBox.Show(this.FindForm(), "Remeber to pack the blacklist in order to remove duplicates", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Creates the inherited GridSearch over the NAME column on the first key press and passes
        /// each typed character to it.
        /// </summary>
        private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((base.gridSearch == null))
            {
                base.gridSearch = new Utils.GridSearch(this.gridItems, "NAME");
            }

            base.gridSearch.DoSearch(e.KeyChar);

        }

    }
}
