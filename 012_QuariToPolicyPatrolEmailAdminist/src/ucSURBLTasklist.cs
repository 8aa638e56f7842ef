/*
 * Shows the records of the CodeBase table PP4_SURBL in an Xceed grid and lets the user create,
 * edit, rename, enable or disable, delete and reorder them. Each action is gated by the folder
 * rights cached in Rights. UpdateInformation fills the grid and stores each record's SURBL_ID in
 * the row Tag. Later database writes find the record again by seeking that id on the TAG_PK index.
 * The shared Loading flag blocks re-entrant button actions and turns off name validation while
 * rows are loaded. Hidden toolbar and menu bars hold items that the host copies or that pop up at
 * the cursor, and most handlers show failures in an frmException dialog instead of rethrowing
 * them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Xceed.Utils.Collections;
using Xceed.Grid;
using Xceed.Grid.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.SmartUI.Controls.MenuBar;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region ucSURBLTasklist

	/// <summary>
	/// Summary description for ucSURBLTasklist.
	/// </summary>
	public class ucSURBLTasklist : ucBaseTasklist
	{
		#region Declarations
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Never shown itself; UpdateToolbar copies its tools, in order, onto the toolbar the host
		/// passes in.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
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
		/// <summary>
		/// Hidden bar that ShowItemContextMenu moves under the cursor so its popup item can drop
		/// down the per-row menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		/// <summary>
		/// Hidden bar whose single item holds the folder-level menu entries that UpdateContextMenu
		/// copies into the host's context menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		/// <summary>
		/// Hidden column holding the row's enabled state as a bool; the visible IMAGE column
		/// mirrors it as an image index.
		/// </summary>
		private Xceed.Grid.Column colEnable;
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
		private Xceed.Editors.WinButton btnOrdering;
		private Xceed.Editors.WinButton btnDel;
		private System.Windows.Forms.Panel panel3;
		private Xceed.Editors.WinButton btnProperties;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.ImageList imagelistItems;
		/// <summary>
		/// Index 0 is used for the Enable menu entry and index 1 for Disable when
		/// ShowItemContextMenu labels the toggle.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistEnable;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep3;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemEnable;
		#endregion

		#region Constructor & Destructor
		/// <summary>
		/// Constructor
		/// </summary>
		public ucSURBLTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler) 
		{
			try		
			{
				// The designer controls must exist before any of the text, font or viewer
				// assignments below run.
				InitializeComponent();
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);				

				// Replaces the designer's bold Tahoma font on the Edit entry with the control's
				// own font, read after UpdateFont has adjusted it.
				contextMenuItemProperties.Font = new Font(this.Font.Name, this.Font.Size, this.Font.Style);

				// Restores a stored size for this control; Dispose saves it again with
				// SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				StatusBarEvent  = StatusbarEventHandler;

				lblCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SURBL_LBLCAPTION");
				lblDesc.Text	= ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SURBL_LBLDESC");
				// The IMAGE cell holds an int index into imagelistItems, so UpdateInformation
				// writes 0 for an enabled record and 1 for a disabled one.
				colImage.CellViewer				= new Xceed.Grid.ImageViewer(imagelistItems);
				colName.Title				    = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SURBL_COLNAME");
				colDesc.Title				    = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SURBL_COLDESC");

				contextMenuNewItem.Text			= ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SURBL_MENU_NEWITEM");
				contextMenuFolderProperties.Text= ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				contextMenuItemProperties.Text	= ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				contextMenuItemRename.Text		= ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				contextMenuItemEnable.Text		= ResourceUtils.GetString("ALLFORMS_MENU_ENABLE");
				contextMenuItemDelete.Text		= ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				contextMenuItemRefresh.Text		= ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				toolNewItem.ToolTipText			= ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SURBL_TOOLTIP_NEWITEM");
				toolFolderProperties.ToolTipText= ResourceUtils.GetString("ALLFORMS_TOOLTIP_FOLDERPROPERTIES");
				toolRefresh.ToolTipText			= ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");

				btnNew.Text						= ResourceUtils.GetString("BTN_NEW");
				btnDel.Text						= ResourceUtils.GetString("BTN_DELETE");
				btnProperties.Text				= ResourceUtils.GetString("BTN_EDIT");
				btnOrdering.Text				= ResourceUtils.GetString("BTN_ORDER");
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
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
					// The size is saved before the components are disposed, while the control
					// still has its final size.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose( disposing );
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion
			
		#region Clear
		/// <summary>
		/// Empties all the controls
		/// </summary>
		public override void ClearInformation()
		{
			try		
			{
				gridItems.DataRows.Clear();
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion
			
		#region Update Security
		/// <summary>
		/// Updates buttons for the security
		/// </summary>
		public override void UpdateSecurity() 
		{
			try		
			{
				// Rights is cached here and is read later by the button, menu and selection
				// handlers. It must be refreshed before those handlers run, or they will see stale
				// permissions.
				Rights							= Folder.GetFolderRights();
				
				btnNew.Enabled					= Rights.Create;
				// Delete and Edit also need a selected row, so gridItems_SelectedRowsChanged
				// recomputes these two flags whenever the selection changes.
				btnDel.Enabled					= gridItems.SelectedRows.Count>0 && Rights.Delete;
				btnProperties.Enabled			= gridItems.SelectedRows.Count>0 && Rights.Edit;
				btnOrdering.Enabled				= Rights.Edit;

				toolNewItem.Visible				= Rights.Create;
				toolSep1.Visible				= Rights.Create;
				toolFolderProperties.Visible	= Rights.Owner;
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion Update Security

		#region Toolbar
		/// <summary>
		/// Creates toolbar
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try		
			{
				// The tools keep their Click handlers in this control, so clicks on the host
				// toolbar still land here.
				for(int i=0; i<smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}

			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion
		
		#region ContextMenu
		/// <summary>
		/// Creates context menu
		/// </summary>
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try		
			{
				// The host menu is cleared first so that calling this again does not stack
				// duplicate entries.
				contextMenu.Items.Clear();

				for(int i=0; i<contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Shows/Hides context menu items depending on rights(creator, owner)
		/// </summary>
		public override void PoppingContextMenu()
		{
			try		
			{
				try		
				{
					//set visibility for context-menu-items					
					contextMenuNewItem.Visible			= Rights.Create;
					// The separator is shown only when there are entries on both sides of it, that
					// is, New item and Folder properties.
					contextMenuSep1.Visible				= Rights.Create && Rights.Owner;
					contextMenuFolderProperties.Visible = Rights.Owner;
				}
				catch (Exception ex )
				{
					frmException frm = new frmException(ex, Folder.Component);
					frm.ShowDialog();
				}
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion		
			
		#region Update Information
		/// <summary>
		/// Updates whole formview with the information.
		/// </summary>
		public override void UpdateInformation()
		{
			try		
			{
				// Loading stays true for the whole load so that DataCellName_LeavingEdit skips
				// validation and the buttons ignore clicks until loading ends.
				Loading = true;				
				DummyCtr1=0;

				// The current selection is saved here and restored by RestoreGridSelection after
				// the rows are rebuilt.
				SaveAndClearGridSelection(gridItems);

				CodeBase.Data4 Items = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_SURBL");
				// If the table cannot be opened, show the CodeBase error and return.
				if (Folder.Component.Computer.Codebase.errorCode!=0) {Loading = false; frmDataError frmDataErr = new frmDataError(Folder.Component.Computer.Codebase); frmDataErr.ShowDialog(); frmDataErr.Dispose(); return;}

				CodeBase.Field4 TAG_PK		= new CodeBase.Field4(Items, "SURBL_ID");
				CodeBase.Field4 ENABLE		= new CodeBase.Field4(Items, "ENABLE");
				CodeBase.Field4 NAME		= new CodeBase.Field4(Items, "NAME");
				CodeBase.Field4 COL_DESC	= new CodeBase.Field4(Items, "DESC");
				// Walks the table in its current order. Records flagged as deleted are skipped but
				// still counted toward progress.
				Items.top();
				while(Items.eof() == 0)
				{				
					if (Items.deleted() == 0)
					{
						DataRow dr = gridItems.DataRows.AddNew();					
						// Maps ENABLE to the image index: ENABLE 1 gives image 0, and any other
						// value gives image 1.
						dr.Cells["IMAGE"].Value				= ENABLE.getInt()==1?0:1;
						dr.Cells["NAME"].Value				= NAME.str();						
						dr.Cells["DESC"].Value				= COL_DESC.str();	
						dr.Cells["ENABLE"].Value			= ENABLE.getInt()==1?true:false;	
						// The primary key kept in Tag is what the rename, toggle, delete and
						// properties actions use to find the record again.
						dr.Tag								= TAG_PK.getInt();
						dr.Visible							= false;
						dr.EndEdit();
					}

					// DummyCtr1 counts every record, deleted ones included, against recCount. For
					// example, the third of four records reports GetPercentage(3, 4).
					UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), "", MiscUtils.GetPercentage(++DummyCtr1, Convert.ToInt32(Items.recCount())));
					Items.skip(1);
				}
				// The table is closed only on the normal path; an exception inside the loop goes
				// to the catch, which resets Loading.
				Items.close();
				
				RestoreGridSelection(gridItems);
				
				// Clears the progress text and shows the number of rows now in the grid.
				UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT",gridItems.DataRows.Count.ToString()), 0);

				Loading = false;
			}
			catch (Exception ex )
			{
				Loading = false;
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}			
		#endregion Update Information

		#region NameAlreadyExists
		/// <summary>
		/// Compares names case-insensitively by upper-casing both sides and skips ExcludeRow, so a
		/// row does not match itself. Returns false when an exception is caught.
		/// </summary>
		private bool NameExistsInGrid(string Name, DataRow ExcludeRow)
		{
			try		
			{
				foreach (DataRow row in gridItems.DataRows) 
				{
					if(!(row.Equals(ExcludeRow)))
					{
						if(row.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper())) return true;
					}
				}
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
			return false;
		}
		#endregion NameAlreadyExists

		#region ShowItemContextMenu
		/// <summary>
		/// pt arrives relative to the sender. Each branch converts it to screen coordinates and
		/// then to this control's client coordinates, where the hidden menu bar is placed.
		/// </summary>
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try		
			{
				// A right-click or menu key on a cell first selects that cell's row and makes it
				// current, so the menu acts on the row under the cursor.
				if(sender is DataCell)
				{
					DataCell objDC = (DataCell)sender;
					gridItems.SelectedRows.Clear();
					gridItems.SelectedRows.Add(objDC.ParentRow);
					gridItems.CurrentRow = objDC.ParentRow;
					pt = objDC.PointToScreen(pt);
					pt = base.PointToClient(pt);
				}
				else
				{
					pt = gridItems.PointToScreen(pt);
					pt = base.PointToClient(pt);
				}
			
				//set visibility for context-menu-items					
				contextMenuItemProperties.Visible	= gridItems.SelectedRows.Count>0 && Rights.Edit;
				contextMenuItemSep1.Visible			= gridItems.SelectedRows.Count>0 && Rights.Edit;
				contextMenuItemRename.Visible		= gridItems.SelectedRows.Count>0 && Rights.Edit;
				contextMenuItemSep2.Visible			= gridItems.SelectedRows.Count>0 && Rights.Delete;
				contextMenuItemEnable.Visible		= gridItems.SelectedRows.Count>0 && Rights.Edit;
				contextMenuItemDelete.Visible		= gridItems.SelectedRows.Count>0 && Rights.Delete;
				// The trailing separator is shown only if at least one entry above it can appear.
				contextMenuItemSep3.Visible			= gridItems.SelectedRows.Count>0 && (Rights.Edit || Rights.Delete);

				if(gridItems.SelectedRows.Count>0)
				{
					// The toggle is labelled for the action it will take. An enabled row offers
					// Disable with image 1, and a disabled row offers Enable with image 0.
					if ((bool)((gridItems.SelectedRows[0] as DataRow).Cells["ENABLE"].Value))
					{
						contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_DISABLE");
						contextMenuItemEnable.Image = imagelistEnable.Images[1];
					}
					else 
					{
						contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_ENABLE");
						contextMenuItemEnable.Image = imagelistEnable.Images[0];
					}				
				}

				// The bar is parented, undocked and shrunk to zero size so that it stays invisible
				// and only the dropdown opened below shows.
				contextMenuBarItems.Parent	= this;
				contextMenuBarItems.Dock	= DockStyle.None;
				contextMenuBarItems.Left	= 0;
				contextMenuBarItems.Top		= 0;
				contextMenuBarItems.Width	= 0;
				contextMenuBarItems.Height	= 0;

				contextMenuItemParent.FitHeightToLayout	= false;
				contextMenuItemParent.FitWidthToLayout	= false;
				contextMenuItemParent.Visible			= false;

				// Moving the zero-sized bar to the converted point makes the dropdown open at the
				// cursor.
				contextMenuBarItems.Left	= pt.X;
				contextMenuBarItems.Top		= pt.Y;

				contextMenuItemParent.OpenDropDown();
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}
		#endregion ShowItemContextMenu

		#region ContextMenu - New Item
		private void contextMenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Reuses the button handler, so the Loading guard and the Create right apply to the
			// menu entry as well.
			btnNew_Click(sender, new System.EventArgs());		
		}			
		#endregion New Item

		#region ContextMenu - FolderProperties		
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{			
			try		
			{
				if(Rights.Owner==true)
				{
					// The caption and description are refreshed only when the folder properties
					// dialog returns true.
					if(Folder.FolderProperties(this.FindForm(), false, false)==true)
					{
						lblCaption.Text = Folder.Name;
						lblDesc.Text = Folder.Description;
					}
				}
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}			
		#endregion FolderProperties

		#region  ContextMenu - Properties
		/// <summary>
		/// Opens the properties of the selected item
		/// </summary>
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnProperties_Click(sender, new System.EventArgs());
		}						
		#endregion Properties

		#region ContextMenu - Rename
		/// <summary>
		/// Renames Selected Item
		/// </summary>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try		
			{
				if(Rights.Edit==true && gridItems.SelectedRows.Count>0)
				{
					// Cell navigation is turned on only for the length of the edit;
					// celldataRowTemplate1column11_EditLeft turns it off again.
					gridItems.AllowCellNavigation = true;
					DataRow dr = gridItems.SelectedRows[0] as DataRow;
					// Only the NAME cell of the selected row is made writable before the edit
					// starts. DataCellName_LeavingEdit validates and saves the new name.
					dr.Cells["NAME"].ReadOnly = false;
					dr.Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}			
		#endregion Rename

		#region ContextMenu - Enable - Disable (Visibility)
		private void contextMenuItemEnable_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{			
			// Flips the record's ENABLE field in the database and then mirrors the change in the
			// grid.
			if(gridItems.SelectedRows.Count>0 && Rights.Edit)
			{
				// ID is the SURBL_ID that UpdateInformation stored in the row Tag.
				bool enable					= (bool)((gridItems.SelectedRows[0] as DataRow).Cells["ENABLE"].Value);
				int ID						= Convert.ToInt32((gridItems.SelectedRows[0] as DataRow).Tag);							

				CodeBase.Data4 Items		= new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_SURBL");
				CodeBase.Field4 ENABLE		= new CodeBase.Field4(Items, "ENABLE");
				CodeBase.Tag4 TAG			= new CodeBase.Tag4(Items, "TAG_PK");

				Items.select(TAG);
				// A seek result of 0 means the key was found. If it is not found, neither the
				// table nor the grid is changed.
				if(Items.seek(ID)==0)
				{
					Items.lockAll();
					
					// Writes the opposite of the current state. For example, an enabled row (true)
					// stores 0, its ENABLE cell becomes false and IMAGE moves from 0 to 1.
					ENABLE.assignInt(enable?0:1);					

					Items.unlock();

					(gridItems.SelectedRows[0] as DataRow).Cells["ENABLE"].Value= !enable;
					// Swaps the image index between 0 and 1 so the icon matches the new ENABLE
					// value.
					if(Convert.ToInt32((gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value)==0)
					{
						(gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value = 1;
					}
					else
					{
						(gridItems.SelectedRows[0] as DataRow).Cells["IMAGE"].Value = 0;
					}
				}
				Items.close();
			}
		}
		#endregion	

		#region ContextMenu - Delete
		/// <summary>
		/// Deletes Selected Item
		/// </summary>
		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{		
			btnDel_Click(sender, new System.EventArgs());		
		}	

		#endregion Delete

		#region ContextMenu - Refresh
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try		
			{
				// Rebuilds the grid from the table through the same path used for the first load.
				UpdateInformation();
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}			
		#endregion Refresh

		#region SelectRowChanged
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try		
			{
				// Only these two buttons depend on the selection; New and Order depend on rights
				// alone.
				btnDel.Enabled = (gridItems.SelectedRows.Count>0 && Rights.Delete);
				btnProperties.Enabled = (gridItems.SelectedRows.Count>0 && Rights.Edit);
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion SelectRowChanged

		#region KeyEvents
		#region KeyUP
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try		
			{
				// Only the Apps (menu) key opens the menu. The grid's top-left position is passed
				// as the point, and ShowItemContextMenu converts it relative to the sender.
				if (e.KeyCode != Keys.Apps) return; 
				ShowItemContextMenu(sender, new Point(gridItems.Left, gridItems.Top));		 
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}
		#endregion KeyUP

		#region MouseUP
		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try		
			{
				// Only a right-button release opens the menu; e.X and e.Y are relative to the
				// sender, whether that is the grid or a data cell.
				if (e.Button != MouseButtons.Right) return;	
				ShowItemContextMenu(sender, new Point(e.X, e.Y));	
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}
						
		#endregion MouseUP
		#endregion KeyEvents

		#region MISC Grid
		#region DataCellName
		/// <summary>
		/// Runs when an edit of a NAME cell ends. Each rejection sets e.Cancel and returns before
		/// the database is touched.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{			
			try		
			{
				// Edits that fire while Loading is set are neither validated nor saved.
				if(!Loading)
				{
					DataCell dc = (DataCell)sender;

					// Both operands are typed object, so this check compares references and not
					// string contents.
					if (e.NewValue == dc.Value)
					{
						e.Cancel = true;
						return;
					}

					// Rejects a name that is empty or only whitespace.
					if(e.NewValue.ToString().Trim().Length==0)
					{
						MessageBox.Show(
							this.FindForm(), 
							ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SURBL_RENAME_ITEM_NAME_NONAMESPECIFIED"), 
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}

					// The limit is checked on the untrimmed text, so surrounding spaces count
					// toward the 100 characters.
					if(e.NewValue.ToString().Length>100)
					{
						MessageBox.Show(
							this.FindForm(), 
							ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SURBL_RENAME_ITEM_NAME_TOOLONG"), 
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}

					foreach (DataRow row in gridItems.DataRows) 
					{
						// Skips the cell being edited by comparing each row's NAME cell to the
						// sender, then compares the other names case-insensitively.
						if(!(row.Cells["NAME"]).Equals(sender))
						{
							if(row.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
							{
								MessageBox.Show(
									this.FindForm(), 
									ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SURBL_RENAME_ITEM_NAME_EXISTS",e.NewValue.ToString()), 
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Error);
								e.Cancel = true;
								return;
							}
						}
					}

					CodeBase.Data4 Items		= new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_SURBL");
					// If the table cannot be opened, the CodeBase error is shown and the edit is
					// not cancelled.
					if (Folder.Component.Computer.Codebase.errorCode!=0) {frmDataError frmDataErr = new frmDataError(Folder.Component.Computer.Codebase); frmDataErr.ShowDialog(); frmDataErr.Dispose(); return;}

					CodeBase.Field4 COL_NAME	= new CodeBase.Field4(Items, "NAME");
				
					Items.select("TAG_PK");
					// Finds the record by the id in the row Tag, cast to double for the seek.
					if(Items.seek((double)Convert.ToInt32(dc.ParentRow.Tag))==0)
					{
						Items.lockAll();
						// The record is locked only for the length of the single field write.
						COL_NAME.assignUnicode(e.NewValue.ToString());
						Items.unlock();
					}
					else
					{
						// The message uses the cell's current, unchanged value, because the new
						// name has not been committed to the cell.
						MessageBox.Show(
							this.FindForm(), 
							ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND",dc.ParentRow.Cells["NAME"].Value.ToString()), 
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}
					Items.close();
				}
			}		
			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion DataCellName

		#region DataCellName EditLeft
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			// Turns cell navigation back off once the rename edit has ended, matching the default
			// set in InitializeComponent.
			gridItems.AllowCellNavigation = false;
		}
		#endregion DataCellName EditLeft

		#region MISC
		#region KeyPress(manual search)
		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The search helper is created on the first key press and reused afterwards, so typed
			// characters can build on earlier ones.
			if(gridSearch==null)	gridSearch = new GridSearch(gridItems, "NAME");
			gridSearch.DoSearch(e.KeyChar);
		}
		#endregion KeyPress(manual search)
		#endregion MISC

		#endregion MISC

		#region ButtonClick

		#region New Button
		/// <summary>
		/// Creates a new SURBL item through the wizard and reloads the list if the wizard finishes.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try		
			{
				// Ignores the click while a load or another dialog action is running; Loading is
				// cleared on every path out of the try block.
				if(Loading)	return;
				Loading = true;

				if(Rights.Create==true)
				{
					BaseUCWizard ucWiz = null;

					// The registry setting keyed by the component's file name plus "_SURBL"
					// decides whether the wizard starts at step 1 or at the step 0 page.
					if(RegUtils.SkipWelcomStepInWizard(Folder.Component.ComponentDescriptor.Filename + "_SURBL"))
					{
						ucWiz = new ucStep1_SURBL();
					}
					else
					{
						ucWiz = new ucStep0_SURBL();
					}

					// A true result means the wizard finished, so the grid is reloaded to show the
					// new record.
					if(Folder.NewItemWizard(
						ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_CAPTION"),
						"", 
						ucWiz,
						"",
						false)==true)
					{
						UpdateInformation();
					}							
				}
				Loading = false;
			}
			catch (Exception ex )
			{
				Loading = false;
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion New Button		

		#region Delete Button
		/// <summary>
		/// Deletes the selected SURBL item
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try		
			{
				if(gridItems.SelectedRows.Count>0 && Rights.Delete)
				{
					DataRow dr = gridItems.SelectedRows[0] as DataRow;
					
					// The record is removed only after the user confirms with Yes.
					if(MessageBox.Show(
						this.FindForm(), 
						ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SURBL_DELETE_CONFIRM",dr.Cells["NAME"].Value.ToString()), 
						ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), 
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Rows with this key are removed from PP4_SURBL and PP4_SURBL_RETURNS
						// before the grid row is dropped.
						DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_SURBL", "TAG_PK", Convert.ToInt32(dr.Tag));
						DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_SURBL_RETURNS", "TAG_PK", Convert.ToInt32(dr.Tag));
	
						dr.Remove();
						// The item count is refreshed from the grid without reloading the table.
						UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT",gridItems.DataRows.Count.ToString()), 0);
					}
				}
			}
			catch (Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion Delete Button

		#region Properties Button
		/// <summary>
		/// Also wired to double-clicks on the IMAGE, NAME and DESC cells, so a double-click opens
		/// the selected item's properties.
		/// </summary>
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try		
			{				
				if(Loading)	return;
				Loading = true;

				if(gridItems.SelectedRows.Count>0 && Rights.Edit)
				{
					DataRow dr = gridItems.SelectedRows[0] as DataRow;

					// Nothing happens when the component descriptor returns no property pages for
					// "SURBL".
					Control[] ctrs = Folder.Component.ComponentDescriptor.GetItemPropertyPages("SURBL");

					if (ctrs != null)
					{						
						// The record id is passed as the Tag text. A true result reloads the grid
						// so that edited names and states are shown.
						if (Folder.ItemProperties(this.FindForm(),
							ctrs, 
							dr.Tag.ToString(), 
							ResourceUtils.GetString("PP4_ANTISPAM_SURBL_PROPERTIES_CAPTION",dr.Cells["NAME"].Value.ToString()), 
							ResourceUtils.GetString("PP4_ANTISPAM_SURBL_PROPERTIES_LBLTITLE"),
							ResourceUtils.GetString("PP4_ANTISPAM_SURBL_PROPERTIES_LBLTITLEDESC"),
							"",
							"",
							false)) 
						{
							UpdateInformation();
						}

						// Brings the hosting form back to the front after the properties dialog
						// closes.
						this.FindForm().BringToFront();
					}
				}
				Loading = false;
			}
			catch (Exception ex )
			{
				Loading = false;
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion Properties Button

		#region Ordering Button
		private void btnOrdering_Click(object sender, System.EventArgs e)
		{
			try		
			{
				// The rights check comes before the Loading guard, so a refused click leaves
				// Loading unchanged.
				if(!Rights.Edit) return;

				if(Loading)	return;
				Loading = true;

				frmSURBLOrder frm = new frmSURBLOrder(Folder);
				// Shown modally over the hosting form and disposed as soon as it closes.
				frm.ShowDialog(this.FindForm());
				frm.Dispose();
				Loading = false;
			}
			catch (Exception ex )
			{
				Loading = false;
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion

		#endregion

		#region MenuClick
		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
		}
		#endregion MenuClick
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucSURBLTasklist));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colEnable = new Xceed.Grid.Column();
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
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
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
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new object[] {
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
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.Columns.Add(this.colEnable);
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
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Standard;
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
			// colEnable
			// 
			this.colEnable.SortDirection = Xceed.Grid.SortDirection.None;
			this.colEnable.Visible = false;
			this.colEnable.VisibleIndex = 3;
			this.colEnable.Initialize("ENABLE", typeof(bool));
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
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular);
			this.contextMenuBarItems.Items.AddRange(new object[] {
																	 this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBarItems.TabIndex = 61;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.VS2003;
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
																	   this.contextMenuItemDelete,
																	   this.contextMenuItemSep3,
																	   this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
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
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular);
			this.contextMenuBar.Items.AddRange(new object[] {
																this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBar.TabIndex = 62;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.VS2003;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new object[] {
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
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SingleRaised;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(5, 5);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(622, 259);
			this.winPanel1.TabIndex = 63;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Standard;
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
			// checkBoxEditor1.TemplateControl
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
			this.panel2.TabIndex = 78;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(640, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 358);
			this.panelRight.TabIndex = 77;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 114);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 358);
			this.panelLeft2.TabIndex = 76;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblDesc);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.DockPadding.All = 5;
			this.panel1.Location = new System.Drawing.Point(8, 114);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(632, 52);
			this.panel1.TabIndex = 105;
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
			this.winPanel2.TabIndex = 106;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Standard;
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
			this.panelButtons.TabIndex = 103;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Standard;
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
			// ucSURBLTasklist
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
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular);
			this.Name = "ucSURBLTasklist";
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
		#endregion Designer generated code
	}
	#endregion ucSURBLTasklist
}
