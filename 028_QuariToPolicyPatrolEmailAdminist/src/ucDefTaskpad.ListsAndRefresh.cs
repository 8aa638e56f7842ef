/*
 * Implements the message-history taskpad's context-menu actions, the export of selected rows, the
 * helpers that collect addresses from the selection, and the timer-driven refresh of the history
 * grid. The shared Loading flag is the lock between all of them: click handlers wait for it to
 * clear and then set it, and the timer tick simply skips while it is set. Blacklist actions
 * collect distinct values from gridItems.SelectedRows, open a remoting channel to the component's
 * computer, check it with VerifyConnection, add each value, and report the ones refused. The
 * refresh tick reads new records from the PP4_MSGHISTORY table in a wrap-around order, appends
 * them as grid rows, trims old rows, and stores its position in gridItems.Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.Remoting.Channels;


using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

using Xceed.Grid;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI;
using Xceed.Editors;

using System.IO;
using System.Xml;


namespace QuariTo.PolicyPatrol.Email.Administration.Components 
{
	public partial class ucDefTaskpad : ucBaseTaskpad
	{
        /// <summary>
        /// Adds the mail domains of the selected senders to the remote email blacklist, one call
        /// per distinct domain, and lists any domain the server reports as already present.
        /// </summary>
        private void contextMenuItemBlacklistDomain_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            // Waits for any other handler or the refresh tick to drop the Loading lock, pumping
            // messages so they can finish, before taking the lock itself.
            while (Loading)
            {
                Application.DoEvents();
            }
            Loading = true;

            // Each domain appears once and in lower case; if no selected sender contains '@' the
            // list is empty and the handler only releases the lock.
            ArrayList emailDomainList = MakeSelectedEmailDomainList();

            if (emailDomainList.Count > 0)
            {

                PPE_BaseMonitoringCache pPE_MonitoringCacheObject_Ref = null;
                IChannel chan = null;
                string err = "";

                // On a failed connection nothing was opened to close, so the handler reports the
                // error text from the helper, releases the lock and returns.
                if (!RemotingUtils.GetRemoteMonitoringFolderCacheObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out pPE_MonitoringCacheObject_Ref, out chan, out err))
                {
                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, err), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Loading = false;
                    return;
                }

                try
                {
                    // A proxy can be obtained without the server answering; this call makes the
                    // server respond before any progress window or blacklist call is started.
                    pPE_MonitoringCacheObject_Ref.VerifyConnection();
                }
                catch (Exception err2)
                {
                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, err2.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Loading = false;
                    return;
                }
                // The progress form gets one step per domain and is created cancellable, which is
                // what the Cancel check inside the loop reads.
                ProgressFormEx progressForm = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), emailDomainList.Count, true);
                
                // Messages for domains that were not added, joined with CRLF so the final message
                // box shows one per line.
                string notAdded = "";

                bool exists;
                foreach (string email in emailDomainList)
                {
                    // Reset before every call so a value from an earlier domain cannot make this
                    // one look like a duplicate.
                    exists = false;
                    try
                    {
                        pPE_MonitoringCacheObject_Ref.AddToEmailBlacklist(System.Environment.MachineName, Folder.Component.Computer.User.Username, email, out exists);
                    }
                    catch (Exception ex)
                    {
                        // A failed call hides the progress window, shows the exception dialog and
                        // stops the loop; domains already sent stay added and the channel is still
                        // closed below.
                        progressForm.Hide();
                        frmException formException = new frmException(ex, Folder.Component);
                        formException.ShowDialog();
                        break;
                    }
                    // A domain already on the list is not an error; it is only collected for the
                    // summary.
                    if (exists)
                    {
                        if (notAdded.Length > 0)
                        {
                            notAdded += "\r\n";
                        }
                        notAdded += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", email);
                    }
                    
                   
                    // The step is counted before the cancel check, so a cancel takes effect after
                    // the current domain has been sent.
                    progressForm.StepStatus();
                    if (progressForm.Cancel)
                    {
                        break;
                    }
                }

                // The channel is closed on every path that reached this point, whether the loop
                // finished, was cancelled or broke on an exception.
                if (chan != null)
                {
                    RemotingUtils.CloseMonitoringObject(chan, out err);
                }
                chan = null;
                if (pPE_MonitoringCacheObject_Ref != null)
                {
                    pPE_MonitoringCacheObject_Ref = null;
                }

                progressForm.CloseIt();

                // The summary appears only when at least one domain was already present; a fully
                // successful run closes silently.
                if (notAdded.Length > 0)
                {
                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", notAdded), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            Loading = false;
        }

        /// <summary>
        /// Adds the sending IP addresses of the selected messages to the remote IP blacklist,
        /// following the same connect, verify, loop, close and report steps as the domain handler.
        /// </summary>
        private void contextMenuItemBlacklistIP_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            while (Loading)
            {
                Application.DoEvents();
            }
            Loading = true;

            // Only messages whose stored XML marks them as arrived on a port contribute an
            // address, so the list can be empty even with rows selected.
            ArrayList ipList = MakeSelectedIPList();

            if (ipList.Count > 0)
            {

                PPE_BaseMonitoringCache pPE_MonitoringCacheObject_Ref = null;
                IChannel chan = null;
                string err = "";

                if (!RemotingUtils.GetRemoteMonitoringFolderCacheObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out pPE_MonitoringCacheObject_Ref, out chan, out err))
                {
                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, err), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Loading = false;
                    return;
                }

                try
                {
                    pPE_MonitoringCacheObject_Ref.VerifyConnection();
                }
                catch (Exception err2)
                {
                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, err2.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Loading = false;
                    return;
                }
                ProgressFormEx progressForm = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), ipList.Count, true);

                string notAdded = "";

                CodeBase.Data4 ipData = new Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");

                bool exists;
                foreach (string ip in ipList)
                {
                    // Internal addresses are never sent to the server; they only produce a line in
                    // the summary, and the progress form still advances for them.
                    if (MiscUtils.IsInternalIP(ip))
                    {
                        if (notAdded.Length > 0)
                        {
                            notAdded += "\r\n";
                        }
                        notAdded += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_INTERNAL", ip);
                    }
                    else
                    {
                        exists = false;
                        try
                        {
                            // Same contract as the domain call: exists comes back true when the
                            // address was already listed, and that address is reported rather than
                            // counted as an error.
                            pPE_MonitoringCacheObject_Ref.AddToIPBlacklist(System.Environment.MachineName, Folder.Component.Computer.User.Username, ip, out exists);
                        }
                        catch (Exception ex)
                        {
                            progressForm.Hide();
                            frmException formException = new frmException(ex, Folder.Component);
                            formException.ShowDialog();
                            break;
                        }
                        if (exists)
                        {
                            if (notAdded.Length > 0)
                            {
                                notAdded += "\r\n";
                            }
                            notAdded += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_EXISTS", ip);
                        }
                    }

                    // Every address, skipped or sent, takes one progress step, so the bar reaches
                    // the count given at creation unless the loop breaks early.
                    progressForm.StepStatus();
                    if (progressForm.Cancel)
                    {
                        break;
                    }
                }

                if (chan != null)
                {
                    RemotingUtils.CloseMonitoringObject(chan, out err);
                }
                chan = null;
                if (pPE_MonitoringCacheObject_Ref != null)
                {
                    pPE_MonitoringCacheObject_Ref = null;
                }

                progressForm.CloseIt();

                if (notAdded.Length > 0)
                {
                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_RESULT", notAdded), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }

            Loading = false;
        }

        /// <summary>
        /// Writes the selected history rows to a tab-separated text file chosen by the user.
        /// </summary>
        private void contextMenuItemExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            while (Loading)
            {
                Application.DoEvents();
            }
            Loading = true;


            // With nothing selected no dialog is shown; the handler just releases the lock.
            if (gridItems.SelectedRows.Count > 0)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EXPORT_CAPTION");
                saveFileDialog.Filter = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EXPORT_FILTER");
                saveFileDialog.FileName = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EXPORT_DEFFILENAME");
                if (saveFileDialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // Created without a cancel option, so the export always writes every selected
                    // row once it has started.
                    PolicyPatrol.Email.Administration.Utils.ProgressFormEx progressForm = new PolicyPatrol.Email.Administration.Utils.ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_EXPORTING"), gridItems.SelectedRows.Count, false); 

                    FileStream fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);

                    StreamWriter outFile = new StreamWriter(fileStream);
                    // Lines starting with ';' form the header and footer, giving a tool title, the
                    // entry count and the column order ahead of the data lines.
                    outFile.WriteLine(";[Policy Patrol] message history list export");
                    outFile.WriteLine(";Number of entries:" + gridItems.SelectedRows.Count.ToString());
                    outFile.WriteLine(";");
                    outFile.WriteLine(";Date[TAB]Sender[TAB]Recipient(s)[TAB]Subject[TAB]Size (KB)[TAB]Action");

                    // One line per row in selection order; cell values are written as they are, so
                    // a value holding a tab or line break changes the layout of that line.
                    foreach (DataRow dr in gridItems.SelectedRows)
                    {
                        // The refresh tick always stores a DateTime in DATE_SENT, and ToString()
                        // formats it with the current culture, so the file's date format follows
                        // the machine's settings.
                        DateTime d = (DateTime)dr.Cells["DATE_SENT"].Value;
                        outFile.Write(d.ToString());
                        outFile.Write("\t");
                        outFile.Write(dr.Cells["SENDER"].Value);
                        outFile.Write("\t");
                        outFile.Write(dr.Cells["RECIPIENTS"].Value);
                        outFile.Write("\t");
                        outFile.Write(dr.Cells["SUBJECT"].Value);
                        outFile.Write("\t");
                        outFile.Write(dr.Cells["SIZE"].Value);
                        outFile.Write("\t");
                        outFile.Write(dr.Cells["ACTION"].Value);
                        outFile.Write("\r\n");
                        progressForm.StepStatus();
                        
                    }

                    // The writer is closed before the file stream so buffered text is flushed into
                    // the file first.
                    outFile.WriteLine(";End of file");
                    outFile.Close();
                    fileStream.Close();

                    progressForm.CloseIt();
                    
                }
            }

            Loading = false;
        }

        private System.Collections.ArrayList MakeSelectedEmailList()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            foreach (DataRow dr in gridItems.SelectedRows)
            {
                if (dr.Cells["SENDER"].Value.ToString().IndexOf("@") != -1)
                {
                    if (!list.Contains(dr.Cells["SENDER"].Value.ToString().ToLower()))
                    {
                        list.Add(dr.Cells["SENDER"].Value.ToString().ToLower());
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Like the sender list, but each entry is the domain MiscUtils.GetEmailDomain takes from
        /// the lower-cased sender, so two senders in the same domain give a single entry.
        /// </summary>
        private System.Collections.ArrayList MakeSelectedEmailDomainList()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            foreach (DataRow dr in gridItems.SelectedRows)
            {
                if (dr.Cells["SENDER"].Value.ToString().IndexOf("@") != -1)
                {
                    // Duplicate check and add both use the same lower-cased domain, which keeps
                    // the list free of repeats.
                    if (!list.Contains(MiscUtils.GetEmailDomain(dr.Cells["SENDER"].Value.ToString().ToLower())))
                    {
                        list.Add(MiscUtils.GetEmailDomain(dr.Cells["SENDER"].Value.ToString().ToLower()));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Collects distinct sender IP addresses from the XML stored with each selected row, taking
        /// only messages whose root element has arrivedOnPort set to true.
        /// </summary>
        private System.Collections.ArrayList MakeSelectedIPList()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();

            // The table and its XML memo field are only read for rows whose Tag is a record
            // number, which is how the refresh tick tags the rows it adds.
            CodeBase.Data4 data = new Data4(Folder.Component.Computer.Codebase, "PP4_MSGHISTORY");
            Field4memo fXML = new Field4memo(data, "XML");

            CodeBase.Data4 ipData = new Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");



            foreach (DataRow dr in gridItems.SelectedRows)
            {

                try
                {
                    System.Xml.XmlDocument doc = null;

                    // A row's XML can be held three ways: an already parsed document, its text, or
                    // a record number in PP4_MSGHISTORY; any other Tag leaves doc null and the row
                    // adds nothing.
                    if (dr.Tag is System.Xml.XmlDocument)
                    {
                        doc = (XmlDocument)dr.Tag;
                    }
                    else if (dr.Tag is string)
                    {
                        doc = new XmlDocument();
                        // With no resolver, LoadXml does not fetch external DTDs or entities named
                        // in the stored text.
                        doc.XmlResolver = null;
                        doc.LoadXml(dr.Tag.ToString());
                    }
                    else if (dr.Tag is int)
                    {
                        // Positions the table on the row's record; the memo is read only if that
                        // positioning left the CodeBase error code at zero.
                        data.go(Convert.ToInt32(dr.Tag));

                        if (Folder.Component.Computer.Codebase.errorCode == 0)
                        {
                            doc = new XmlDocument();
                            doc.XmlResolver = null;

                            doc.LoadXml(fXML.str());
                        }
                    }

                    if (doc != null)
                    {
                        // A missing or false arrivedOnPort leaves the row out; an ip attribute
                        // that cannot be read throws and is swallowed by the catch below, so that
                        // one row is skipped.
                        if (MiscUtils.XmlGetAttributeBoolValue(doc.DocumentElement.Attributes, "arrivedOnPort"))
                        {
                            if (!list.Contains(((System.Xml.XmlNode)doc.DocumentElement.Attributes["ip"]).Value))
                            {
                                list.Add(((System.Xml.XmlNode)doc.DocumentElement.Attributes["ip"]).Value);
                            }
                        }
                    }
                    doc = null;
                }
                catch
                {

                }
            }

            // Both tables opened above are closed before returning, whatever happened to
            // individual rows.
            data.close();
            ipData.close();

            return list;
        }

        /// <summary>
        /// Points every image src in the HTML at the folder built from the registry XsltPath value,
        /// so relative image names resolve against that folder.
        /// </summary>
        private string FixImagePathInHtml(string rawHtml)
        {
            string strTemp = MiscUtils.MskePathFilename(RegUtils.GetPPString("XsltPath"), "");
            
            // Plain text replacement of every src=" occurrence: src="logo.gif" becomes src="
            // followed by that folder path and logo.gif, whatever the original value was.
            rawHtml = rawHtml.Replace("src=\"", "src=\"" + strTemp);

            return rawHtml;
        }      

        /// <summary>
        /// After the HTML preview finishes a state change, focus is returned to the grid so
        /// keyboard navigation stays there; this is skipped while Loading is set.
        /// </summary>
        private void txtHTML_ReadyStateChanged(object sender, onlyconnect.ReadyStateChangedEventArgs e)
        {
            if (!Loading)
            {
                if (txtHTML.Visible)
                {
                    gridItems.Focus();
                }
            }
        }

        /// <summary>
        /// Unpausing auto-update triggers an immediate refresh, but only while the checkbox is
        /// visible.
        /// </summary>
        private void chkPasueAutoUpdate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (!this.chkPasueAutoUpdate.Checked)
            {
                if (this.chkPasueAutoUpdate.Visible == true)
                {
                    this.UpdateInformation();
                }
            }

            // The timer runs only when the box is unchecked and visible; hiding the checkbox stops
            // automatic refresh even if it is unchecked.
            this.refreshTimer.Enabled = !this.chkPasueAutoUpdate.Checked & this.chkPasueAutoUpdate.Visible;
            
        }

        /// <summary>
        /// Saves the chosen row limit for the current user and reloads the list; during loading the
        /// change is ignored so values set in code are not written back or reloaded twice.
        /// </summary>
        private void comboShowLast_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!Loading)
            {
                RegUtils.SetPPCurrentUserString("ShowLastMessages", comboShowLast.Text);
                this.UpdateInformation();
            }
        }

        /// <summary>
        /// Clicking the text part of the combo opens or closes its list, so the whole control
        /// behaves like a drop-down button.
        /// </summary>
        private void comboShowLast_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.comboShowLast.DroppedDown = !this.comboShowLast.DroppedDown;
        }

        /// <summary>
        /// Appends history records written since the last refresh to the grid, removes older rows,
        /// and stores the new position in gridItems.Tag.
        /// </summary>
        private void refreshTimer_Tick(object sender, System.EventArgs e)
        {
            CodeBase.Data4 data;
            CodeBase.Field4 fSORT_ID;
            CodeBase.Field4 fDATEYEAR;
            CodeBase.Field4 fDATEMONTH;
            CodeBase.Field4 fDATEDAY;
            CodeBase.Field4 fDATEHOUR;
            CodeBase.Field4 fDATEMIN;
            CodeBase.Field4 fDATESEC;
            CodeBase.Field4 fSENDER;
            CodeBase.Field4 fRECIPIENTS;
            CodeBase.Field4 fSUBJECT;
            CodeBase.Field4 fMSGSIZE;
            CodeBase.Field4 fFROMACTION;
            CodeBase.Field4 fFROMACTDA1;
            CodeBase.Field4 fFROMACTDA2;	
            CodeBase.Field4 fTOACTION;
            CodeBase.Field4 fTOACTDA1;
            CodeBase.Field4 fTOACTDA2;			 
            int lastRec;
            int curRec;
            int recAdded;
            int recDeleted;
            System.Xml.XmlDocument doc;
            bool scrollAfterUpdate;
            Xceed.Grid.Collections.ReadOnlyDataRowList sortedRows;
            DataRow drNew;
            DataRow drD;
            string subject;

            // The tick never waits for the lock; it skips this interval and tries again on the
            // next one.
            if (this.Loading == true)
            {
                return;
            }

            // gridItems.Tag holds the record number where the next unread record starts; until a
            // full load has set it there is no position to continue from.
            if (this.gridItems.Tag == null)
            {
                return;
            }
            try
            {
                //----------------- Get lock ---------------------
                this.Loading = true;

                // Refreshing is skipped for the whole of local hour 0; the position in
                // gridItems.Tag stays as it is, so the records are picked up on the first tick
                // after that hour.
                if (DateTime.Now.Hour == 0)
                {
                    return;
                }

                

                // When this system parameter is "1" the history is not read from this table, so
                // there is nothing to refresh here.
                if (DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_HISTORY_USE_ADO", "0").Equals("1"))
                {
                    return;
                }
                
                // An error opening the table is shown in the data error dialog and ends this tick;
                // the finally still releases the lock.
                data = new Data4(Folder.Component.Computer.Codebase, "PP4_MSGHISTORY");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError fError = new frmDataError(Folder.Component.Computer.Codebase);
                    fError.ShowDialog();
                    fError.Dispose();
                    return;
                }

                fSORT_ID = new Field4(data, "SORT_ID");
                fDATEYEAR = new Field4(data, "DATEYEAR");
                fDATEMONTH = new Field4(data, "DATEMONTH");
                fDATEDAY = new Field4(data, "DATEDAY");
                fDATEHOUR = new Field4(data, "DATEHOUR");
                fDATEMIN = new Field4(data, "DATEMIN");
                fDATESEC = new Field4(data, "DATESEC");
                fSENDER = new Field4(data, "SENDER");
                fRECIPIENTS = new Field4(data, "RECIPIENTS");
                fSUBJECT = new Field4(data, "SUBJECT");
                fMSGSIZE = new Field4(data, "MSGSIZE");
                fFROMACTION = new Field4(data, "FROMACTION");
                fFROMACTDA1 = new Field4(data, "FROMACTDA1");
                fFROMACTDA2 = new Field4(data, "FROMACTDA2");
                fTOACTION = new Field4(data, "TOACTION");
                fTOACTDA1 = new Field4(data, "TOACTDA1");
                fTOACTDA2 = new Field4(data, "TOACTDA2");

                // Record 1 is a header: its SORT_ID holds the record number the history has
                // reached, compared below with the grid's stored position.
                data.go(1);
                lastRec = Convert.ToInt32(this.gridItems.Tag);
                curRec = fSORT_ID.getInt();

                if (lastRec != curRec)
                {
                    // Rows present before this tick, taken before any new row is added; only these
                    // are candidates for removal afterwards.
                    sortedRows = gridItems.GetSortedDataRows(false);

                    // The view is scrolled to the bottom after the update only if the first sorted
                    // row is also the first visible row, or if no row is current.
                    scrollAfterUpdate = false;
                    if (this.gridItems.DataRows.Count > 0)
                    {
                        if (this.gridItems.CurrentRow != null)
                        {
                            if (sortedRows.Count > 0)
                            {
                                if (sortedRows[0].Index == ((DataRow)this.gridItems.FirstVisibleRow).Index)
                                {
                                    scrollAfterUpdate = true;
                                }
                            }
                        }
                    }
                    if (this.gridItems.CurrentRow == null)
                    {
                        scrollAfterUpdate = true;
                    }

                    {
                        // Records 2 to recCount form a ring: reading runs from lastRec and wraps
                        // from recCount back to 2 until it reaches curRec. With recCount 100,
                        // lastRec 99 and curRec 3 it reads 99, 100 and 2; record 3 is not read and
                        // becomes the next start.
                        do
                        {

                            data.go(lastRec);
                            try
                            {
                                drNew = this.gridItems.DataRows.AddNew();
                                // Any bad field, such as a date part out of range, throws into the
                                // empty catch below; that record is skipped, but the loop still
                                // moves past it.
                                drNew.Cells["DATE_SENT"].Value = new System.DateTime(fDATEYEAR.getInt(), fDATEMONTH.getInt(), fDATEDAY.getInt(), fDATEHOUR.getInt(), fDATEMIN.getInt(), fDATESEC.getInt());
                                drNew.Cells["SENDER"].Value = fSENDER.str();
                                drNew.Cells["RECIPIENTS"].Value = fRECIPIENTS.str();

                                subject = "";
                                // A subject stored as "{B64" plus Base64 text is decoded as
                                // UTF-16; if decoding fails or gives an empty string, the raw
                                // field value is shown instead.
                                if (fSUBJECT.str().StartsWith("{B64"))
                                { try { subject = System.Text.Encoding.Unicode.GetString(System.Convert.FromBase64String(fSUBJECT.str().Substring(4))); }catch{} }
                                
                                if(subject.Length  > 0)
                                {
                                    drNew.Cells["SUBJECT"].Value = subject;
                                }
                                else
                                {
                                    drNew.Cells["SUBJECT"].Value = fSUBJECT.str();
                                }
                                
                                drNew.Cells["SIZE"].Value = fMSGSIZE.getInt();

                                // FROMACTION 1 pairs with TOACTION 0, 1 or 3, and FROMACTION 2 has
                                // a single text; any other FROMACTION uses TOACTION 0 to 4 alone.
                                // Codes not listed leave ACTION and IMAGE unset.
                                switch (fFROMACTION.getInt())
                                {
                                    case 1:
                                        switch (fTOACTION.getInt())
                                        {
                                            case 0:
                                                drNew.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_ACCEPTEDFROMFOLDER", fFROMACTDA1.str());
                                                drNew.Cells["IMAGE"].Value = 4;
                                                break;
                                            case 1:
                                                drNew.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDFROMFOLDER", fFROMACTDA1.str(), fTOACTDA1.str());
                                                drNew.Cells["IMAGE"].Value = 6;
                                                break;
                                            case 3:
                                                drNew.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELETEDFROMFOLDER", fFROMACTDA1.str());
                                                drNew.Cells["IMAGE"].Value = 5;
                                                break;
                                        }
                                        break;
                                    case 2:
                                        drNew.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDFROMCR");
                                        drNew.Cells["IMAGE"].Value = 4;
                                        break;
                                    default:
                                        switch (fTOACTION.getInt())
                                        {
                                            case 0:
                                                drNew.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELIVERED");
                                                drNew.Cells["IMAGE"].Value = 4;
                                                break;
                                            case 1:
                                                drNew.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDTOFOLDER", fTOACTDA1.str());
                                                drNew.Cells["IMAGE"].Value = 6;
                                                break;
                                            case 2:
                                                drNew.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_REDIRECTEDTOEMAIL", fTOACTDA1.str());
                                                drNew.Cells["IMAGE"].Value = 7;
                                                break;
                                            case 3:
                                                drNew.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELETED");
                                                drNew.Cells["IMAGE"].Value = 5;
                                                break;
                                            case 4:
                                                drNew.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDTOJUNKFOLDER");
                                                drNew.Cells["IMAGE"].Value = 8;
                                                break;
                                        }
                                        break;
                                }

                                // The record number stored in Tag is what MakeSelectedIPList later
                                // uses to reopen this message's XML.
                                drNew.Tag = data.recNo();

                                drNew.EndEdit();

                                // A recipient list with a comma gets an expander when the row has
                                // a detail grid; the single hidden detail row gives the grid
                                // something to expand, and the handler attached to
                                // CollapsedChanged reacts to it.
                                if (fRECIPIENTS.str().IndexOf(",") != -1)
                                {
                                    if (drNew.DetailGrids.Count > 0)
                                    {
                                        drNew.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.Always;
                                        drD = drNew.DetailGrids[0].DataRows.AddNew();
                                        drD.Visible = false;
                                        drD.EndEdit();
                                        drNew.DetailGrids[0].CollapsedChanged += new EventHandler(DetailGrid_CollapsedChanged);
                                    }
                                    else
                                    {
                                        drNew.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.Never;
                                    }
                                }
                                else
                                {
                                    drNew.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.Never;
                                }

                                            
                                // Each new row goes through the current filter so it is shown or
                                // hidden like the rows already loaded.
                                this.FilterRow(drNew);

                            }
                            catch
                            {
                            }

                            // The wrap test uses recCount(), so the record count at the time of
                            // each step decides when reading jumps back to record 2.
                            if (lastRec >= data.recCount())
                            {
                                lastRec = 2;
                            }
                            else
                            {
                                lastRec++;
                            }

                        } while (lastRec != curRec);

                        // Removes rows from the end of the earlier snapshot until the grid holds
                        // no more than the combo's limit. The do-while always removes at least one
                        // old row when any existed: with a limit of 50, 50 old rows and 3 new
                        // ones, three are removed, leaving 50.
                        if (sortedRows.Count > 0)
                        {
                            recDeleted = Convert.ToInt32(this.comboShowLast.Text);
                            int removeRow = sortedRows.Count - 1;
                            do
                            {

                                gridItems.DataRows.Remove(sortedRows[removeRow--]);
                              
                            } while ((gridItems.DataRows.Count > recDeleted) && (removeRow >= 0));
                        }

                        // Done after the new rows are added and the old ones removed, so the
                        // scroll lands on the final last row.
                        if (scrollAfterUpdate)
                        {
                            this.gridItems.Scroll(Xceed.Grid.ScrollDirection.Bottom);
                        }

                        // Saves the new position so the next tick starts reading at curRec.
                        this.gridItems.Tag = curRec;
                    }
                }

                // Reached only when no exception occurred; every exception in this method is
                // swallowed by the empty catch, leaving the grid as it was at that point.
                data.close();
            }
            catch { }
            finally
            {
                //--------------release lock-------------------------
                this.Loading = false;
                //--------------------------------------------------
            }
        }
    }
}
