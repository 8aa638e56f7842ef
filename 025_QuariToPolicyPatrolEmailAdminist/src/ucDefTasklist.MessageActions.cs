/*
 * Runs the task-list actions on messages selected in the grid: deliver, deliver to another
 * address, delete and move, plus paging, export to a text file and jumping to the folder search
 * view. Each message action first reads the folder's confirmation flag and text from
 * PP4_MONITOR_FOLDERS. It then asks for options in a dialog whose choices depend on the computer's
 * license type. Next it resolves each selected row to a grouped message, acts on every member not
 * yet delivered or deleted, and collects the row. Collected rows are removed only after the loop,
 * between BeginInit and EndInit, and the details panel is cleared once nothing stays selected. A
 * cancellable progress window appears only for more than five rows, and any exception closes it
 * and shows the exception dialog.
 */
using System;
using DataRow = Xceed.Grid.DataRow;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Runtime.Remoting;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTasklist : ucBaseTasklist
	{
		#region event handlers

		//DELIVER
		private void btnDeliver_Click(object sender, System.EventArgs e)
		{
			// Declared outside the try so the catch block can close the progress window if
			// processing throws partway through.
			ProgressFormEx progressWnd = null;
			try
			{
				// Clicks while the list is loading are ignored, so no action runs against a
				// half-filled grid.
				if (Loading) return;

				if (gridItems.SelectedRows.Count>0)
				{
					//check if delivery should be confirmed
					if (Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID="+this.Folder.FolderID.ToString(), "DELIV_CONF").Equals("1"))
					{
						// The prompt text comes from the DELIV_MSG column of the same folder
						// record; answering No returns before any options dialog is shown or any
						// message is touched.
						if (MessageBox.Show(this.FindForm(), Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID="+this.Folder.FolderID.ToString(), "DELIV_MSG"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)==DialogResult.No) return;
					}
	
					//display frmDeliverOptions
					frmDeliverOptions frmActions = new frmDeliverOptions();
					// Anti-spam options are offered for the AntiSpam, DisclaimersAndAntiSpam and
					// Enterprise licenses; rule options are offered for Enterprise alone.
					frmActions.ShowAntiSpamOptions = ((this.Folder.Component.Computer.LicenseType==PP_LicenseTypeEnum.AntiSpam) || (this.Folder.Component.Computer.LicenseType==PP_LicenseTypeEnum.DisclaimersAndAntiSpam) || (this.Folder.Component.Computer.LicenseType==PP_LicenseTypeEnum.Enterprise)) ;
					frmActions.ShowRuleOptions = (this.Folder.Component.Computer.LicenseType==PP_LicenseTypeEnum.Enterprise);
					// Cancelling the options dialog leaves every message and row as it was.
					if (frmActions.ShowDialog(this.FindForm())!=DialogResult.OK) return;

					//show progress bar
					// A progress window is shown only for more than five selected rows, so
					// progressWnd is null for small selections and every use checks for that.
					if (gridItems.SelectedRows.Count>5) progressWnd = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PROCESSINGMESSAGES"), gridItems.SelectedRows.Count, true);

					//process all selected messages
					ArrayList removeRows = new ArrayList();
					// Rows are only collected here and removed after the loop, because removing
					// them while enumerating SelectedRows would change the collection being
					// walked.
					foreach (DataRow row in gridItems.SelectedRows)
					{
						// row.Tag holds either a ready grouped message or a string array key; a
						// key is resolved through GetGroupedMessage using the row's FOLDER_ID
						// cell, and progressWnd is passed even when it is null.
						PPE_MonitoringCacheGroupedMessage groupedCacheMailMessage=null;

						//retrieve object
						if (row.Tag is PPE_MonitoringCacheGroupedMessage) groupedCacheMailMessage=(PPE_MonitoringCacheGroupedMessage)row.Tag;
						else groupedCacheMailMessage=GetGroupedMessage(Convert.ToInt32(row.Cells["FOLDER_ID"].Value), (string[])row.Tag, progressWnd);

						// When nothing can be resolved, no delivery happens but the row is still
						// collected for removal below.
						if (groupedCacheMailMessage!=null)
						{
							// A grouped row can stand for several cached messages, and each one is
							// delivered separately.
							foreach (PPE_MonitoringCacheMessage cacheMailMessage in groupedCacheMailMessage)
							{
								//verify really found (in case a file has been deleted externally)
								if (!cacheMailMessage.DeliveredOrDeleted)
								{
									//check if user should be whitelisted
									bool whiteListUser=frmActions.AddToEmailWhitelist;
									// The whitelist choice is re-read from the dialog for every
									// message, so declining for one licensed sender does not carry
									// over to the next message.
									if ((whiteListUser) && Utils.DataUtils.UserIsLicensed(this.Folder.Component.Computer.Codebase, cacheMailMessage.MessageSender.EmailAddress))
									{
										//stop progress
										if (progressWnd!=null) progressWnd.Hide();

										//ask if user really want to be whitelisted (as it could break licensing)
										if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_WHITELISTLICENSEDUSER_CONFIRM", cacheMailMessage.MessageSender.EmailAddress), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)!=DialogResult.Yes) whiteListUser=false;

										//start progress w/b again
										if (progressWnd!=null) progressWnd.Show();
									}

									// Delivery goes through the message's own parent folder rather
									// than this.Folder, passing the local machine name and the
									// logged-on user name.
									cacheMailMessage.ParentList.ParentFolder.Deliver(cacheMailMessage, Environment.MachineName, this.Folder.Component.Computer.User.Username, whiteListUser, frmActions.AddToIPWhitelist, frmActions.ProcessFollowingRules, false);
								}
							}
						}

						//remove from grid, but after the foreach
						removeRows.Add(row);

						// The window steps once per row; on cancel, the current row has already
						// been processed and collected, so only the processed rows leave the grid.
						if (progressWnd!=null)
						{
							progressWnd.StepStatus();
							if (progressWnd.Cancel) break;
						}
					}

					//remove all deleted items from grid
					gridItems.BeginInit();
					// Each removal is wrapped on its own so that a row that fails to remove does
					// not stop the remaining rows.
					foreach (DataRow row in removeRows)
					{
						try
						{
							row.Remove();
						}
						catch {}
					}
					// Closes the batch opened by BeginInit, after all removals are done.
					gridItems.EndInit();

					//hide it
					if (gridItems.SelectedRows.Count==0) this.ClearMessageDetailsPanel();

					//close the action window
					if (progressWnd!=null) progressWnd.CloseIt();
				}
			} 
			catch (Exception exc)
			{
				// Closing the window here keeps it from staying open after an exception in the
				// middle of the batch.
				if (progressWnd!=null) progressWnd.CloseIt();
				frmException frm = new frmException(exc, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		//DELIVER TO OTHER
		private void contextMenuItemDeliverToOtherNew_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Same flow as btnDeliver_Click, with one extra step that asks for a destination
			// address before the delivery options.
			ProgressFormEx progressWnd = null;
			try
			{
				if (Loading) return;

                if (gridItems.SelectedRows.Count > 0)
                {
                    //check if delivery should be confirmed
                    if (Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + this.Folder.FolderID.ToString(), "DELIV_CONF").Equals("1"))
                    {
                        if (MessageBox.Show(this.FindForm(), Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + this.Folder.FolderID.ToString(), "DELIV_MSG"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) return;
                    }

					//ask user for destination
					frmDeliverToOther frmForward = new frmDeliverToOther(this.Folder);
					// If the destination dialog is not confirmed, the handler ends without showing
					// the options dialog or touching any message.
					if (frmForward.ShowDialog(this.FindForm())==DialogResult.OK)
					{
						//display frmDeliverOptions
						frmDeliverOptions frmActions = new frmDeliverOptions();
						frmActions.ShowAntiSpamOptions = ((this.Folder.Component.Computer.LicenseType==PP_LicenseTypeEnum.AntiSpam) || (this.Folder.Component.Computer.LicenseType==PP_LicenseTypeEnum.DisclaimersAndAntiSpam) || (this.Folder.Component.Computer.LicenseType==PP_LicenseTypeEnum.Enterprise)) ;
						frmActions.ShowRuleOptions = (this.Folder.Component.Computer.LicenseType==PP_LicenseTypeEnum.Enterprise);
						if (frmActions.ShowDialog(this.FindForm())!=DialogResult.OK) return;

						//show progress bar
						if (gridItems.SelectedRows.Count>5) progressWnd = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PROCESSINGMESSAGES"), gridItems.SelectedRows.Count, true);

						//process all selected messages
						ArrayList removeRows = new ArrayList();
						foreach (DataRow row in gridItems.SelectedRows)
						{
							PPE_MonitoringCacheGroupedMessage groupedCacheMailMessage=null;

							//retrieve object
							if (row.Tag is PPE_MonitoringCacheGroupedMessage) groupedCacheMailMessage=(PPE_MonitoringCacheGroupedMessage)row.Tag;
							else groupedCacheMailMessage=GetGroupedMessage(Convert.ToInt32(row.Cells["FOLDER_ID"].Value), (string[])row.Tag, progressWnd);

							if (groupedCacheMailMessage!=null)
							{
								foreach (PPE_MonitoringCacheMessage cacheMailMessage in groupedCacheMailMessage)
								{
									//verify really found (in case a file has been deleted externally)
									if (!cacheMailMessage.DeliveredOrDeleted)
									{
										//check if user should be whitelisted
										bool whiteListUser=frmActions.AddToEmailWhitelist;
										if ((whiteListUser) && Utils.DataUtils.UserIsLicensed(this.Folder.Component.Computer.Codebase, cacheMailMessage.MessageSender.EmailAddress))
										{
											//stop progress
											if (progressWnd!=null) progressWnd.Hide();

											//ask if user really want to be whitelisted (as it could break licensing)
											if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_WHITELISTLICENSEDUSER_CONFIRM", cacheMailMessage.MessageSender.EmailAddress), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)!=DialogResult.Yes) whiteListUser=false;

											//start progress w/b again
											if (progressWnd!=null) progressWnd.Show();
										}

										// Sends each message to the address chosen in
										// frmDeliverToOther; the other arguments match a plain
										// Deliver call.
										cacheMailMessage.ParentList.ParentFolder.DeliverToOther(cacheMailMessage, Environment.MachineName, this.Folder.Component.Computer.User.Username, whiteListUser, frmActions.AddToIPWhitelist, frmActions.ProcessFollowingRules, false, frmForward.SelectedEmailAddress);
									}
								}
							}

							//remove from grid, but after the foreach
							removeRows.Add(row);

							if (progressWnd!=null)
							{
								progressWnd.StepStatus();
								if (progressWnd.Cancel) break;
							}
						}

						//remove all deleted items from grid
						gridItems.BeginInit();
						foreach (DataRow row in removeRows)
						{
							try
							{
								row.Remove();
							}
							catch {}
						}
						gridItems.EndInit();

						//hide it
						if (gridItems.SelectedRows.Count==0) this.ClearMessageDetailsPanel();

						//close the action window
						if (progressWnd!=null) progressWnd.CloseIt();
					}
				}
			} 
			catch (Exception exc)
			{
				if (progressWnd!=null) progressWnd.CloseIt();
				frmException frm = new frmException(exc, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		//DELETE
		private void contextMenuItemDeleterNew_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// The context-menu entry reuses the toolbar handler, so both paths share the same
			// confirmation and processing.
			this.btnDel_Click(sender, new EventArgs());
		}
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			ProgressFormEx progressWnd = null;
			try
			{
				if (Loading) return;

				if (gridItems.SelectedRows.Count>0)
				{
					//check if message whould be deleted
					if (Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID="+this.Folder.FolderID.ToString(), "DEL_CONF").Equals("1"))
					{
						// Delete uses its own DEL_CONF flag and DEL_MSG text, read from the same
						// folder record as the delivery settings.
						if (MessageBox.Show(this.FindForm(), Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID="+this.Folder.FolderID.ToString(), "DEL_MSG"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)==DialogResult.No) return;
					}

					//blacklist options
					bool blacklistMail    = false;
					// Both blacklist flags stay false unless the options dialog below is shown, so
					// other license types delete without blacklisting.
					bool blacklistIP      = false;

					//check if advanced options should be displayed
					if ((this.Folder.Component.Computer.LicenseType==PP_LicenseTypeEnum.AntiSpam) || (this.Folder.Component.Computer.LicenseType==PP_LicenseTypeEnum.DisclaimersAndAntiSpam) || (this.Folder.Component.Computer.LicenseType==PP_LicenseTypeEnum.Enterprise))
					{
						frmDeleteOptions frmActions = new frmDeleteOptions();
						// The options dialog appears only for the anti-spam capable licenses;
						// cancelling it aborts the whole delete.
						if (frmActions.ShowDialog(this.FindForm())!=DialogResult.OK) return;

						//save action settings
						blacklistMail  = frmActions.AddToEmailBlacklist;
						blacklistIP    = frmActions.AddToIPBlacklist;
					}

					//process all selected messages
					if (gridItems.SelectedRows.Count>5) progressWnd = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PROCESSINGMESSAGES"), gridItems.SelectedRows.Count, true);
					// Holds processed rows so they can be removed after the enumeration of
					// SelectedRows finishes.
					ArrayList removeRows = new ArrayList();

					foreach (DataRow row in gridItems.SelectedRows)
					{
						PPE_MonitoringCacheGroupedMessage groupedCacheMailMessage=null;

						//retrieve object
						if (row.Tag is PPE_MonitoringCacheGroupedMessage) groupedCacheMailMessage=(PPE_MonitoringCacheGroupedMessage)row.Tag;
						else groupedCacheMailMessage=GetGroupedMessage(Convert.ToInt32(row.Cells["FOLDER_ID"].Value), (string[])row.Tag, progressWnd);

						if (groupedCacheMailMessage!=null)
						{
							foreach (PPE_MonitoringCacheMessage cacheMailMessage in groupedCacheMailMessage)
							{
								//verify really found (in case a file has been deleted externally)
								if (!cacheMailMessage.DeliveredOrDeleted)
								{
									// Deletion goes through the message's parent folder, with the
									// blacklist flags captured once for the whole batch.
									cacheMailMessage.ParentList.ParentFolder.Delete(cacheMailMessage, Environment.MachineName, this.Folder.Component.Computer.User.Username, blacklistMail, blacklistIP, false);
								}
							}
						}

						//remove from grid
						removeRows.Add(row);

						if (progressWnd!=null)
						{
							progressWnd.StepStatus();
							// As in the other actions, cancelling stops after the current row,
							// which is already collected for removal.
							if (progressWnd.Cancel) break;
						}
					}

					//close the action window
					if (progressWnd!=null) progressWnd.CloseIt();

					//remove all deleted items from grid
					gridItems.BeginInit();
					// Unlike the other actions, the progress window is closed before the grid rows
					// are removed.
					foreach (DataRow row in removeRows)
					{
						try
						{
							// A row is taken out of the selection first and then removed from the
							// grid.
							if (gridItems.SelectedRows.Contains(row)) gridItems.SelectedRows.Remove(row);
							row.Remove();
						}
						catch {};
					}
					gridItems.EndInit();

					//hide it
					if (gridItems.SelectedRows.Count==0) this.ClearMessageDetailsPanel();
				}
			} 
			catch (Exception exc)
			{
				if (progressWnd!=null) progressWnd.CloseIt();
				frmException frm = new frmException(exc, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		//MOVE
		private void contextMenuItemMoveNew_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnMove_Click(sender, new EventArgs());
		}
		private void btnMove_Click(object sender, System.EventArgs e)
		{
			ProgressFormEx progressWnd = null;
			try
			{
				if (Loading) return;

				if (gridItems.SelectedRows.Count>0)
				{
					//check if move should be confirmed
					if (Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID="+this.Folder.FolderID.ToString(), "MOVE_CONF").Equals("1"))
					{
						if (MessageBox.Show(this.FindForm(), Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID="+this.Folder.FolderID.ToString(), "MOVE_MSG"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)==DialogResult.No) return;
					}

					//get destination folder from user
					frmMoveToFolder frmFolder = new frmMoveToFolder(this.Folder, true);
					// The move runs only after a destination folder is confirmed in
					// frmMoveToFolder.
					if (frmFolder.ShowDialog(this.FindForm())==DialogResult.OK)
					{
						//show progress bar
						if (gridItems.SelectedRows.Count>5) progressWnd = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PROCESSINGMESSAGES"), gridItems.SelectedRows.Count, true);

						//process all selected messages
						ArrayList removeRows = new ArrayList();
						foreach (DataRow row in gridItems.SelectedRows)
						{
							PPE_MonitoringCacheGroupedMessage groupedCacheMailMessage=null;

							//retrieve object
							if (row.Tag is PPE_MonitoringCacheGroupedMessage) groupedCacheMailMessage=(PPE_MonitoringCacheGroupedMessage)row.Tag;
							else groupedCacheMailMessage=GetGroupedMessage(Convert.ToInt32(row.Cells["FOLDER_ID"].Value), (string[])row.Tag, progressWnd);

							if (groupedCacheMailMessage!=null)
							{
								foreach (PPE_MonitoringCacheMessage cacheMailMessage in groupedCacheMailMessage)
								{
									//verify really found (in case a file has been deleted externally)
									if (!cacheMailMessage.DeliveredOrDeleted)
									{
										// Each message is moved to the chosen destination's
										// FolderID through its own parent folder.
										cacheMailMessage.ParentList.ParentFolder.Move(cacheMailMessage, Environment.MachineName, this.Folder.Component.Computer.User.Username, frmFolder.DestinationFolder.FolderID, false);
									}
								}
							}

							//remove from grid, but after the foreach
							removeRows.Add(row);

							if (progressWnd!=null)
							{
								progressWnd.StepStatus();
								if (progressWnd.Cancel) break;
							}
						}

						//remove all deleted items from grid
						gridItems.BeginInit();
						foreach (DataRow row in removeRows)
						{
							try
							{
                                row.Remove();
							}
							catch {}
						}
						gridItems.EndInit();

						//hide it
						if (gridItems.SelectedRows.Count==0) this.ClearMessageDetailsPanel();

						//close the action window
						if (progressWnd!=null) progressWnd.CloseIt();
					}
				}
			} 
			catch (Exception exc)
			{
				if (progressWnd!=null) progressWnd.CloseIt();
				frmException frm = new frmException(exc, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		private void btnFirstPage_Click(object sender, System.EventArgs e)
		{
			// Pages are numbered from zero, and UpdateInformation reloads the grid for the new
			// page.
			PagingInformation.PageNo=0;
			UpdateInformation();
		}

		private void btnPrevPage_Click(object sender, System.EventArgs e)
		{
			// Steps one page back, and the list is reloaded through UpdateInformation.
			PagingInformation.PageNo-=1;
			UpdateInformation();
		}

		private void btnNextPage_Click(object sender, System.EventArgs e)
		{
			// Steps one page forward, and the list is reloaded through UpdateInformation.
			PagingInformation.PageNo+=1;
			UpdateInformation();
		}

		private void btnLastPage_Click(object sender, System.EventArgs e)
		{
			// The last page is PageCount minus one; with PageCount 4, PageNo becomes 3.
			PagingInformation.PageNo=PagingInformation.PageCount-1;
			UpdateInformation();
		}

		private void contextMenuItemExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Export writes only the selected rows and does nothing while loading or when nothing
			// is selected.
			if (Loading) return;

			if (gridItems.SelectedRows.Count>0)
			{
				SaveFileDialog fileDialog = new SaveFileDialog();
				fileDialog.CheckPathExists=true;
				fileDialog.OverwritePrompt=true;
				fileDialog.Title=ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EXPORT_CAPTION");
				fileDialog.Filter=ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EXPORT_FILTER");
				fileDialog.FileName=ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EXPORT_DEFFILENAME");

				if (fileDialog.ShowDialog(this.FindForm())==DialogResult.OK)
				{
					// Unlike the message actions, this progress window is created for any number
					// of selected rows.
					ProgressFormEx progressWnd=new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_EXPORTING"), gridItems.SelectedRows.Count, false);

					//open output file
					FileStream outFile = new FileStream(fileDialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
					StreamWriter sw = new StreamWriter(outFile) ;

					//write header
					sw.WriteLine(";[Policy Patrol] folder list export");
					sw.WriteLine(";Folder name      :"+this.Folder.Name);
					sw.WriteLine(";Number of entries:"+gridItems.SelectedRows.Count.ToString());
					sw.WriteLine(";");
					sw.WriteLine(";Date[TAB]Sender[TAB]Recipient(s)[TAB]Subject[TAB]Size (KB)");

					//write selected entries
					DateTime receiveDate;
					foreach (DataRow row in gridItems.SelectedRows)
					{
						// The DATE_SENT cell is cast to DateTime and written with
						// DateTime.ToString, so its format follows the current culture.
						receiveDate=(DateTime)row.Cells["DATE_SENT"].Value;
						sw.Write(receiveDate.ToString());
						sw.Write("\t");
						sw.Write(row.Cells["SENDER"].Value);
						sw.Write("\t");
						sw.Write(row.Cells["RECIPIENTS"].Value);
						sw.Write("\t");
						sw.Write(row.Cells["SUBJECT"].Value);
						sw.Write("\t");
						sw.Write(row.Cells["SIZE"].Value);
						// Each record ends in an explicit CR LF, while the header and footer use
						// WriteLine.
						sw.Write("\r\n");
						progressWnd.StepStatus();
					}
					sw.WriteLine(";End of file");

					//close stream
					sw.Close() ;
					outFile.Close();

					progressWnd.CloseIt();
				}
			}
		}

		private void linkSearch_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.picSearch_Click(sender, new EventArgs());
		}

		private void picSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (Loading) return;

				// Looks up the folder search component by its DLL name; when it is found, its
				// folder node is selected in the parent smart control, which switches the view to
				// it.
				PP_Component folderSearch = this.Folder.Component.Computer.FindComponent("PPE_FOLDERSEARCH.DLL");
				if (folderSearch!=null) folderSearch.ParentFolder.FolderNode.ParentSmartControl.SelectedItem=folderSearch.ParentFolder.FolderNode;
			}
			catch (Exception exc)
			{
				// Any failure is reported as a connection error, showing the computer's IP and the
				// exception message.
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", this.Folder.Component.Computer.IP, exc.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion
	}
}
