/*
 * Fills the message grid of one monitored folder from a remote monitoring cache and shows the
 * details of the one message a user selects. UpdateInformation opens a remoting channel, waits for
 * the cache and the folder cache to finish initialising, and adds one row per grouped message (one
 * page, or all of them). Each row keeps the folder ID in a cell and the group's email file list in
 * its Tag. The selection handler uses these two values to fetch the group again, load its raw
 * bytes into a Redo message and build the detail panel and bodypart tree. The Loading flag is
 * shared state between the two: selection changes are ignored while it is set, so the grid can be
 * filled without loading details for each new row. Key and mouse handlers open a context menu
 * whose items follow the Rights flags and the number of selected rows.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ADODB;
using CDO;
using PP4_RedoLib;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    ///Control class for custom "folders" tasklist
	public partial class ucDefTasklist : ucBaseTasklist
	{
        ///<summary>
		///This method will be called by the framework application to update the tasklist data-content, like the message list grid
		///</summary>
        ///<remarks>
        ///This mehtod is usually called after the "context" has been changed, such as a new selection of a tasklist in the treeview. During 
        ///a call, your implementation has to update the data-content, which usually means data from its database. 
        ///The data the tasklist gets initalized with are: Itemcount, Folder, Rights and OnUpdateStatusbar.
        ///</remarks>
        ///<example>
        ///Sample code how the mehtod is used by the framework application:
        ///<code>
        ///ucBaseTasklist currentControl;
        ///currentControl = new ucDefTasklist();
        ///currentControl.Itemcount = form.IM; 
        ///currentControl.Folder = form.Folder; 
        ///currentControl.Rights = form.Rights;
        ///currentControl.OnUpdateStatusbar = new ucAllFormsTasklist.UpdateStatusbarMethod(form.UpdateStatusbar);
        ///currentControl.UpdateInformation();
        ///</code>
        ///</example>
		public override void UpdateInformation()
		{
            // Declared outside the try so the finally block can close a channel that is still open
            // after an early return or an exception.
            IChannel chCache = null;
            try
            {
                //Title
                lblCaption.Text = Folder.Name;
                lblDesc.Text = Folder.Description;
                // Paging stays disabled until a page has been read, so a click cannot start a
                // second load while this one runs.
                panelPagingButtons.Enabled = false;

                // Loading must be set before the grid is cleared so that
                // gridItems_SelectedRowsChanged ignores the selection changes the clear and the
                // new rows cause.
                Loading = true;
                ClearGrid(gridItems);
                UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_WAITINGFORRESPONSE"), "", 0);
                // Lets the window repaint and show the status text before the blocking remoting
                // calls that follow.
                System.Windows.Forms.Application.DoEvents();

                // Get cache object and folder cache object
                PPE_BaseMonitoringCache cacheLocal = null;
                string strURI = "";
                
                // On failure the error message includes strURI as returned by the helper, and the
                // method returns with Loading reset.
                if (!RemotingUtils.GetRemoteMonitoringFolderCacheObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out cacheLocal, out chCache, out strURI))
                {
                    MessageBox.Show(FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, strURI), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UpdateStatusbar("", "", 0);
                    Loading = false;
                    return;
                }

                try
                {
                    // A remoting proxy can be returned even when the server can't be reached, so a
                    // call is made here to surface connection errors before any data is read.
                    cacheLocal.VerifyConnection();
                }
                catch (Exception exCon)
                {
                    MessageBox.Show(FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, exCon.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UpdateStatusbar("", "", 0);
                    Loading = false;
                    return;
                }

                // Wait until cache has initalized
                if (cacheLocal.IsInitalizing())
                {
                    ProgressFormEx frmProg = new ProgressFormEx(FindForm(), ResourceUtils.GetString("REMOTING_PENDING_INIT"), true);
                    // Polls every 100 ms and pumps messages so the progress form stays responsive;
                    // cancelling leaves the grid empty and returns without reading messages.
                    while (cacheLocal.IsInitalizing())
                    {
                        System.Threading.Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                        if (frmProg.Cancel)
                        {
                            break;
                        }
                    }
                    if (frmProg.Cancel)
                    {
                        frmProg.CloseIt();
                        UpdateStatusbar("", "", 0);
                        Loading = false;
                        return;
                    }
                    frmProg.CloseIt();
                }

                // No cached folder for this ID counts as an empty folder rather than an error: the
                // status bar shows the item count, which is 0 because the grid was cleared.
                PPE_MonitoringCacheFolder folderCache = cacheLocal.GetFolder(Folder.FolderID);
                if (folderCache == null)
                {
                    UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0);
                    Loading = false;
                    return;
                }

                // Wait until folder cache has initalized
                if (!folderCache.FolderHasInitalized)
                {
                    ProgressFormEx frmProgF = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FOLDERINIT_PROGRESSNEW"), 100, true);
                    // Polls every 500 ms and feeds RefreshProgressPercent to the progress bar,
                    // whose maximum was set to 100.
                    while (!folderCache.FolderHasInitalized && !frmProgF.Cancel)
                    {
                        frmProgF.UpdateStatus(folderCache.RefreshProgressPercent);                        
                        System.Threading.Thread.Sleep(500);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    if (frmProgF.Cancel)
                    {
                        frmProgF.CloseIt();
                        UpdateStatusbar("", "", 0);
                        Loading = false;
                        return;
                    }
                    frmProgF.CloseIt();
                }

                // A null message list is treated like the null folder above: the load ends with an
                // empty grid.
                PPE_MonitoringCacheGroupedMessages messageCache = cacheLocal.GetMessages(folderCache.ID);
                if (messageCache == null)
                {
                    UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0);
                    Loading = false;
                    return;
                }
                
                UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGLIST"), "", 0);
                System.Windows.Forms.Application.DoEvents();
                // With paging, only the current page of grouped messages is read; without it,
                // every message in the cache becomes a row.
                if (EnablePaging)
                {
                    // The paging state is told the total count first so that StartEnumerateIndex,
                    // PageCount and the step checks below match the current list size.
                    PagingInformation.UpdateItemCount(messageCache.Count);
                    System.Windows.Forms.Application.DoEvents();
                    
                    // For example, with 250 messages, PageSize 100 and StartEnumerateIndex 200, X
                    // runs from 200 to 249 and then stops at the count check, so the last page has
                    // 50 rows.
                    for (int X = PagingInformation.StartEnumerateIndex; X < PagingInformation.StartEnumerateIndex + PagingInformation.PageSize; X++)
                    {
                        if (X >= messageCache.Count)
                        {
                            break;
                        }
                        try
                        {
                            PPE_MonitoringCacheGroupedMessage groupedMessage = messageCache.GetAt(X);
                            PPE_MonitoringCacheMessage msg = groupedMessage.GetDefaultMessage();
                            
                            DataRow addRow = gridItems.DataRows.AddNew();
                            // IMAGE index encodes two flags: 0 unread without attachments, 1
                            // unread with attachments, 2 read without attachments, 3 read with
                            // attachments; the selection handler sets 2 or 3 with the same meaning
                            // when it marks a message read.
                            if (msg.HasAttachments && !msg.IsRead)
                            {
                                addRow.Cells["IMAGE"].Value = 1;
                            }
                            else if (!msg.HasAttachments && msg.IsRead)
                            {
                                addRow.Cells["IMAGE"].Value = 2;
                            }
                            else if (msg.HasAttachments && msg.IsRead)
                            {
                                addRow.Cells["IMAGE"].Value = 3;
                            }
                            else
                            {
                                addRow.Cells["IMAGE"].Value = 0;
                            }
                            addRow.Cells["DATE_SENT"].Value = msg.DateProcessed;
                            addRow.Cells["SENDER"].Value = msg.MessageSenderEmail;
                            // Recipient and subject text is clipped with ClipString to 1000
                            // characters, with "..." as the marker.
                            addRow.Cells["RECIPIENTS"].Value = MiscUtils.ClipString(groupedMessage.GetRecipientStringList(), 1000, "...") ;                        
                            addRow.Cells["SUBJECT"].Value = MiscUtils.ClipString(msg.Subject, 1000, "...") ;
                            addRow.Cells["SIZE"].Value = msg.SizeKB;
                            // FOLDER_ID together with the Tag set below is what the selection
                            // handler later passes to GetGroupedMessage to find this group again.
                            addRow.Cells["FOLDER_ID"].Value = groupedMessage.GetDefaultMessage().ParentList.ParentFolder.ID;
                            if (groupedMessage.GetDefaultMessage().ChallengeResponseSent)
                            {
                                addRow.Cells["INFORMATION"].Value = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ADDITIONALINFORMATION_CHALLENGERESPONSEPENDING");
                            }
                            // The Tag holds the file list instead of the group object, so the grid
                            // keeps no reference into the remote cache after the channel is
                            // closed.
                            addRow.Tag = groupedMessage.EmailPathFilenameList;
                            // Rows are added hidden; RestoreGrid is called on the grid after the
                            // loop ends.
                            addRow.Visible = false;
                            // A message that throws while its row is filled is skipped by the
                            // empty catch, and the loop goes on with the next one.
                            addRow.EndEdit();
                        }
                        catch {}
                        // Progress is measured against the page size, so on a short last page the
                        // bar stops below 100 percent; for instance, 50 of 100 gives 50 percent.
                        UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGMESSAGES", gridItems.DataRows.Count.ToString(), PagingInformation.PageSize.ToString()), "", MiscUtils.GetPercentage(gridItems.DataRows.Count, PagingInformation.PageSize));
                        if (LeftControl)
                        {
                            //Allow disposing of this object even if the thread is running.
                            break;
                        }
                    }
                    
                    // First/Prev and Next/Last are enabled in pairs from the two step checks; the
                    // PageUp, PageDown, Home and End keys in gridItems_KeyUp are gated by these
                    // same Enabled states.
                    this.btnFirstPage.Enabled = PagingInformation.CanStepBack();
                    this.btnPrevPage.Enabled = PagingInformation.CanStepBack();
                    this.btnNextPage.Enabled = PagingInformation.CanStepForward();
                    this.btnLastPage.Enabled = PagingInformation.CanStepForward();
                    // PageNo is zero-based and shown one-based; with no pages the label shows page
                    // 0 instead of 1.
                    this.lblPage.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PAGING_PAGENO", Convert.ToString(PagingInformation.PageCount > 0 ? PagingInformation.PageNo + 1 : 0), PagingInformation.PageCount.ToString());
                    panelPagingButtons.Enabled = true;
                } 
                else
                {
                    // Unlike the paged branch, rows here get no INFORMATION text about a pending
                    // challenge response.
                    foreach (PPE_MonitoringCacheGroupedMessage groupedMessage in messageCache)
                    {
                        try
                        {
                            PPE_MonitoringCacheMessage msg = groupedMessage.GetDefaultMessage();
                            
                            DataRow addRow = gridItems.DataRows.AddNew();
                            if (msg.HasAttachments && !msg.IsRead)
                            {
                                addRow.Cells["IMAGE"].Value = 1;
                            }
                            else if (!msg.HasAttachments && msg.IsRead)
                            {
                                addRow.Cells["IMAGE"].Value = 2;
                            }
                            else if (msg.HasAttachments && msg.IsRead)
                            {
                                addRow.Cells["IMAGE"].Value = 3;
                            }
                            else
                            {
                                addRow.Cells["IMAGE"].Value = 0;
                            }
                            addRow.Cells["DATE_SENT"].Value = msg.DateProcessed;
                            addRow.Cells["SENDER"].Value = msg.MessageSenderEmail;
                            addRow.Cells["RECIPIENTS"].Value = MiscUtils.ClipString(groupedMessage.GetRecipientStringList(), 1000, "...") ;                        
                            addRow.Cells["SUBJECT"].Value = MiscUtils.ClipString(msg.Subject, 1000, "...") ;
                            addRow.Cells["SIZE"].Value = msg.SizeKB;
                            addRow.Cells["FOLDER_ID"].Value = groupedMessage.GetDefaultMessage().ParentList.ParentFolder.ID;
                            addRow.Tag = groupedMessage.EmailPathFilenameList;
                            addRow.Visible = false;
                            addRow.EndEdit();
                        }
                        catch {}
                        // Here progress is measured against the full message count, for example
                        // 300 rows out of 1200 gives 25 percent.
                        UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGMESSAGES", gridItems.DataRows.Count.ToString(), messageCache.Count.ToString()), "", MiscUtils.GetPercentage(gridItems.DataRows.Count, messageCache.Count));
                        if (LeftControl)
                        {
                            //Allow disposing of this object even if the thread is running.
                            break;
                        }
                    }
                }
                // Called once, after all rows have been added.
                RestoreGrid(gridItems);

                // Closing the channel and setting chCache to null right away keeps the finally
                // block from closing the same channel a second time.
                if (chCache != null)
                {
                    RemotingUtils.CloseMonitoringObject(chCache, out strURI);
                }
                chCache = null;
                cacheLocal = null;                

                UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0);
                Loading = false;
            }
            catch (Exception ex)
            {
                // An exception anywhere in the load is shown in the exception dialog; Loading and
                // the status bar are not reset on this path.
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }
            finally
            {
                // A load that returns early or throws closes its channel here.
                if (chCache != null)
                {
                    string strCloseError;
                    RemotingUtils.CloseMonitoringObject(chCache, out strCloseError);
                }
            }
		}

        ///<summary>
        ///Update Statusbar text info field
        ///</summary>
        ///<remarks>
        ///Updates the text in case, detail information of the selected message changed
        ///</remarks>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
            try
            {
                //Avoid loading if control is not yet initalized
                if (this.Loading)
                {
                    return;
                }

                // The wait cursor is set back to the default in the finally block on every path,
                // including the early return taken while loading.
                Cursor = Cursors.WaitCursor;

                //Empty out screen first
                ClearMessageDetailsPanel();

                // Each action button needs both a selection and the matching right: Create for
                // deliver, Delete for delete, Edit for move.
                this.btnDeliver.Enabled = (gridItems.SelectedRows.Count > 0) && (this.Rights.Create == true);
                this.btnDelete.Enabled = (gridItems.SelectedRows.Count > 0) && (this.Rights.Delete == true);
                this.btnMove.Enabled = (gridItems.SelectedRows.Count > 0) && (this.Rights.Edit == true);

                // Details are loaded only for exactly one selected row; with several rows selected
                // the panel stays cleared and only the buttons change.
                if (gridItems.SelectedRows.Count == 1) {
                    try {
                        DataRow row = (DataRow) gridItems.SelectedRows[0];

                        PPE_MonitoringCacheGroupedMessage msgGrp = null;

                        // The Tag can hold a grouped message object, or the string[] file list
                        // that UpdateInformation stores; in the second case the group is looked up
                        // again with the row's FOLDER_ID.
                        if (row.Tag is PPE_MonitoringCacheGroupedMessage) 
                            msgGrp = (PPE_MonitoringCacheGroupedMessage) row.Tag;
                        else
                            msgGrp = GetGroupedMessage(Convert.ToInt32(row.Cells["FOLDER_ID"].Value), (string[]) row.Tag, null);
                        
                        if (msgGrp != null) {
                            PPE_MonitoringCacheMessage msg = msgGrp.GetDefaultMessage();
                            // A message already delivered or deleted keeps the detail panel empty
                            // and is not marked read.
                            if ((msg != null) && (!msg.DeliveredOrDeleted)) {    
                                
                                XmlDocument xmlReport = new XmlDocument();
                                try {                            
                                    // XML that can't be parsed sets xmlReport to null, which skips
                                    // both the detail display and the read marking below.
                                    xmlReport.LoadXml(msg.XmlContent);
                                } 
                                catch {
                                    xmlReport = null;
                                }

                                if (xmlReport != null) {
                                    // The message's bytes come by value: the stream itself is a remoting proxy.
                                    MemoryStream memoryStreamMessage = new MemoryStream(msg.EmailContent.ToArray());

                                    // LOAD Redo Message
                                    IRedoMessage4 iRedoMessage = null;
                                    // The && operators run the three steps in order and stop at
                                    // the first one that returns false, so the bodypart tree is
                                    // only built when the message loaded, its details were shown
                                    // and the report nodes could be created.
                                    if ((LoadRedoMessage(memoryStreamMessage, out iRedoMessage)) && (DisplayMessageDetails(iRedoMessage)) && (CheckAndCreateReportNodes(xmlReport)))
                                    {
                                        treeviewItems.SuspendUpdate();

                                        //Call method to populate tree
                                        CreateBodypartTree(null, iRedoMessage, (iRedoMessage.CdoMessage as CDO.IMessage).BodyPart);

                                        treeviewItems.ResumeUpdate();
                                    }

                                    // Set unread back to read
                                    if (!msg.IsRead) {
                                        // The read state is set on the group, then the row's icon
                                        // moves from 0 to 2 or from 1 to 3 so it matches the
                                        // mapping used when the grid was filled.
                                        msgGrp.IsRead = true;
                                        row.BeginEdit();
                                        if (!msg.HasAttachments)
                                        {
                                            row.Cells["IMAGE"].Value = 2;
                                        }
                                        else
                                        {
                                            row.Cells["IMAGE"].Value = 3;
                                        }
                                        row.EndEdit();
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exMakeMail) {
                        // Failures while loading the selected message are shown as a message box;
                        // the outer catch handles only errors outside this block.
                        MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOLOADMESSAGESTREAM", exMakeMail.Message) , ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            } 
            catch (Exception exMain) 
            {
                frmException frmEx = new frmException(exMain, Folder.Component);
				frmEx.ShowDialog();
            }
            finally
            {
                Cursor = Cursors.Default;
            }		
		}

        private void txtHTML_ReadyStateChanged(object sender, onlyconnect.ReadyStateChangedEventArgs e)
        {
            // Focus goes back to the grid whenever the HTML view reports a ready-state change.
            gridItems.Focus();
        }


        ///<summary>
        ///Make CTRL + A select all
        ///</summary>
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            try
            {
                // Only an exact Control modifier matches; Ctrl+Shift+A, for example, does nothing
                // here.
                if ((e.Modifiers == Keys.Control)) 
                {
                    switch(e.KeyCode)
                    {
                        case Keys.A:
                            // BeginInit/EndInit batch the selection changes; rows already selected
                            // are skipped so none is added to SelectedRows twice.
                            gridItems.BeginInit();
                            foreach (DataRow row in gridItems.DataRows)
                            {
                                if (!row.IsSelected)
                                {
                                    gridItems.SelectedRows.Add(row);
                                }
                            }
                            gridItems.EndInit();
                            break;
                        // The paging keys call the button click handlers directly, but only when
                        // paging is on and the matching button is enabled, so a key can't step
                        // past the first or last page.
                        case Keys.PageDown:
                            if (this.EnablePaging)
                            {
                                if (btnNextPage.Enabled)
                                {
                                    this.btnNextPage_Click(sender, new EventArgs());
                                }
                            }
                            break;
                        case Keys.PageUp:
                            if (this.EnablePaging)
                            {
                                if (btnPrevPage.Enabled)
                                {
                                    this.btnPrevPage_Click(sender, new EventArgs());
                                }
                            }
                            break;
                        case Keys.Home:
                            if (this.EnablePaging)
                            {
                                if (btnFirstPage.Enabled)
                                {
                                    this.btnFirstPage_Click(sender, new EventArgs());
                                }
                            }
                            break;
                        case Keys.End:
                            if (this.EnablePaging)
                            {
                                if (btnLastPage.Enabled)
                                {
                                    this.btnLastPage_Click(sender, new EventArgs());
                                }
                            }
                            break;
                    }
                }
                // The Apps (context menu) key is checked outside the Control test, so it works
                // with or without modifiers and opens the menu at the grid's Left/Top position.
                if (e.KeyCode == Keys.Apps) 
                {
                    ShowItemContextMenu(sender, new Point(gridItems.Left, gridItems.Top));
                }
            } 
            catch (Exception exMain) 
            {
                frmException frmEx = new frmException(exMain);
				frmEx.ShowDialog();
            }		
		}

        private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try 
            {
                // The click position is relative to the sender; ShowItemContextMenu converts it to
                // this control's coordinates.
                if (e.Button == MouseButtons.Right) 
                {
                    ShowItemContextMenu(sender, new Point(e.X, e.Y));
                }
            } 
            catch (Exception exMain) 
            {
                frmException frmEx = new frmException(exMain);
				frmEx.ShowDialog();
            }		
        }

        private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {

        }

        private void menuHelp_Click(object sender, System.EventArgs e)
        {

        }

        private void menuItemHelp_Click(object sender, System.EventArgs e)
        {

        }

        ///<summary>
        ///Clears all message details from the message pane
        ///</summary>
        ///<remarks>
        ///If you are using a different way how to display a message, you should override this method to clear that display as well.
        ///</remarks>
        public void ClearMessageDetailsPanel()
        {
            try 
            {
                // Empties the bodypart tree, the detail items and every control in the detail
                // panel before the header labels are reset.
                treeviewItems.Items.Clear();
                tsDetails.Items.Clear();

                this.panelMessageDetails.Controls.Clear();

                lblFrom.Text = "";
                lblFrom.Tag = null;

                lblDateSent.Text = "";
                lblDateSent.Tag = null;

                lblTo.Text = "";
                lblTo.Tag = null;

                lblCc.Text = "";
                lblCc.Tag = null;

                lblSubject.Text = "";
                lblSubject.Tag = null;

                // Toolbar items whose Tag is an IRedoAttachment4 are removed; all other toolbar
                // items stay.
                for (int X = 0; X < toolBarMessage.Items.Count; X++)
                {
                    if (toolBarMessage.Items[X].Tag is IRedoAttachment4)
                    {
                        toolBarMessage.Items.RemoveAt(X);
                        // After RemoveAt the next item moves down to index X, so X is stepped back
                        // to check that index again. For example, with attachment items at 2 and
                        // 3, removing 2 moves the old 3 to 2, and it is removed on the next pass.
                        X = X - 1;
                    }
                }                

                // Resets WarningDisplayed along with the panel.
                this.WarningDisplayed = false;                
            }
            catch (Exception ex) 
            {
                frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
            }		            
        }


        private bool NameExistsInGrid(string Name, DataRow ExcludeRow)
        {
            try 
            {
                // Names are compared case-insensitively through ToUpper, and ExcludeRow is skipped
                // so a row being renamed doesn't match its own name.
                foreach (DataRow row in gridItems.DataRows) 
                {
                    //We dont check the same row as the given one
                    if ((!row.Equals(ExcludeRow)) && ((row.Cells["NAME"].Value).ToString().ToUpper().Equals(Name.ToUpper())))
                    {
                        return true;
                    }
                }
            } 
            catch (Exception ex) 
            {
                frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
            }		            
            // Also reached after an exception has been shown, so a failed check reports the name
            // as not present.
            return false;
        }


        private void ShowItemContextMenu(object sender, Point pt)
        {
            try 
            {
                // A right-click on a cell that is outside the current selection replaces the
                // selection with that cell's row; a click inside a multi-row selection keeps it.
                if (sender is DataCell) 
                {
                    DataCell cell = (DataCell) sender;
                    //Get the currentrow
                    gridItems.CurrentRow = cell.ParentRow;
                    if (!gridItems.SelectedRows.Contains(gridItems.CurrentRow)) 
                    {
                        gridItems.SelectedRows.Clear();
                        gridItems.SelectedRows.Add(cell.ParentRow);
                    }
                    // The point goes from sender coordinates to screen and then to this control's
                    // client coordinates, because the menu bar is placed on this control below.
                    pt = cell.PointToScreen(pt);
                    pt = PointToClient(pt);
                } 
                else 
                {
                    pt = gridItems.PointToScreen(pt);
                    pt = PointToClient(pt);
                }

                // Menu items follow the same rights as the buttons: Create for both deliver
                // entries, Delete for delete, and Edit for move, details and export.
                this.contextMenuItemDeliverNew.Visible = (this.Rights.Create == true) && (gridItems.SelectedRows.Count > 0);
                this.contextMenuItemDeliverToOtherNew.Visible = (this.Rights.Create == true) && (gridItems.SelectedRows.Count > 0);
                
                this.contextMenuItemNewSep1.Visible = (this.Rights.Delete == true) && (gridItems.SelectedRows.Count > 0);
                this.contextMenuItemDeleterNew.Visible = (this.Rights.Delete == true) && (gridItems.SelectedRows.Count > 0);
                
                this.contextMenuItemNewSep2.Visible = (this.Rights.Edit == true) & (gridItems.SelectedRows.Count > 0);
                this.contextMenuItemMoveNew.Visible = (this.Rights.Edit == true) && (gridItems.SelectedRows.Count > 0);
                
                this.contextMenuItemNewSep3.Visible = (this.Rights.Edit == true) && (gridItems.SelectedRows.Count > 0);
                // Details appear only for exactly one selected row, and its separator follows its
                // visibility.
                this.contextMenuItemDetails.Visible = (this.Rights.Edit == true) && (gridItems.SelectedRows.Count == 1);
                
                this.contextMenuItemNewSep4.Visible = this.contextMenuItemDetails.Visible;
                // The Bayesian entry is always hidden here, so separator 5 ends up following the
                // export entry alone.
                this.contextMenuItemBayesianParent.Visible = false;
                
                this.contextMenuItemExport.Visible = (this.Rights.Edit == true) && (gridItems.SelectedRows.Count > 0);
                this.contextMenuItemNewSep5.Visible = this.contextMenuItemExport.Visible || this.contextMenuItemBayesianParent.Visible;

                
                // The menu bar is made a zero-sized, undocked child of this control and then moved
                // to the click point, so the drop-down opens there without the bar itself taking
                // up visible space.
                this.contextMenuBarItems.Parent = this;
                this.contextMenuBarItems.Dock = DockStyle.None;
                this.contextMenuBarItems.Left = 0;
                this.contextMenuBarItems.Top = 0;
                this.contextMenuBarItems.Width = 0;
                this.contextMenuBarItems.Height = 0;
                
                this.contextMenuItemParent.FitHeightToLayout = false;
                this.contextMenuItemParent.FitWidthToLayout = false;
                // The parent item is hidden, so only its drop-down list appears when OpenDropDown
                // is called.
                this.contextMenuItemParent.Visible = false;
                
                this.contextMenuBarItems.Left = pt.X;
                this.contextMenuBarItems.Top = pt.Y;
                
                this.contextMenuItemParent.OpenDropDown();
            } 
            catch (Exception ex) 
            {
                frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
            }		            
        }



        private bool LoadRedoMessage(MemoryStream stm, out IRedoMessage4 redoMessage) {

            // Set first so the out parameter has a value even when creation fails; callers must
            // check the return value before using it.
            redoMessage = null;            

            try 
            {
                redoMessage = new RedoMessage4Class();
                // The Redo message wraps a CDO message; the raw bytes are written into that
                // message's ADODB stream.
                CDO.IMessage pcdoMessage = (CDO.IMessage) redoMessage.CdoMessage;

                // Create COM stream
                ADODB.Stream comStream = pcdoMessage.GetStream();
            
                // Create .NET stream
                comStream.Type = StreamTypeEnum.adTypeText;
                // The Charset is set while the stream is in text mode, then the type is switched
                // to binary so the buffers below are written as raw bytes.
                comStream.Charset = "Windows-1252";
                comStream.Type = StreamTypeEnum.adTypeBinary;

                // Load binary object
                long lngBufferSize = 30000;
                // Copies the MemoryStream from its current position in chunks of up to 30000
                // bytes. For a 70000-byte message the chunks are 30000, 30000 and 10000; a
                // zero-length stream still runs once and writes an empty buffer.
                do 
                {
                    long lngBytesToRead = ((stm.Length - stm.Position) > lngBufferSize) ? lngBufferSize : (stm.Length - stm.Position);
                    byte[] buffer  = new byte[lngBytesToRead];
                    stm.Read(buffer, 0, Convert.ToInt32(lngBytesToRead));
                    comStream.Write(buffer);
                } while (stm.Position < stm.Length);
                comStream.Flush();

                // Load tnef structure
                redoMessage.CheckForTnef();
                // TNEF content is decoded only when CheckForTnef found any, and before the
                // attachment structure is built.
                if (redoMessage.HasTnef)
                {
                    redoMessage.DecodeTnef();
                }

                // Load attachment structure
                redoMessage.CreateAttachmentStructure(true, false);

                // True means the stream was loaded, TNEF handled and attachments listed; the
                // caller only then goes on to display details and build the tree.
                return true;
            }
            catch (Exception ex) 
            {
                MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOLOADMESSAGESTREAM", ex.Message) , ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached only after a failure has been shown in a message box; redoMessage may then
            // be a partly loaded object, not null.
            return false;
        }        

	}
}
