/*
 * Handles right-click and menu actions for the folder's message grid. It builds a context menu
 * whose entries depend on how many rows are selected and on the Rights flags. It shows message
 * details, fetching them over remoting when a row holds only IDs, and handles folder properties,
 * folder deletion, refresh and the search tabs. GetGroupedMessage opens a remoting channel to the
 * folder's computer, checks the connection, asks for the grouped message and then closes the
 * channel. Most handlers catch exceptions and show them in an frmException dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ButtonItem;
using Xceed.SmartUI.Controls.TabStrip;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.DropBar;
using Xceed.SmartUI.Controls.TextBox;
using Xceed.SmartUI.Controls.SwitchButton;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System.Xml;
using System.Drawing.Imaging;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		#region ShowItemContextMenu
		/// <summary>
		/// The meaning of pt depends on sender: for a DataCell it is relative to that cell, and for
		/// anything else it is relative to the grid. Either way it ends up in this control's client
		/// coordinates, because the menu bar is parented to this control.
		/// </summary>
		private void ShowItemContextMenu(object sender, System.Drawing.Point pt)
		{
            try
            {
                if (sender is Xceed.Grid.DataCell)
                {
                    Xceed.Grid.DataCell item = (Xceed.Grid.DataCell)sender;
                    gridItems.CurrentRow = (Row)item.ParentRow;
                    // Right-clicking a row that is already part of a multi-selection keeps the
                    // whole selection. Clicking any other row replaces the selection with just
                    // that row.
                    if (!gridItems.SelectedRows.Contains(gridItems.CurrentRow))
                    {
                        gridItems.SelectedRows.Clear();
                        gridItems.SelectedRows.Add((Row)item.ParentRow);
                    }
                    pt = item.PointToScreen(pt);
                    pt = this.PointToClient(pt);
                }
                else
                {
                    pt = gridItems.PointToScreen(pt);
                    pt = this.PointToClient(pt);
                }

                // Each entry needs a non-empty selection, and most also need a Rights flag. For
                // example, with two rows selected and Rights.Edit set, Export is shown but Details
                // is hidden, because Details needs exactly one row.
                contextMenuItemView.Visible = gridItems.SelectedRows.Count > 0;
                contextMenuItemNewSep1.Visible = contextMenuItemView.Visible;
                contextMenuItemDeliverNew.Visible = Rights.Create && gridItems.SelectedRows.Count > 0;
                contextMenuItemDeliverToOtherNew.Visible = Rights.Create && gridItems.SelectedRows.Count > 0;
                contextMenuItemNewSep2.Visible = Rights.Create && gridItems.SelectedRows.Count > 0;
                contextMenuItemDeleterNew.Visible = Rights.Delete && gridItems.SelectedRows.Count > 0;
                contextMenuItemNewSep3.Visible = Rights.Edit && gridItems.SelectedRows.Count > 0;
                contextMenuItemMoveNew.Visible = Rights.Edit && gridItems.SelectedRows.Count > 0;
                contextMenuItemNewSep4.Visible = Rights.Edit && gridItems.SelectedRows.Count > 0;
                contextMenuItemDetails.Visible = gridItems.SelectedRows.Count == 1 && Rights.Edit;
                contextMenuItemExport.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
                // The trailing separator and Refresh are always hidden in this menu.
                contextMenuItemNewSep5.Visible = false;
                contextMenuItemRefresh.Visible = false;
                // The bar is undocked, given zero size, hidden as a parent item and then moved to
                // pt. This way only its dropdown appears, and it opens where the user clicked.
                contextMenuBarItems.Parent = this;
                contextMenuBarItems.Dock = DockStyle.None;
                contextMenuBarItems.Left = 0;
                contextMenuBarItems.Top = 0;
                contextMenuBarItems.Width = 0;
                contextMenuBarItems.Height = 0;
                contextMenuItemParent.FitHeightToLayout = false;
                contextMenuItemParent.FitWidthToLayout = false;
                contextMenuItemParent.Visible = false;
                contextMenuBarItems.Left = pt.X;
                contextMenuBarItems.Top = pt.Y;
                bool bShowMenu = false;
                // The dropdown opens only if at least one child item is visible, so an empty menu
                // is never opened.
                foreach (SmartItem si in contextMenuItemParent.Items)
                {
                    if (si.Visible)
                    {
                        bShowMenu = true;
                    }
                }
                if (bShowMenu)
                {
                    contextMenuItemParent.OpenDropDown();
                }
            }
            catch (System.Exception oExc)
            {
                frmException fe = new frmException(oExc);
                fe.ShowDialog();
            }
		}

		#endregion

		#region GetGroupedMessage
		/// <summary>
		/// Returns null after showing an error when the connection fails. The progress form is
		/// hidden while the message box is up and shown again afterwards.
		/// </summary>
		public QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheGroupedMessage GetGroupedMessage(int FolderID, string[] IDList, 
			ProgressFormEx progressform)
		{
			QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_BaseMonitoringCache oCache = null;
			System.Runtime.Remoting.Channels.IChannel oChannel = null;
			string strErr = "";

			// The channel may be set even when the call fails, so it is closed before returning.
			if (!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitoringFolderCacheObject(Folder.Component.Computer.IP, 
				Folder.Component.Computer.RemotePort, out oCache, out oChannel, out strErr))
			{
				if (progressform != null)
				{
					progressform.Hide();
				}
				MessageBox.Show(this.FindForm(), 
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, strErr), 
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (progressform != null)
				{
					progressform.Show();
				}
				if (oChannel != null)
				{
					QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(oChannel, out strErr);
				}
				
				return null;
			}

			try
			{
				// Getting a cache object does not prove the server answers. VerifyConnection
				// probes it, and any exception is reported like a failed connect.
				oCache.VerifyConnection();
			}
			catch(System.Exception oExcept)
			{
				if (progressform != null)
				{
					progressform.Hide();
				}
				MessageBox.Show(this.FindForm(), 
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, oExcept.Message), 
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (progressform != null)
				{
					progressform.Show();
				}
				QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(oChannel, out strErr);

				return null;
			}

			// If this call throws, the exception reaches the caller once the channel is closed.
			QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheGroupedMessage oRet = null;
			try
			{
				oRet = oCache.GetGroupedMessage(FolderID, IDList);
			}
			finally
			{
			if (oChannel != null)
			{
				QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(oChannel, out strErr);
			}
			// Because this sits in the finally block, the channel is released whether the fetch
			// succeeds or throws.
			oChannel = null;
			}

			if (oCache != null)
			{
				oCache = null;
			}

			return oRet;
		}
		#endregion

        /// <summary>
        /// Every sort changes the grid width, so the width grows by one pixel on each sort.
        /// </summary>
        private void gridItems_Sorted(object sender, System.EventArgs e)
        {
            gridItems.Width = gridItems.Width + 1;
        }

		#region contextMenuFolderProperties_Click
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Clicks that arrive while the control is still loading are ignored.
				if (this.Loading)
				{
					return;
				}

				// Users who are not owners get no action and no message.
				if (Rights.Owner)
				{
					Control[] oTabPages = Folder.Component.ComponentDescriptor.GetItemPropertyPages("");
					
					if (oTabPages != null)
					{
						// The displayed information is refreshed only when the properties dialog
						// reports a change by returning true.
						if (Folder.ItemProperties(this.FindForm(), oTabPages, "",
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_PROPERTIES_CAPTION", Folder.Name),
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_PROPERTIES_LBLTITLE"),
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_PROPERTIES_LBLTITLEDESC"),
							"", "", false))
						{
							UpdateInformation();
						}
					}
                }
            }
            catch (System.Exception oExc)
            {
                frmException fe = new frmException(oExc, Folder.Component);
                fe.ShowDialog();
            }
        }
        #endregion

        #region contextMenuDeleteFolder_Click
        private void contextMenuDeleteFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                if (Rights.Owner)
                {
                    if (MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_QUESTION", lblCaption.Text),
                        QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // This is checked after confirmation. Deletion is refused if the grid
                        // shows any rows or the folder node still has child items.
                        if (gridItems.DataRows.Count > 0 || Folder.FolderNode.Items.Count > 0)
                        {
                            MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_ERROR_FOLDERNOTEMPTY"),
                            QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // The database row is removed first. If that call throws,
                        // Folder.DeleteFolder is not reached and the error dialog is shown.
                        QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, 
                                    "PP4_MONITOR_FOLDERS", "TAG_PK", Folder.FolderID);

                        Folder.DeleteFolder();
                    }
                }
            }
            catch (System.Exception oExc)
            {
                frmException fe = new frmException(oExc, Folder.Component);
                fe.ShowDialog();
            }
		}
		#endregion

		#region contextMenuItemRefresh_Click
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
                UpdateInformation();
            }
            catch (System.Exception oExc)
            {
                frmException fe = new frmException(oExc, Folder.Component);
                fe.ShowDialog();
            }
        }
		#endregion

		#region contextMenuDetails_Click
		/// <summary>
		/// The action only works when exactly one row is selected; any other count does nothing.
		/// The row's Tag holds either a cached grouped message or a string array of IDs to fetch.
		/// </summary>
		private void contextMenuDetails_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (gridItems.SelectedRows.Count == 1)
			{
				ProgressFormEx progressform = 
					new ProgressFormEx(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), 
					false);

				ArrayList alNodes = new ArrayList();
				QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheGroupedMessage oMessages = null;
				DataRow oRow = (DataRow)gridItems.SelectedRows[0];

				if (oRow.Tag is QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheGroupedMessage)
				{
					oMessages = (QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheGroupedMessage)oRow.Tag;
				}
				else
				{
					try
					{
						// A null result means the connection failed and the user was already told.
						// Control falls through to close the progress form without opening
						// details.
						oMessages = GetGroupedMessage(System.Convert.ToInt32(oRow.Cells["FOLDER_ID"].Value), (string[])oRow.Tag, 
							progressform);
					}
					catch (System.Exception oExc)
					{
						progressform.CloseIt();
						frmException fe = new frmException(oExc, Folder.Component);
						fe.ShowDialog();
						return;
					}
				}

				if (oMessages != null)
				{
					XmlDocument oDoc;
					foreach (QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheMessage oMessage in oMessages)
					{
						// Messages that were delivered or deleted are skipped, and so is any
						// message whose XmlContent fails to parse.
						if (!oMessage.DeliveredOrDeleted)
						{
							try
							{
								oDoc = new XmlDocument();
								oDoc.LoadXml(oMessage.XmlContent);
								alNodes.Add(oDoc);
							}
							catch {}
						}
					}
				}

				// The progress form is closed before the modal details dialog opens, and it is
				// also closed when there is nothing to show.
				if (alNodes.Count > 0)
				{
					XmlDocument[] oXmlDocument = new XmlDocument[alNodes.Count];
					for (int i = 0; i < alNodes.Count; i++)
					{
						oXmlDocument[i] = (XmlDocument)alNodes[i];
					}
						
					frmDetails oDetails = new frmDetails(oXmlDocument);

					progressform.CloseIt();
					oDetails.ShowDialog(this.FindForm());
				}
				else
				{
					progressform.CloseIt();
				}
			}
		}
		#endregion

		/// <summary>
		/// Each tab's search control is created once and kept in that tab's Tag, so switching back
		/// reuses the same instance and keeps its state.
		/// </summary>
		private void tsSearch_SelectedItemChanged(object sender, System.EventArgs e)
		{
			UserControl oUserCtrl = null;
			
			if (tabSimple.Selected)
			{
				if (tabSimple.Tag == null)
				{
					oUserCtrl = new ucFldSearchSimple(Folder);
				}
				else
				{
					oUserCtrl = (UserControl)tabSimple.Tag;
				}
				
				tabSimple.Tag = oUserCtrl;
			}
			else if (tabAdvanced.Selected)
			{
				if (tabAdvanced.Tag == null)
				{
					oUserCtrl = new ucFldSearchAdv(Folder);
				}
				else
				{
					oUserCtrl = (UserControl)tabAdvanced.Tag;
				}

				tabAdvanced.Tag = oUserCtrl;
			}
			else
			{
				// If neither tab is selected, the panel is left unchanged.
				return;
			}

			oUserCtrl.Dock = DockStyle.Fill;
			panelSearchClientEx3.Controls.Add(oUserCtrl);
			// Controls are removed from the front until one remains, so the panel keeps only the
			// last control in its collection.
			while (panelSearchClientEx3.Controls.Count > 1)
			{
				panelSearchClientEx3.Controls.RemoveAt(0);
			}
		}
	}
}
