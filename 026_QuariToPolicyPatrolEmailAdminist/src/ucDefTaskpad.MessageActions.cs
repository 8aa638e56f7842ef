/*
 * Handlers for the taskpad's message grid: deliver selected messages to another address, delete
 * them, move them to another folder, export the selected rows to a tab-separated text file, and
 * page through search results. Deliver, delete and move follow one pattern. Each selected row is
 * resolved to a grouped message, either from its Tag or through GetGroupedMessage, and every
 * message not yet delivered or deleted is acted on. Folders whose settings require confirmation
 * are asked about once per click. Processed rows are removed from the grid only after the loop,
 * inside BeginInit/EndInit, and a cancellable progress dialog appears only when more than five
 * rows are selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.Controls.Layout;
using Xceed.SmartUI.Controls.PopupMenu;
using Xceed.SmartUI.Controls.PropertyGrid;
using Xceed.SmartUI.Graphics;
using Xceed.SmartUI.Util;
using Xceed.Grid;

using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System.Linq;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// <c>ucDefTaskpad</c>: User control taskpad for default folders.
    /// </summary>
    public partial class ucDefTaskpad : ucBaseTaskpad
	{
		#region Event handlers

        /// <summary>
        /// Two dialogs run in order, first the target address and then the deliver options;
        /// cancelling either returns before any message is touched.
        /// </summary>
        private void contextMenuItemDeliverToOtherNew_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Declared outside the try so the catch block can close it.
			ProgressFormEx dlgProgress = null;
			try
			{
				if (this.Loading)
					return;

                frmDeliverToOther dlgDeliverToOther = new frmDeliverToOther(this.Folder);
                if (dlgDeliverToOther.ShowDialog(this.FindForm()) != DialogResult.OK) return;

                frmDeliverOptions dlgDeliverOptions = new frmDeliverOptions();
                // Anti-spam options are offered for the AntiSpam, DisclaimersAndAntiSpam and
                // Enterprise licenses; rule options are offered only for Enterprise.
                dlgDeliverOptions.ShowAntiSpamOptions = (this.Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.AntiSpam) || (this.Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.DisclaimersAndAntiSpam)
                    || (this.Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise);
                dlgDeliverOptions.ShowRuleOptions = (this.Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise);
                if(dlgDeliverOptions.ShowDialog(this.FindForm()) != DialogResult.OK) return;

				// With 5 selected rows no progress dialog is created; with 6, one is created with
				// 6 steps, one step per row.
				if(this.gridItems.SelectedRows.Count > 5) 
					dlgProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PROCESSINGMESSAGES"), this.gridItems.SelectedRows.Count, true);
				
				// rowsRemove collects rows that had at least one message acted on. confirmOverride
				// maps a parent folder ID to the user's answer, so each folder is asked about at
				// most once per click.
				ArrayList rowsRemove = new ArrayList();
				Hashtable confirmOverride = new Hashtable();

                // Rows are only collected here and removed after the loop, so the SelectedRows
                // enumeration is not changed while it runs.
                foreach (Xceed.Grid.DataRow row in this.gridItems.SelectedRows)
				{
					PPE_MonitoringCacheGroupedMessage groupedMessage = null;

					// Tag holds either an already loaded grouped message or a string array; for an
					// array the message is fetched using the row's FOLDER_ID cell. A null result
					// skips the row, but the row still counts as a progress step.
					if(row.Tag is PPE_MonitoringCacheGroupedMessage) 
						groupedMessage = (PPE_MonitoringCacheGroupedMessage)row.Tag;
					else
                        groupedMessage = this.GetGroupedMessage(Convert.ToInt32(((CellRow)row).Cells["FOLDER_ID"].Value), (string[])row.Tag, dlgProgress);
					
					if(groupedMessage != null)
					{
						foreach(PPE_MonitoringCacheMessage message in groupedMessage) 
						{
							// Messages already delivered or deleted are skipped, so a row whose
							// messages are all done stays in the grid.
							if(!message.DeliveredOrDeleted)
							{
                                // The whitelist choice is copied per message, so declining it for
                                // one licensed sender does not affect other senders.
                                bool addToWhiteList = dlgDeliverOptions.AddToEmailWhitelist;
                                // A sender who is a licensed user needs an extra Yes before being
                                // whitelisted; the progress dialog is hidden during the prompt and
                                // shown again afterwards.
                                if (addToWhiteList && DataUtils.UserIsLicensed(Folder.Component.Computer.Codebase, message.MessageSender.EmailAddress))
                                {
                                    if (dlgProgress != null)
                                        dlgProgress.Hide();
                                    if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_WHITELISTLICENSEDUSER_CONFIRM", message.MessageSender.EmailAddress),
                                        ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                        addToWhiteList = false;
                                    if (dlgProgress != null)
                                        dlgProgress.Show();
                                }


								// When the folder's DELIV_CONF value is "1", the user sees the
								// folder's DELIV_MSG text and path. The answer is cached: for
								// example, 10 messages from folder 7 give one prompt, and No skips
								// all 10.
								if(DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + message.ParentList.ParentFolder.ID.ToString(), "DELIV_CONF").Equals("1"))
								{
									if(confirmOverride.ContainsKey(message.ParentList.ParentFolder.ID))
									{
										if(!((bool)confirmOverride[message.ParentList.ParentFolder.ID]))
											continue;
									}
									else if(MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_DELIVER_CONFIRM", 
										DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + message.ParentList.ParentFolder.ID.ToString(), "DELIV_MSG"),
										message.ParentList.ParentFolder.FullNamePath), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
									{
										confirmOverride.Add(message.ParentList.ParentFolder.ID, false);
										continue;
									}
									else
										confirmOverride.Add(message.ParentList.ParentFolder.ID, true);
								}

                                // The call passes the local machine name, the connected user's
                                // name, both whitelist flags, the rule option and the chosen
                                // address.
                                message.ParentList.ParentFolder.DeliverToOther(message, System.Environment.MachineName, this.Folder.Component.Computer.User.Username, addToWhiteList, dlgDeliverOptions.AddToIPWhitelist, dlgDeliverOptions.ProcessFollowingRules, false, dlgDeliverToOther.SelectedEmailAddress);

								// A grouped row holds several messages, so this check keeps the
								// row from being queued once per message.
								if(!rowsRemove.Contains(row))
									rowsRemove.Add(row);
							}
						}
					}

					// If the user cancels, no further rows are processed, but rows already
					// processed are still removed below.
					if(dlgProgress != null)
					{
						dlgProgress.StepStatus();
						if(dlgProgress.Cancel) break;
					}
				}

				// Each Remove is wrapped on its own so a row that fails to remove does not stop
				// the others.
				this.gridItems.BeginInit();
				
                foreach (Xceed.Grid.DataRow rowRemove in rowsRemove)
				{
					try { rowRemove.Remove(); } catch {}
				}

				this.gridItems.EndInit();

				// If an exception occurs, the removal above is skipped, so rows of messages
				// already delivered stay in the grid; the catch closes the progress dialog and
				// shows the exception form.
				if(dlgProgress != null)
					dlgProgress.CloseIt();
			}
			catch(Exception ex)
			{
				if(dlgProgress != null)
					dlgProgress.CloseIt();
				new frmException(ex, this.Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// The context-menu delete reuses the button handler.
		/// </summary>
		private void contextMenuItemDeleterNew_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnDel_Click(sender, new EventArgs());
		}

		/// <summary>
		/// The blacklist dialog appears only for anti-spam-capable licenses; other licenses delete
		/// with both blacklist flags false and no dialog.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			if(this.Loading)
				return;

            bool addToEmailBlackList = false, addToIpBlackList = false;
            if ((this.Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.AntiSpam) || (this.Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.DisclaimersAndAntiSpam)
                || (this.Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise))
            {
                frmDeleteOptions dlgDeleteOptions = new frmDeleteOptions();
                if (dlgDeleteOptions.ShowDialog(this.FindForm()) != DialogResult.OK) return;

                addToEmailBlackList = dlgDeleteOptions.AddToEmailBlacklist;
                addToIpBlackList = dlgDeleteOptions.AddToIPBlacklist;
            }

			// Created before the try, so the cleanup after the catch can reach it.
			ProgressFormEx dlgProgress = null;
			if(this.gridItems.SelectedRows.Count > 5) 
				dlgProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PROCESSINGMESSAGES"), this.gridItems.SelectedRows.Count, true);

			ArrayList rowsRemove = new ArrayList();
			Hashtable confirmOverride = new Hashtable();

			// Only the processing loop is guarded, so rows processed before an exception are still
			// removed from the grid afterwards.
			try
			{
            foreach (Xceed.Grid.DataRow row in this.gridItems.SelectedRows)
			{
				PPE_MonitoringCacheGroupedMessage groupedMessage = null;

				if(row.Tag is PPE_MonitoringCacheGroupedMessage) 
					groupedMessage = (PPE_MonitoringCacheGroupedMessage)row.Tag;
				else
                    groupedMessage = this.GetGroupedMessage(Convert.ToInt32(((CellRow)row).Cells["FOLDER_ID"].Value), (string[])row.Tag, dlgProgress);

				if(groupedMessage != null)
				{
					foreach(PPE_MonitoringCacheMessage message in groupedMessage) 
					{
						if(!message.DeliveredOrDeleted)
						{
							// Same per-folder confirmation cache as in deliver, driven by the
							// DEL_CONF and DEL_MSG values.
							if(DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + message.ParentList.ParentFolder.ID.ToString(), "DEL_CONF").Equals("1"))
							{
								if(confirmOverride.ContainsKey(message.ParentList.ParentFolder.ID))
								{
									if(!((bool)confirmOverride[message.ParentList.ParentFolder.ID]))
										continue;
								}
                                else if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_DELETE_CONFIRM",
                                    DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + message.ParentList.ParentFolder.ID.ToString(), "DEL_MSG"),
                                    message.ParentList.ParentFolder.FullNamePath), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                {
                                    confirmOverride.Add(message.ParentList.ParentFolder.ID, false);
                                    continue;
                                }
                                else
                                    confirmOverride.Add(message.ParentList.ParentFolder.ID, true);
							}
                                                        
                            message.ParentList.ParentFolder.Delete(message, System.Environment.MachineName, this.Folder.Component.Computer.User.Username, addToEmailBlackList, addToIpBlackList, false);
							
                            if(!rowsRemove.Contains(row))
								rowsRemove.Add(row);
						}
					}
				}

				if(dlgProgress != null)
				{
					dlgProgress.StepStatus();
					if(dlgProgress.Cancel) break;
				}
			}
			}
			catch(Exception ex)
			{
				// Set to null after closing so the CloseIt call after the catch is not repeated.
				if(dlgProgress != null)
				{
					dlgProgress.CloseIt();
					dlgProgress = null;
				}
				new frmException(ex, this.Folder.Component).ShowDialog();
			}

			if(dlgProgress != null)
				dlgProgress.CloseIt();

			this.gridItems.BeginInit();
			
            foreach (Xceed.Grid.DataRow rowRemove in rowsRemove)
			{
				try {
					// Each row leaves the selection before it is removed from the grid; failures
					// are ignored row by row.
					if (this.gridItems.SelectedRows.Contains(rowRemove))
						this.gridItems.SelectedRows.Remove(rowRemove);
					rowRemove.Remove();
				} catch {}
			}

			this.gridItems.EndInit();
		}

		/// <summary>
		/// The context-menu move reuses the button handler.
		/// </summary>
		private void contextMenuItemMoveNew_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnMove_Click(sender, new EventArgs());
		}

		private void btnMove_Click(object sender, System.EventArgs e)
		{
			ProgressFormEx dlgProgress = null;
			try
			{
				if(this.Loading)
					return;

				PP_Component componentFolders = this.Folder.Component.Computer.FindComponent("PPE_FOLDERS.DLL");

				// The destination picker is rooted at the parent folder of the PPE_FOLDERS.DLL
				// component; any result other than OK does nothing.
				frmMoveToFolder dlgFolder = new frmMoveToFolder(componentFolders.ParentFolder, true);
				if(dlgFolder.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					if(this.gridItems.SelectedRows.Count > 5) 
						dlgProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PROCESSINGMESSAGES"), this.gridItems.SelectedRows.Count, true);
					
					ArrayList rowsRemove = new ArrayList();
					Hashtable confirmOverride = new Hashtable();

                    foreach (Xceed.Grid.DataRow row in this.gridItems.SelectedRows)
					{
						PPE_MonitoringCacheGroupedMessage groupedMessage = null;

						if(row.Tag is PPE_MonitoringCacheGroupedMessage) 
							groupedMessage = (PPE_MonitoringCacheGroupedMessage)row.Tag;
						else
                            groupedMessage = this.GetGroupedMessage(Convert.ToInt32(((CellRow)row).Cells["FOLDER_ID"].Value), (string[])row.Tag, dlgProgress);

						if(groupedMessage != null)
						{
							foreach(PPE_MonitoringCacheMessage message in groupedMessage) 
							{
								if(!message.DeliveredOrDeleted)
								{
									// Same per-folder confirmation cache as in deliver, driven by
									// the MOVE_CONF and MOVE_MSG values.
									if(DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + message.ParentList.ParentFolder.ID.ToString(), "MOVE_CONF").Equals("1"))
									{
										if(confirmOverride.ContainsKey(message.ParentList.ParentFolder.ID))
										{
											if(!((bool)confirmOverride[message.ParentList.ParentFolder.ID]))
												continue;
										}
										else if(MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_MOVE_CONFIRM", 
											DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + message.ParentList.ParentFolder.ID.ToString(), "MOVE_MSG"),
											message.ParentList.ParentFolder.FullNamePath), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
										{
											confirmOverride.Add(message.ParentList.ParentFolder.ID, false);
											continue;
										}
										else
											confirmOverride.Add(message.ParentList.ParentFolder.ID, true);
									}

									// Every message is moved to the single destination chosen in
									// the picker above.
									message.ParentList.ParentFolder.Move(message, System.Environment.MachineName, this.Folder.Component.Computer.User.Username, dlgFolder.DestinationFolder.FolderID, false);

									if(!rowsRemove.Contains(row))
										rowsRemove.Add(row);
								}
							}
						}
						
						if(dlgProgress != null)
						{
							dlgProgress.StepStatus();
							if(dlgProgress.Cancel) break;
						}
					}

					// Removal runs inside the try, so as in deliver an exception leaves the
					// processed rows in the grid.
					this.gridItems.BeginInit();
					
                    foreach (Xceed.Grid.DataRow rowRemove in rowsRemove)
					{
						try { rowRemove.Remove(); } catch {}
					}

					this.gridItems.EndInit();

					if(dlgProgress != null)
						dlgProgress.CloseIt();
				}
			}
			catch(Exception ex)
			{
				if(dlgProgress != null)
					dlgProgress.CloseIt();
				new frmException(ex, this.Folder.Component).ShowDialog();
			}
		}


		/// <summary>
		/// Runs only when the grid is not loading and at least one row is selected. The output has
		/// header lines starting with ';', one tab-separated line per selected row and a closing
		/// ';End of file' line.
		/// </summary>
		private void contextMenuItemExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if((!this.Loading) && (this.gridItems.SelectedRows.Count > 0))
			{
			    
				SaveFileDialog dlgSaveFile = new SaveFileDialog();
				dlgSaveFile.CheckPathExists = true;
				dlgSaveFile.OverwritePrompt = true;
				dlgSaveFile.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EXPORT_CAPTION");
				dlgSaveFile.Filter = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EXPORT_FILTER");
				dlgSaveFile.FileName = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EXPORT_DEFFILENAME");
				if(dlgSaveFile.ShowDialog(this.FindForm()) == DialogResult.OK)
				{				
					// Unlike the other actions, this progress dialog is always shown, whatever the
					// selection size.
					ProgressFormEx dlgProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_EXPORTING"), this.gridItems.SelectedRows.Count, false);

					// FileMode.Create replaces an existing file; the save dialog has already asked
					// before overwriting.
					System.IO.FileStream fileStream = new System.IO.FileStream(dlgSaveFile.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
					System.IO.StreamWriter writer = new System.IO.StreamWriter(fileStream);

					writer.WriteLine(";[Policy Patrol] folder search list export");
					// The count written here equals the number of data lines that follow.
					writer.WriteLine(";Number of entries:" + this.gridItems.SelectedRows.Count.ToString());
					writer.WriteLine(";");
					writer.WriteLine(";Folder[TAB]Date[TAB]Sender[TAB]Recipient(s)[TAB]Subject[TAB]Size (KB)[TAB]Rules triggered[TAB]Attachment name(s)[TAB]Additional information");

                    foreach (Xceed.Grid.DataRow row in this.gridItems.SelectedRows)
					{
						// The nine fields are written in the order of the column header above,
						// separated by tabs.
						writer.Write(((CellRow)row).Cells["FOLDER"].Value.ToString());
						writer.Write("\t");
						// The date is written in the current culture's default DateTime format.
						System.DateTime date = (System.DateTime)((CellRow)row).Cells["DATE_SENT"].Value;
						writer.Write(date.ToString());
						writer.Write("\t");
                        // TextWriter.Write(object) writes nothing for a null value, so such a cell
                        // becomes an empty field.
                        writer.Write(((CellRow)row).Cells["SENDER"].Value);
						writer.Write("\t");
                        writer.Write(((CellRow)row).Cells["RECIPIENTS"].Value);
						writer.Write("\t");
                        writer.Write(((CellRow)row).Cells["SUBJECT"].Value);
						writer.Write("\t");
                        writer.Write(((CellRow)row).Cells["SIZE"].Value);
						writer.Write("\t");
                        writer.Write(((CellRow)row).Cells["RULES"].Value);
						writer.Write("\t");
                        writer.Write(((CellRow)row).Cells["ATTACHMENTS"].Value);
						writer.Write("\t");
                        writer.Write(((CellRow)row).Cells["INFORMATION"].Value);
						// Data lines end with an explicit CRLF, whereas the header lines use
						// WriteLine's default newline.
						writer.Write("\r\n");

						dlgProgress.StepStatus();
					}

					writer.WriteLine(";End of file");
					
					// The writer is closed before its underlying stream.
					writer.Close();
					fileStream.Close();

					dlgProgress.CloseIt();
				}
			}
		}
		
		/// <summary>
		/// Page numbers are zero-based; every paging handler sets PageNo and then re-runs the
		/// search handler.
		/// </summary>
		private void btnFirstPage_Click(object sender, System.EventArgs e)
		{
			this.PagingInformation.PageNo = 0;

			this.btnSearch_Click(sender, new EventArgs());
			
		}

		/// <summary>
		/// Moves back one page from the current PageNo.
		/// </summary>
		private void btnPrevPage_Click(object sender, System.EventArgs e)
		{
			this.PagingInformation.PageNo--;

			this.btnSearch_Click(sender, new EventArgs());
		}

		/// <summary>
		/// Moves forward one page from the current PageNo.
		/// </summary>
		private void btnNextPage_Click(object sender, System.EventArgs e)
		{
			this.PagingInformation.PageNo++;

			this.btnSearch_Click(sender, new EventArgs());
		}

		private void btnLastPage_Click(object sender, System.EventArgs e)
		{
			// The last page is PageCount - 1; for example, with 4 pages PageNo becomes 3.
			this.PagingInformation.PageNo = this.PagingInformation.PageCount - 1;

			this.btnSearch_Click(sender, new EventArgs());
		}
		

		#endregion Event handlers
		
	}
}
