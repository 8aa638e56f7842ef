/*
 * Shows the action categories stored in the "PP4_ASCATEGORIES" table in a grid, together with an
 * enable checkbox bound to the "SYS_ANTISPAM_ENABLE" system parameter and a link that opens
 * exclusion property pages. The host takes the hidden toolbar and menu items through UpdateToolbar
 * and UpdateContextMenu, gates buttons through UpdateSecurity, and reloads the grid with
 * UpdateInformation. The inherited Loading flag is shared by all handlers: it is set while rows
 * load or a dialog is open, so checkbox writes and repeated clicks are ignored. Every grid row's
 * Tag carries the category id used to seek, edit or delete its record.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CodeBase;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.UIStyle;
using Xceed.Utils.Collections;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Editors;
#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Taskpad for the category list; the host drives it through the overridden ucBaseTaskpad
	/// members, and the Events region handles user actions.
	/// </summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		#region Vars

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Never shown itself; its items are added to the host toolbar in UpdateToolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewCategory;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		/// <summary>
		/// Hidden bar whose contextMenuParent items are handed to the host's context menu in
		/// UpdateContextMenu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemNewCategory;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItem1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Editors.WinPanel panelGroupCategories;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinPanel winPanel3;
		private Xceed.Editors.WinPanel winPanel1;
		/// <summary>
		/// Read-only, single-selection grid filled by UpdateInformation; each row's Tag holds the
		/// CAT_ID of its record.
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
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.Column colPriActions;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnDel;
		private System.Windows.Forms.Panel panel5;
		private Xceed.Editors.WinButton btnProperties;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Label lblGroupCategories;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Hidden menu bar that ShowItemContextMenu repositions at the cursor to pop the per-item
		/// menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		/// <summary>
		/// Image source for colImage through an ImageViewer; every loaded row uses index 0.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Editors.WinPanel panelGroupCRNew;
		private Xceed.Editors.WinPanel panelTemplate;
		private Xceed.Editors.WinButton btnExclusions;
		private System.Windows.Forms.Label lblGroupOptions;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.PictureBox pictureBox4;
		private Xceed.Editors.WinPanel winPanel18;
		private Xceed.Editors.WinPanel winPanel19;
		private System.Windows.Forms.Panel panelEnable;
	    /// <summary>
	    /// Mirrors the system parameter; its CheckedChanged handler writes back only when Loading
	    /// is false.
	    /// </summary>
	    private Xceed.Editors.WinCheckBox chkASEnable;
		private System.Windows.Forms.LinkLabel linkExclusions;

		#endregion


		#region Constructor/Disposer

		/// <summary>
		/// Constructor
		/// </summary>
		public ucDefTaskpad( PP_StatusBarUpdateExEventHandler	StatusbarEventHandler)
		{
			// InitializeComponent must run first because every later step reads controls it
			// creates; any exception is shown in a dialog and the constructor still returns.
			try
			{
				// Required for Windows Form Designer support
				InitializeComponent();

				// update all subcontrols
				ResourceUtils.UpdateFont(this);

				// set context menu item font 
				contextMenuItemProperties.Font	 = new Font(Font.Name, Font.Size, Font.Style );

				// update layout
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// statusbar event-handler
				StatusBarEvent	= StatusbarEventHandler;

				// resource strings
				lblGroupOptions.Text						= ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_GROUPOPTIONS");					
				// Captions come from the resource table by key, replacing the placeholder texts
				// set in InitializeComponent.
				chkASEnable.Text								= ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_CHKENABLE");
				linkExclusions.Text							= ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_LINKEXCLUSIONS");
			
				lblGroupCategories.Text					= ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_GROUPCATEGORIES");
				// grid columns
				colImage.CellViewer							= new Xceed.Grid.ImageViewer(imagelistItems); 
				// Column titles are set here because the designer leaves them at defaults.
				colName.Title										= ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_COLNAME");
				colDesc.Title										= ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_COLDESC");
				colPriActions.Title							= ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_COLPRIACT");

        menuItemNewCategory.Text					= ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_MENU_NEWITEM"); // new action category
				// menus/tooltips
				contextMenuComponentProperties.Text	   = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				toolFolderProperties.ToolTipText					= ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
        toolNewCategory.ToolTipText				= ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_TOOLTIP_NEWITEM"); // new action category
				contextMenuItemProperties.Text		= ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				contextMenuItemRename.Text				= ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				contextMenuItemDelete.Text				= ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				contextMenuItemRefresh.Text				= ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
	
				// buttons below grid
        btnNew.Text												= ResourceUtils.GetString("BTN_NEW"); // &new...
				btnDel.Text												= ResourceUtils.GetString("BTN_DELETE"); // &delete...
				btnProperties.Text								= ResourceUtils.GetString("BTN_EDIT"); // edit
			}
			catch ( Exception ex )
			{
				// Only the exception is passed here, unlike the handlers below, which also pass
				// Folder.Component.
				frmException frmError = new frmException(ex);
				frmError.ShowDialog();
			}		
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Layout is saved only on an explicit dispose, pairing with LoadControlSize in the
				// constructor.
				if( disposing )
				{
					// save layout
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);		

					if (components != null) 
					{
						components.Dispose();
					}	
				}
				base.Dispose( disposing );
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}
		}

		#endregion


		#region Methods


		/// <summary>
		/// Empties the grid rows only; the table is untouched.
		/// </summary>
		public override void	ClearInformation()
		{
			try
			{
				gridItems.DataRows.Clear();
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}
		
		
		/// <summary>
		/// Caches the folder's rights in the inherited Rights field; the button, menu and rename
		/// handlers read this cached value, so they reflect rights as of the last call.
		/// </summary>
		public override void	UpdateSecurity()
		{
			try
			{
				Rights														= Folder.GetFolderRights();
	
				toolFolderProperties.Visible			= Rights.Owner;

				// Without edit rights the whole options group, the enable checkbox and the
				// exclusions link, is disabled.
				panelGroupCRNew.Enabled						= Rights.Edit;
				btnNew.Enabled										= Rights.Create;
				// Delete and edit need both a selected row and the matching right;
				// gridItems_SelectedRowsChanged recomputes the same expressions when the selection
				// moves.
				btnDel.Enabled										= (gridItems.SelectedRows.Count > 0) && Rights.Delete;
				btnProperties.Enabled							= (gridItems.SelectedRows.Count > 0) && Rights.Edit;

				toolNewCategory.Visible						= Rights.Create;
				toolSep1.Visible									= Rights.Create;
				toolFolderProperties.Visible			= Rights.Owner;
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}
		
		
		public override void	UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar	toolbar)
		{
			try
			{	
				// Adds each item of the hidden toolbar, in order, to the host toolbar.
				for (int ctr = 0; ctr < smartToolBar1.Items.Count; ctr++)
				{
					toolbar.Items.Add(smartToolBar1.Items[ctr]); // move item to target toolbar
				}
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}
    
		public override void	UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem	contextMenu)
		{
			try
			{	
				// Clearing first keeps items from a previously shown taskpad out of the host's
				// menu.
				contextMenu.Items.Clear();

				for (int ctr = 0; ctr < contextMenuParent.Items.Count; ctr++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[ctr]); // move item to target context menu
				}
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}

    /// <summary>
    /// Runs before the host menu opens; hides the component-properties entry from non-owners using
    /// the cached Rights.
    /// </summary>
    public override void PoppingContextMenu()
		{
			try
			{
				contextMenuComponentProperties.Visible	= Rights.Owner;
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}

    /// <summary>
    /// Reloads captions, the enable checkbox and the category rows, keeping the selected row, and
    /// reports progress and the final row count on the status bar.
    /// </summary>
    public override void	UpdateInformation()
		{
			Data4					   d = null;
			try
			{
				lblCaption.Text						= Folder.Name;
				lblDesc.Text						= Folder.Description;
        
				// Set before the checkbox is assigned below, so chkASEnable_CheckedChanged returns
				// early and does not write the loaded value back.
				Loading								= true;

				// The box is checked only when the stored value equals 1; any other number shows
				// it unchecked.
				chkASEnable.Checked = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_ANTISPAM_ENABLE", 1) == 1;

        // save and clear selection
        SaveAndClearGridSelection(gridItems);				

				// item connection
				d = new Data4(Folder.Component.Computer.Codebase,	"PP4_ASCATEGORIES");
				
				// error occured
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					// If the table cannot be opened, the data error dialog is shown, Loading is
					// reset and the grid is left as it was.
					frmDataError frmDataError = new frmDataError(Folder.Component.Computer.Codebase);
					frmDataError.ShowDialog();
					frmDataError.Dispose();

					Loading							= false;
					return;
				}

				// Each Field4 is bound to a named column of the opened table; fRedir reads
				// PRI_DATA, whose meaning depends on PRI_ACTION.
				Field4				fId							= new Field4(d, "CAT_ID");
				Field4				fName						= new Field4(d, "NAME");
				Field4				fDesc						= new Field4(d, "DESC");
				Field4				fPriAct						= new Field4(d, "PRI_ACTION");
				Field4				fRedir						= new Field4(d, "PRI_DATA");

				// top() goes to the first record and skip() advances; the loop ends once eof()
				// returns nonzero.
				d.top();
				int	ctr;
				for (ctr = 1; (d.eof() == 0); ctr++)
				{
					// Records flagged as deleted get no row but still advance the progress
					// counter.
					if (d.deleted() == 0)
					{
						DataRow v = gridItems.DataRows.AddNew();

						v.Cells["IMAGE"].Value			= 0;
						v.Cells["NAME"].Value				= fName.str();
						v.Cells["DESC"].Value				= fDesc.str();
				
						int priAct									= fPriAct.getInt();
					
						// Turns the numeric PRI_ACTION into display text; a code matching no case
						// leaves the PRI_ACT cell empty.
						switch (priAct)
						{
							case (int)PP_CategoryPrimaryAction.DELETE:
								v.Cells["PRI_ACT"].Value = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_DELETE");
								break;
							case (int)PP_CategoryPrimaryAction.REDIRECT:
								// The PRI_DATA value is passed into the resource string as its
								// argument.
								v.Cells["PRI_ACT"].Value = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_REDIRECT", fRedir.str());
								break;
							case (int)PP_CategoryPrimaryAction.MOVETOFOLDER:
								// PRI_DATA holds a folder id after "CR", for example "CR12"
								// becomes 12 and then that folder's tree path; a remainder that is
								// not a number throws, and the catch below closes the table and
								// ends the load.
								v.Cells["PRI_ACT"].Value = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_MOVETOFOLDER", Folder.Component.Computer.FolderTreePath(Convert.ToInt32(fRedir.str().Replace("CR", ""))));
								break;
							case (int)PP_CategoryPrimaryAction.SET:
								// JUNK is tested before SKIP, so a value containing both shows the
								// junk text; a value with neither shows plain delivery.
								if (fRedir.str().IndexOf("JUNK") != -1)
								{
									v.Cells["PRI_ACT"].Value = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_DELIVERTOJUNK");
								}
								else if (fRedir.str().IndexOf("SKIP") != -1)
								{
									v.Cells["PRI_ACT"].Value = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_DELIVERSTOPPROC");
								}
								else
								{
									v.Cells["PRI_ACT"].Value = ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_PRIACT_DELIVER");
								}
								break;
						}
						
						// The category id stored here is the key later used by rename, edit and
						// delete.
						v.Tag												= fId.getInt();
						v.Visible											= false; 
						// Commits the new row to the grid.
						v.EndEdit();
					}
					// show progress
					UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), "", MiscUtils.GetPercentage(++DummyCtr1, Convert.ToInt32(d.recCount())));
					
					// Advances to the next record even when the current one was skipped as
					// deleted.
					d.skip();
				}
				d.close();
				// Nulling the handle keeps the catch block from closing it a second time.
				d = null;

				// Reselects the row saved before loading, when it is still present.
				RestoreGridSelection(gridItems);

				// Clears the progress text and shows the number of grid rows.
				UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0); // * items found

				Loading							= false;
			}
			catch ( Exception ex )
			{
				// Closes the table if the failure happened mid-load and always resets Loading so
				// later clicks work again.
				if (d != null)
					d.close();
				Loading							= false;
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}
		
		#endregion


		#region Events

		/// <summary>
		/// Also wired to the toolbar's properties tool; the caption and description are refreshed
		/// only when the dialog reports a change.
		/// </summary>
		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((Rights.Owner) && (Folder.Component.ComponentProperties(this.FindForm())))
				{
					lblCaption.Text		= Folder.Name;
					lblDesc.Text		= Folder.Description;
				}
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}
		
		/// <summary>
		/// Shared by the menu item and the toolbar's new-category tool, so both follow the same
		/// rights and Loading checks.
		/// </summary>
		private void menuItemNewCategory_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnNew_Click(sender, new System.EventArgs());
		}

		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnProperties_Click(sender, new System.EventArgs());
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnDel_Click(sender, new System.EventArgs());
		}


		/// <summary>
		/// Makes only the NAME cell of the selected row editable and starts editing it;
		/// DataCellName_LeavingEdit validates the result and celldataRowTemplate1column11_EditLeft
		/// turns cell navigation back off.
		/// </summary>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (Rights.Edit && (gridItems.SelectedRows.Count > 0))
				{
					gridItems.AllowCellNavigation = true;
					DataRow drItem = (DataRow)gridItems.SelectedRows[0];
					drItem.Cells["NAME"].ReadOnly = false;
					drItem.Cells["NAME"].EnterEdit();
				}
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}


		/// <summary>
		/// Skips the reload while another load or dialog is in progress.
		/// </summary>
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (Loading == false)
				UpdateInformation();
		}


		/// <summary>
		/// Keeps the buttons in step with the selection, using the rights cached by UpdateSecurity.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				btnDel.Enabled				= (gridItems.SelectedRows.Count > 0) && Rights.Delete;
				btnProperties.Enabled		= (gridItems.SelectedRows.Count > 0) && Rights.Edit;
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}


		/// <summary>
		/// Wired to both the grid and every data cell; the Apps key opens the item menu at the
		/// grid's Left and Top, which ShowItemContextMenu translates from the sender's coordinates.
		/// </summary>
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Apps)
					return;

				ShowItemContextMenu(sender, new Point(gridItems.Left, gridItems.Top));
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex);
				frmError.ShowDialog();
			}	
		}


		/// <summary>
		/// Mouse coordinates are relative to the sender, a cell or the grid, and
		/// ShowItemContextMenu converts them.
		/// </summary>
		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Right)
					return;

				ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex);
				frmError.ShowDialog();
			}	
		}


		/// <summary>
		/// Checks in order for an unchanged value, an empty name, a name over 100 characters and a
		/// case-insensitive duplicate, and then writes the new name to the record whose key is the
		/// row's Tag.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				// Ignores edits that end while rows are being loaded.
				if (Loading)
					return;

				DataCell dataCell	= (DataCell)sender;
			
				// value hasn't changed? -> cancel
				if (e.NewValue == dataCell.Value)
				{
					// The equality test compares the two values as objects, that is by reference,
					// so equal strings held in different objects go on to the checks below.
					e.Cancel	= true;
					return;
				}

				// A name of only spaces counts as empty.
				if (e.NewValue.ToString().Trim().Length == 0)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel	= true;
					return;
				}

				// Length is measured before trimming: a 101-character name is rejected, a
				// 100-character one passes.
				if (e.NewValue.ToString().Length > 100)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel	= true;
					return;
				}

				// check for duplicates
				DataRow drCheckItem;
				// Compares upper-cased names and skips the cell being edited, so "Spam" conflicts
				// with another row named "SPAM" but not with itself.
				foreach (var dr in gridItems.DataRows)
				{
					drCheckItem = (DataRow)dr;
					if ((drCheckItem.Cells["NAME"] != (DataCell)sender) && (drCheckItem.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper())))
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel	= true;
						return;
					}
				}


				// update item
				// data file
				Data4					d = new Data4(Folder.Component.Computer.Codebase,	"PP4_ASCATEGORIES");

				// error occured
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataError = new frmDataError(Folder.Component.Computer.Codebase);
					frmDataError.ShowDialog();
					frmDataError.Dispose();

					return;
				}

				Field4				fName							= new Field4(d, "NAME");

				// Switches to the TAG_PK index and seeks the row's Tag; seek returns 0 when the
				// record is found.
				d.select("TAG_PK");
				if (d.seek(Convert.ToInt32(dataCell.ParentRow.Tag)) == 0)
				{
					// The table is locked around the field assignment and unlocked right after.
					d.lockAll();


					// item name
					fName.assignUnicode(e.NewValue.ToString());

					d.unlock();
				}
				else
				{
					// Shows the current grid name of a record that no longer exists in the table.
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", dataCell.ParentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				d.close();
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}

		/// <summary>
		/// Undoes the AllowCellNavigation switch made by the rename handler once editing ends.
		/// </summary>
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			gridItems.AllowCellNavigation = false;
		}


		/// <summary>
		/// The search helper is created on the first key press and then receives each typed
		/// character to find a row by NAME.
		/// </summary>
		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (gridSearch == null)
				gridSearch	= new GridSearch(gridItems, "NAME");

			gridSearch.DoSearch(e.KeyChar);
		}

		/// <summary>
		/// Writes 1 or 0; skipped while Loading so that setting the box in UpdateInformation causes
		/// no write.
		/// </summary>
		private void chkASEnable_CheckedChanged(object sender, EventArgs e)
		{
			if (Loading)
				return;

			DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_ANTISPAM_ENABLE", chkASEnable.Checked ? 1 : 0);
		}


		/// <summary>
		/// The link and the small button beside it run the same handler.
		/// </summary>
		private void linkExclusions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			btnExclusions_Click(sender, new EventArgs());
		}


		/// <summary>
		/// Uses Loading as a guard against reentry, requires edit rights, and opens the
		/// "ASEXCLUSIONS" property pages; nothing opens when the descriptor returns null.
		/// </summary>
		private void btnExclusions_Click(object sender, System.EventArgs e)
		{
			try 
			{	
				if (Loading)
					return;

				Loading					= true;

				if (Rights.Edit)
				{
					System.Windows.Forms.Control[] ParamControls	= Folder.Component.ComponentDescriptor.GetItemPropertyPages("ASEXCLUSIONS"); 

					if (ParamControls != null)
					{
						if (Folder.ItemProperties(this.FindForm(), ParamControls, "", ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_CAPTION"), ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_TITLE"), ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_TITLEDESC"), "", "", false))
						{
							// UpdateInformation sets Loading to false when it finishes, so the
							// flag is already cleared before the reset below.
							UpdateInformation();
						}
						
						// Brings the host form back to the front after the dialog closes.
						this.FindForm().BringToFront();
					}
				}
				
				Loading						= false;
			} 
			catch ( Exception ex ) 
			{
				Loading							= false;
				frmException dErr = new frmException(ex, Folder.Component);
				dErr.ShowDialog();
			}                       
		}


		/// <summary>
		/// Looks up the categories component by its file name on the same computer and runs its
		/// folder's new-item wizard from the first wizard step; the grid reloads only when the
		/// wizard reports success, and nothing happens if the component is not found.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (Loading)
					return;

				Loading								= true;

				if (Rights.Create)
				{
					PP_Component categoriesComponent				= Folder.Component.Computer.FindComponent("PPE_CATEGORIES.DLL");

					// found component?
					if (categoriesComponent != null)
					{
						if (categoriesComponent.ParentFolder.NewItemWizard(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_CAPTION"), "", categoriesComponent.ComponentDescriptor.GetFirstWizardStep(), "", true, false))
						{
							UpdateInformation();
						}
					}
				}
			
				Loading								= false;
			}
			catch ( Exception ex )
			{
				Loading							= false;
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}


		/// <summary>
		/// Also wired to double-click on every data cell; opens the property pages from the
		/// categories component for the first selected row, passing its Tag as the item id, and
		/// reloads after a confirmed change.
		/// </summary>
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (Loading)
					return;

				Loading								= true;

				if ((gridItems.SelectedRows.Count > 0) && Rights.Edit)
				{
					DataRow drItem					= (DataRow)gridItems.SelectedRows[0];
					PP_Component categoriesComponent			= Folder.Component.Computer.FindComponent("PPE_CATEGORIES.DLL");

					// found component?
					if ((categoriesComponent != null) && (Folder.ItemProperties(this.FindForm(), categoriesComponent.ComponentDescriptor.GetItemPropertyPages(""), drItem.Tag.ToString(), ResourceUtils.GetString("PP4_CATEGORIES_PROPERTIES_CAPTION", drItem.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("PP4_CATEGORIES_PROPERTIES_LBLTITLE"), ResourceUtils.GetString("PP4_CATEGORIES_PROPERTIES_LBLTITLEDESC"), "", "", false)))
					{
						UpdateInformation();
					}
				}
			
				Loading								= false;
			}
			catch ( Exception ex )
			{
				Loading							= false;
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}


		/// <summary>
		/// Unlike the other actions it has no Loading guard; after a Yes answer it deletes the
		/// record keyed by the row's Tag through TAG_PK, removes the grid row and updates the
		/// count.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if ((gridItems.SelectedRows.Count > 0) && Rights.Delete)
				{
					DataRow	drItem						= (DataRow)gridItems.SelectedRows[0];
					
					if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_TASKPAD_DELETE_CONFIRM", drItem.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES", "TAG_PK", Convert.ToInt32(drItem.Tag));

						drItem.Remove();

						UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0); // * items found
					}
				}
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex, Folder.Component);
				frmError.ShowDialog();
			}	
		}
	
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				if (sender is DataCell)
				{
					DataCell	cellForContext	= (DataCell)sender;
				
					// Right-clicking a cell first selects its row, so the menu actions below work
					// on the clicked row.
					gridItems.SelectedRows.Clear();
					gridItems.SelectedRows.Add(cellForContext.ParentRow);
					gridItems.CurrentRow		= cellForContext.ParentRow;
				
					// translate point to parent row
					pt							= cellForContext.PointToScreen(pt);
					// Converts from the cell's coordinates to screen coordinates and then to this
					// control's, where the menu bar is placed.
					pt							= this.PointToClient(pt);
				}
				else
				{	// translate point to grid
					// For the grid itself the same conversion is done from the grid's coordinates.
					pt							= gridItems.PointToScreen(pt);
					pt							= this.PointToClient(pt);
				}

				
				// set visibilities
				contextMenuItemProperties.Visible	= (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				contextMenuItemSep1.Visible			= (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				contextMenuItemRename.Visible		= (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				// Delete and its separator follow the delete right, the entries above follow the
				// edit right, and Refresh always stays visible.
				contextMenuItemDelete.Visible		= (gridItems.SelectedRows.Count > 0) && Rights.Delete;
				contextMenuItemSep2.Visible			= (gridItems.SelectedRows.Count > 0) && Rights.Delete;


				// move context menu to where the cursor is
				contextMenuBarItems.Parent			= this;
				// The hidden bar is undocked and shrunk to zero size at the origin so only its
				// drop-down appears.
				contextMenuBarItems.Dock			= System.Windows.Forms.DockStyle.None;
				contextMenuBarItems.Left			= 0;
				contextMenuBarItems.Top				= 0;
				contextMenuBarItems.Width			= 0;
				contextMenuBarItems.Height			= 0;

			    contextMenuItemParent.FitHeightToLayout	= false;
				contextMenuItemParent.FitWidthToLayout	= false;
				// Hides the parent item itself, leaving just its drop-down list.
				contextMenuItemParent.Visible		= false;


				// pop context menu
				contextMenuBarItems.Left			= pt.X;
				// Moves the zero-sized bar to the converted point so the drop-down opens under the
				// cursor.
				contextMenuBarItems.Top				= pt.Y;

		    contextMenuItemParent.OpenDropDown();
			}
			catch ( Exception ex )
			{
				frmException frmError = new frmException(ex);
				frmError.ShowDialog();
			}	
		}

		#endregion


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
      this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
      this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
      this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
      this.toolNewCategory = new Xceed.SmartUI.Controls.ToolBar.Tool();
      this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
      this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
      this.menuItemNewCategory = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemNewCategory");
      this.separatorMenuItem1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
      this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
      this.panel1 = new System.Windows.Forms.Panel();
      this.panelGroupCategories = new Xceed.Editors.WinPanel();
      this.winPanel2 = new Xceed.Editors.WinPanel();
      this.winPanel3 = new Xceed.Editors.WinPanel();
      this.winPanel1 = new Xceed.Editors.WinPanel();
      this.gridItems = new Xceed.Grid.GridControl();
      this.colImage = new Xceed.Grid.Column();
      this.colName = new Xceed.Grid.Column();
      this.colDesc = new Xceed.Grid.Column();
      this.colPriActions = new Xceed.Grid.Column();
      this.dataRowTemplate1 = new Xceed.Grid.DataRow();
      this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
      this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
      this.panelButtons = new Xceed.Editors.WinPanel();
      this.btnDel = new Xceed.Editors.WinButton();
      this.panel5 = new System.Windows.Forms.Panel();
      this.btnProperties = new Xceed.Editors.WinButton();
      this.panelButtonsSep1 = new System.Windows.Forms.Panel();
      this.btnNew = new Xceed.Editors.WinButton();
      this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
      this.lblGroupCategories = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.panelGroupCRNew = new Xceed.Editors.WinPanel();
      this.winPanel18 = new Xceed.Editors.WinPanel();
      this.winPanel19 = new Xceed.Editors.WinPanel();
      this.panelTemplate = new Xceed.Editors.WinPanel();
      this.linkExclusions = new System.Windows.Forms.LinkLabel();
      this.btnExclusions = new Xceed.Editors.WinButton();
      this.lblGroupOptions = new System.Windows.Forms.Label();
      this.panel9 = new System.Windows.Forms.Panel();
      this.pictureBox4 = new System.Windows.Forms.PictureBox();
      this.panelTopLine = new System.Windows.Forms.Panel();
      this.lblDesc = new System.Windows.Forms.Label();
      this.panel15 = new System.Windows.Forms.Panel();
      this.panelLeft2 = new System.Windows.Forms.Panel();
      this.panel3 = new System.Windows.Forms.Panel();
      this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
      this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
      this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
      this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
      this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
      this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
      this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
      this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
      this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
      this.panelEnable = new System.Windows.Forms.Panel();
      this.chkASEnable = new Xceed.Editors.WinCheckBox();
      this.panelTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
      this.panel1.SuspendLayout();
      this.panelGroupCategories.SuspendLayout();
      this.winPanel2.SuspendLayout();
      this.winPanel3.SuspendLayout();
      this.winPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
      this.panelButtons.SuspendLayout();
      this.panelGroupCRNew.SuspendLayout();
      this.winPanel18.SuspendLayout();
      this.winPanel19.SuspendLayout();
      this.panelTemplate.SuspendLayout();
      this.panelTopLine.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
      this.panelEnable.SuspendLayout();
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
      this.panelTop.Size = new System.Drawing.Size(688, 40);
      this.panelTop.TabIndex = 12;
      // 
      // lblCaption
      // 
      this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblCaption.ForeColor = System.Drawing.Color.White;
      this.lblCaption.Location = new System.Drawing.Point(40, 0);
      this.lblCaption.Name = "lblCaption";
      this.lblCaption.Size = new System.Drawing.Size(648, 40);
      this.lblCaption.TabIndex = 1;
      this.lblCaption.Text = "PP30_FILTERS_TASKPAD_LBLCAPTION";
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
                                                                         this.toolNewCategory});
      this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
      this.smartToolBar1.Name = "smartToolBar1";
      this.smartToolBar1.Size = new System.Drawing.Size(688, 26);
      this.smartToolBar1.TabIndex = 28;
      this.smartToolBar1.Text = "smartToolBar1";
      this.smartToolBar1.Visible = false;
      // 
      // toolFolderProperties
      // 
      this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
      this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
      // 
      // toolNewCategory
      // 
      this.toolNewCategory.Image = ((System.Drawing.Image)(resources.GetObject("toolNewCategory.Image")));
      this.toolNewCategory.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemNewCategory_Click);
      // 
      // contextMenuBar
      // 
      this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                         this.contextMenuParent});
      this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
      this.contextMenuBar.Name = "contextMenuBar";
      this.contextMenuBar.Size = new System.Drawing.Size(688, 24);
      this.contextMenuBar.TabIndex = 30;
      this.contextMenuBar.Text = "contextMenuBar";
      this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2000;
      this.contextMenuBar.Visible = false;
      // 
      // contextMenuParent
      // 
      this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                            this.menuItemNewCategory,
                                                                            this.separatorMenuItem1,
                                                                            this.contextMenuComponentProperties});
      this.contextMenuParent.Text = "contextMenuParent";
      // 
      // menuItemNewCategory
      // 
      this.menuItemNewCategory.Image = ((System.Drawing.Image)(resources.GetObject("menuItemNewCategory.Image")));
      this.menuItemNewCategory.Text = "menuItemNewCategory";
      this.menuItemNewCategory.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemNewCategory_Click);
      // 
      // contextMenuComponentProperties
      // 
      this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
      this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
      this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.panelGroupCategories);
      this.panel1.Controls.Add(this.panelGroupCRNew);
      this.panel1.Controls.Add(this.panelTopLine);
      this.panel1.Controls.Add(this.panel15);
      this.panel1.Controls.Add(this.panelLeft2);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 114);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(688, 402);
      this.panel1.TabIndex = 74;
      // 
      // panelGroupCategories
      // 
      this.panelGroupCategories.Controls.Add(this.winPanel2);
      this.panelGroupCategories.Controls.Add(this.panel2);
      this.panelGroupCategories.Controls.Add(this.pictureBox1);
      this.panelGroupCategories.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelGroupCategories.DockPadding.All = 5;
      this.panelGroupCategories.Location = new System.Drawing.Point(8, 140);
      this.panelGroupCategories.Name = "panelGroupCategories";
      this.panelGroupCategories.Size = new System.Drawing.Size(672, 262);
      this.panelGroupCategories.TabIndex = 109;
      // 
      // winPanel2
      // 
      this.winPanel2.Controls.Add(this.winPanel3);
      this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel2.Location = new System.Drawing.Point(5, 12);
      this.winPanel2.Name = "winPanel2";
      this.winPanel2.Size = new System.Drawing.Size(662, 245);
      this.winPanel2.TabIndex = 88;
      this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2000;
      // 
      // winPanel3
      // 
      this.winPanel3.Controls.Add(this.winPanel1);
      this.winPanel3.Controls.Add(this.panelButtons);
      this.winPanel3.Controls.Add(this.lblGroupCategories);
      this.winPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel3.Location = new System.Drawing.Point(0, 0);
      this.winPanel3.Name = "winPanel3";
      this.winPanel3.Size = new System.Drawing.Size(662, 245);
      this.winPanel3.TabIndex = 88;
      // 
      // winPanel1
      // 
      this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.InsetBorderStrong;
      this.winPanel1.Controls.Add(this.gridItems);
      this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel1.Location = new System.Drawing.Point(0, 16);
      this.winPanel1.Name = "winPanel1";
      this.winPanel1.Size = new System.Drawing.Size(662, 200);
      this.winPanel1.TabIndex = 1;
      // 
      // gridItems
      // 
      this.gridItems.AllowCellNavigation = false;
      this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.gridItems.Columns.AddRange(new Xceed.Grid.Column[] {
                                                                this.colImage,
                                                                this.colName,
                                                                this.colDesc,
                                                                this.colPriActions});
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
      this.gridItems.Size = new System.Drawing.Size(660, 198);
      this.gridItems.TabIndex = 0;
      this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
      this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
      this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
      // 
      // colImage
      // 
      this.colImage.Title = "";
      this.colImage.VisibleIndex = 0;
      this.colImage.Width = 18;
      this.colImage.Initialize("IMAGE", typeof(int));
      // 
      // colName
      // 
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
      // colPriActions
      // 
      this.colPriActions.VisibleIndex = 3;
      this.colPriActions.Initialize("PRI_ACT", typeof(string));
      // 
      // dataRowTemplate1
      // 
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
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
      // celldataRowTemplate1column2
      // 
      this.celldataRowTemplate1column2.DoubleClick += new System.EventHandler(this.btnProperties_Click);
      this.celldataRowTemplate1column2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
      this.celldataRowTemplate1column2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
      this.celldataRowTemplate1column2.Initialize("DESC");
      // 
      // celldataRowTemplate1column3
      // 
      this.celldataRowTemplate1column3.DoubleClick += new System.EventHandler(this.btnProperties_Click);
      this.celldataRowTemplate1column3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
      this.celldataRowTemplate1column3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
      this.celldataRowTemplate1column3.Initialize("PRI_ACT");
      // 
      // columnManagerRow1
      // 
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
      // 
      // cellcolumnManagerRow1column1
      // 
      this.cellcolumnManagerRow1column1.Initialize("IMAGE");
      // 
      // cellcolumnManagerRow1column11
      // 
      this.cellcolumnManagerRow1column11.Initialize("NAME");
      // 
      // cellcolumnManagerRow1column2
      // 
      this.cellcolumnManagerRow1column2.Initialize("DESC");
      // 
      // cellcolumnManagerRow1column3
      // 
      this.cellcolumnManagerRow1column3.Initialize("PRI_ACT");
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.btnDel);
      this.panelButtons.Controls.Add(this.panel5);
      this.panelButtons.Controls.Add(this.btnProperties);
      this.panelButtons.Controls.Add(this.panelButtonsSep1);
      this.panelButtons.Controls.Add(this.btnNew);
      this.panelButtons.Controls.Add(this.panelButtonsTop1);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(0, 216);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(662, 29);
      this.panelButtons.TabIndex = 104;
      this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2000;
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
      // panel5
      // 
      this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel5.Location = new System.Drawing.Point(188, 4);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(4, 25);
      this.panel5.TabIndex = 5;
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
      this.panelButtonsTop1.Size = new System.Drawing.Size(662, 4);
      this.panelButtonsTop1.TabIndex = 0;
      // 
      // lblGroupCategories
      // 
      this.lblGroupCategories.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblGroupCategories.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblGroupCategories.Location = new System.Drawing.Point(0, 0);
      this.lblGroupCategories.Name = "lblGroupCategories";
      this.lblGroupCategories.Size = new System.Drawing.Size(662, 16);
      this.lblGroupCategories.TabIndex = 0;
      this.lblGroupCategories.Text = "action categories";
      this.lblGroupCategories.UseMnemonic = false;
      // 
      // panel2
      // 
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(5, 7);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(662, 5);
      this.panel2.TabIndex = 90;
      // 
      // pictureBox1
      // 
      this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(5, 5);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(600, 2);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox1.TabIndex = 89;
      this.pictureBox1.TabStop = false;
      // 
      // panelGroupCRNew
      // 
      this.panelGroupCRNew.Controls.Add(this.winPanel18);
      this.panelGroupCRNew.Controls.Add(this.panel9);
      this.panelGroupCRNew.Controls.Add(this.pictureBox4);
      this.panelGroupCRNew.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelGroupCRNew.DockPadding.All = 5;
      this.panelGroupCRNew.Location = new System.Drawing.Point(8, 52);
      this.panelGroupCRNew.Name = "panelGroupCRNew";
      this.panelGroupCRNew.Size = new System.Drawing.Size(672, 88);
      this.panelGroupCRNew.TabIndex = 108;
      // 
      // winPanel18
      // 
      this.winPanel18.Controls.Add(this.winPanel19);
      this.winPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel18.Location = new System.Drawing.Point(5, 12);
      this.winPanel18.Name = "winPanel18";
      this.winPanel18.Size = new System.Drawing.Size(662, 71);
      this.winPanel18.TabIndex = 88;
      this.winPanel18.UIStyle = Xceed.UI.UIStyle.Office2000;
      // 
      // winPanel19
      // 
      this.winPanel19.Controls.Add(this.panelTemplate);
      this.winPanel19.Controls.Add(this.panelEnable);
      this.winPanel19.Controls.Add(this.lblGroupOptions);
      this.winPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel19.Location = new System.Drawing.Point(0, 0);
      this.winPanel19.Name = "winPanel19";
      this.winPanel19.Size = new System.Drawing.Size(662, 71);
      this.winPanel19.TabIndex = 88;
      // 
      // panelTemplate
      // 
      this.panelTemplate.Controls.Add(this.linkExclusions);
      this.panelTemplate.Controls.Add(this.btnExclusions);
      this.panelTemplate.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTemplate.DockPadding.Bottom = 2;
      this.panelTemplate.DockPadding.Right = 2;
      this.panelTemplate.DockPadding.Top = 2;
      this.panelTemplate.Location = new System.Drawing.Point(0, 42);
      this.panelTemplate.Name = "panelTemplate";
      this.panelTemplate.Size = new System.Drawing.Size(662, 26);
      this.panelTemplate.TabIndex = 2;
      // 
      // linkExclusions
      // 
      this.linkExclusions.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkExclusions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkExclusions.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkExclusions.LinkColor = System.Drawing.SystemColors.ControlText;
      this.linkExclusions.Location = new System.Drawing.Point(30, 2);
      this.linkExclusions.Name = "linkExclusions";
      this.linkExclusions.Size = new System.Drawing.Size(630, 22);
      this.linkExclusions.TabIndex = 94;
      this.linkExclusions.TabStop = true;
      this.linkExclusions.Text = "configure exclusions";
      this.linkExclusions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkExclusions.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkExclusions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkExclusions_LinkClicked);
      // 
      // btnExclusions
      // 
      this.btnExclusions.CanSelect = false;
      this.btnExclusions.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnExclusions.Image = ((System.Drawing.Image)(resources.GetObject("btnExclusions.Image")));
      this.btnExclusions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnExclusions.Location = new System.Drawing.Point(0, 2);
      this.btnExclusions.Margins = new Xceed.Editors.Margins(7, 0, 1, 0);
      this.btnExclusions.Name = "btnExclusions";
      this.btnExclusions.Size = new System.Drawing.Size(30, 22);
      this.btnExclusions.TabIndex = 6;
      this.btnExclusions.TabStop = false;
      this.btnExclusions.Click += new System.EventHandler(this.btnExclusions_Click);
      // 
      // lblGroupOptions
      // 
      this.lblGroupOptions.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblGroupOptions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblGroupOptions.Location = new System.Drawing.Point(0, 0);
      this.lblGroupOptions.Name = "lblGroupOptions";
      this.lblGroupOptions.Size = new System.Drawing.Size(662, 16);
      this.lblGroupOptions.TabIndex = 0;
      this.lblGroupOptions.Text = "options";
      this.lblGroupOptions.UseMnemonic = false;
      // 
      // panel9
      // 
      this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel9.Location = new System.Drawing.Point(5, 7);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(662, 5);
      this.panel9.TabIndex = 90;
      // 
      // pictureBox4
      // 
      this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Top;
      this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
      this.pictureBox4.Location = new System.Drawing.Point(5, 5);
      this.pictureBox4.Name = "pictureBox4";
      this.pictureBox4.Size = new System.Drawing.Size(600, 2);
      this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox4.TabIndex = 89;
      this.pictureBox4.TabStop = false;
      // 
      // panelTopLine
      // 
      this.panelTopLine.Controls.Add(this.lblDesc);
      this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTopLine.DockPadding.All = 5;
      this.panelTopLine.Location = new System.Drawing.Point(8, 0);
      this.panelTopLine.Name = "panelTopLine";
      this.panelTopLine.Size = new System.Drawing.Size(672, 52);
      this.panelTopLine.TabIndex = 107;
      // 
      // lblDesc
      // 
      this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDesc.Location = new System.Drawing.Point(5, 5);
      this.lblDesc.Name = "lblDesc";
      this.lblDesc.Size = new System.Drawing.Size(662, 42);
      this.lblDesc.TabIndex = 0;
      this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel15
      // 
      this.panel15.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel15.Location = new System.Drawing.Point(680, 0);
      this.panel15.Name = "panel15";
      this.panel15.Size = new System.Drawing.Size(8, 402);
      this.panel15.TabIndex = 106;
      // 
      // panelLeft2
      // 
      this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelLeft2.Location = new System.Drawing.Point(0, 0);
      this.panelLeft2.Name = "panelLeft2";
      this.panelLeft2.Size = new System.Drawing.Size(8, 402);
      this.panelLeft2.TabIndex = 105;
      // 
      // panel3
      // 
      this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel3.Location = new System.Drawing.Point(0, 516);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(688, 8);
      this.panel3.TabIndex = 107;
      // 
      // contextMenuBarItems
      // 
      this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                              this.contextMenuItemParent});
      this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
      this.contextMenuBarItems.Name = "contextMenuBarItems";
      this.contextMenuBarItems.Size = new System.Drawing.Size(688, 24);
      this.contextMenuBarItems.TabIndex = 108;
      this.contextMenuBarItems.Text = "contextMenuBarItems";
      this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2000;
      this.contextMenuBarItems.Visible = false;
      // 
      // contextMenuItemParent
      // 
      this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                this.contextMenuItemProperties,
                                                                                this.contextMenuItemSep1,
                                                                                this.contextMenuItemRename,
                                                                                this.contextMenuItemDelete,
                                                                                this.contextMenuItemSep2,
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
      // imagelistItems
      // 
      this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
      this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
      this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
      // 
      // panelEnable
      // 
      this.panelEnable.Controls.Add(this.chkASEnable);
      this.panelEnable.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelEnable.Location = new System.Drawing.Point(0, 16);
      this.panelEnable.Name = "panelEnable";
      this.panelEnable.Size = new System.Drawing.Size(662, 26);
      this.panelEnable.TabIndex = 3;
      // 
      // chkASEnable
      // 
      this.chkASEnable.Checked = false;
      this.chkASEnable.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkASEnable.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chkASEnable.Location = new System.Drawing.Point(0, 0);
      this.chkASEnable.Name = "chkASEnable";
      this.chkASEnable.Size = new System.Drawing.Size(662, 26);
      this.chkASEnable.TabIndex = 0;
      this.chkASEnable.Text = "enable policy patrol spam filter";
      this.chkASEnable.CheckedChanged += new System.EventHandler(this.chkASEnable_CheckedChanged);
      // 
      // ucDefTaskpad
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panelTop);
      this.Controls.Add(this.smartToolBar1);
      this.Controls.Add(this.contextMenuBar);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.contextMenuBarItems);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucDefTaskpad";
      this.Size = new System.Drawing.Size(688, 524);
      this.panelTop.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panelGroupCategories.ResumeLayout(false);
      this.winPanel2.ResumeLayout(false);
      this.winPanel3.ResumeLayout(false);
      this.winPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
      this.panelButtons.ResumeLayout(false);
      this.panelGroupCRNew.ResumeLayout(false);
      this.winPanel18.ResumeLayout(false);
      this.winPanel19.ResumeLayout(false);
      this.panelTemplate.ResumeLayout(false);
      this.panelTopLine.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
      this.panelEnable.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion	
	}
}
