/*
 * Shows one folder's messages in an Xceed grid, with a message detail pane, a toolbar and context
 * menus, as a tasklist control built on ucBaseTasklist. The constructor builds the designer
 * layout, restores the saved control size, stores the status bar handler and localizes the visible
 * text. The host then calls UpdateSecurity to load folder rights and paging settings,
 * UpdateToolbar and UpdateContextMenu to hand this control's tools and menu items to its own bars,
 * and PoppingContextMenu before a menu opens. Leaving and Dispose both save the control size.
 * Every method here catches its exceptions and shows them in an frmException dialog instead of
 * rethrowing.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using MSXML2;
	using ADODB;

	using Xceed.Editors; 
	using Xceed.Grid;
	using Xceed.Grid.Viewers; 
	using Xceed.Grid.Editors; 
	using Xceed.Utils; 
	using Xceed.SmartUI;
	using Xceed.SmartUI.Util;
	using Xceed.SmartUI.Controls.ToolBar;
	using Xceed.SmartUI.Controls.MenuBar;

	using QuariTo.PolicyPatrol.Email.Administration.Resources; 
	using QuariTo.PolicyPatrol.Email.Administration.Utils; 
	
	using PP4_RedoLib;

	public partial class ucDefTasklist : ucBaseTasklist
	{
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelBottom;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelRight;
		/// <summary>
		/// Holds the tools that UpdateToolbar passes to the host toolbar, so it acts as a source
		/// for the host rather than as a bar of its own.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		/// <summary>
		/// This tool and toolFolderProperties are shown only when the folder rights read in
		/// UpdateSecurity include Owner.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private System.Windows.Forms.ImageList imagelistItems;
		/// <summary>
		/// UpdateSecurity uses the number of selected rows here to enable the Deliver, Delete and
		/// Move buttons, and makes colDateSent its only sort column.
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
		/// <summary>
		/// The items under this menu are the ones UpdateContextMenu places into the host's context
		/// menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuDeleteFolder;
		private System.Windows.Forms.Panel panelDetails;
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
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblFromTitle;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblFrom;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblToTitle;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblTo;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblCcTitle;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblCc;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblDateSentTitle;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblDateSent;
		/// <summary>
		/// Holds the fixed header labels and also items tagged with an IRedoAttachment4;
		/// ClearInformation removes only the tagged items.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolBarMessage;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblSubjectTitle;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblSubject;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblAttachTitle;
		private System.Windows.Forms.Splitter splitter2;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
		private Xceed.Grid.Column colInformation;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		private Xceed.SmartUI.Controls.TabStrip.SmartTabStrip tsDetails;
		private System.Windows.Forms.Panel panelMessageDetails;
		private System.Windows.Forms.Panel panelDetailsLeft;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDetails;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPrint;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Editors.WinPanel winPanel1;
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
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.ImageList imageListToolbar;
		private System.Windows.Forms.ImageList imagelistTreeview;
		private System.Windows.Forms.ImageList imageListTabs;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboPageLength;
		private Xceed.Editors.WinButton btnFirstPage;
		private Xceed.Editors.WinButton btnPrevPage;
		private Xceed.Editors.WinButton btnNextPage;
		private Xceed.Editors.WinButton btnLastPage;
		/// <summary>
		/// Its visibility follows EnablePaging, which UpdateSecurity sets from a system parameter.
		/// </summary>
		private Xceed.Editors.WinPanel panelPagingButtons;
		private Xceed.Editors.WinPanel panelPagingPageNo;
		private System.Windows.Forms.TextBox textBox1;
		private Xceed.Editors.WinPanel winPanel3;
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
		private System.Windows.Forms.Splitter splitter1;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnDelete;
		private System.Windows.Forms.Panel panel3;
		private Xceed.Editors.WinButton btnMove;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnDeliver;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private Xceed.Grid.Column colFolderID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
		private Xceed.Grid.DataCell celldataRowTemplate1column17;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemExport;
		private System.Windows.Forms.LinkLabel linkSearch;
		private System.Windows.Forms.PictureBox picSearch;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDeliverNew;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDeleterNew;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDeliverToOtherNew;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemMoveNew;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItem3;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemNewSep1;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemNewSep2;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemNewSep3;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemNewSep4;
		private System.Windows.Forms.Label lblPage;
		private Xceed.Editors.WinPanel panelPageSelectParentEx;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemNewSep5;
		/// <summary>
		/// The constructor hides this submenu, so its Legitimate and Spam items are never reachable
		/// from the menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemBayesianParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemBayesianLegitimate;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemBayesianSpam;

		#region Windows Form Designer generated code

		private MSXML2.DOMDocument30 objASXSL = null;
		private MSXML2.DOMDocument30 objAVXSL = null;
		private MSXML2.DOMDocument30 objRuleXSL = null;
		private MSXML2.DOMDocument30 objMsgXSL = null;
		private MSXML2.DOMDocument30 objArcXSL = null;

		private Xceed.SmartUI.Controls.TabStrip.Tab LastSelectedTab = null;
		private bool WarningDisplayed = false;

		/// <summary>
		/// The handler passed in is stored in StatusBarEvent so the control can refresh the host's
		/// status bar.
		/// </summary>
		public ucDefTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			try
			{
				InitializeComponent();

				// Fonts are updated before the saved size is restored, so the restored layout
				// applies to controls that already use their final font.
				ResourceUtils.UpdateFont(this);

				// Loading stays raised only while the saved size is applied; the flag belongs to
				// the base class, which decides what it suppresses.
				Loading = true;
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				Loading = false;

				// This event hander handles the statusbar refresh functionality of this control
				StatusBarEvent = StatusbarEventHandler;
		
				// Localize the strings
				lblCaption.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLCAPTION") ;
				// The image column draws its cells from imagelistItems through an ImageViewer
				// instead of showing raw values.
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colDateSent.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLDATESENT");
				colSender.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLSENDER");
				colRecipients.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLRECIPIENT");
				colSubject.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLSUBJECT");
				colSize.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLSIZE");
				colInformation.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLADDITIONALINFO");
				lblFromTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLFROM");
				lblDateSentTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLDATESENT");
				lblToTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLTO");
				lblCcTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLCC");
				lblSubjectTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLSUBJECT");
				contextMenuNewItem.Text = ResourceUtils.GetString("ALLFORMS_MENU_NEWFOLDER");
				contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				contextMenuDeleteFolder.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETEFOLDER");
				contextMenuItemDeliverNew.Text = ResourceUtils.GetString("ALLFORMS_MENU_MSG_DELIVER");
				contextMenuItemDeliverToOtherNew.Text = ResourceUtils.GetString("ALLFORMS_MENU_MSG_DELIVERTOOTHER");
				contextMenuItemDeleterNew.Text = ResourceUtils.GetString("ALLFORMS_MENU_MSG_DELETE");
				contextMenuItemMoveNew.Text = ResourceUtils.GetString("ALLFORMS_MENU_MSG_MOVE");
				contextMenuItemDetails.Text = ResourceUtils.GetString("ALLFORMS_MENU_DETAILS");
				contextMenuItemExport.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_EXPORT_SELECTED");
				contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
				btnDeliver.Text = ResourceUtils.GetString("BTN_DELIVER");
				btnDelete.Text = ResourceUtils.GetString("BTN_DELETE");
				btnMove.Text = ResourceUtils.GetString("BTN_MOVE");
				linkSearch.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LINKSEARCH");
				// The page label starts empty rather than taking a localized string.
				lblPage.Text = "";

				toolNewItem.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_NEWFOLDER");
				toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_FOLDERPROPERTIES");
				toolRefresh.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");
				toolPrint.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_PRINT");

				contextMenuItemBayesianParent.Visible = false;
			}
			catch (Exception e)
			{
				// Construction failures are shown and swallowed, so the caller can still receive a
				// control that was only partly set up.
				frmException frmException = new frmException(e);
				frmException.ShowDialog(); 
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// The size is saved and components disposed only on an explicit dispose, while
				// base.Dispose runs in both cases.
				if (disposing)
				{
					// save the size of the control
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception e)
			{
				frmException frmException = new frmException(e, Folder.Component);
				frmException.ShowDialog(); 
			}
		}

		#endregion

		#region public functions

		public override void ClearInformation()
		{
			try
			{
				// Removing an item shifts later items down one place, so i is stepped back to test
				// the item that moved into slot i. With items [label, attA, attB], attA is removed
				// at i=1, attB moves to 1, i goes to 0 and then back to 1, and attB is removed
				// too.
				for (int i=0; i < toolBarMessage.Items.Count; i++)
				{
					if (toolBarMessage.Items[i].Tag is IRedoAttachment4)
					{
						toolBarMessage.Items.RemoveAt(i);
						i--;
					}
				}
			}
			catch (Exception e)
			{
				frmException frmException = new frmException(e, Folder.Component);
				frmException.ShowDialog(); 
			}
		}


		public override void UpdateSecurity()
		{
			try
			{
				// Loading is raised while buttons, sorting and paging are reset and lowered at the
				// end.
				this.Loading = true;

				// Rights are read again from the folder on each call; PoppingContextMenu relies on
				// the value stored here.
				Rights = Folder.GetFolderRights(); 
	
				// Each button needs both a selected row and its own right: Deliver needs Create,
				// Delete needs Delete and Move needs Edit. With no rows selected all three are
				// disabled whatever the rights are.
				btnDeliver.Enabled = (gridItems.SelectedRows.Count > 0 && Rights.Create); 
				btnDelete.Enabled = (gridItems.SelectedRows.Count > 0 && Rights.Delete); 
				btnMove.Enabled = (gridItems.SelectedRows.Count > 0 && Rights.Edit); 

				toolNewItem.Visible = Rights.Owner; 
				toolFolderProperties.Visible = Rights.Owner; 
					
				// Clearing the sort list first leaves colDateSent as the single sort key, with the
				// false argument giving its direction.
				gridItems.SortedColumns.Clear();
				gridItems.SortedColumns.Add(colDateSent, false); 

				// The result is compared with 0, so any nonzero value of SYS_MONITORING_NO_PAGING
				// turns paging off.
				this.EnablePaging = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MONITORING_NO_PAGING", 0) == 0;

				// A new paging object is built on every call, with the page size read from
				// SYS_MONITORING_PAGE_SIZE and 100 passed as the third argument; any earlier
				// paging state is replaced.
				this.PagingInformation = new PP_PagingInformation(DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MONITORING_PAGE_SIZE", 100)); 

				// The paging buttons are hidden whenever paging is disabled, so page navigation
				// can't be used against a paging object the grid isn't using.
				panelPagingButtons.Visible = this.EnablePaging; 

				this.Loading = false;
			}
			catch (Exception e)
			{
				frmException frmException = new frmException(e, Folder.Component);
				frmException.ShowDialog(); 
			}
		}

		/// <summary>
		/// Called when the user moves away from this control; the size is saved here as well as in
		/// Dispose.
		/// </summary>
		public override void Leaving()
		{
			try
			{
				// Save the size of this control.
				Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// The LeftControl flag is kept in the base class, which decides how it is used.
				LeftControl = true; 
			}
			catch (Exception e)
			{
				frmException frmException = new frmException(e, Folder.Component);
				frmException.ShowDialog(); 
			}
		}

		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				// Tools are added to the host toolbar without clearing it first, unlike
				// UpdateContextMenu, so a caller that reuses a toolbar has to empty it itself.
				for (int i=0; i < this.smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[i]); 
				}
			}
			catch (Exception e)
			{
				frmException frmException = new frmException(e, Folder.Component);
				frmException.ShowDialog(); 
			}
		}


		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				// The host menu is cleared first, so after this call it holds only this control's
				// items, in the order they have under contextMenuParent.
				contextMenu.Items.Clear(); 
				
				for (int i=0; i < contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]); 
				}

			}
			catch (Exception e)
			{
				frmException frmException = new frmException(e, Folder.Component);
				frmException.ShowDialog(); 
			}
		}

		/// <summary>
		/// The folder-level items depend on the Rights stored by UpdateSecurity, so that method has
		/// to run before the menu opens.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				try
				{
					// New folder, folder properties and delete folder are offered only to folder
					// owners; the message items keep their visibility.
					contextMenuNewItem.Visible = Rights.Owner; 
					contextMenuFolderProperties.Visible = Rights.Owner; 
					contextMenuDeleteFolder.Visible = Rights.Owner; 
				}
				catch (Exception e)
				{
					frmException frmException = new frmException(e, Folder.Component);
					frmException.ShowDialog(); 
				}
			}
			catch (Exception e)
			{
				// The outer handler only receives failures raised while the inner handler builds
				// or shows its own dialog.
				frmException frmException = new Utils.frmException(e, Folder.Component); 
				frmException.ShowDialog(); 
			}
		}

		#endregion
	}
}
