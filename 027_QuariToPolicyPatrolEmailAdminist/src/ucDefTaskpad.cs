/*
 * Shows and edits the greylisting settings of a folder's component, storing each value as a system
 * parameter under the component computer's Codebase through DataUtils. The constructor localizes
 * every caption. UpdateSecurity reads the folder rights into Rights, and the check box handler and
 * PoppingContextMenu read those rights back. UpdateInformation loads the stored values into the
 * controls while the Loading flag holds back write-backs. The enable flag is written as soon as
 * the check box changes, while the three numeric settings are written only in Leaving. The host
 * borrows this control's toolbar tools and context menu items through UpdateToolbar and
 * UpdateContextMenu.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Security.AccessControl;

using Xceed.Grid.Viewers;
using Xceed.Grid.Editors;
using Xceed.Grid;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : ucBaseTaskpad
	{
		/// <summary>
		/// StatusbarExEventHandler is kept in the inherited StatusBarEvent. Any failure during
		/// setup is shown in an exception dialog that gets no component, and construction still
		/// finishes, so some captions may keep their designer text.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarExEventHandler)
		{
			try
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				// The size restored here is the one that Dispose saves, so the control reopens at
				// the size it last had.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				StatusBarEvent = StatusbarExEventHandler;

				this.lblCaption.Text = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_LBLCAPTION");
				this.chkEnableGreylist.Text = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_CHKENABLE");
				this.lblDatabase.Text = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_LBLSQLSERVER");
				this.btnBrowseGreylist.Text = ResourceUtils.GetString("BTN_BROWSE");
				this.lblBlock.Text = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_LBLBLOCK");
				this.lblBlockMin.Text = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_LBLMIN");
				this.lblAccept.Text = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_LBLACCEPT");
				this.lblAcceptMin.Text = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_LBLMIN");
				this.lblStore.Text = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_LBLSTORE");
				this.lblStoreDays.Text = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_LBLDAYS");
				this.lblGroupGreylist.Text = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_GROUPGREYLIST");


				this.contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");

				// Filter combo box 
				this.comboFilter.Items.Add(ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_COMBOFILTER_ALL"));
				// The order of these adds fixes the indexes: all is 0, pending is 1 and accepted
				// is 2. UpdateSecurity selects index 0 and so gets the first entry.
				this.comboFilter.Items.Add(ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_COMBOFILTER_PENDING"));
				this.comboFilter.Items.Add(ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_COMBOFILTER_ACCEPTED"));

				// Item list
				this.colImage.CellViewer = new ImageViewer(this.imagelistItems);

				// Every grid column header comes from the resource table, so the titles follow the
				// UI language and not the designer text.
				this.colBlockDate.Title = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_COLBLOCKDATE");
				this.colAcceptDate.Title = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_COLACCEPTDATE");
				this.colSenderIP.Title = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_COLIP");
				this.colSender.Title = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_COLSENDER");
				this.colRecipient.Title = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_COLRECIPIENT");
				this.colBlockCount.Title = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_COLBLOCKCOUNT");
				this.colAcceptCount.Title = ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_COLACCEPTCOUNT");

				this.contextMenuItemWhitelistParent.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_WHITELISTPARENT");
				// The whitelist and blacklist submenus use the same keys for their email, domain
				// and IP entries, so only the parent item tells the two lists apart.
				this.contextMenuItemWhitelistEmail.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDEMAIL");
				this.contextMenuItemWhitelistDomain.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDDOMAIN");
				this.contextMenuItemWhitelistIP.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDIP");

				this.contextMenuItemBlacklistParent.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_BLACKLISTPARENT");
				this.contextMenuItemBlacklistEmail.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDEMAIL");
				this.contextMenuItemBlacklistDomain.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDDOMAIN");
				this.contextMenuItemBlacklistIP.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDIP");

				this.contextMenuItemExport.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_EXPORT_SELECTED");

				this.contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
				// The refresh button is captioned with the BTN_SHOW string and not with the
				// refresh menu text.
				this.btnRefresh.Text = ResourceUtils.GetString("BTN_SHOW");

				this.toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");

				// lblBlock is widened to fit its localized text first, and the other two labels
				// copy that width, so the three numeric inputs start at the same x position.
				ResourceUtils.EnsureControlWidth(this.lblBlock);
				this.lblAccept.Width = this.lblBlock.Width;
				this.lblStore.Width = this.lblBlock.Width;

			}
			catch (Exception Ex)
			{
				frmException ExceptionBox = new frmException(Ex);
				ExceptionBox.ShowDialog();
			}

		}

		/// <summary>
		/// The layout size is saved only when disposing is true. If saving it throws, the catch
		/// shows the error and base.Dispose is not reached.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception Ex)
			{
				frmException ExceptionBox = new frmException(Ex, Folder.Component);
				ExceptionBox.ShowDialog();
			}
		}


		// EVENTS
		public override void Leaving()
		{
			try
			{
				// Greylisting that is turned on with no server name cannot be kept. The stored
				// flag is forced to "0", and the check box on screen is left checked. The message
				// box is skipped while the computer is disconnecting, but the flag is still reset.
				if (this.chkEnableGreylist.Checked && (txtDatabase.Text.Length == 0))
				{
					if (!Folder.Component.Computer.Disconnecting)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_VALIDATION_ERR_NOSQLSERVER"),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					// This happens after the message, so the stored flag is "0" even if the user
					// only dismisses the box.
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_GREYLIST_ENABLE", "0");
				}

				// The three numeric settings are written on every leave, even when nothing changed
				// and even when greylisting is off. A failed save is shown.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_GREYLIST_BLOCKMIN", txtBlock.Value.ToString());
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_GREYLIST_ACCEPTMIN", txtAccept.Value.ToString());
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_GREYLIST_EXPIREDAYS", txtStore.Value.ToString());

			}
			catch (Exception Ex)
			{
				frmException ExceptionBox = new frmException(Ex, Folder.Component);
				ExceptionBox.ShowDialog();
			}

		}

		/// <summary>
		/// Rights is refreshed here before anything reads it. The grid is emptied and the filter
		/// goes back to its first entry, so each security update starts from an empty list.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				this.Rights = this.Folder.GetFolderRights();
				// Only the folder owner sees the component properties tool.
				this.toolFolderProperties.Visible = this.Rights.Owner;

				this.gridItems.DataRows.Clear();


				// Without edit rights the check box is disabled, and chkEnable_CheckedChanged then
				// both disables the settings panel and skips every write.
				this.btnBrowseGreylist.Enabled = Rights.Edit;
				this.chkEnableGreylist.Enabled = Rights.Edit;

				this.comboFilter.SelectedIndex = 0;
			}
			catch (Exception Ex)
			{
				frmException ExceptionBox = new frmException(Ex, Folder.Component);
				ExceptionBox.ShowDialog();
			}
		}

		/// <summary>
		/// The tools are added to the host toolbar without clearing it first, unlike
		/// UpdateContextMenu, so the host decides what the toolbar already holds.
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				for (int I = 0; I < this.smartToolBar1.Items.Count; I++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[I]);
				}
			}
			catch (Exception Ex)
			{
				frmException ExceptionBox = new frmException(Ex, Folder.Component);
				ExceptionBox.ShowDialog();
			}
		}

		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				// The host menu is emptied first so only this control's items remain, and they are
				// added in their designer order.
				contextMenu.Items.Clear();

				for (int I = 0; I < this.contextMenuParent.Items.Count; I++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[I]);
				}
			}
			catch (Exception Ex)
			{
				frmException ExceptionBox = new frmException(Ex, Folder.Component);
				ExceptionBox.ShowDialog();
			}
		}
		/// <summary>
		/// This runs before the menu opens, so the properties entry is hidden for anyone who is not
		/// the folder owner.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				this.contextMenuComponentProperties.Visible = Rights.Owner;
			}
			catch (Exception Ex)
			{
				frmException ExceptionBox = new frmException(Ex, Folder.Component);
				ExceptionBox.ShowDialog();
			}
		}

		/// <summary>
		/// The caption and description come from the folder. The settings are then read with these
		/// defaults when they are missing: enable "0", server and connection "", block 1 minute,
		/// accept 60 minutes and expiry 36 days.
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				this.lblCaption.Text = Folder.Name;
				lblDesc.Text = Folder.Description;

				// Setting Checked below raises chkEnable_CheckedChanged. With Loading true that
				// handler only updates the panel state and writes nothing back.
				Loading = true;
				// Only the exact string "1" turns the box on, so a stored "true" or " 1" reads as
				// off.
				chkEnableGreylist.Checked = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_GREYLIST_ENABLE", "0").Equals("1");
				// txtDatabase shows the server name, while its Tag carries the full connection
				// string that btnServer_Click hands to the server dialog.
				this.txtDatabase.Text = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_GREYLIST_SERVER", "");
				this.txtDatabase.Tag = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_GREYLIST_CONNECTION", "");
				txtBlock.Value = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_GREYLIST_BLOCKMIN", 1);
				txtAccept.Value = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_GREYLIST_ACCEPTMIN", 60);
				txtStore.Value = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_GREYLIST_EXPIREDAYS", 36);
				Loading = false;

			}
			catch (Exception Ex)
			{
				frmException ExceptionBox = new frmException(Ex, Folder.Component);
				ExceptionBox.ShowDialog();
			}
		}


		// GENERAL EVENTS
		private void btnServer_Click(object sender, System.EventArgs e)
		{
			// The dialog starts from the connection string kept in Tag. After OK, both the name
			// and the Tag are replaced, but this method writes neither one to the system
			// parameters. The handler has no try block, so a failure here is not caught locally.
			frmSQLServer frmServer = new frmSQLServer(Folder);
			frmServer.ConnectionString = txtDatabase.Tag.ToString();

			if (frmServer.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				txtDatabase.Text = frmServer.SQLServer;
				txtDatabase.Tag = frmServer.ConnectionString;

			}

			frmServer.Dispose();
		}


		// GRID EVENTS

		private void gridItems_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// The cast compares the whole modifier set, so only Ctrl+A matches and
				// Ctrl+Shift+A does not. Rows that are already selected are skipped so that none
				// is added twice, and Begin/EndInit bracket the loop.
				if ((e.KeyCode == Keys.A) && ((int)e.Modifiers == (int)Keys.Control))
				{
					this.gridItems.BeginInit();

					foreach (Xceed.Grid.DataRow drowItem in this.gridItems.DataRows)
					{
						if (drowItem.IsSelected == false)
						{
							this.gridItems.SelectedRows.Add(drowItem);
						}
					}

					this.gridItems.EndInit();
				}
				else if (e.KeyCode == Keys.Apps)
				{
					// The Apps key has no mouse position, so the grid's own Left and Top are
					// passed as the point.
					ShowItemContextMenu(sender, new System.Drawing.Point(gridItems.Left, gridItems.Top));
				}
			}
			catch (Exception Ex)
			{
				frmException ExceptionBox = new frmException(Ex);
				ExceptionBox.ShowDialog();
			}
		}

		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only right mouse button
				if (e.Button != MouseButtons.Right)
					return;

				// e.X and e.Y are the mouse position inside the grid that raised the event.
				ShowItemContextMenu(sender, new System.Drawing.Point(e.X, e.Y));
			}
			catch (Exception Ex)
			{
				frmException ExceptionBox = new frmException(Ex);
				ExceptionBox.ShowDialog();
			}
		}


		private void chkEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			// The settings panel is usable only when all three conditions hold. For example, an
			// owner who has no edit rights still sees the panel disabled.
			this.panelGreylistMain.Enabled = chkEnableGreylist.Enabled && chkEnableGreylist.Checked && Rights.Edit;

			// Disabled or loading states write nothing. With a server set, checking the box writes
			// "1" and unchecking it writes "0".
			if (chkEnableGreylist.Enabled && !Loading)
			{
				if (chkEnableGreylist.Checked && (txtDatabase.Text.Length > 0))
				{
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_GREYLIST_ENABLE", "1");
				}
				else if (chkEnableGreylist.Checked && (txtDatabase.Text.Length == 0))
				{
					// Checking the box with no server opens the server dialog instead of saving.
					// Picking a server there does not write "1" by itself, and if the dialog is
					// cancelled the box stays checked with an empty server, which Leaving then
					// stores as "0".
					btnServer_Click(sender, new EventArgs());
				}
				else
				{
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_GREYLIST_ENABLE", "0");
				}

			}

		}

		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{

		}

		private void comboFilter_TextBoxArea_MouseDown(object sender, MouseEventArgs e)
		{
			// A click anywhere in the text area toggles the list, so it opens without using the
			// arrow.
			this.comboFilter.DroppedDown = !this.comboFilter.DroppedDown;
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelTopLine;

		/// <summary>
		/// The tools on this toolbar are handed to the host toolbar in UpdateToolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;

		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		/// <summary>
		/// The items under this menu are copied into the host's context menu by UpdateContextMenu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;

		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelLeft2;

		/// <summary>
		/// UpdateSecurity clears the rows, and Ctrl+A selects every row that is not yet selected.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colImage;

		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle4;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;

		private System.Windows.Forms.ImageList imagelistItems;

		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.Grid.Column colAcceptDate;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.Column colBlockDate;
		private Xceed.Grid.Column colSender;
		private Xceed.Grid.Column colRecipient;
		private Xceed.Grid.Column colBlockCount;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.Column colAcceptCount;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		private Xceed.Grid.Column colSenderIP;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
		private Xceed.Grid.DataCell celldataRowTemplate1column17;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinCheckBox chkEnableGreylist;
		private Xceed.Editors.WinPanel winPanel10;
		private Xceed.Editors.WinPanel winPanel11;
		private DateViewer dateViewer1;
		private DateEditor dateEditor1;
		private TextEditor textEditor1;
		private TextEditor textEditor2;
		private NumericViewer numericViewer1;
		private NumericEditor numericEditor1;
		private DateViewer dateViewer2;
		private DateEditor dateEditor2;
		private NumericViewer numericViewer2;
		private NumericEditor numericEditor2;
		private NumericViewer numericViewer3;
		private NumericEditor numericEditor3;
		private TextEditor textEditor3;
		private Xceed.Editors.WinPanel winPanel13;
		private Xceed.Editors.WinButton dropDownButton1;
		private Xceed.Editors.WinButton btnRefresh;
		private Xceed.Editors.WinPanel winPanel14;
		/// <summary>
		/// The list entries are added in the constructor, and UpdateSecurity resets the selection
		/// to index 0.
		/// </summary>
		private Xceed.Editors.WinComboBox comboFilter;
		/// <summary>
		/// This panel's Enabled state is driven only by chkEnable_CheckedChanged.
		/// </summary>
		private Xceed.Editors.WinPanel panelGreylistMain;
		private Xceed.Editors.WinPanel winPanel16;
		/// <summary>
		/// Text holds the server name that is shown, and Tag holds the connection string.
		/// </summary>
		private Xceed.Editors.WinTextBox txtDatabase;
		private Xceed.Editors.WinButton btnBrowseGreylist;
		private Xceed.Editors.WinPanel winPanel3;
		private Xceed.Editors.WinPanel winPanel5;
		/// <summary>
		/// The block time in minutes, stored as SYS_GREYLIST_BLOCKMIN.
		/// </summary>
		private Xceed.Editors.WinNumericTextBox txtBlock;
		private Xceed.Editors.WinPanel winPanel6;
		/// <summary>
		/// The accept time in minutes, stored as SYS_GREYLIST_ACCEPTMIN.
		/// </summary>
		private Xceed.Editors.WinNumericTextBox txtAccept;
		private Xceed.Editors.WinPanel winPanel7;
		private Xceed.Editors.WinPanel winPanel9;
		/// <summary>
		/// The retention time in days, stored as SYS_GREYLIST_EXPIREDAYS.
		/// </summary>
		private Xceed.Editors.WinNumericTextBox txtStore;
		private Xceed.Editors.WinPanel winPanel8;
		private Xceed.Editors.WinPanel winPanel4;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItem2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private System.Windows.Forms.Label lblDatabase;
		private System.Windows.Forms.Label lblBlockMin;
		private System.Windows.Forms.Label lblBlock;
		private System.Windows.Forms.Label lblStoreDays;
		private System.Windows.Forms.Label lblStore;
		private System.Windows.Forms.Label lblAcceptMin;
		private System.Windows.Forms.Label lblAccept;
		private System.Windows.Forms.Label lblGroupGreylist;
		private Xceed.Editors.WinPanel winPanel2;
		private DateViewer dateViewer3;
		private DateEditor dateEditor3;
		private TextEditor textEditor4;
		private TextEditor textEditor5;
		private NumericViewer numericViewer4;
		private NumericEditor numericEditor4;
		private DateViewer dateViewer4;
		private DateEditor dateEditor4;
		private NumericViewer numericViewer5;
		private NumericEditor numericEditor5;
		private NumericViewer numericViewer6;
		private NumericEditor numericEditor6;
		private TextEditor textEditor6;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItem1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItem3;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemWhitelistParent;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemBlacklistParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemWhitelistEmail;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemWhitelistDomain;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemWhitelistIP;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemBlacklistEmail;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemBlacklistDomain;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemBlacklistIP;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemExport;
		private System.Windows.Forms.Panel panel3;

		#endregion

	}
}
