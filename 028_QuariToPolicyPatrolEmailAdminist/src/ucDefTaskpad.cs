/*
 * Builds a history taskpad control that shows messages in a grid with a filter row and a detail
 * grid, plus a toolbar and context menus that a host merges into its own. The constructor
 * localizes the control's texts and restores saved control sizes. After that, UpdateSecurity reads
 * the folder rights, empties the grid, resets the filter row and picks the stored "show last"
 * count. UpdateToolbar and UpdateContextMenu copy this control's items into the host's toolbar and
 * menu, and PoppingContextMenu uses the Rights that UpdateSecurity stored. Leaving stops the
 * refresh timer, and Dispose saves the layout. Every method catches its own exceptions and shows
 * them in an frmException dialog.
 */
#pragma warning disable 1591
namespace QuariTo.PolicyPatrol.Email.Administration.Components 
{
	using Resources;
	using System;
	using Utils;
	using Xceed.UI;
	using Xceed.Grid;
	using System.Data;
	/// <summary>
	/// Summary description for ucDefTaskpad.
	/// </summary>
	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad


	{
		/// <summary>
		/// Container for designer-created components; Dispose releases it only when disposing is
		/// true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colDateSent;
		private Xceed.Grid.Column colSender;
		private Xceed.Grid.Column colRecipients;
		private Xceed.Grid.Column colSubject;
		private Xceed.Grid.Column colSize;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.DetailGrid detailGridTemplate1;
		private Xceed.Grid.Column colRecipient;
		private Xceed.Grid.Column colDetailImage;
		private Xceed.Grid.DataRow dataRowTemplate2;
		private Xceed.Grid.DataCell celldataRowTemplate2column1;
		private Xceed.Grid.DataCell celldataRowTemplate2column11;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private System.Windows.Forms.Panel panelMessages;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle7;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle8;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Label lblShowLast;
		private System.Windows.Forms.Label lblShowLastMessages;
		private System.Windows.Forms.Panel panel2;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolBarMessage;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblDetailsCaption;
		private System.Windows.Forms.Splitter splitter2;
		private onlyconnect.HtmlEditor txtHTML;
		private Xceed.Grid.Column colAction;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPrint;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDetails;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell celldataRowTemplate2column12;
		private Xceed.Grid.Column colRecipientAction;
		private Xceed.SmartUI.Controls.TabStrip.SmartTabStrip tsDetails;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		/// <summary>
		/// Refresh timer for the taskpad; Leaving turns it off.
		/// </summary>
		private System.Windows.Forms.Timer refreshTimer;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool chkPasueAutoUpdate;
		private Xceed.Grid.ValueCell cellvalueRow1DATE_SENT;
		private Xceed.Grid.ValueCell cellvalueRow1SENDER;
		private Xceed.Grid.ValueCell cellvalueRow1RECIPIENTS;
		private Xceed.Grid.ValueCell cellvalueRow1SUBJECT;
		private Xceed.Grid.ValueCell cellvalueRow1SIZE;
		private Xceed.Grid.ValueCell cellvalueRow1IMAGE;
		private Xceed.Grid.ValueCell cellvalueRow1ACTION;
		private Xceed.Grid.ValueRow filterRow;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.DateViewer dateViewer1;
		private Xceed.Grid.Editors.DateEditor dateEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Grid.Editors.TextEditor textEditor5;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer3;
		private Xceed.Grid.Editors.NumericEditor numericEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor6;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinPanel winPanel4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.ImageList imagelistItems;
		/// <summary>
		/// Each item's Values is an object array whose first element is a message count;
		/// UpdateSecurity compares that element with the registry setting to pick the item.
		/// </summary>
		private Xceed.Editors.WinComboBox comboShowLast;
		private Xceed.Editors.WinButton btnShowLast;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemWhitelistParent;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemBlacklistParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemWhitelistEmail;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemWhitelistIP;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemBlacklistEmail;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemBlacklistIP;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemWhitelistDomain;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemBlacklistDomain;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemExport;
		private System.Windows.Forms.ImageList imageListTabs;

		private MSXML2.DOMDocument30 objASXSL = null;
		private MSXML2.DOMDocument30 objAVXSL = null;
		private MSXML2.DOMDocument30 objRuleXSL = null;
		private MSXML2.DOMDocument30 objFldXSL = null;
		private MSXML2.DOMDocument30 objMsgXSL = null;
		private MSXML2.DOMDocument30 objArcXSL = null;
		
		/// <summary>
		/// InitializeComponent has to run first, because every later statement touches controls
		/// that it creates. If any step throws, the remaining setup is skipped, an exception dialog
		/// is shown and construction still completes.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler) 
		{
			try
			{
				// This call is required by the Windows Form Designer.
			
				InitializeComponent();	
			
				// Apply the resources overrides
				ResourceUtils.UpdateFont(this);
				
				//// Auto layout load
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);	
				// Stores the caller's status bar handler in the base member.
				StatusBarEvent = StatusbarEventHandler;

				// Immediate updating and resources
				lblCaption.Text = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_LBLTITLE");
				lblDesc.Text = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_LBLDESC");
				lblShowLast.Text = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_LBLSHOWLAST");
				lblShowLastMessages.Text = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_LBLSHOWLASTMESSAGES");
				// The image columns in the message grid and the detail grid both draw their cells
				// through the same imagelistItems list.
				this.colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				this.colDetailImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
			
				// Grid stuff
				
				colDateSent.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLDATESENT");
				colSender.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLSENDER");
				colRecipients.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLRECIPIENT");
				colSubject.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLSUBJECT");
				colSize.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLSIZE");
				colRecipient.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLDETAILRECIPIENT");

				cellvalueRow1IMAGE.Value = 20;
				// The sender, recipients and subject filter cells start with an empty value and an
				// empty Tag. UpdateSecurity repeats this same reset later.
				this.cellvalueRow1SENDER.Tag = "";
				this.cellvalueRow1SENDER.Value = "";
				this.cellvalueRow1RECIPIENTS.Tag = "";
				this.cellvalueRow1RECIPIENTS.Value = "";
				this.cellvalueRow1SUBJECT.Tag = "";
				this.cellvalueRow1SUBJECT.Value = "";
				cellvalueRow1DATE_SENT.Value = "";

				
				// Builds the editor for the action filter cell with two entries: a localized "show
				// all" and a fixed English second entry. Its index changes go to the same handler
				// as the sender filter. UpdateSecurity clears the list and re-adds only the "show
				// all" entry, so the second entry lasts only until the first UpdateSecurity call.
				Xceed.Grid.Editors.GridComboBox actionCombo = new Xceed.Grid.Editors.GridComboBox();
				actionCombo.Items.Add (ResourceUtils.GetString("PP4_HISTORY_TASKLIST_FILTER_COMBOACTION_SHOWALL"));
				actionCombo.Items.Add ("Show folder actions");
				actionCombo.SelectedIndexChanged +=new EventHandler(this.cellvalueRow1SENDER_ValueChanged);
				cellvalueRow1ACTION.CellEditor = actionCombo;
				// The cell shows the combo's SelectedItem when it is not being edited.
				cellvalueRow1ACTION.CellViewerManager = new Xceed.Grid.Viewers.CellViewerManager(actionCombo, "SelectedItem");
				this.cellvalueRow1ACTION.Tag = "";

				this.lblDetailsCaption.Text = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_LBLDETAILS");

				colAction.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLACTION");
				// The action column in the message grid and the one in the detail grid share one
				// title string.
				colRecipientAction.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLACTION");
			
				// Context Menu
				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				
				contextMenuItemWhitelistParent.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_WHITELISTPARENT");
				contextMenuItemWhitelistEmail.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDEMAIL");
				contextMenuItemWhitelistDomain.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDDOMAIN");
				contextMenuItemWhitelistIP.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDIP");

				contextMenuItemBlacklistParent.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_BLACKLISTPARENT");
				// The blacklist submenu reuses the whitelist item strings, so only the parent
				// captions tell the two submenus apart.
				contextMenuItemBlacklistEmail.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDEMAIL");
				contextMenuItemBlacklistDomain.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDDOMAIN");
				contextMenuItemBlacklistIP.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDIP");

				contextMenuItemExport.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_EXPORT_SELECTED");
				
				contextMenuItemDetails.Text = ResourceUtils.GetString("ALLFORMS_MENU_DETAILS");
				contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				// Toolbar

				toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
				toolRefresh.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");
				chkPasueAutoUpdate.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_PAUSE");
				toolPrint.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_PRINT");
				
				// Runs after the label's text has been assigned above, so it works on the
				// localized text.
				ResourceUtils.EnsureControlWidth(lblShowLastMessages);

			}
			catch(Exception e)
			{
				// This dialog uses the one-argument form, without Folder.Component, unlike the
				// other handlers.
				frmException ex = new frmException(e);
				ex.ShowDialog();
			}

		}

		
		
		
		protected override void Dispose( bool disposing )
		{
			try
			{			

				// The layout is saved and the components are disposed only on an explicit dispose,
				// not during finalization. If SaveControlSize throws, the components and
				// base.Dispose are skipped and the dialog is shown instead.
				if( disposing )
				{
					// Save the layout
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
			
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception e)
			{
				frmException ex = new frmException(e, Folder.Component);
				ex.ShowDialog();
			}
		}

	
		public override void UpdateSecurity()
		{
			try
			{
				
				// Refreshes Rights from the folder. PoppingContextMenu reads this stored value
				// later, so this method must have run before the menu opens.
				Rights = Folder.GetFolderRights();
				
				// Only folder owners see the properties tool.
				this.toolFolderProperties.Visible = Rights.Owner;

				// Clears the message list and the filter row before the list is refilled.
				gridItems.DataRows.Clear(); // List of messages
				
				cellvalueRow1SENDER.Value = "";
				cellvalueRow1SENDER.Tag = "";
				cellvalueRow1RECIPIENTS.Value = "";
				cellvalueRow1RECIPIENTS.Tag = "";
				cellvalueRow1SUBJECT.Value = "";
				cellvalueRow1SUBJECT.Tag = "";
				cellvalueRow1ACTION.Tag = "";
				cellvalueRow1ACTION.Value = "";
				((cellvalueRow1ACTION.CellEditor as Xceed.Grid.Editors.GridComboBox) as System.Windows.Forms.ComboBox ).Tag = null;
				(cellvalueRow1ACTION.CellEditor as Xceed.Grid.Editors.GridComboBox).Items.Clear();
				(cellvalueRow1ACTION.CellEditor as Xceed.Grid.Editors.GridComboBox).Items.Add (ResourceUtils.GetString("PP4_HISTORY_TASKLIST_FILTER_COMBOACTION_SHOWALL"));
				(cellvalueRow1ACTION.CellEditor as Xceed.Grid.Editors.GridComboBox).SelectedIndex = 0;

				// Loading stays true while the show-last combo is selected, and is set back to
				// false at the end of the try block.
				base.Loading = true;
				// Set up the Show last items box
				int nShowLast = RegUtils.GetPPCurrentUserInt("ShowLastMessages",100);
				foreach(Xceed.Editors.ComboBoxItem cbi in comboShowLast.Items)
				{
					if(System.Convert.ToInt32(((object[])cbi.Values)[0]) == nShowLast)
					{
						comboShowLast.SelectedItem = cbi;
						break;
					}
				}
				// Falls back to the first item only when nothing is selected. For example, with a
				// stored 75 and no selection yet, the index is -1 and item 0 is chosen. If an
				// earlier call already selected an item, a value that is not found leaves that
				// earlier selection in place.
				if(comboShowLast.SelectedIndex ==-1)
				{
					// our number was not found, so select the first item
					comboShowLast.SelectedIndex = 0;	
				}

				base.Loading = false;
			}
			catch(Exception e)
			{
				frmException ex = new frmException(e, Folder.Component);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Appends each item of the hidden smartToolBar1 to the host toolbar. The host toolbar is
		/// not cleared first, so each call adds the items after whatever the toolbar already holds.
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				// Populate the toolbar with the buttons 
				for(int i=0;i< smartToolBar1.Items.Count;i++)
				{
					toolbar.Items.Add (smartToolBar1.Items[i]);
				}
			}
			catch(Exception e)
			{
				frmException ex = new frmException(e, Folder.Component);
				ex.ShowDialog();
			}
		}

		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu) 
		{
			try
			{
				// The host menu is emptied first, so repeated calls do not stack items. It then
				// receives every item of contextMenuParent in order.
				contextMenu.Items.Clear();

				// Populate the context menu
				for(int i=0;i< contextMenuParent.Items.Count;i++)
				{
					contextMenu.Items.Add (contextMenuParent.Items[i]);
				}
			}
			catch (Exception e)
			{
				frmException ex = new frmException(e, Folder.Component);
				ex.ShowDialog();
			}
		}

		public override void PoppingContextMenu() 
		{
			try
			{
				// Visibility is set again each time the menu opens, so the properties item follows
				// the owner flag from the last UpdateSecurity call.
				this.contextMenuComponentProperties.Visible = Rights.Owner;
		
			}
			catch(Exception e)
			{
				frmException ex = new frmException(e, Folder.Component);
				ex.ShowDialog();
			}

		}

		public override void Leaving()
		{
			try
			{
				// Disabling the timer stops any refresh ticks while the taskpad is not the active
				// view.
				this.refreshTimer.Enabled = false;
			}
			catch(Exception e)
			{
				frmException ex = new frmException(e, Folder.Component);
				ex.ShowDialog();
			}

		}

		
	}
}
#pragma warning restore 1591
