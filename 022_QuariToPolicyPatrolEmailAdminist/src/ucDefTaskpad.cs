/*
 * Shows the newest rows of the PP4_MSGEVENTS table in an Xceed grid and lets users with edit
 * rights send a row's email address or IP to the server's blacklists over remoting. UpdateSecurity
 * loads folder rights and decides whether auto-update is offered. UpdateInformation reads the
 * table backwards from the newest date, turns each event code into type and message text, and
 * enables the timer. On each tick the timer compares the SORT_ID stored in record 1 with the value
 * kept in gridEvents.Tag and appends only the records between them. The shared Loading flag keeps
 * the combo handler, the timer and a full reload from overlapping.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Grid;
using Xceed.SmartUI.UIStyle;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		/// <summary>
		/// Container for the components that InitializeComponent creates with it: both toolbars'
		/// bars, the two menu bars, the image list and the timer. Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Never shown itself, since InitializeComponent sets Visible to false. UpdateToolbar hands
		/// its items to the host toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Hidden like smartToolBar1. Its parent item only supplies the entries that
		/// UpdateContextMenu adds to the host's context menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle4;
		/// <summary>
		/// Images are picked by position from the integer in the IMAGE column, through the
		/// ImageViewer set in the constructor. An event code, or an override such as 5, 8, 14 or
		/// 15, therefore selects an image by index.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.Panel panelEvents;
		/// <summary>
		/// Tag holds the SORT_ID read from record 1 at the last load or tick. refreshTimer_Tick
		/// does nothing while it is null.
		/// </summary>
		private Xceed.Grid.GridControl gridEvents;
		private Xceed.Grid.Column colDateEvent;
		private Xceed.Grid.Column colTextEvent;
		private Xceed.Grid.Column colEventImage;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.DataCell dataCell6;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle7;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle8;
		private Xceed.Grid.ColumnManagerRow columnManagerRow4;
		private Xceed.Grid.ColumnManagerCell columnManagerCell3;
		private Xceed.Grid.ColumnManagerCell columnManagerCell4;
		private Xceed.Grid.ColumnManagerCell columnManagerCell8;
		/// <summary>
		/// Hidden bar that ShowItemContextMenu reparents and moves to the click point each time.
		/// Only the drop-down of contextMenuItemParent is used as the row menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuDetails;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		/// <summary>
		/// Checked means paused. UpdateSecurity hides the tool and leaves it checked when
		/// auto-update is switched off, and the timer runs only when the tool is visible and
		/// unchecked.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.CheckTool chkPasueAutoUpdate;
		/// <summary>
		/// Ticks every 5000 ms as set in InitializeComponent. Only UpdateInformation and the pause
		/// tool turn it on, and Leaving turns it off.
		/// </summary>
		private System.Windows.Forms.Timer refreshTimer;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuBlacklistIP;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuBlacklistEmail;
        /// <summary>
        /// Hidden column that only event code 20 fills. contextMenuBlacklistEmail reads it.
        /// </summary>
        private Column colEmail;
        private ColumnManagerCell cellcolumnManagerRow4column1;
        private DataCell celldataRow1column1;
        /// <summary>
        /// Hidden column filled for codes 6, 7 and 20 and for EVENTTYPE 0, 1, 3 and 4 of code 8. A
        /// value here on the first selected row lets the IP blacklist entry appear.
        /// </summary>
        private Column colIP;
        private ColumnManagerCell cellcolumnManagerRow4column11;
        private DataCell celldataRow1column11;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Viewers.DateViewer dateViewer1;
		private Xceed.Grid.Editors.DateEditor dateEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor2;
        private Xceed.Grid.Editors.TextEditor textEditor3;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelMessages;
		private System.Windows.Forms.Label lblShowLast;
		private System.Windows.Forms.Label lblShowLastEvents;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Offers 100 to 2000 rows. The chosen text is saved per user, and the timer reads its Text
		/// as the row limit when trimming.
		/// </summary>
		private Xceed.Editors.WinComboBox comboShowLast;
		private Xceed.Editors.WinButton btnShowLast;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow4column12;
		private Xceed.Grid.DataCell celldataRow1column12;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		
		/// <summary>
		/// Builds the controls, applies the shared font and the saved size, then replaces the
		/// placeholder texts with resource strings. Any exception is shown in frmException, and the
		/// control is still returned with whatever was set before the failure.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler) :base()
		{
			try
			{
				// Must run first, because every later line touches controls it creates.
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// Stored on the base class. Nothing in this class calls the handler directly;
				// progress goes through UpdateStatusbar.
				this.StatusBarEvent = StatusbarEventHandler;
				
				// Transalate
				lblCaption.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LBLCAPTION");
				lblDesc.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LBLDESC");
				lblShowLast.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LBLSHOWLAST");
				lblShowLastEvents.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LBLSHOWLASTEVENTS");
				// The IMAGE column holds an int, so this viewer is what turns that value into a
				// picture from imagelistItems.
				colEventImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colDateEvent.Title = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_COLDATE");
				colType.Title = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_COLTYPE");
				colTextEvent.Title = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_COLMESSAGE");
				this.contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				this.contextMenuDetails.Text = ResourceUtils.GetString("ALLFORMS_MENU_DETAILS");
				this.contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
				contextMenuBlacklistEmail.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_MENU_ADDEMAILTOBLACKLIST");
				contextMenuBlacklistIP.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_MENU_ADDIPTOBLACKLIST");
				this.toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
				this.toolRefresh.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");
				this.chkPasueAutoUpdate.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_PAUSE");
				// Runs after lblShowLastEvents has its translated text, so the width check sees
				// the final string.
				ResourceUtils.EnsureControlWidth(lblShowLastEvents);
			}
			catch(Exception ex)
			{
				frmException eForm = new frmException(ex);
				eForm.ShowDialog();
			}
		}
		
		/// <summary>
		/// Saves the current control size while the controls still exist, then frees the component
		/// container and the base control. An exception here is reported against Folder.Component
		/// rather than rethrown.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException eForm = new frmException(ex, Folder.Component);
				eForm.ShowDialog();
			}
		}
		
		#region Taskpad Interface
		/// <summary>
		/// Refreshes Rights, which the menu handlers and PoppingContextMenu test. It also empties
		/// the grid and sets up the pause tool from the SYS_HISTORY_AUTOUPDATE parameter, passing 1
		/// as the default.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				Rights = Folder.GetFolderRights();
				this.toolFolderProperties.Visible = this.Rights.Owner;				
				// Rows from the previous load are removed here; UpdateInformation refills them.
				this.gridEvents.DataRows.Clear();
				// With the parameter at 1, the tool is shown unchecked so the timer can run. Any
				// other value leaves it checked and hidden, which keeps the expression for
				// refreshTimer.Enabled false.
				if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_HISTORY_AUTOUPDATE", 1) == 1)
				{					
					chkPasueAutoUpdate.Checked = false;
					chkPasueAutoUpdate.Visible = true;
				}
				else
				{
					chkPasueAutoUpdate.Checked = true;
					chkPasueAutoUpdate.Visible = false;
				}
			}
			catch(Exception ex)
			{
				frmException eForm = new frmException(ex, Folder.Component);
				eForm.ShowDialog();
			}
		}

		/// <summary>
		/// Adds each item of the hidden smartToolBar1 to the host toolbar in order, so the click
		/// handlers wired in InitializeComponent handle them there. The host toolbar is not cleared
		/// first.
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{			
			try
			{
				for( int i=0; i<this.smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[i]);
				}
			}
			catch(Exception ex)
			{
				frmException eForm = new frmException(ex, Folder.Component);
				eForm.ShowDialog();
			}
		}

		/// <summary>
		/// Unlike UpdateToolbar, this clears the host menu first, then adds the
		/// component-properties entry from contextMenuParent.
		/// </summary>
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				contextMenu.Items.Clear();
				for( int i=0; i<this.contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[i]);
				}
			}
			catch(Exception ex)
			{
				frmException eForm = new frmException(ex, Folder.Component);
				eForm.ShowDialog();
			}
		}

		/// <summary>
		/// Re-evaluated on every popup, so the properties entry follows the Rights.Owner value last
		/// loaded by UpdateSecurity.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				this.contextMenuComponentProperties.Visible = this.Rights.Owner;
			}
			catch(Exception ex)
			{
				frmException eForm = new frmException(ex, Folder.Component);
				eForm.ShowDialog();
			}
		}
		
		/// <summary>
		/// Stops polling when the user leaves the taskpad. Only UpdateInformation or the pause tool
		/// switch the timer back on.
		/// </summary>
		public override void Leaving()
		{
			try
			{
				this.refreshTimer.Enabled = false;
			}
			catch(Exception ex)
			{
				frmException eForm = new frmException(ex, Folder.Component);
				eForm.ShowDialog();
			}
		}
		#endregion
		
		/// <summary>
		/// Rebuilds the grid from scratch: it picks the row limit, reads events from the newest
		/// date backwards, and finally enables the timer if auto-update is on. Loading stays true
		/// for the whole read, so the combo handler and the timer tick do nothing meanwhile,
		/// including during the DoEvents calls inside the loop.
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				Loading = true;
				// Defaults to 100 rows. comboShowLast_SelectedIndexChanged saves the value as
				// text, and it is read back here as an integer.
				int iShowLast = RegUtils.GetPPCurrentUserInt("ShowLastEvents", 100);
				foreach (Xceed.Editors.ComboBoxItem item in this.comboShowLast.Items)
				{
					// Compares the stored number with each item's first column converted to int.
					// For example, a stored 250 selects the second item.
					if (Convert.ToInt32(item.Values[0]) == iShowLast)
					{
						this.comboShowLast.SelectedItem = item;
						break;
					}
				}
				// If no item matches, for example a stored 300, the combo falls back to the first
				// item "100", while iShowLast keeps 300 for the loop below.
				if (this.comboShowLast.SelectedIndex == -1)
					this.comboShowLast.SelectedIndex = 0;

				// Paired with RestoreGridSelection once the grid is refilled.
				SaveAndClearGridSelection(this.gridEvents);
				

				// Opens the event table through the computer's shared CodeBase session. A nonzero
				// errorCode after the open shows the data error dialog and abandons the reload.
				CodeBase.Data4 _dataMessageEvents = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_MSGEVENTS");
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError de = new frmDataError(Folder.Component.Computer.Codebase);
					de.ShowDialog();
					de.Dispose();
					return;				
				}
				CodeBase.Field4 eventSortID = new CodeBase.Field4(_dataMessageEvents, "SORT_ID");
				CodeBase.Field4 eventYear = new CodeBase.Field4(_dataMessageEvents, "DATEYEAR");
				CodeBase.Field4 eventMonth = new CodeBase.Field4(_dataMessageEvents, "DATEMONTH");
				CodeBase.Field4 eventDay = new CodeBase.Field4(_dataMessageEvents, "DATEDAY");
				CodeBase.Field4 eventHour = new CodeBase.Field4(_dataMessageEvents, "DATEHOUR");
				CodeBase.Field4 eventMin = new CodeBase.Field4(_dataMessageEvents, "DATEMIN");
				CodeBase.Field4 eventSec = new CodeBase.Field4(_dataMessageEvents, "DATESEC");
				// Every field handle binds by column name to the open table; an exception from any
				// missing field is shown by the outer catch.
				CodeBase.Field4 eventCode = new CodeBase.Field4(_dataMessageEvents, "EVENTCODE");
				CodeBase.Field4 eventCodeType = new CodeBase.Field4(_dataMessageEvents, "EVENTTYPE");
				CodeBase.Field4 eventData1 = new CodeBase.Field4(_dataMessageEvents, "EVENTDA1");
				CodeBase.Field4 eventData2 = new CodeBase.Field4(_dataMessageEvents, "EVENTDA2");
				CodeBase.Field4 eventData3 = new CodeBase.Field4(_dataMessageEvents, "EVENTDA3");
				CodeBase.Field4 eventError1 = new CodeBase.Field4(_dataMessageEvents, "EVENTDN1");
				CodeBase.Field4 eventError2 = new CodeBase.Field4(_dataMessageEvents, "EVENTDN2");
				CodeBase.Field4 eventError3 = new CodeBase.Field4(_dataMessageEvents, "EVENTDN3");
				CodeBase.Field4 isError = new CodeBase.Field4(_dataMessageEvents, "ISERROR");
				CodeBase.Field4 Error = new CodeBase.Field4(_dataMessageEvents, "ERROR");

				// Record 1 carries the SORT_ID that the timer compares against. Storing it in
				// gridEvents.Tag is what lets refreshTimer_Tick start working.
				_dataMessageEvents.go(1);
				gridEvents.Tag = eventSortID.getInt();
				// The relation keeps only records with DATE above 0 and orders them by DATE.
				// Starting at the bottom and skipping backwards therefore visits the newest event
				// first.
				CodeBase.Relate4set records = new CodeBase.Relate4set(_dataMessageEvents);
				records.querySet("DATE>0");
				records.sortSet("DATE");
				
				// When bottom() returns anything but 0, no rows are added and the code goes
				// straight to cleanup.
				if (records.bottom() == 0)
				{
					records.count();
					int curCount = 0;
					// Adds one row per record and stops after iShowLast rows, or at the first
					// record where skip(-1) returns 4. For example, with a limit of 100 and 500
					// matching records, the loop ends at curCount 100.
					do
					{
						// A failure while building one row is swallowed, for example date parts
						// that DateTime rejects. curCount still advances, so the failed record
						// counts toward the limit.
						try
						{
							DataRow row = gridEvents.DataRows.AddNew();
							// The event code doubles as the image index. Codes 20, 50 and unknown
							// codes overwrite it below.
							row.Cells["IMAGE"].Value = eventCode.getInt();
							// Six separate integer fields form the DATE cell, which is the grid's
							// descending sort column.
							row.Cells["DATE"].Value = new DateTime(eventYear.getInt(), eventMonth.getInt(), eventDay.getInt(), eventHour.getInt(), eventMin.getInt(), eventSec.getInt());
							// Default type text. Codes 9 and 11 keep it, and so do codes 8 and 10
							// when their EVENTTYPE has no case. TEXT stays unset whenever an inner
							// switch has no matching case.
							row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_UNKNOWN");
							switch(eventCode.getInt())
							{
								case 14:
									row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAV");
									switch(eventCodeType.getInt())
									{
										case 0:
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITSUCCESS");
											break;
										case 1:
											// The argument order is reversed here: EVENTDA2 is
											// passed first and EVENTDA1 second.
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_VIRUSFOUND", eventData2.str(), eventData1.str());
											break;
										case 2:
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SUSPICIOUSFOUND", eventData1.str());
											break;
										case 3:
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_PASSWORDPROTECTED", eventData1.str());
											break;
									}
									break;
									
								case 15:
									row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAVERROR");
									switch(eventCodeType.getInt())
									{
										// EVENTTYPE 0 to 4 all produce the same init-failure text;
										// 5 gives the scan-failure text.
										case 0:
										case 1:
										case 2:
										case 3:
										case 4:
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITFAIL", eventData1.str());
											break;
										case 5:
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SCANFAIL", eventData1.str());
											break;
									}
									break;
								
								case 50:
									row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAV");
									// Code 50 rows borrow images 14 and 15, the indexes that code
									// 14 and 15 rows get from their own event code. ISERROR being
									// 0 or not decides which one is used.
									if (isError.getInt() == 0)
									{
										row.Cells["IMAGE"].Value = 14;
										row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATESUCCESS");
									}
									else
									{
										row.Cells["IMAGE"].Value = 15;
										row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATEFAIL");
									}
									break;

								case 9:
									row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_AGENTTRIGGERED", eventData1.str());
									break;
								
								case 7:
									row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPRANGE");
									row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPRANGE", eventData1.str(), eventData2.str());
									// Filling IP makes the row eligible for the IP blacklist entry
									// in ShowItemContextMenu.
									row.Cells["IP"].Value = eventData2.str();
									break;
								
								case 6:
									row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_DNSBL");
									row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_DNSBL", eventData1.str(), eventData2.str());
									row.Cells["IP"].Value = eventData2.str();
									break;
								
								case 10:
									switch(eventCodeType.getInt())
									{
										case 0:
											row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_EMAILBLACKLIST");
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_BLACKLIST", eventData2.str());
											break;
										case 1:
											row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPBLACKLIST");
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPBLACKLIST", eventData2.str());
											break;
									}
									break;
								
								case 8:
									switch(eventCodeType.getInt())
									{
										case 0:
											row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_RECIPVER");
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_RECIPVERTRIGGERED", eventData1.str(), eventData2.str());
											row.Cells["IP"].Value = eventData2.str();
											break;
										case 1:
											row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_RECIPHARVEST");
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_HARVESTTRIGGERED", eventData2.str());
											row.Cells["IP"].Value = eventData2.str();
											break;
										case 2:
											row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERDNSLOOKUP");
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERDNSLOOKUP", eventData1.str());
											break;
										case 3:
											row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERSPFLOOKUP");
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERSPFLOOKUP", eventData1.str(), eventData2.str());
                                            row.Cells["IP"].Value = eventData2.str();
											break;
										case 4:
											row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDEREMAILEMPTY");
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDEREMAILEMPTY", eventData2.str());
                                            row.Cells["IP"].Value = eventData2.str();
											break;
									}
									break;
								
								case 12:
									row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_CRACCEPT");
									row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_CHALLENGERESPONSEACCEPT", eventData1.str(), eventData2.str());
									break;
								
								case 11:
									row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SPAMREPORTSENT");
									break;
								
								case 13:
									row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_ERROR");
									row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_GENERALERROR", eventData1.str());
									break;

								case 16:
									row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_PPUPDATE");
									row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UPDATEMESSAGE", eventData1.str());
									break;

								case 17:
									row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_PPUPDATEERROR");
									row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UPDATEMESSAGE", eventData1.str());
									break;

								case 18:
									row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_LICENSING");
									row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LICENSEMESSAGE", eventData1.str());
									break;

                                case 20:
                                    row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERCALLOUT");
                                    // Image 8 replaces the default of 20. This is the only case
                                    // that fills EMAIL, so only these rows can be sent to the
                                    // email blacklist.
                                    row.Cells["IMAGE"].Value = 8;
                                    row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERCALLOUT_REJECT", eventData1.str(), eventData2.str());
                                    row.Cells["EMAIL"].Value = eventData1.str();
                                    row.Cells["IP"].Value = eventData2.str();
                                    break;

								default:
									// Unknown codes get image 5 and show EVENTDA1 and EVENTDA2 in
									// the generic text.
									row.Cells["IMAGE"].Value = 5;
									row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UNKNOWN_EVENT", eventData1.str(), eventData2.str());
									break;
							}							
							row.Visible = false;
							// Commits the row once all its cells are set.
							row.EndEdit();
						}
						catch
						{
						}
						curCount++;
						// Progress counts against iShowLast. For example, after 25 rows with a
						// limit of 100, it passes "25", "100" and GetPercentage(25, 100).
						UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGMESSAGES", curCount.ToString(), iShowLast.ToString()), "", MiscUtils.GetPercentage(curCount, iShowLast));
						// Lets the UI repaint during long reads. A timer tick or combo change
						// handled here returns early because Loading is still true.
						System.Windows.Forms.Application.DoEvents();
					} while ((iShowLast > curCount) && (4 != records.skip(-1)));
				}
				// Frees the relation before its table is closed.
				records.free();

				_dataMessageEvents.close();
				RestoreGridSelection(gridEvents);
				// Clears the progress text and shows the final row count.
				UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridEvents.DataRows.Count.ToString()), 0);

				this.Loading = false;
				// Same rule as chkPasueAutoUpdate_Click: poll only when the pause tool is visible
				// and unchecked.
				this.refreshTimer.Enabled = !chkPasueAutoUpdate.Checked && chkPasueAutoUpdate.Visible;

			}
			catch(Exception ex)
			{
				// Clears Loading, so later ticks and combo changes are not blocked after a failed
				// reload.
				this.Loading = false;
				frmException eForm = new frmException(ex, Folder.Component);
				eForm.ShowDialog();
			}
		}
		#region smartbar events			
		/// <summary>
		/// Checks ownership again here, whether the toolbar button or the menu entry raised the
		/// click.
		/// </summary>
		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Owner)
				{
					Folder.Component.ComponentProperties(this.FindForm());
				}				
			}
			catch(Exception ex)
			{
				frmException eForm = new frmException(ex, Folder.Component);
				eForm.ShowDialog();
			}
		}

		/// <summary>
		/// Wired to the grid and to several data cells, so sender can be either.
		/// </summary>
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Ctrl+A selects every data row between BeginInit and EndInit, batching the
				// selection change. The Apps key opens the menu at the grid's Left and Top.
				if ((e.KeyCode == System.Windows.Forms.Keys.A) && (e.Modifiers == System.Windows.Forms.Keys.Control))
				{
					//Ctrl+A
					gridEvents.BeginInit();
					gridEvents.SelectedRows.Clear();  
					foreach (DataRow r in gridEvents.DataRows)
						gridEvents.SelectedRows.Add(r);
					gridEvents.EndInit();
				}	
				else if (e.KeyCode == Keys.Apps)
				{
					//Context Menu
					this.ShowItemContextMenu(sender, new Point(gridEvents.Left, gridEvents.Top));				
				}
			}
			catch(Exception ex)
			{
				frmException eForm = new frmException(ex);
				eForm.ShowDialog();
			}
		}

		/// <summary>
		/// Only the right button opens the menu. e.X and e.Y are relative to sender, and
		/// ShowItemContextMenu converts them.
		/// </summary>
		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Right)	return;	
				this.ShowItemContextMenu(sender, new Point(e.X, e.Y));				
			}
			catch(Exception ex)
			{
				frmException eForm = new frmException(ex);
				eForm.ShowDialog();
			}
		}
		
		/// <summary>
		/// Positions and opens the row menu at pt, given in sender's coordinates. The blacklist
		/// entries appear only when the first selected row has the needed value and the user has
		/// Edit rights.
		/// </summary>
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				// A click on a cell first makes its row the only selection and the current row, so
				// the menu acts on that row.
				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell) sender ;
					this.gridEvents.SelectedRows.Clear();
					this.gridEvents.SelectedRows.Add(cell.ParentRow);
					this.gridEvents.CurrentRow = cell.ParentRow;
					// Context menu
					pt = cell.PointToScreen(pt);
					// Converted through screen coordinates into this control's client coordinates,
					// which is where contextMenuBarItems lives after reparenting.
					pt = PointToClient(pt);
				}
				else
				{	//Context menu
					pt = this.gridEvents.PointToScreen(pt);
					pt = PointToClient(pt);
				}
				// The bar is parked at 0,0 with zero size and its parent item hidden, so the bar
				// itself shows nothing; only the drop-down opened below is visible.
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;

				contextMenuItemParent.FitHeightToLayout = false;
				contextMenuItemParent.FitWidthToLayout = false;
				contextMenuItemParent.Visible = false;

				// Moves the invisible bar to the click point, so the drop-down opens there.
				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;
                contextMenuItemSep1.Visible = false;
				contextMenuDetails.Visible = false;
                bool ipExists = false;
                // Only the first selected row is checked. With several rows selected, for example
                // after Ctrl+A, that row's IP alone decides whether the entry appears.
                if (gridEvents.SelectedRows.Count > 0 && (gridEvents.SelectedRows[0] as DataRow).Cells["IP"].Value != null && (gridEvents.SelectedRows[0] as DataRow).Cells["IP"].Value.ToString().Length > 0)
                    ipExists = true;
                contextMenuBlacklistIP.Visible = ipExists && Rights.Edit;
                bool emailExists = false;
                // Same test for EMAIL, which only code 20 rows fill.
                if (gridEvents.SelectedRows.Count > 0 && (gridEvents.SelectedRows[0] as DataRow).Cells["EMAIL"].Value != null && (gridEvents.SelectedRows[0] as DataRow).Cells["EMAIL"].Value.ToString().Length > 0)
                    emailExists = true;
                contextMenuBlacklistEmail.Visible = emailExists && Rights.Edit;
                contextMenuItemSep2.Visible = this.contextMenuBlacklistEmail.Visible || this.contextMenuBlacklistIP.Visible;

				this.contextMenuItemParent.OpenDropDown();
			}
			catch(Exception ex)
			{
				frmException eForm = new frmException(ex);
				eForm.ShowDialog();
			}
		}
        #endregion smartbar events	

		#region datagrid events
		/// <summary>
		/// Changing Width raises SizeChanged, so gridEvents_SizeChanged recomputes the message
		/// column width after each sort.
		/// </summary>
		private void gridEvents_Sorted(object sender, System.EventArgs e)
		{
			gridEvents.Width += 1;
		}

		/// <summary>
		/// Opens frmDetails only when exactly one row is selected and its Tag is an XmlDocument.
		/// The progress form is closed before the modal dialog is shown.
		/// </summary>
		private void contextMenuDetails_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if ((this.gridEvents.SelectedRows.Count == 1) && (this.gridEvents.SelectedRows[0].Tag is System.Xml.XmlDocument))
			{
				ProgressFormEx progressForm = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
				System.Xml.XmlDocument[] doc = new System.Xml.XmlDocument[1];
				doc[0] = (System.Xml.XmlDocument)this.gridEvents.SelectedRows[0].Tag;
				frmDetails d = new frmDetails(doc);
				progressForm.CloseIt();
				d.ShowDialog(this.FindForm());
			}
		}
		#endregion datagrid events

		#region menu events
			
		/// <summary>
		/// Reloads the whole grid through UpdateInformation, which also enables the timer when
		/// allowed.
		/// </summary>
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				UpdateInformation();
			}
			catch(Exception ex)
			{
				frmException eForm = new frmException(ex, Folder.Component);
				eForm.ShowDialog();
			}
		}
		#endregion menu events
		
		#region Blacklisting


		/// <summary>
		/// Sends the EMAIL value of each selected row to the server's email blacklist. It needs
		/// Edit rights, a remoting object and a passing VerifyConnection; any failure there shows
		/// an error and returns before the progress form opens.
		/// </summary>
		private void contextMenuBlacklistEmail_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (this.Rights.Edit)
			{
				PPE_BaseMonitoringCache objMonitoring = null;
				System.Runtime.Remoting.Channels.IChannel chnClient = null;
				string strError = "";
				if (!RemotingUtils.GetRemoteMonitoringFolderCacheObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out objMonitoring, out chnClient, out strError))
				{
					string strMessage = ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, strError);
					MessageBox.Show(FindForm() , strMessage, ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				//Verify that the remoting channel properties are set.
				try
				{
					objMonitoring.VerifyConnection();
				}
				catch(Exception ex)
				{
					string strMessage = ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, ex.Message);
					MessageBox.Show(FindForm() , strMessage, ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// One progress step per selected row, with a cancel check after each step.
				ProgressFormEx progressFrm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), gridEvents.SelectedRows.Count, true);							
				string strSkippedRecords = "";
				foreach(DataRow row in this.gridEvents.SelectedRows)
				{
					// Each row waits 100 ms before it is processed, so 20 selected rows take at
					// least two seconds.
					System.Threading.Thread.Sleep(100);
					bool bExists = false;
					// The empty sender "<>" is never sent; it is reported as skipped under the
					// label "Postmaster (<>)".
					if(row.Cells["EMAIL"].Value.ToString().Equals("<>"))
					{
						if(strSkippedRecords.Length >0)
							strSkippedRecords += "\r\n";
						strSkippedRecords += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", "Postmaster (<>)" );
					}
					else
					{
						try
						{
							// The call passes the local machine name and the folder user along
							// with the address. bExists comes back true when the address is
							// already listed, and those rows go into the summary rather than being
							// treated as errors.
							objMonitoring.AddToEmailBlacklist(System.Environment.MachineName, Folder.Component.Computer.User.Username, row.Cells["EMAIL"].Value.ToString(), out bExists);
						}
						catch(Exception ex)
						{
							// A remoting failure hides the progress form, reports the error and
							// stops the loop. The channel is still closed and any skipped entries
							// are still shown below.
							progressFrm.Hide();
							MessageBox.Show(FindForm() , ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							break;
						}
						if (bExists)
						{
							if(strSkippedRecords.Length >0)
								strSkippedRecords += "\r\n";
							strSkippedRecords += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", row.Cells["EMAIL"].Value.ToString() );
						}
					}
					progressFrm.StepStatus();
					if (progressFrm.Cancel) break;
				}
				// Cleanup runs on every path past the connection check, including break and
				// cancel.
				if (chnClient != null)
					RemotingUtils.CloseMonitoringObject(chnClient, out strError);
				chnClient = null;
				if (objMonitoring != null)
					objMonitoring = null;
				progressFrm.CloseIt();
				// Skipped entries are joined with CRLF. For example, one "<>" row and one existing
				// address give a two-line summary.
				if (strSkippedRecords.Length > 0)
					MessageBox.Show(FindForm() , ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", strSkippedRecords), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Same flow as the email handler, but for the IP column. A failure on one row is swallowed
		/// and the loop moves on.
		/// </summary>
		private void contextMenuBlacklistIP_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (this.Rights.Edit)
			{
				PPE_BaseMonitoringCache objMonitoring = null;
				System.Runtime.Remoting.Channels.IChannel chnClient = null;
				string strError = "";
				if (!RemotingUtils.GetRemoteMonitoringFolderCacheObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out objMonitoring, out chnClient, out strError))
				{
					string strMessage = ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, strError);
					MessageBox.Show(FindForm() , strMessage, ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				//Verify that the remoting channel properties are set.
				try
				{
					objMonitoring.VerifyConnection();
				}
				catch(Exception ex)
				{
					string strMessage = ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, ex.Message);
					MessageBox.Show(FindForm() , strMessage, ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				ProgressFormEx progressFrm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), gridEvents.SelectedRows.Count, true);							
				string strSkippedRecords = "";
				foreach(DataRow row in this.gridEvents.SelectedRows)
				{
					System.Threading.Thread.Sleep(100);
					try
					{
						string strIP = row.Cells["IP"].Value.ToString();
						bool bExists = false;
						// MiscUtils.IsInternalIP decides which addresses are held back. Those are
						// never sent and are listed as skipped with their own message.
						if (!MiscUtils.IsInternalIP(strIP))
						{
							objMonitoring.AddToIPBlacklist(System.Environment.MachineName, Folder.Component.Computer.User.Username, strIP, out bExists);
							if(bExists)
							{
								if(strSkippedRecords.Length >0)
									strSkippedRecords += "\r\n";
								strSkippedRecords += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_EXISTS", strIP);
							}
						}
						else
						{
							if(strSkippedRecords.Length >0)
								strSkippedRecords += "\r\n";
							strSkippedRecords += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_INTERNAL", strIP);
						}
					}
					catch
					{
					}
					progressFrm.StepStatus();
					if (progressFrm.Cancel) break;
				}
				if (chnClient != null)
					RemotingUtils.CloseMonitoringObject(chnClient, out strError);
				chnClient = null;
				if (objMonitoring != null)
					objMonitoring = null;
				progressFrm.CloseIt();
				if (strSkippedRecords.Length > 0)
					MessageBox.Show(FindForm() , ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_RESULT", strSkippedRecords), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		#endregion
		#region toolbar events
		/// <summary>
		/// Reads Checked as it stands when the handler runs. When the tool is unchecked and
		/// visible, the grid reloads at once so events missed while paused appear, then the timer
		/// is set to match.
		/// </summary>
		private void chkPasueAutoUpdate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (!this.chkPasueAutoUpdate.Checked && chkPasueAutoUpdate.Visible)
			{
				UpdateInformation();
			}
			refreshTimer.Enabled = !this.chkPasueAutoUpdate.Checked && this.chkPasueAutoUpdate.Visible;
		}

		#endregion toolbar events
		/// <summary>
		/// Appends events written since the last load or tick, trims the grid back to the chosen
		/// limit, and scrolls to the bottom when the view was already positioned there.
		/// </summary>
		private void refreshTimer_Tick(object sender, System.EventArgs e)
		{
			// Skips the tick in three cases: while a reload or earlier tick is running, after
			// LeftControl is set, or before UpdateInformation has stored a SORT_ID in Tag.
			if (this.Loading || this.LeftControl) return;
			if (this.gridEvents.Tag == null) return;
			try
			{
				Loading = true;
				// When SYS_HISTORY_USE_ADO is "1", the tick does no work; the finally block still
				// clears Loading.
				if (DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_HISTORY_USE_ADO", "0").Equals("1"))
				{
					return;
				}
				else
				{
					CodeBase.Data4 _dataMessageEvents = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_MSGEVENTS");
					if(Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError de = new frmDataError(Folder.Component.Computer.Codebase);
						de.ShowDialog();
						de.Dispose();
						return;				
					}
					CodeBase.Field4 eventSortID = new CodeBase.Field4(_dataMessageEvents, "SORT_ID");
					CodeBase.Field4 eventYear = new CodeBase.Field4(_dataMessageEvents, "DATEYEAR");
					CodeBase.Field4 eventMonth = new CodeBase.Field4(_dataMessageEvents, "DATEMONTH");
					CodeBase.Field4 eventDay = new CodeBase.Field4(_dataMessageEvents, "DATEDAY");
					CodeBase.Field4 eventHour = new CodeBase.Field4(_dataMessageEvents, "DATEHOUR");
					CodeBase.Field4 eventMin = new CodeBase.Field4(_dataMessageEvents, "DATEMIN");
					CodeBase.Field4 eventSec = new CodeBase.Field4(_dataMessageEvents, "DATESEC");
					CodeBase.Field4 eventCode = new CodeBase.Field4(_dataMessageEvents, "EVENTCODE");
					CodeBase.Field4 eventCodeType = new CodeBase.Field4(_dataMessageEvents, "EVENTTYPE");
					CodeBase.Field4 eventData1 = new CodeBase.Field4(_dataMessageEvents, "EVENTDA1");
					CodeBase.Field4 eventData2 = new CodeBase.Field4(_dataMessageEvents, "EVENTDA2");
					CodeBase.Field4 eventData3 = new CodeBase.Field4(_dataMessageEvents, "EVENTDA3");
					CodeBase.Field4 eventError1 = new CodeBase.Field4(_dataMessageEvents, "EVENTDN1");
					CodeBase.Field4 eventError2 = new CodeBase.Field4(_dataMessageEvents, "EVENTDN2");
					CodeBase.Field4 eventError3 = new CodeBase.Field4(_dataMessageEvents, "EVENTDN3");
					CodeBase.Field4 isError = new CodeBase.Field4(_dataMessageEvents, "ISERROR");
					CodeBase.Field4 Error = new CodeBase.Field4(_dataMessageEvents, "ERROR");

					_dataMessageEvents.go(1);

					// Tag holds record 1's SORT_ID from the previous load or tick, so a different
					// current value means new records exist.
					int iSortID = Convert.ToInt32(this.gridEvents.Tag);
					int iCount = eventSortID.getInt();
					if (iSortID != iCount)
					{
						// Taken before any row is added, so it lists only rows that already
						// existed. The trimming below removes rows from this list only.
						Xceed.Grid.Collections.ReadOnlyDataRowList sortedRows = this.gridEvents.GetSortedDataRows(true);
						//Determine if we are currently at the bottom of the list
						bool scroll = false;
						// True when the first sorted row is also the first visible row, or when
						// there is no current row. In either case the grid is scrolled after the
						// update.
						if ((this.gridEvents.DataRows.Count > 0) && (gridEvents.CurrentRow != null) && (sortedRows.Count > 0) && (sortedRows[0].Index == (gridEvents.FirstVisibleRow as Xceed.Grid.DataRow).Index)) scroll = true;
						if (this.gridEvents.CurrentRow == null) scroll = true;
						// Reads records from the old SORT_ID up to, but not including, the new
						// one, wrapping from recCount back to record 2. With recCount 1000, old
						// 998 and new 3, it reads 998, 999, 1000 and 2.
						do
						{
							_dataMessageEvents.go(iSortID);
							try
							{
								DataRow row = this.gridEvents.DataRows.AddNew();
								row.Cells["IMAGE"].Value = eventCode.getInt();
								row.Cells["DATE"].Value = new DateTime(eventYear.getInt(), eventMonth.getInt(), eventDay.getInt(), eventHour.getInt(), eventMin.getInt(), eventSec.getInt());
								row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_UNKNOWN");
								switch(eventCode.getInt())
								{
									case 14:
										row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAV");
										switch(eventCodeType.getInt())
										{
											case 0:
												row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITSUCCESS");
												break;
											case 1:
												row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_VIRUSFOUND", eventData2.str(), eventData1.str());
												break;
											case 2:
												row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SUSPICIOUSFOUND", eventData1.str());
												break;
											case 3:
												row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_PASSWORDPROTECTED", eventData1.str());
												break;
										}
										break;
									
									case 15:
										row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAVERROR");
										switch(eventCodeType.getInt())
										{
											case 0:
											case 1:
											case 2:
											case 3:
											case 4:
												row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITFAIL", eventData1.str());
												break;
											case 5:
												row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SCANFAIL", eventData1.str());
												break;
										}
										break;
									
									case 50:
										row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAV");
										if (isError.getInt() == 0)
										{
											row.Cells["IMAGE"].Value = 14;
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATESUCCESS");
										}
										else
										{
											row.Cells["IMAGE"].Value = 15;
											row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATEFAIL");
										}
										break;
	
									case 9:
										row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_AGENTTRIGGERED", eventData1.str());
										break;
									
									case 7:
										row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPRANGE");
										row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPRANGE", eventData1.str(), eventData2.str());
										row.Cells["IP"].Value = eventData2.str();
										break;
									
									case 6:
										row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_DNSBL");
										row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_DNSBL", eventData1.str(), eventData2.str());
										row.Cells["IP"].Value = eventData2.str();
										break;
									
									case 10:
										switch(eventCodeType.getInt())
										{
											case 0:
												row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_EMAILBLACKLIST");
												row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_BLACKLIST", eventData2.str());
												break;
											case 1:
												row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPBLACKLIST");
												row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPBLACKLIST", eventData2.str());
												break;
										}
										break;
									
									case 8:
										switch(eventCodeType.getInt())
										{
											case 0:
												row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_RECIPVER");
												row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_RECIPVERTRIGGERED", eventData1.str(), eventData2.str());
												row.Cells["IP"].Value = eventData2.str();
												break;
											case 1:
												row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_RECIPHARVEST");
												row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_HARVESTTRIGGERED", eventData2.str());
												row.Cells["IP"].Value = eventData2.str();
												break;
											case 2:
												row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERDNSLOOKUP");
												row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERDNSLOOKUP", eventData1.str());
												break;
											case 3:
												row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERSPFLOOKUP");
                                                row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERSPFLOOKUP", eventData1.str(), eventData2.str());
                                                row.Cells["IP"].Value = eventData2.str();
												break;
											case 4:
												row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDEREMAILEMPTY");
												row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDEREMAILEMPTY", eventData2.str());
                                                row.Cells["IP"].Value = eventData2.str();
												break;
										}
										break;
									
									case 12:
										row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_CRACCEPT");
										row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_CHALLENGERESPONSEACCEPT", eventData1.str(), eventData2.str());
										break;
										
									case 11:
										row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SPAMREPORTSENT");
										break;
									
									case 13:
										row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_ERROR");
										row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_GENERALERROR", eventData1.str());
										break;

                                    case 16:
                                        row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_PPUPDATE");
                                        row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UPDATEMESSAGE", eventData1.str());
                                        break;

                                    case 17:
                                        row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_PPUPDATEERROR");
                                        row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UPDATEMESSAGE", eventData1.str());
                                        break;

									case 18:
                                        row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_LICENSING");
                                        row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LICENSEMESSAGE", eventData1.str());
                                        break;

                                    case 20:
                                        row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERCALLOUT");
                                        row.Cells["IMAGE"].Value = 8;
                                        row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERCALLOUT_REJECT", eventData1.str(), eventData2.str());
                                        row.Cells["EMAIL"].Value = eventData1.str();
                                        row.Cells["IP"].Value = eventData2.str();
                                        break;

									default:
										row.Cells["IMAGE"].Value = 5;
										row.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UNKNOWN_EVENT", eventData1.str(), eventData2.str());
										break;
								}							
								row.EndEdit();
							}
							catch
							{
							}
							// Wraps to 2, not 1, so record 1 is not read as an event row.
							if (iSortID >= _dataMessageEvents.recCount())
							{
								iSortID = 2;
							}
							else
							{
								iSortID++;
							}
						}while (iSortID != iCount);
						if (sortedRows.Count > 0)
						{
							// The limit comes from the combo's current text; for example, "250"
							// gives 250.
							int iVisible = Convert.ToInt32(this.comboShowLast.Text);
							if (this.gridEvents.DataRows.Count > iVisible)
							{
								// Removes rows from the end of the pre-update sorted list. With
								// 100 rows, a limit of 100 and 3 new events, sortedRows[99], [98]
								// and [97] go, leaving 100 rows. Under the descending DATE sort
								// from InitializeComponent, those are the oldest.
								int iRemove = sortedRows.Count - 1;
								do
								{
									this.gridEvents.DataRows.Remove(sortedRows[iRemove--]);
								}while ((this.gridEvents.DataRows.Count > iVisible) && (iRemove >= 0));
							}
						}
						if (scroll) gridEvents.Scroll(ScrollDirection.Bottom);
						// Stores the new SORT_ID, so the next tick starts from it.
						gridEvents.Tag = iCount;
					}
					// Reached only on the path that opened the table; the early returns leave
					// before opening it or report the open failure.
					_dataMessageEvents.close();

				}			
			}
			catch
			{
				// Errors are ignored silently, so that the automatic update can recover on the next tick.
			}
			finally
			{
				// Clears Loading on every path, including both early returns inside the try.
				Loading = false;
			}
		}

		/// <summary>
		/// Ignored while Loading, so the selection made inside UpdateInformation neither saves nor
		/// triggers another reload. A user's choice is saved as text and then reloads the grid.
		/// </summary>
		private void comboShowLast_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.Loading)
			{
				RegUtils.SetPPCurrentUserString("ShowLastEvents", this.comboShowLast.Text);
				UpdateInformation();
			}
		}

		private void comboShowLast_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The text area is read-only, so a click on it toggles the drop-down instead.
			this.comboShowLast.DroppedDown = !this.comboShowLast.DroppedDown;
		}

		/// <summary>
		/// Gives the message column the width left after the date and image columns plus 20 pixels.
		/// With the widths from InitializeComponent, a 550-pixel grid gives 550 - (120 + 18 + 20) =
		/// 392. Any exception from setting the width is ignored.
		/// </summary>
		private void gridEvents_SizeChanged(object sender, System.EventArgs e)
		{
			try
			{
				colTextEvent.Width = gridEvents.Width - (colDateEvent.Width + colEventImage.Width + 20);
			}
			catch
			{
			}
		}

        private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {

        }

        private void menuHelp_Click(object sender, EventArgs e)
        {

        }
    }
}
