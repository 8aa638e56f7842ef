/*
 * Lists the XSL stationery files found in a folder on a local or remote computer. It previews the
 * selected file by running a sample message through it into an embedded HTML view, and lets users
 * with edit rights change the file and save it back. UpdateInformation fills the grid, a change of
 * selection drives the preview, and btnProperties_Click reads, edits and saves the file and then
 * reloads the list. Each of these three opens its own Monitoring object, either as a local
 * instance or through remoting. The inherited Loading flag suppresses preview work while the grid
 * is being filled or a file is being edited, and Rights, refreshed by UpdateSecurity, gates
 * editing and the owner-only properties command.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MSXML2;

using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;
using onlyconnect;

using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucDefTaskpad : ucBaseTaskpad
	{
		#region Private Variables
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Holds the images for the IMAGE column; each row stores an index into this list, and
		/// UpdateInformation stores 0.
		/// </summary>
		private ImageList imagelistItems;
		/// <summary>
		/// Hidden template toolbar; UpdateToolbar copies its items into the host's toolbar instead
		/// of showing it here.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		/// <summary>
		/// Hidden menu bar whose contextMenuParent items are copied into the host's context menu by
		/// UpdateContextMenu.
		/// </summary>
		private SmartMenuBar contextMenuBar;
		private MainMenuItem contextMenuParent;
		private MenuItem contextMenuComponentProperties;
		/// <summary>
		/// Menu bar that ShowItemContextMenu shrinks and moves under the cursor so its popup opens
		/// over the grid.
		/// </summary>
		private SmartMenuBar contextMenuBarItems;
		private PopupMenuItem contextMenuItemParent;
		private MenuItem contextMenuItemRefresh;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private SmartToolBar smartToolBar2;

		
		/// <summary>
		/// Preview surface; each LoadDocument call in this class is followed by a DoEvents loop
		/// until the document reports "complete".
		/// </summary>
		private onlyconnect.HtmlEditor txtHtmlEditor;
		private SeparatorMenuItem contextMenuItemSep1;
		private MenuItem contextMenuItemProperties;
		
		private SeparatorTool separatorTool1;
		private Tool toolRefresh;
		private WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Splitter splitter1;


		private WinPanel panelButtons;
		private WinButton btnProperties;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private WinPanel panelButtonsTop1;
		private LabelTool lblPreview;
		
        #endregion

		/// <summary>
		/// Builds the designer layout, applies the shared font and the saved size, and stores the
		/// status bar handler. It then replaces the designer's placeholder texts with localized
		/// strings. Any exception is shown in the exception dialog rather than thrown, so the
		/// control can come back only partly set up.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler) : base()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
                ResourceUtils.UpdateFont(this);
				// Gives the Edit menu item the control's current font name, size and style,
				// replacing the bold Tahoma font set in InitializeComponent.
				contextMenuItemProperties.Font = new Font(this.Font.Name,this.Font.Size,this.Font.Style);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				StatusBarEvent = StatusbarEventHandler;

				lblCaption.Text = ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_LBLCAPTION");
				lblDesc.Text = ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_LBLDESC");

				colName.Title = ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_LISTVIEW_COLNAME");
				// The IMAGE column holds an int, and this viewer draws the image at that index
				// from imagelistItems.
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);



				lblPreview.Text = ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_LBLPREVIEW");
                
				
				contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

                btnProperties.Text = ResourceUtils.GetString("BTN_EDIT");

				toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
                toolRefresh.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e);
				frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saving the size here pairs with LoadControlSize in the constructor, so the
					// next instance opens at the same size.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );

			}
			catch(Exception e)
			{
				frmException frm = new frmException(e,Folder.Component);
				frm.ShowDialog();
			}
		}
		/// <summary>
		/// Empties the grid and loads a blank page into the preview. The loop pumps window messages
		/// until the browser reports "complete", so this call does not return before the blank page
		/// has loaded.
		/// </summary>
		public override void ClearInformation()
		{
			try
			{
				gridItems.DataRows.Clear();
				txtHtmlEditor.LoadDocument("");
				do
					Application.DoEvents();
				while(!txtHtmlEditor.Document.readyState.Equals("complete"));
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e,Folder.Component);
				frm.ShowDialog();
			}
		}
		public override void UpdateSecurity()
		{
			try
			{
				// Rights is read by the button, the menus and the edit handler, so it has to be
				// refreshed here before they act on it.
				Rights = Folder.GetFolderRights();
				btnProperties.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Edit;
				toolFolderProperties.Visible = Rights.Owner;
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e,Folder.Component);
				frm.ShowDialog();
			}
		}
		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				// Copies the hidden toolbar's items into the toolbar the host passes in.
				for (int cnt=0; cnt < smartToolBar1.Items.Count; cnt++)
					toolbar.Items.Add(smartToolBar1.Items[cnt]);
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e,Folder.Component);
				frm.ShowDialog();
			}
		}
		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				// Clears the host's menu first so items from an earlier task pad do not remain,
				// then adds this control's component items.
				contextMenu.Items.Clear();
				for (int cnt=0; cnt < contextMenuParent.Items.Count; cnt++)
					contextMenu.Items.Add(contextMenuParent.Items[cnt]);
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e,Folder.Component);
				frm.ShowDialog();
			}
		}
		public override void PoppingContextMenu()
		{
			try
			{
				// Visibility is set just before the menu opens, using the Rights from the last
				// UpdateSecurity call.
				contextMenuComponentProperties.Visible = Rights.Owner;		
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e,Folder.Component);
				frm.ShowDialog();
			}
		}
		/// <summary>
		/// Reloads the grid with the *.xsl files of the stationery folder. Loading stays true
		/// during the refill so that selection events do not start previews, and
		/// SaveAndClearGridSelection and RestoreGrid bracket the refill. A failed remote connection
		/// shows a message, resets Loading and returns without changing the grid.
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				Loading = true;
				SaveAndClearGridSelection(gridItems);

				Monitoring objMon = null;
				System.Runtime.Remoting.Channels.IChannel channel = null;
				string Detail = "";
				// A local computer gets an in-process Monitoring instance; otherwise a remoting
				// proxy and its channel are obtained.
				if (Folder.Component.Computer.IsLocal)
					objMon = new Monitoring();
				else if (!RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP,Folder.Component.Computer.RemotePort,out objMon,out channel,out Detail))
				{
					MessageBox.Show(base.FindForm(),ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, Detail), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
					Loading = false;
					return;
				}

				string path = "";
				// The folder comes from the StationeryPath registry value of the target computer.
				// The trailing backslash is stripped, and a subfolder named after the current UI
				// language is used when it exists: "X:\Stat\" becomes "X:\Stat", then
				// "X:\Stat\<language>" if present.
				if (Folder.Component.Computer.IsLocal)
					path = RegUtils.GetPPString("StationeryPath");
				else
					path = RegUtils.GetPPStringEx(Folder.Component.Computer,"StationeryPath");
				path = MiscUtils.StripBackslash(path);
				if (objMon.FolderExists(path + @"\" + ResourceUtils.Language))
					path = path + @"\" + ResourceUtils.Language;


				string[] strFiles = null;
				if (objMon.GetFileList(path, "*.xsl", out strFiles, out Detail))
				{
					foreach (string strFile in strFiles)
					{
						DataRow dataRow = gridItems.DataRows.AddNew();
						dataRow.Cells["IMAGE"].Value = 0;
						dataRow.Cells["NAME"].Value = MiscUtils.ExtractFilename(strFile, true);
						// The full file path kept in Tag is what the preview and the edit handlers
						// later read and save.
						dataRow.Tag = strFile;

						dataRow.Visible=false;
						dataRow.EndEdit();
					}
				}


				// A channel exists only for a remote connection.
				if (channel != null)
					RemotingUtils.CloseMonitoringObject(channel, out Detail);


				RestoreGrid(gridItems);
				Loading = false;

				// Shows the number of rows now in the grid on the status bar.
				UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0);
			}
			catch(Exception e)
			{
                frmException frm = new frmException(e,Folder.Component);
				frm.ShowDialog();
			}
		}

		#region Grid
		/// <summary>
		/// Opens the row context menu at pt. When sender is a DataCell, its row is selected and
		/// made current first so the menu acts on it. pt is converted from the sender's coordinates
		/// to this control's coordinates by way of screen coordinates.
		/// </summary>
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				if (sender is DataCell)
				{
					DataCell dataCell = (DataCell)sender;
					gridItems.SelectedRows.Clear();
					gridItems.SelectedRows.Add(dataCell.ParentRow);
					gridItems.CurrentRow = dataCell.ParentRow;
	
					//Convert the point from dataCell coordinates into control coordinates
					pt = dataCell.PointToScreen(pt);
					pt = PointToClient(pt);
				}
				else
				{
					//Convert the point from grid coordinates into control coordinates
					pt = gridItems.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}

				//the menu bar has to be a child of this control so the menus
				//resources is used correctly
				contextMenuBarItems.Parent = this;
				contextMenuBarItems.Dock = DockStyle.None;
				contextMenuBarItems.Left = 0;
				contextMenuBarItems.Top = 0;
				contextMenuBarItems.Width = 0;
				contextMenuBarItems.Height = 0;
				contextMenuItemParent.FitHeightToLayout = false;
				contextMenuItemParent.FitWidthToLayout = false;
				contextMenuItemParent.Visible = false;
		
				//Set and show the menu
				contextMenuBarItems.Left = pt.X;
				contextMenuBarItems.Top = pt.Y;
				
				// Edit and its separator appear only when a row is selected and the user has edit
				// rights, the same test that enables btnProperties.
				contextMenuItemSep1.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
				contextMenuItemProperties.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
				
				contextMenuItemParent.OpenDropDown();
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e);
				frm.ShowDialog();
			}
		}

		#endregion

		/// <summary>
		/// Replaces every character above 127 with an HTML numeric character reference and passes
		/// ASCII through unchanged; for example "é" (233) becomes "&amp;#233;".
		/// </summary>
		private string MyHtmlEncode(string Html)
		{ 
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (char c in Html.ToCharArray())
			{
				if (c > 127)
				{
					sb.Append("&#");
					sb.Append((int) c);
					sb.Append(";");
				}
				else
					sb.Append(c);
			}

			return sb.ToString();
		}

		#region Events
		#region Context Menu
		private void contextMenuComponentProperties_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				// Rights.Owner is checked here as well because the toolbar's folder-properties
				// tool also routes to this handler.
				if (Rights.Owner)
				{
					Folder.Component.ComponentProperties(base.FindForm());
				}
			}
			catch(Exception e1)
			{
				frmException frm = new frmException(e1, Folder.Component);
				frm.ShowDialog();
			}
		}
		private void contextMenuItemRefresh_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				UpdateInformation();
			}
			catch(Exception e1)
			{
				frmException frm = new frmException(e1, Folder.Component);
				frm.ShowDialog();
			}
		}
		private void contextMenuItemProperties_Click(object sender, SmartItemClickEventArgs e)
		{
			// Routes to the button handler so that menu, button and double-click share one set of
			// guards.
			btnProperties_Click(sender, new EventArgs());
		}
		#endregion

		#region Grid
		/// <summary>
		/// Updates the Edit button, then, unless loading, clears the preview and renders the
		/// selected file. When the file cannot be read, the preview stays blank and no message is
		/// shown.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				btnProperties.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Edit;
				if (!Loading)
				{
					txtHtmlEditor.LoadDocument("");
					do
						Application.DoEvents();
					while(!txtHtmlEditor.Document.readyState.Equals("complete"));
				}
				if (!Loading && gridItems.SelectedRows.Count > 0)
				{
					Monitoring objMon = null;
					string Detail = "";
					System.Runtime.Remoting.Channels.IChannel channel = null;
					if (Folder.Component.Computer.IsLocal)
						objMon = new Monitoring();
					else 
					{
						if (!RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort,out objMon,out channel,out Detail))
						{
							MessageBox.Show(base.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, Detail), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
							Loading = false;
							return;
						}
					}

					MemoryStream memStream = null;
					// The Tag path is lowercased before it is read; btnProperties_Click uses the
					// same lowercased form.
					if (objMon.GetFileStream(gridItems.SelectedRows[0].Tag.ToString().ToLower(), out memStream, out Detail))
					{
						try
						{

							// The whole stream is read into bytes and decoded with
							// Encoding.Default, the system's default code page.
							byte[] memByte = new byte[memStream.Length];
							memStream.Read(memByte, 0, (int)memStream.Length);
							string xmlMsg = System.Text.Encoding.Default.GetString(memByte);

							// The file text is parsed as an MSXML stylesheet document; parsing or
							// transform errors fall to the catch below.
							DOMDocument30 xslDoc = new DOMDocument30Class();
							((IXMLDOMDocument2)xslDoc).validateOnParse = true;
							((IXMLDOMDocument2)xslDoc).loadXML(xmlMsg);

							// Builds the sample input <MESSAGE><BODY/><DISCLAIMER/></MESSAGE>,
							// filling both elements with localized preview texts.
							DOMDocument30 xmlDoc = new DOMDocument30Class();
							xmlDoc.appendChild(xmlDoc.createElement("MESSAGE"));

							IXMLDOMElement xmlBody = xmlDoc.createElement("BODY");
							IXMLDOMElement xmlDisclaimer = xmlDoc.createElement("DISCLAIMER");

							xmlBody.text = MyHtmlEncode(ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_PREVIEW_MESSAGE_TEXT"));
							xmlDisclaimer.text = MyHtmlEncode(ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_PREVIEW_DISCLAIMER_TEXT"));

							xmlDoc.documentElement.appendChild(xmlBody);
							xmlDoc.documentElement.appendChild(xmlDisclaimer);

							// transformNode applies the stylesheet to the sample message and
							// returns the result as a string of HTML for the preview.
							string strHTML = xmlDoc.transformNode(xslDoc);

							txtHtmlEditor.LoadDocument(strHTML);
							do
								Application.DoEvents();
							while(!txtHtmlEditor.Document.readyState.Equals("complete"));
							
							gridItems.Width = gridItems.Width + 1;	// hack for repainting reasons
						
							xslDoc = null;
							xmlDoc = null;
						}
						catch
						{
							// Any failure in parsing, transforming or loading replaces the preview
							// with the localized no-preview text.
							txtHtmlEditor.LoadDocument(ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_LBLNOPREVIEWAVAILABLE"));
							do
								Application.DoEvents();
							while(!txtHtmlEditor.Document.readyState.Equals("complete"));
						}
					}

					// Closes the remoting channel when one was opened for this preview.
					if (channel != null)
						RemotingUtils.CloseMonitoringObject(channel, out Detail);
				}
			}
			catch(Exception e1)
			{
				frmException frm = new frmException(e1, Folder.Component);
				frm.ShowDialog();
			}
		}
		/// <summary>
		/// Only the Apps (menu) key opens the context menu, positioned from the grid's Left and Top
		/// values.
		/// </summary>
		private void gridItems_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Apps)
					return;
				ShowItemContextMenu(sender, new Point(gridItems.Left, gridItems.Top));
			}
			catch(Exception e1)
			{
				frmException frm = new frmException(e1);
				frm.ShowDialog();
			}
		}
		/// <summary>
		/// Only a right-button release opens the menu, at the cursor position in the sender's
		/// coordinates.
		/// </summary>
		private void gridItems_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Right)
					return;
				ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
			catch(Exception e1)
			{
				frmException frm = new frmException(e1);
				frm.ShowDialog();
			}
		}
		private void gridItems_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The search helper is created on the first key press and then receives each typed
			// character, matching against the NAME column.
			if (gridSearch == null)
				gridSearch = new GridSearch(gridItems, "NAME");
			gridSearch.DoSearch(e.KeyChar);
		}
		#endregion

		#region Buttons
		/// <summary>
		/// Also fires on double-click of either cell. It reads the selected XSL file, opens the
		/// properties dialog with its text, and on OK saves the edited text back to the same path
		/// and reloads the list. Loading is held true throughout to block re-entry and previews.
		/// </summary>
		private void btnProperties_Click(object sender, EventArgs e)
		{
            if (!Loading && Rights.Edit && gridItems.SelectedRows.Count > 0)
			{
				Loading = true;
				Monitoring objMon = null;
				System.Runtime.Remoting.Channels.IChannel channel = null;
				string Detail = "";
				if (Folder.Component.Computer.IsLocal)
					objMon = new Monitoring();
				else if (!RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort,out objMon,out channel,out Detail))
				{
					MessageBox.Show(base.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, Detail), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
					Loading = false;
					return;
				}

				MemoryStream memStream = null;
				if (objMon.GetFileStream(gridItems.SelectedRows[0].Tag.ToString().ToLower(), out memStream, out Detail))
				{
					// The dialog gets the folder and the displayed NAME, and its Xslt is set to
					// the file text decoded with the default code page.
					frmStationeryProperties frm = new frmStationeryProperties(Folder, ((DataRow)gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString());
					byte[] memByte = new byte[memStream.Length];
					memStream.Read(memByte, 0, (int)memStream.Length);
					frm.Xslt = System.Text.Encoding.Default.GetString(memByte);

					if (frm.ShowDialog(base.FindForm()) == DialogResult.OK)
					{
						// no refresh on whole storepoint required - only refresh this tp later
						if (!objMon.SaveFile(gridItems.SelectedRows[0].Tag.ToString().ToLower(), frm.Xslt, out Detail))
						{
							MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_ERR_FAILEDTOSAVEXSLT", gridItems.SelectedRows[0].Tag.ToString(), Detail), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
							Loading = false;
							return;
						}
						// Reloading through UpdateInformation sets Loading back to false itself;
						// the outer Loading = false below follows the channel close.
						UpdateInformation();
					}
					frm.Dispose();
				}
				else
				{
					// A read failure reports the file path and the detail text from the Monitoring
					// call.
					MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_ERR_FAILEDTOREADXSLT", gridItems.SelectedRows[0].Tag.ToString(), Detail), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
					Loading = false;
					return;
				}

				if (channel != null)
					RemotingUtils.CloseMonitoringObject(channel, out Detail);
				Loading = false;
			}

		}
		#endregion
		#region Toolbar
		private void toolHelp_Click(object sender, SmartItemClickEventArgs e)
		{
		}
		#endregion
		#region Menu
		private void menuHelp_Click(object sender, EventArgs e)
		{
		}
		private void menuItemHelp_Click(object sender, EventArgs e)
		{
		}
		#endregion
		#endregion		

		#region Member Initialization

		/// <summary>
		/// Designer-generated layout. The caption, column and button texts set here are
		/// placeholders that the constructor replaces with resource strings.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.txtHtmlEditor = new onlyconnect.HtmlEditor();
			this.smartToolBar2 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.lblPreview = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Preview:");
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar2)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			this.panel7.SuspendLayout();
			this.panel8.SuspendLayout();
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
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                            this.toolSep1,
                                                                            this.toolFolderProperties,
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
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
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
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colImage);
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
			this.gridItems.Size = new System.Drawing.Size(200, 213);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
                                                                      this.colName});
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Standard;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			// 
			// colName
			// 
			this.colName.CanBeGrouped = false;
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.Title = "PPIM_QUOTAS_TASKPAD_LISTVIEW_COLNAME";
			this.colName.VisibleIndex = 1;
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.MaxWidth = 18;
			this.colImage.MinWidth = 18;
			this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.ShowTreeLine = true;
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("NAME");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column13.Initialize("IMAGE");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.None;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column13.Initialize("IMAGE");
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                            this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBar.TabIndex = 51;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Standard;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                            this.contextMenuComponentProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuComponentProperties
			// 
			this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
			this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
			this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                 this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBarItems.TabIndex = 62;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Standard;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                this.contextMenuItemProperties,
                                                                                this.contextMenuItemSep1,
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
			// contextMenuItemRefresh
			// 
			this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
			this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(211, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(416, 215);
			this.panel2.TabIndex = 63;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(123)), ((System.Byte)(158)), ((System.Byte)(189)));
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.DockPadding.All = 1;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(416, 215);
			this.panel3.TabIndex = 67;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.SystemColors.Window;
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.DockPadding.All = 1;
			this.panel4.Location = new System.Drawing.Point(1, 1);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(414, 213);
			this.panel4.TabIndex = 0;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Controls.Add(this.smartToolBar2);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(1, 1);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(412, 211);
			this.panel5.TabIndex = 66;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.txtHtmlEditor);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.DockPadding.All = 1;
			this.panel6.Location = new System.Drawing.Point(0, 26);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(412, 185);
			this.panel6.TabIndex = 2;
			// 
			// txtHtmlEditor
			// 
			this.txtHtmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHtmlEditor.DocumentEncoding = onlyconnect.EncodingType.Unicode;
			this.txtHtmlEditor.IsActivationEnabled = true;
			this.txtHtmlEditor.isActiveContentEnabled = true;
			this.txtHtmlEditor.IsAnsiStreamAlwaysUsed = false;
			this.txtHtmlEditor.IsContextMenuEnabled = false;
			this.txtHtmlEditor.IsDesignMode = false;
			this.txtHtmlEditor.Location = new System.Drawing.Point(1, 1);
			this.txtHtmlEditor.Name = "txtHtmlEditor";
			this.txtHtmlEditor.Size = new System.Drawing.Size(410, 183);
			this.txtHtmlEditor.TabIndex = 1;
			// 
			// smartToolBar2
			// 
			this.smartToolBar2.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                           this.lblPreview});
			this.smartToolBar2.Location = new System.Drawing.Point(0, 0);
			this.smartToolBar2.Name = "smartToolBar2";
			this.smartToolBar2.Size = new System.Drawing.Size(412, 26);
			this.smartToolBar2.TabIndex = 0;
			this.smartToolBar2.Text = "smartToolBar2";
			// 
			// lblPreview
			// 
			this.lblPreview.Text = "Preview:";
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.ThinFrame;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(5, 5);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(202, 215);
			this.winPanel1.TabIndex = 67;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Standard;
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
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 114);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 306);
			this.panelLeft2.TabIndex = 69;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(640, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 306);
			this.panelRight.TabIndex = 68;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 420);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(648, 8);
			this.panel1.TabIndex = 70;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.lblDesc);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.DockPadding.All = 5;
			this.panel7.Location = new System.Drawing.Point(8, 114);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(632, 52);
			this.panel7.TabIndex = 71;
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
			// panel8
			// 
			this.panel8.Controls.Add(this.winPanel1);
			this.panel8.Controls.Add(this.splitter1);
			this.panel8.Controls.Add(this.panel2);
			this.panel8.Controls.Add(this.panelButtons);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.DockPadding.All = 5;
			this.panel8.Location = new System.Drawing.Point(8, 166);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(632, 254);
			this.panel8.TabIndex = 72;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(207, 5);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 215);
			this.splitter1.TabIndex = 68;
			this.splitter1.TabStop = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(5, 220);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(622, 29);
			this.panelButtons.TabIndex = 100;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Standard;
			// 
			// btnProperties
			// 
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnProperties.Image = ((System.Drawing.Image)(resources.GetObject("btnProperties.Image")));
			this.btnProperties.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnProperties.Location = new System.Drawing.Point(4, 4);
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
			this.panelButtonsSep1.Location = new System.Drawing.Point(0, 4);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 25);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(622, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel8);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(648, 428);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar2)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
