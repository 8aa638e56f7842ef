/*
 * A user control shows a folder's items in a grid, with search tabs, a paging panel, action
 * buttons, a toolbar and a context menu. The constructor localizes every caption. The host then
 * calls UpdateSecurity, which reads the folder rights into Rights, sorts the grid and reads the
 * paging settings. Later handlers, such as the selection change and context-menu popup, reuse the
 * Rights value that UpdateSecurity last stored. UpdateToolbar and UpdateContextMenu copy this
 * control's own toolbar and menu items into the ones the host supplies. Most methods catch their
 * own exceptions and show them in an frmException dialog instead of letting them propagate.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using Xceed.Grid;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : ucBaseTaskpad
	{
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelBottom;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Takes the host's status-bar handler; any failure during setup is shown in a dialog
		/// rather than thrown, so the caller still receives a control that may be only partly
		/// localized.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			try
			{
				InitializeComponent();

				// Runs after InitializeComponent because the font update and saved-size restore
				// both act on controls that must already exist.
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// Stores the handler in the base-class StatusBarEvent member so the shared taskpad
				// code can report status through it.
				StatusBarEvent = StatusbarEventHandler;

				lblCaption.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_LBLCAPTION");
				tabSimple.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_GROUPSIMPLESEARCH");
				tabAdvanced.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_GROUPADVANCEDSEARCH");
				btnSearch.Text = ResourceUtils.GetString("BTN_FIND");

				// Makes colImage cells draw their images from imagelistItems instead of showing
				// raw values.
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);

				this.colFolder.Title = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_COLFOLDER");
				this.colDateSent.Title = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_COLDATESENT");
				this.colSender.Title = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_COLSENDER");
				this.colRecipients.Title = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_COLRECIPIENT");
				this.colSubject.Title = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_COLSUBJECT");
				this.colSize.Title = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_COLSIZE");
				this.colRules.Title = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_COLRULESTRIGGERED");
				this.colAtatchments.Title = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_COLATTACHMENTNAMES");
				this.colInformation.Title = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_COLADDITIONALINFO");

				contextMenuNewItem.Text = ResourceUtils.GetString("ALLFORMS_MENU_NEWFOLDER");
				contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				contextMenuDeleteFolder.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETEFOLDER");
				contextMenuItemView.Text = ResourceUtils.GetString("ALLFORMS_MENU_VIEWMESSAGE");
				contextMenuItemDeliverNew.Text = ResourceUtils.GetString("ALLFORMS_MENU_MSG_DELIVER");
				contextMenuItemDeliverToOtherNew.Text = ResourceUtils.GetString("ALLFORMS_MENU_MSG_DELIVERTOOTHER");
				contextMenuItemDeleterNew.Text = ResourceUtils.GetString("ALLFORMS_MENU_MSG_DELETE");
				contextMenuItemMoveNew.Text = ResourceUtils.GetString("ALLFORMS_MENU_MSG_MOVE");
				contextMenuItemDetails.Text = ResourceUtils.GetString("ALLFORMS_MENU_DETAILS");
				contextMenuItemExport.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_EXPORT_SELECTED");
				contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				btnView.Text = ResourceUtils.GetString("BTN_VIEW");
				btnDeliver.Text = ResourceUtils.GetString("BTN_DELIVER");
				btnDelete.Text = ResourceUtils.GetString("BTN_DELETE");
				btnMove.Text = ResourceUtils.GetString("BTN_MOVE");

				toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");


				// Leaves no search tab selected here; UpdateSecurity selects tabSimple once the
				// folder rights and paging settings are known.
				this.tsSearch.SelectedItem = null;
				// The page label starts empty and shows nothing until it is set elsewhere.
				this.lblPage.Text = "";
			}
			catch (Exception ex)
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
					// Saves the control size only on an explicit dispose, pairing with the
					// LoadControlSize call in the constructor so the next instance reopens at the
					// same size.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				// Unlike the constructor's handler, this one passes Folder.Component to the dialog
				// as context.
				frmException frm = new frmException(ex, Folder.Component);	
				frm.ShowDialog();
			}
	
		}

		private System.Windows.Forms.Panel panelRight;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private System.Windows.Forms.ImageList imagelistItems;
		/// <summary>
		/// Holds the item rows; the count of selected rows, together with Rights, decides which
		/// action buttons are enabled.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuDeleteFolder;

		private Xceed.Grid.Column colDateSent;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colSender;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colRecipients;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colSubject;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.Column colSize;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.Column colInformation;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDetails;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Grid.Viewers.DateViewer dateViewer1;
		private Xceed.Grid.Editors.DateEditor dateEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Grid.Viewers.NumericViewer numericViewer3;
		private Xceed.Grid.Editors.NumericEditor numericEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor5;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboPageLength;
		private Xceed.Grid.Viewers.NumericViewer numericViewer4;
		private Xceed.Grid.Editors.NumericEditor numericEditor4;
		private Xceed.Grid.Viewers.DateViewer dateViewer2;
		private Xceed.Grid.Editors.DateEditor dateEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor6;
		private Xceed.Grid.Editors.TextEditor textEditor7;
		private Xceed.Grid.Editors.TextEditor textEditor8;
		private Xceed.Grid.Viewers.NumericViewer numericViewer5;
		private Xceed.Grid.Editors.NumericEditor numericEditor5;
		private Xceed.Grid.Editors.TextEditor textEditor9;
		private Xceed.Editors.WinPanel panelButtons;
		private System.Windows.Forms.Panel panel3;
		private Xceed.Editors.WinButton btnMove;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnDeliver;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private Xceed.Grid.Column colFolder;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
		private Xceed.Grid.DataCell celldataRowTemplate1column17;
		private Xceed.Editors.WinButton btnDelete;
		private Xceed.Editors.WinButton btnView;
		private Xceed.SmartUI.Controls.TabStrip.SmartTabStrip tsSearch;
		private Xceed.SmartUI.Controls.TabStrip.Tab tabSimple;
		private Xceed.SmartUI.Controls.TabStrip.Tab tabAdvanced;
		private Xceed.Grid.Column colRules;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column18;
		private Xceed.Grid.DataCell celldataRowTemplate1column18;
		private Xceed.Grid.Column colAtatchments;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column19;
		private Xceed.Grid.DataCell celldataRowTemplate1column19;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemView;
		private Xceed.Grid.Column colFolderID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column110;
		private Xceed.Grid.DataCell celldataRowTemplate1column110;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemExport;
		private System.Windows.Forms.Panel panel9;
		private Xceed.Editors.WinPanel panelPagingButtons;
		private Xceed.Editors.WinPanel panelPagingPageNo;
		private Xceed.Editors.WinButton btnNextPage;
		private Xceed.Editors.WinButton btnPrevPage;
		private Xceed.Editors.WinButton btnFirstPage;
		private Xceed.Editors.WinButton btnLastPage;
		private Xceed.Editors.WinButton btnSearch;
		private Xceed.Editors.WinPanel panelGrid;
		private Xceed.Editors.WinPanel panelClient;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemNewSep1;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemNewSep5;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDeliverNew;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemNewSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDeliverToOtherNew;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDeleterNew;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemNewSep3;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemMoveNew;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemNewSep4;
		private System.Windows.Forms.Panel panelSearchEx3;
		private System.Windows.Forms.Panel panelSearchButtonEx3;
		private System.Windows.Forms.Panel panelSearchClientEx3;
		/// <summary>
		/// Made visible only when EnablePaging is true, as decided in UpdateSecurity.
		/// </summary>
		private Xceed.Editors.WinPanel panelPageSelectEx;
		private System.Windows.Forms.Label lblPage;
		private System.Windows.Forms.Splitter splitter1;

		/// <summary>
		/// Does nothing for this taskpad; the override only satisfies the base class.
		/// </summary>
		public override void ClearInformation()
		{
		}

		public override void UpdateSecurity()
		{
			try
			{
				// Caches the folder's rights in Rights; PoppingContextMenu and the selection
				// handler read this cached value rather than querying the folder again.
				Rights = Folder.GetFolderRights();

				// The same rule appears in gridItems_SelectedRowsChanged: each button needs at
				// least one selected row plus a specific right. View and Move need Edit, Deliver
				// needs Create, and Delete needs Delete. With zero rows selected, all four are
				// disabled whatever the rights.
				this.btnView.Enabled = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);
				this.btnDeliver.Enabled = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Create);
				this.btnDelete.Enabled = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete);
				this.btnMove.Enabled = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);

				// Folder-level tools appear only for the folder owner; the context menu applies
				// the same owner rule in PoppingContextMenu.
				toolNewItem.Visible = this.Rights.Owner;
				toolFolderProperties.Visible = this.Rights.Owner;

				// Clears the sorted columns first so that repeated calls do not stack extra sort
				// keys; false then sorts by colDateSent descending, newest first.
				this.gridItems.SortedColumns.Clear();
				this.gridItems.SortedColumns.Add(colDateSent, false);

				// Paging is on only when the system parameter reads 0, with 0 passed as the
				// default. For example, a stored value of 1 makes EnablePaging false and hides
				// panelPageSelectEx.
				this.EnablePaging = (QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MONITORING_NO_PAGING", 0) == 0);
				// Builds the paging state from the page-size parameter, passing 100 as its default
				// value.
				this.PagingInformation = new PP_PagingInformation(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MONITORING_PAGE_SIZE", 100));

				this.panelPageSelectEx.Visible = this.EnablePaging;

				// Selecting the simple tab here, rather than in the constructor, happens only
				// after the rights and paging settings are in place.
				tsSearch.SelectedItem =  tabSimple;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);	
				frm.ShowDialog();
			}
		}

		public override void Leaving()
		{
			try
			{
				// Sets the base-class LeftControl flag when the host navigates away from this
				// taskpad.
				LeftControl = true;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);	
				frm.ShowDialog();
			}
		}

		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				// Appends each local tool to the host toolbar without clearing it first, unlike
				// UpdateContextMenu, so the host must supply a toolbar in the state it wants.
				for (int i = 0; i < smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);	
				frm.ShowDialog();
			}
		}


		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				// Clears the host menu first, so the host menu ends up with only this taskpad's
				// entries, in the same order as in contextMenuParent.
				contextMenu.Items.Clear();
				for (int i = 0; i < contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);	
				frm.ShowDialog();
			}
		}

		public override void PoppingContextMenu()
		{
			try
			{
				try 
				{
					// Re-evaluated on every popup using the Rights cached by UpdateSecurity: only
					// the owner sees the new, properties and delete folder entries.
					contextMenuNewItem.Visible = this.Rights.Owner;
					contextMenuFolderProperties.Visible = this.Rights.Owner;
					contextMenuDeleteFolder.Visible = this.Rights.Owner;
				}
				catch (Exception ex)
				{
					frmException frm = new frmException(ex, Folder.Component);	
					frm.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);	
				frm.ShowDialog();
			}
		}

		public override void UpdateInformation()
		{
			try
			{
				// Replaces the localized caption that the constructor set with the folder's own
				// name and description.
				lblCaption.Text = Folder.Name;
				lblDesc.Text = Folder.Description;


			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);	
				frm.ShowDialog();
			}
		}

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				try
				{
					// Shows a wait cursor while the buttons are re-evaluated; the outer finally
					// restores the default cursor even when the inner handler has shown an error
					// dialog.
					this.Cursor = Cursors.WaitCursor;

					// Example: with two rows selected and Rights.Create false, Deliver is disabled
					// while View, Move and Delete follow Edit and Delete respectively.
					this.btnView.Enabled = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);
					this.btnDeliver.Enabled = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Create);
					this.btnDelete.Enabled = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete);
					this.btnMove.Enabled = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);
				}
				catch (Exception ex)
				{
					frmException frm = new frmException(ex, Folder.Component);	
					frm.ShowDialog();
				}

			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

		}

		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Requires Control to be the only modifier held, so Ctrl+Shift+A does not match
				// and does not select all rows.
				if (e.Modifiers == Keys.Control)
				{
					if (e.KeyCode == Keys.A)
					{
						// BeginInit and EndInit bracket the loop so the grid can batch the
						// selection changes. Only rows not already selected are added, so no row
						// is added twice.
						gridItems.BeginInit();
						foreach(Xceed.Grid.DataRow Row in gridItems.DataRows)
						{
							if(!(Row.IsSelected))
							{
								gridItems.SelectedRows.Add(Row);
							}
						}
						gridItems.EndInit();
						// Returns early so that a Ctrl+A press never falls through to the Apps-key
						// check below.
						return;
					}
				}

				// The Apps (menu) key opens the item menu at the grid's Left and Top position,
				// because a key press has no mouse point.
				if (e.KeyCode == Keys.Apps)
					this.ShowItemContextMenu(sender, new Point(this.gridItems.Left, this.gridItems.Top));
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);	
				frm.ShowDialog();
			}
		}

		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try 
			{
				// Only a right-button release opens the menu; e.X and e.Y are relative to the
				// control that raised the event.
				if (e.Button != MouseButtons.Right)
				{
					return;
				}
				this.ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);	
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Empty help handlers; clicking the help tool or menu items does nothing here.
		/// </summary>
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
		/// Compares names case-insensitively by upper-casing both sides, skipping ExcludeRow so
		/// that a row being renamed is not matched against itself. For example, "Inbox" against an
		/// existing "INBOX" returns true. A null ExcludeRow never equals a row, so every row is
		/// checked.
		/// </summary>
		private bool NameExistsInGrid(string Name, Xceed.Grid.DataRow ExcludeRow)
		{
			try
			{
				foreach (Xceed.Grid.DataRow Row in gridItems.DataRows)
				{
					// Reads the "NAME" cell of each row; an exception here, such as a missing cell
					// or a null value, shows the dialog and falls through to return false.
					if ((!Row.Equals(ExcludeRow)) && (Row.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper())))
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);	
				frm.ShowDialog();
			}

			// Reached either when no other row matches or after an error has been shown, so false
			// does not by itself prove the name is free.
			return false;
		}
	}
}
