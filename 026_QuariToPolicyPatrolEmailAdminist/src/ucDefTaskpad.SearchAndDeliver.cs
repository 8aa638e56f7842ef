/*
 * Searches a remote monitoring cache for archived messages, shows the hits in a grid, and lets the
 * user open or deliver the selected ones. The search handler connects over remoting, runs a
 * free-text or advanced query depending on the selected tab, and adds one row per grouped message,
 * either for the current page or for all results. Each row stores the grouped message's path list
 * in its Tag and its folder ID in a cell. The view and deliver handlers use these two values to
 * rebuild the grouped message. The shared Loading flag makes delivery refuse to run while a search
 * is still filling the grid.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Xceed.Grid;
	using Xceed.SmartUI;
	using Xceed.Utils.Collections;
	using CDO;
	using QuariTo.PolicyPatrol.Email.Administration.Remoting;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Declared outside the try so the finally block can close a channel left open by any
			// of the early returns or by an exception.
			System.Runtime.Remoting.Channels.IChannel objChannel = null;
			try
			{
				// Loading stays true while rows are added, so btnDeliver_Click returns at once if
				// it fires during a DoEvents pump below.
				Loading = true;
				panelSearchEx3.Enabled = false;
				panelPageSelectEx.Enabled = false;

				// Saves the current grid selection and clears it; RestoreGrid near the end
				// reverses this once the new rows are in place.
				SaveAndClearGridSelection(this.gridItems);
				UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_PROGRESS_WAITINGFORRESPONSE"), "", 0);
				// DoEvents lets the status text repaint before the remote connect, which blocks.
				System.Windows.Forms.Application.DoEvents();

				// connect to remote pp4 cache
				PPE_BaseMonitoringCache objMonitoringCache = null;
				objChannel = null;
				string sConnectErrorMessage = "";
				// On failure the handler returns with objChannel possibly set, and the finally
				// block then closes it.
				if(!RemotingUtils.GetRemoteMonitoringFolderCacheObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out objMonitoringCache, out objChannel, out sConnectErrorMessage))
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", this.Folder.Component.Computer.IP, sConnectErrorMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				try
				{
					// A successful connect call alone does not show that the remote object
					// answers, so this round trip checks it before any query is sent.
					objMonitoringCache.VerifyConnection();
				}
				catch(Exception ex)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", this.Folder.Component.Computer.IP, ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				PPE_MonitoringCacheGroupedMessages objGroupedMessages = null;
				// The simple and advanced search panels are kept in the Tag of their tabs. A
				// folder ID of 0 with AllFolders off means no folder was picked.
				if(this.tabSimple.Selected)
				{
					ucFldSearchSimple ucSimple = ((ucFldSearchSimple)this.tabSimple.Tag);
					if(!ucSimple.AllFolders && ucSimple.FolderID == 0)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_ERROR_NOFOLDERSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					// The trailing -1 is passed the same way to all four query calls.
					if(ucSimple.AllFolders)
						objGroupedMessages = objMonitoringCache.FindMessagesFreeText(ucSimple.SearchString, -1);
					else
						objGroupedMessages = objMonitoringCache.FindMessagesFreeText(ucSimple.FolderID, ucSimple.SearchSubFolders, ucSimple.SearchString, -1);
				}
				else
				{
					ucFldSearchAdv ucAdv = ((ucFldSearchAdv)this.tabAdvanced.Tag);
					if(!ucAdv.AllFolders && ucAdv.FolderID == 0)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_ERROR_NOFOLDERSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					// Both advanced calls add a day to DateTo, so an end date of day D becomes
					// midnight at the start of D+1. Every message of the chosen day then falls
					// inside the range. An unticked bound widens to DateTime.MinValue or MaxValue.
					if(ucAdv.AllFolders)
						objGroupedMessages = objMonitoringCache.FindMessagesAdvanced(false, DateTime.MinValue, DateTime.MaxValue, ucAdv.SearchDateFrom || ucAdv.SearchDateTo, ucAdv.SearchDateFrom ? ucAdv.DateFrom : DateTime.MinValue, ucAdv.SearchDateTo ? ucAdv.DateTo.AddDays(1) : DateTime.MaxValue, false, 0, Int32.MaxValue, ucAdv.From, ucAdv.To, ucAdv.From, ucAdv.To, ucAdv.Cc, ucAdv.Subject, ucAdv.Attachments, ucAdv.Rules, -1);
					else
						objGroupedMessages = objMonitoringCache.FindMessagesAdvanced(ucAdv.FolderID, ucAdv.SearchSubFolders, false, DateTime.MinValue, DateTime.MaxValue, ucAdv.SearchDateFrom || ucAdv.SearchDateTo, ucAdv.SearchDateFrom ? ucAdv.DateFrom : DateTime.MinValue, ucAdv.SearchDateTo ? ucAdv.DateTo.AddDays(1) : DateTime.MaxValue, false, 0, Int32.MaxValue, ucAdv.From, ucAdv.To, ucAdv.From, ucAdv.To, ucAdv.Cc, ucAdv.Subject, ucAdv.Attachments, ucAdv.Rules, -1);
				}
				// A null result is read as the remote side not having initialised the folder yet,
				// which the message text reports.
				if(objGroupedMessages == null)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_ERROR_FAILEDTOENUMERATEMESSAGES", "Remote Manager has not initalized folder yet."), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGLIST"), "", 0);
				System.Windows.Forms.Application.DoEvents();

				if(this.EnablePaging)
				{
					// Only the Search button resets to the first page. Any other sender keeps
					// PageNo, which lets this handler refill a different page of the same query.
					if(sender == this.btnSearch)
						PagingInformation.PageNo = 0;

					// The total hit count sets PageCount and StartEnumerateIndex, which the loop
					// and the page buttons below depend on.
					PagingInformation.UpdateItemCount(objGroupedMessages.Count);
					System.Windows.Forms.Application.DoEvents();

					// Reads one page window. For example, with PageSize 50, a window starting at
					// 100 and 120 hits, the loop reads indices 100 to 119, so 20 rows, and the
					// break at Count stops it there.
					for(int i = PagingInformation.StartEnumerateIndex; i < PagingInformation.StartEnumerateIndex + PagingInformation.PageSize; i ++)
					{
						if(i >= objGroupedMessages.Count)
							break;

						// A message that throws while being read is skipped without notice. The
						// empty catch keeps the loop going, so the grid can hold fewer rows than
						// the page window.
						try
						{
							PPE_MonitoringCacheGroupedMessage objGroupedMessage = objGroupedMessages.GetAt(i);
							PPE_MonitoringCacheMessage objDefaultMessage = objGroupedMessage.GetDefaultMessage();

							DataRow dr = this.gridItems.DataRows.AddNew();
							// IMAGE codes: 0 is unread without attachments, 1 is unread with
							// attachments, 2 is read without attachments, 3 is read with
							// attachments. btnView_Click writes 2 or 3 on the same scheme.
							if(objDefaultMessage.HasAttachments && !objDefaultMessage.IsRead)
								dr.Cells["IMAGE"].Value = 1;
							else if(!objDefaultMessage.HasAttachments && objDefaultMessage.IsRead)
								dr.Cells["IMAGE"].Value = 2;
							else if(objDefaultMessage.HasAttachments && objDefaultMessage.IsRead)
								dr.Cells["IMAGE"].Value = 3;
							else
								dr.Cells["IMAGE"].Value = 0;

							dr.Cells["FOLDER"].Value = objDefaultMessage.ParentList.ParentFolder.FullNamePath;
							dr.Cells["DATE_SENT"].Value = objDefaultMessage.DateProcessed;
							dr.Cells["SENDER"].Value = objDefaultMessage.MessageSenderEmail;
							// Recipients come from the whole group, while the other columns come
							// from its default message. Long text is clipped to 1000 characters
							// with "...".
							dr.Cells["RECIPIENTS"].Value = MiscUtils.ClipString(objGroupedMessage.GetRecipientStringList(), 1000, "...");
							dr.Cells["SUBJECT"].Value = MiscUtils.ClipString(objDefaultMessage.Subject, 1000, "...");
							dr.Cells["SIZE"].Value = objDefaultMessage.SizeKB;
							dr.Cells["RULES"].Value = MiscUtils.StringListToString(objDefaultMessage.RulesTriggered, ",");
							dr.Cells["ATTACHMENTS"].Value = MiscUtils.StringListToString(objDefaultMessage.AttachmentNames, ",");
							// FOLDER_ID and the Tag path list are exactly what GetGroupedMessage
							// needs later to rebuild this grouped message for view or delivery.
							dr.Cells["FOLDER_ID"].Value = objGroupedMessage.GetDefaultMessage().ParentList.ParentFolder.ID;
							dr.Tag = objGroupedMessage.EmailPathFilenameList;
							// Rows are added hidden; RestoreGrid below is called once the loop has
							// finished adding them.
							dr.Visible = false;
							dr.EndEdit();
						}
						catch{}

						// Progress is measured against PageSize, not against the rows actually
						// left, so a short last page ends below 100 percent.
						UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGMESSAGES", this.gridItems.DataRows.Count.ToString(), PagingInformation.PageSize.ToString()), "", MiscUtils.GetPercentage(this.gridItems.DataRows.Count, PagingInformation.PageSize));

						// LeftControl stops filling early; the rows already added stay in the
						// grid.
						if(LeftControl)
							break;
					}

					this.btnFirstPage.Enabled = PagingInformation.CanStepBack();
					this.btnPrevPage.Enabled = PagingInformation.CanStepBack();
					this.btnNextPage.Enabled = PagingInformation.CanStepForward();
					this.btnLastPage.Enabled = PagingInformation.CanStepForward();
					// Shows a one-based page number, or 0 when there are no pages, for example "1"
					// of "3" when PageNo is 0 and PageCount is 3.
					this.lblPage.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PAGING_PAGENO", Convert.ToString(PagingInformation.PageCount > 0 ? PagingInformation.PageNo + 1 : 0), PagingInformation.PageCount.ToString());
					// The page selector is enabled again only here; the finally block re-enables
					// just the search panel.
					panelPageSelectEx.Enabled = true;
				}
				else
				{
					// Without paging every hit becomes a row, with the same row layout and the
					// same silent skip of failing messages as the paged branch.
					foreach(PPE_MonitoringCacheGroupedMessage objGroupedMessage in objGroupedMessages)
					{
						try
						{
							PPE_MonitoringCacheMessage objDefaultMessage = objGroupedMessage.GetDefaultMessage();

							DataRow dr = this.gridItems.DataRows.AddNew();
							if(objDefaultMessage.HasAttachments && !objDefaultMessage.IsRead)
								dr.Cells["IMAGE"].Value = 1;
							else if(!objDefaultMessage.HasAttachments && objDefaultMessage.IsRead)
								dr.Cells["IMAGE"].Value = 2;
							else if(objDefaultMessage.HasAttachments && objDefaultMessage.IsRead)
								dr.Cells["IMAGE"].Value = 3;
							else
								dr.Cells["IMAGE"].Value = 0;

							dr.Cells["FOLDER"].Value = objDefaultMessage.ParentList.ParentFolder.FullNamePath;
							dr.Cells["DATE_SENT"].Value = objDefaultMessage.DateProcessed;
							dr.Cells["SENDER"].Value = objDefaultMessage.MessageSenderEmail;
							dr.Cells["RECIPIENTS"].Value = MiscUtils.ClipString(objGroupedMessage.GetRecipientStringList(), 1000, "...");
							dr.Cells["SUBJECT"].Value = MiscUtils.ClipString(objDefaultMessage.Subject, 1000, "...");
							dr.Cells["SIZE"].Value = objDefaultMessage.SizeKB;
							dr.Cells["RULES"].Value = MiscUtils.StringListToString(objDefaultMessage.RulesTriggered, ",");
							dr.Cells["ATTACHMENTS"].Value = MiscUtils.StringListToString(objDefaultMessage.AttachmentNames, ",");
							dr.Cells["FOLDER_ID"].Value = objDefaultMessage.ParentList.ParentFolder.ID;
							dr.Tag = objGroupedMessage.EmailPathFilenameList;
							dr.Visible = false;
							dr.EndEdit();
						}
						catch{}

						UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_PROGRESS_READINGMESSAGES", this.gridItems.DataRows.Count.ToString(), objGroupedMessages.Count.ToString()), "", MiscUtils.GetPercentage(this.gridItems.DataRows.Count, objGroupedMessages.Count));

						if(LeftControl)
							break;
					}
				}

				this.gridItems.Focus();
				RestoreGrid(this.gridItems);

				// The channel is closed and nulled here, so the finally block does not close it a
				// second time on this path.
				if(objChannel != null)
					RemotingUtils.CloseMonitoringObject(objChannel, out sConnectErrorMessage);
				objChannel = null;
				if(objMonitoringCache != null)
					objMonitoringCache = null;

				UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);
				// && binds tighter than ||, so the no-results box appears only on the first page
				// of a paged search or after an unpaged one. An empty later page shows nothing.
				if(this.EnablePaging && PagingInformation.PageNo == 0 || !this.EnablePaging)
				{
					if(this.gridItems.DataRows.Count == 0)
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_NORESULTSFOUND"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				Loading = false;
			}
			catch(Exception ex)
			{
				// Any unexpected error is shown in the exception dialog together with the folder's
				// component.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmExc = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, this.Folder.Component);
				frmExc.ShowDialog();
			}
			finally
			{
				if(objChannel != null)
				{
					string sCloseErrorMessage;
					RemotingUtils.CloseMonitoringObject(objChannel, out sCloseErrorMessage);
					objChannel = null;
				}
				// Runs on every exit, including validation returns, so the search panel and
				// Loading never stay locked.
				panelSearchEx3.Enabled = true;
				Loading = false;
				UpdateStatusbar("", "", 0);
			}
		}

		/// <summary>
		/// Forwards the context-menu click to the View button handler; the sender is the menu item,
		/// not a button.
		/// </summary>
		private void contextMenuItemView_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnView_Click(sender, new EventArgs());
		}

		/// <summary>
		/// Opens each selected row's default message in its own non-modal archive window and marks
		/// that row as read.
		/// </summary>
		private void btnView_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				Application.DoEvents();

				foreach(DataRow dr in this.gridItems.SelectedRows)
				{
					PPE_MonitoringCacheGroupedMessage objGroupedMessage = null;
					// Tag normally holds the path list string array written by the search. A Tag
					// that already holds a grouped message object is used directly without a
					// lookup.
					if(dr.Tag is PPE_MonitoringCacheGroupedMessage)
						objGroupedMessage = (PPE_MonitoringCacheGroupedMessage)dr.Tag;
					else
						objGroupedMessage = GetGroupedMessage(Convert.ToInt32(dr.Cells["FOLDER_ID"].Value), (string[])dr.Tag, null);
					// Rows whose grouped message cannot be resolved are skipped without a message.
					if(objGroupedMessage != null)
					{
						frmArchiveMessage frm = new frmArchiveMessage(this.Folder);

						PP4_RedoLib.IRedoMessage4 objRedoMessage = null;
						// The redo message is built from the default message's raw email plus its
						// XML metadata. If the load or DisplayMessageDetails reports false, no
						// window is shown and the row stays unread.
						if(frm.LoadRedoMessage(objGroupedMessage.GetDefaultMessage().EmailContent, MiscUtils.LoadXmlDocument(objGroupedMessage.GetDefaultMessage().XmlContent), out objRedoMessage))
						{
							if(frm.DisplayMessageDetails(objRedoMessage))
							{
								// Builds the body-part tree starting from the root body part of
								// the underlying CDO message.
								frm.CreateBodypartTree(null, objRedoMessage, (objRedoMessage.CdoMessage as CDO.IMessage).BodyPart);
								
								frm.Show();
								frm.BringToFront();

								// Marks the group read and moves the icon to the read variant: 2
								// without attachments, 3 with them.
								objGroupedMessage.IsRead = true;
								dr.BeginEdit();
								if(!objGroupedMessage.GetDefaultMessage().HasAttachments)
									dr.Cells["IMAGE"].Value = 2;
								else
									dr.Cells["IMAGE"].Value = 3;
								dr.EndEdit();
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmExc = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, this.Folder.Component);
				frmExc.ShowDialog();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Forwards the context-menu click to the Deliver button handler.
		/// </summary>
		private void contextMenuItemDeliverNew_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnDeliver_Click(sender, new EventArgs());
		}

		/// <summary>
		/// Delivers every not-yet-delivered message of each selected group, then removes the rows
		/// that had at least one delivery.
		/// </summary>
		private void btnDeliver_Click(object sender, System.EventArgs e)
		{
			ProgressFormEx	objProgressForm = null;
			try
			{
				// Delivery is refused while a search is still filling the grid.
				if(Loading)
					return;

				frmDeliverOptions frm = new frmDeliverOptions();
				// Anti-spam options are offered for three license types, rule options only for the
				// AntiSpam license.
				frm.ShowAntiSpamOptions = (this.Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.DisclaimersAndAntiSpam || this.Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise || this.Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.AntiSpam);
				frm.ShowRuleOptions = (this.Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.AntiSpam);
				if(frm.ShowDialog(this.FindForm()) != DialogResult.OK)
					return;
							
				// A cancellable progress form is shown only when more than five rows are selected.
				if(this.gridItems.SelectedRows.Count > 5)
					objProgressForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PROCESSINGMESSAGES"), this.gridItems.SelectedRows.Count, true);

				ArrayList alItemsToRemove = new ArrayList();
				// Caches one yes/no answer per folder ID, so the delivery confirmation is asked
				// once per folder. For example, if three messages come from the same folder and
				// the first prompt gets No, the other two are skipped without asking.
				Hashtable htDeliverSameFolderConfirmation = new Hashtable();
				foreach(DataRow dr in this.gridItems.SelectedRows)
				{
					PPE_MonitoringCacheGroupedMessage objGroupedMessage = null;
					if(dr.Tag is PPE_MonitoringCacheGroupedMessage)
						objGroupedMessage = (PPE_MonitoringCacheGroupedMessage)dr.Tag;
					else
						objGroupedMessage = GetGroupedMessage(Convert.ToInt32(dr.Cells["FOLDER_ID"].Value), (string[])dr.Tag, objProgressForm);
					if(objGroupedMessage != null)
					{
						foreach(PPE_MonitoringCacheMessage objMessage in objGroupedMessage)
						{
							// Messages already delivered or deleted are skipped, so running
							// delivery again on the same row does not resend them.
							if(objMessage.DeliveredOrDeleted)
								continue;

							// Reset from the dialog for each message, so the whitelist question
							// below is asked for every licensed sender, not just once.
							bool bAddToEmailWhitelist = frm.AddToEmailWhitelist;
							if(bAddToEmailWhitelist)
							{
								if(DataUtils.UserIsLicensed(this.Folder.Component.Computer.Codebase, objMessage.MessageSender.EmailAddress))
								{
									// The progress form is hidden while the message box is up and
									// shown again afterwards.
									if(objProgressForm != null)
										objProgressForm.Hide();
									if(MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_WHITELISTLICENSEDUSER_CONFIRM", objMessage.MessageSender.EmailAddress), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
										bAddToEmailWhitelist = false;
									if(objProgressForm != null)
										objProgressForm.Show();
								}
							}

							// A DELIV_CONF of "1" in the folder's table row means this folder
							// requires confirmation before delivery. The prompt text uses the
							// folder's DELIV_MSG value.
							if(DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + objMessage.ParentList.ParentFolder.ID.ToString(), "DELIV_CONF").Equals("1"))
							{
								if(htDeliverSameFolderConfirmation.ContainsKey(objMessage.ParentList.ParentFolder.ID))
								{
									if((bool)htDeliverSameFolderConfirmation[objMessage.ParentList.ParentFolder.ID] == false)
										continue;
								}
								else if(MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_DELIVER_CONFIRM", DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + objMessage.ParentList.ParentFolder.ID.ToString(), "DELIV_MSG"), objMessage.ParentList.ParentFolder.FullNamePath), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
								{
									htDeliverSameFolderConfirmation.Add(objMessage.ParentList.ParentFolder.ID, false);
									continue;
								}
								else
								{
									htDeliverSameFolderConfirmation.Add(objMessage.ParentList.ParentFolder.ID, true);
								}
							}

							// Delivery is recorded against this machine's name and the connected
							// user.
							objMessage.ParentList.ParentFolder.Deliver(objMessage, System.Environment.MachineName, this.Folder.Component.Computer.User.Username, bAddToEmailWhitelist, frm.AddToIPWhitelist, frm.ProcessFollowingRules, false);
							// A row is queued for removal once, even when several of its messages
							// are delivered. A row whose messages were all skipped stays in the
							// grid.
							if(!alItemsToRemove.Contains(dr))
								alItemsToRemove.Add(dr);
						}
					}
					
					if(objProgressForm != null)
					{
						// Steps once per row, not per message; Cancel stops before the next row,
						// but rows already delivered are still removed below.
						objProgressForm.StepStatus();
						if(objProgressForm.Cancel)
							break;
					}
				}
				
				// Removals run inside BeginInit/EndInit. Each removal that throws is skipped so
				// the remaining rows still go.
				this.gridItems.BeginInit();
				foreach(DataRow dr in alItemsToRemove)
				{
					try
					{
						dr.Remove();
					}
					catch{}
				}
				this.gridItems.EndInit();

				if(objProgressForm != null)
					objProgressForm.CloseIt();

			}
			catch(Exception ex)
			{
				// The progress form is also closed on the error path before the exception dialog
				// is shown.
				if(objProgressForm != null)
					objProgressForm.CloseIt();
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmExc = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, this.Folder.Component);
				frmExc.ShowDialog();
			}
		}
	}
}
