/*
 * Fills the message detail pane of the task list and lets the user open or save attachments.
 * DisplayMessageDetails copies the sender, recipients, date and subject of the CDO message into
 * toolbar labels, clipped to fit, and adds one toolbar tool per attachment. Clicking a tool runs
 * toolbarAttachment_Clicked, which writes the attachment through SaveAttachmentToFile to a
 * temporary file or to a path the user picks. CheckAndCreateReportNodes turns the message XML into
 * HTML report tabs with XSLT objects kept in fields, and CreateBodypartTree walks the MIME
 * structure recursively. The resize handler recomputes label widths and clips the labels again
 * from the full text kept in each Tag.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components {
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Security.Principal;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.TabStrip;
using MSXML2;
using PP4_RedoLib;
using CDO;
using ADODB;
using System.Xml;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using System.IO;
using Xceed.Grid;
using Xceed.SmartUI.Controls.Label;
using Xceed.SmartUI;

	public partial class ucDefTasklist : ucBaseTasklist
{
		private bool DisplayMessageDetails(IRedoMessage4 redoMessage)
		{
			try
			{
				CDO.IMessage cdoMessage = (CDO.IMessage) redoMessage.CdoMessage;

				// Each label keeps the full value in Tag and a clipped copy in Text, so
				// smartToolBar2_Resize can clip again from the full text when the width changes.
				lblFrom.Tag = cdoMessage.From;
				lblFrom.ToolTipText = cdoMessage.From;
				lblTo.Tag = cdoMessage.To;
				lblTo.ToolTipText = cdoMessage.To;
				lblTo.ToolTipText = cdoMessage.To;
				lblCc.Tag = cdoMessage.CC;
				lblCc.ToolTipText = cdoMessage.CC;
				lblDateSent.Tag = cdoMessage.SentOn.ToString();
				lblSubject.Tag = cdoMessage.Subject;
				lblSubject.ToolTipText = cdoMessage.Subject;

				// Text is clipped to the label width with "..." appended, and the full value stays
				// reachable through the tooltip.
				lblFrom.Text     = MiscUtils.ClipString(toolBarMessage, lblFrom.Font, lblFrom.Width, lblFrom.Tag.ToString(), "...");
				lblDateSent.Text = MiscUtils.ClipString(toolBarMessage, lblDateSent.Font, lblDateSent.Width, lblDateSent.Tag.ToString(), "...");
				lblTo.Text       = MiscUtils.ClipString(toolBarMessage, lblTo.Font, lblTo.Width, lblTo.Tag.ToString(), "...");
				lblCc.Text       = MiscUtils.ClipString(toolBarMessage, lblCc.Font, lblCc.Width, lblCc.Tag.ToString(), "...");
				lblSubject.Text  = MiscUtils.ClipString(toolBarMessage, lblSubject.Font, lblSubject.Width, lblSubject.Tag.ToString(), "...");

				// This inner try makes an attachment failure drop only the attachment tools; tools
				// added before the failure stay on the toolbar and the header labels stay filled.
				try
				{
					Xceed.SmartUI.Controls.ToolBar.Tool att; 
					IRedoAttachment4 redoAttachment;

					for (int i=0; i<redoMessage.Attachments.Count; i++)
					{
						redoAttachment = redoMessage.Attachments[i];
	
						
						string name = redoAttachment.DisplayName;
						// The name falls back from DisplayName to Name to "[untitled]"; for
						// example, an empty DisplayName and a Name of "report.pdf" give
						// "report.pdf".
						if (name.Length == 0)
							if (redoAttachment.Name.Length > 0)
								name = redoAttachment.Name;
							else
								name = "[untitled]";
					
						att = new Xceed.SmartUI.Controls.ToolBar.Tool(name, 0); /* attachment icon */
                        // The attachment object rides in Tag so toolbarAttachment_Clicked can cast
                        // it back when the tool is clicked.
                        att.Tag = redoAttachment;
						att.Click += new Xceed.SmartUI.SmartItemClickEventHandler(toolbarAttachment_Clicked);
						toolBarMessage.Items.Add(att);
					}
				}
				catch
				{
					// Ignore, just don't add attachments.
				}
			
				// Both the success path and the error path return true.
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOSETMESSAGEINFORMATION",
					ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return true;
		}


		private bool CheckAndCreateReportNodes(XmlDocument xmlDocument)
		{
			try
			{
				MSXML2.DOMDocument30	objDoc;
				string					sHTML;

				// The message-details tab is built only when the XML has a root element. Each XSLT
				// field is loaded once through the out parameter and reused after that, because
				// the null test short-circuits.
				if (xmlDocument.DocumentElement != null)
					if (objMsgXSL != null || MiscUtils.LoadXslt("PP4_MsgDetails", out objMsgXSL))
					{
						// transformNode belongs to MSXML, so the .NET document is parsed again
						// into a fresh MSXML DOM for each report.
						objDoc = new DOMDocument30Class();
						objDoc.validateOnParse = true;
						objDoc.loadXML(xmlDocument.InnerXml);
						sHTML = objDoc.transformNode(objMsgXSL);
						Xceed.SmartUI.Controls.TabStrip.Tab tabMsgDetails = new Xceed.SmartUI.Controls.TabStrip.Tab();
						tabMsgDetails.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_MSGDETAILS");
						tabMsgDetails.ImageIndex = 5;
						tabMsgDetails.Tag = new ucMessageDetailsHTML(sHTML,gridItems, true);
						tsDetails.Items.Add(tabMsgDetails);
					}
							
				// This XPath is relative to the document node, so it finds ANTISPAM only under a
				// root element named MESSAGE.
				XmlNode antispamNode = xmlDocument.SelectSingleNode("MESSAGE/ANTISPAM");
				if (antispamNode != null && MiscUtils.XmlGetAttributeBoolValue(antispamNode.Attributes,"checked"))
				{
					if (objASXSL != null || MiscUtils.LoadXslt("PP4_History", out objASXSL))
					{
						objDoc = new DOMDocument30Class();
						objDoc.validateOnParse = true;
						objDoc.loadXML(xmlDocument.InnerXml);
						sHTML = objDoc.transformNode(objASXSL);
						Xceed.SmartUI.Controls.TabStrip.Tab tabASReport = new Xceed.SmartUI.Controls.TabStrip.Tab();
						tabASReport.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_ASREPORT");
						tabASReport.ImageIndex = 1;
						// Unlike the other report tabs, this one passes the control itself rather
						// than gridItems to ucMessageDetailsHTML.
						tabASReport.Tag = new ucMessageDetailsHTML(sHTML, this, true);
						tsDetails.Items.Add(tabASReport);
					}
				}

				// The rules tab depends on a rulesProcessed attribute on the root element, not on
				// a child node.
				if (xmlDocument.DocumentElement != null && 
					MiscUtils.XmlGetAttributeBoolValue(xmlDocument.DocumentElement.Attributes, "rulesProcessed"))
				{
					if (objRuleXSL != null || MiscUtils.LoadXslt("PP4_RuleHistory", out objRuleXSL))
					{
												
						objDoc = new DOMDocument30Class();
						objDoc.validateOnParse = true;
						objDoc.loadXML(xmlDocument.InnerXml);
						sHTML = objDoc.transformNode(objRuleXSL);
						Xceed.SmartUI.Controls.TabStrip.Tab tabRules = new Xceed.SmartUI.Controls.TabStrip.Tab();
						tabRules.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_RULES");
						tabRules.ImageIndex = 2;
						tabRules.Tag = new ucMessageDetailsHTML(sHTML,gridItems, true);
						tsDetails.Items.Add(tabRules);
					}
				}

				XmlNode avNode = xmlDocument.SelectSingleNode("MESSAGE/ANTIVIRUS");
				if (avNode != null && MiscUtils.XmlGetAttributeBoolValue(avNode.Attributes, "checked"))
				{
					if (objAVXSL != null || MiscUtils.LoadXslt("PP4_AVHistory", out objAVXSL))
					{
						
						objDoc = new DOMDocument30Class();
						objDoc.validateOnParse = true;
						objDoc.loadXML(xmlDocument.InnerXml);
						sHTML = objDoc.transformNode(objAVXSL);
						Xceed.SmartUI.Controls.TabStrip.Tab tabAVReport = new Xceed.SmartUI.Controls.TabStrip.Tab();
						tabAVReport.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_AVREPORT");
						tabAVReport.ImageIndex = 3;
						tabAVReport.Tag = new ucMessageDetailsHTML(sHTML,gridItems, true);
						tsDetails.Items.Add(tabAVReport);
					}
				}

				// The archive tab needs only an ARCHIVE element to be present; unlike anti-spam
				// and anti-virus, no checked attribute is read.
				XmlNode archNode=xmlDocument.SelectSingleNode("MESSAGE/ARCHIVE");

				if (archNode != null)
				{
					if (objArcXSL != null || MiscUtils.LoadXslt("PP4_ArchHistory", out objArcXSL))
					{
						objDoc = new DOMDocument30Class();
						objDoc.validateOnParse = true;
						objDoc.loadXML(xmlDocument.InnerXml);
						sHTML = objDoc.transformNode(objArcXSL);
						Xceed.SmartUI.Controls.TabStrip.Tab tabArchReport = new Xceed.SmartUI.Controls.TabStrip.Tab();
						tabArchReport.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_ARCHREPORT"); 
						tabArchReport.ImageIndex = 4;
						tabArchReport.Tag = new ucMessageDetailsHTML(sHTML,gridItems, true);
						tsDetails.Items.Add(tabArchReport);
					}
				}
				// Tabs are added in a fixed order (details, anti-spam, rules, anti-virus,
				// archive), and the first one present is selected. An exception stops the later
				// tabs from being added and skips this selection, and true is still returned.
				if (tsDetails.Items.Count > 0)
					tsDetails.SelectedItem = tsDetails.Items[0];
			}
			catch
			{}
			return true;
		}


		/// <summary>
		/// Each body part becomes a tree node in one of three cases: TNEF, an embedded rfc822
		/// message, or a part with no file name. Other named parts get no node, and their children
		/// are not walked.
		/// </summary>
		private bool CreateBodypartTree(Xceed.SmartUI.Controls.TreeView.Node parentNode, IRedoMessage4 redoMessage, CDO.IBodyPart parentBP)
		{
			try
			{
				Xceed.SmartUI.Controls.TreeView.Node node = null;

				// Media type and file name are lowered before comparison, so "WINMAIL.DAT" sent as
				// octet-stream is also decoded as TNEF.
				if (parentBP.ContentMediaType.ToLower().Equals("application/x-pptnf")
					|| (parentBP.ContentMediaType.ToLower().Equals("application/octet-stream")
					&& parentBP.FileName.ToLower().Equals("winmail.dat")))
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node();
					ITnefObject4 tnefObject = redoMessage.DecodeTnefEx(parentBP);
					// The TNEF children are added before this node is attached to its parent.
					CreateBodypartTreeTnef(node, redoMessage, tnefObject);
					node.Text = "application/ms-tnef";
					node.ImageIndex = 0;
					node.Tag = tnefObject;	
				}
				else if (parentBP.ContentMediaType.ToLower().Equals("message/rfc822"))
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node();
					// The embedded message is rebuilt by copying the decoded part content into the
					// stream of a new CDO message. Charset and Type are copied first so the text
					// is read correctly, and CopyTo with -1 copies everything that remains.
					CDO.IMessage  objMail = new CDO.MessageClass();
					ADODB.Stream  stm = parentBP.GetDecodedContentStream();
					ADODB.Stream  objStream = objMail.GetStream();
					objStream.Charset = stm.Charset;
					objStream.Type = stm.Type;
					stm.CopyTo(objStream,-1);
					// Flush commits the stream into the message, so objMail.BodyPart reflects the
					// copied content before the recursion below walks it.
					objStream.Flush();

					CreateBodypartTree(node, redoMessage, objMail.BodyPart);
					node.Text = parentBP.ContentMediaType;
					node.ImageIndex = 0;
					node.Tag = objMail; 
				}	
				else if (parentBP.FileName.Length == 0)
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node();
					node.Text = parentBP.ContentMediaType;
					if (parentBP.ContentMediaType.ToLower().StartsWith("text/"))
						node.ImageIndex = 0;
					else
						node.ImageIndex = 0;
					node.Tag = parentBP;
				}

				// Top-level parts, called with a null parentNode, go straight into treeviewItems.
				if (node != null)
				{
					if (parentNode != null)
						parentNode.Items.Add(node);
					else
						treeviewItems.Items.Add(node);

                    
                    // The children of parentBP are also walked for TNEF and rfc822 nodes. A
                    // failing child shows its own error box, and its false result is ignored here.
                    foreach (CDO.IBodyPart AktIObj in parentBP.BodyParts)
                    {
						CreateBodypartTree(node, redoMessage, AktIObj);
					}
				}
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOCREATEBODYPARTSTRUCTURE",
					ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}


		private bool CreateBodypartTreeTnef(Xceed.SmartUI.Controls.TreeView.Node parentNode, IRedoMessage4 redoMessage, ITnefObject4 parentObject)
		{
			try
			{
				// Bodies are decoded on demand, only when the TNEF object reports they have not
				// been decoded yet.
				if (!parentObject.BodiesDecoded)
					parentObject.DecodeBodies();

				for (int i=0; i<parentObject.MessageBodies.Count; i++)
				{
                    ITnefProperty4 tnefProp = parentObject.MessageBodies[i];

					// Every TNEF body gets the same caption from resources; only the Tag, which
					// holds the property, tells the nodes apart.
					Xceed.SmartUI.Controls.TreeView.Node node = new Xceed.SmartUI.Controls.TreeView.Node();
					node.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TREEVIEW_TNEFBODYCAPTION");
					node.ImageIndex = 0;
					node.Tag = tnefProp;	
					parentNode.Items.Add(node);
				}
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTODECODETNEFBODYPARTS",
					ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}
    


		private bool SaveAttachmentToFile(IRedoAttachment4 redoAttachment, string Filename)
		{
			try
			{
				// Type 0 attachments carry an ADODB stream that is saved with overwrite. Any other
				// type carries a TNEF attribute whose Value is a byte array.
				if (redoAttachment.AttachmentType == 0)
				{
					ADODB.Stream stmData = (ADODB.Stream) redoAttachment.Data;
					stmData.SaveToFile(Filename, ADODB.SaveOptionsEnum.adSaveCreateOverWrite);
				}
				else
				{
					ITnefAttribute4 tnefAttrib;
		
					tnefAttrib = (ITnefAttribute4) redoAttachment.Data;
					byte[] data = (byte[]) tnefAttrib.Value;
		
					// FileMode.Create truncates an existing file, and only ValueLength bytes of
					// the array are written.
					FileStream fs = new FileStream(Filename, FileMode.Create, FileAccess.Write);
					fs.Write(data, 0, (int) tnefAttrib.ValueLength);
					fs.Close();
				}
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOSAVEATTACHMENT",
					ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		private string ExtractBodypartHeaders(ADODB.Stream stm)
		{
			string headers="";
			try
			{
				// Switching to text type lets ReadText return characters rather than bytes.
				stm.Type = StreamTypeEnum.adTypeText;

				// To make things faster we assume that there are lesst that 10000 chars of headers
				if (stm.Size > 10000)
					headers = stm.ReadText(10000);
				else
					headers = stm.ReadText(-1);

				// make all carriage retunrns \r\n to simplify the parsing
				headers = headers.Replace("\r\n", "\n");
				// The order matters. "a\r\nb\rc\n" becomes "a\nb\rc\n", then "a\nb\nc\n", then
				// "a\r\nb\r\nc\r\n". Turning \n into \r\n first would double the existing pairs.
				headers = headers.Replace("\r","\n");
				headers = headers.Replace("\n","\r\n");
			
				// strip the actual message out of the header - whats the point
				// in flashing contents that may okay not to be read
				int endIndex = headers.IndexOf("\r\n\r\n");
				// With no blank line inside the characters read, the whole text read is returned
				// as headers.
				if (endIndex != -1)
				{
					headers = headers.Substring(0, endIndex);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTDEXTRACTHEADERS",
					ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// After an error this returns whatever headers held when the error box was shown,
			// which is the empty string if the read failed.
			return headers;
		}


		/// <summary>
		/// This returns null when the cache cannot be reached or verified. The progress form is
		/// hidden while each error box is up and shown again afterwards, so the box is not covered.
		/// </summary>
		public PPE_MonitoringCacheGroupedMessage GetGroupedMessage(int FolderID, string[] IDList, ProgressFormEx progressform)
		{
			PPE_BaseMonitoringCache baseCache = null;
			IChannel channel = null;
			string Err="";
			
			// Get the Monitoring Cache Object
			if (!RemotingUtils.GetRemoteMonitoringFolderCacheObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out baseCache, out channel, out Err))
			{
				if (progressform != null)
					progressform.Hide();
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
					this.Folder.Component.Computer.IP,
					Err), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (progressform != null)
					progressform.Show();
				// The channel can exist even when getting the cache object failed, so it is closed
				// here as well.
				if (channel != null)
					RemotingUtils.CloseMonitoringObject(channel, out Err);
				return null;
			}

			// Test Connection
			try
			{
				baseCache.VerifyConnection();
			}
			catch(Exception ex)
			{
				if (progressform != null)
					progressform.Hide();
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
					this.Folder.Component.Computer.IP,
					ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (progressform != null)
					progressform.Show();
				RemotingUtils.CloseMonitoringObject(channel, out Err);
				return null;
			}

			// An exception from this call passes to the caller once the channel is closed.
			PPE_MonitoringCacheGroupedMessage message = null;
			try
			{
				// The finally block closes the channel whether or not this call throws.
				message = baseCache.GetGroupedMessage(FolderID, IDList);
			}
			finally
			{
			// Close channel
			if (channel != null)
				RemotingUtils.CloseMonitoringObject(channel, out Err);
			channel = null;
			}
			if (baseCache != null)
				baseCache = null;

			return message;
		}



    private void toolbarAttachment_Clicked(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
    {
      try
      {
        // The Tag was set to the attachment in DisplayMessageDetails, so the cast succeeds for
        // tools created there.
        IRedoAttachment4 redoAttachment = (IRedoAttachment4) e.Item.Tag;

        frmOpenAttachment frmSelectOpenAttachment = new frmOpenAttachment(redoAttachment);
        
        // We after use dialogresult.ok to prevent the x sign to open the attachment!!!
        if (frmSelectOpenAttachment.ShowDialog(this.FindForm()) == DialogResult.OK)
        {
          if (frmSelectOpenAttachment.Action == PP_OpenAttachmentEnum.Open)
          {
            // just open
            string sTempFilePath;

            // The temporary folder comes from the "TempPath" registry string, with the trailing
            // backslash stripped, and is created if it is missing.
            sTempFilePath = MiscUtils.StripBackslash(RegUtils.GetPPString("TempPath"));
            if (!Directory.Exists(sTempFilePath))
              Directory.CreateDirectory(sTempFilePath);
            
            // A random file name keeps the attachment extension, so the opened file is handled
            // according to its type.
            string Filename = MiscUtils.CreateRandomFilename(sTempFilePath, redoAttachment.Extension);

            // The file is opened only if the write succeeded; SaveAttachmentToFile has already
            // shown an error box otherwise.
            if (this.SaveAttachmentToFile(redoAttachment, Filename))
            {
              OpenAttachmentThread OAT = 
                      new OpenAttachmentThread(this.FindForm(), Filename);

              System.Threading.Thread newThread = 
                new System.Threading.Thread(
                               new System.Threading.ThreadStart(OAT.WaitForProgramCompletion));

              // WaitForProgramCompletion runs on a new thread, so this handler returns without
              // waiting for it.
              newThread.Start();
            }
          }
          else
          {
            // save attachment to file
            SaveFileDialog dlg= new SaveFileDialog();
            // DisplayName is the suggested file name; when it is empty the user must type one.
            dlg.FileName = redoAttachment.DisplayName;
            dlg.OverwritePrompt = true;
            dlg.Filter = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_SAVE_ATTACHMENTFILTER");

            if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
              // The result is ignored because SaveAttachmentToFile shows its own error box.
              SaveAttachmentToFile(redoAttachment, dlg.FileName);
            }
          }
        }
      }
      catch(Exception ex)
      {
        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOOPENATTACHMENT",
                    ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }






		///////////////////////////////////////////////////////////////////////////////////////////
		// GUI Components								 /////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////////////////

		private void smartToolBar2_Resize(object sender, System.EventArgs e)
		{
			try 
			{
				// Caclulate width of maximum width of the from field
				//
				lblFrom.Width = toolBarMessage.Width  - (lblFromTitle.Width + lblDateSentTitle.Width + lblDateSent.Width + (toolPrint.Bounds.Width) + 10);
				lblFrom.TextWidth = lblFrom.Width;				
				// To and Cc share the second row equally. For example, 800 wide with titles of 30
				// each gives (800-(30+30+10))/2 = 365 each.
				lblTo.Width   = (toolBarMessage.Width - (lblToTitle.Width + lblCcTitle.Width + 10))/2;
				lblTo.TextWidth = lblTo.Width;
				lblCc.Width   = lblTo.Width;
				lblCc.TextWidth = lblCc.Width;
				lblSubject.Width = toolBarMessage.Width - (lblSubjectTitle.Width + 10);
				lblSubject.TextWidth = lblSubject.Width;
				

				// Tags stay null until a message has been shown, so these checks let the resize
				// run on an empty pane.
				if (lblFrom.Tag != null)
					lblFrom.Text = MiscUtils.ClipString(toolBarMessage, lblFrom.Font, lblFrom.Width, lblFrom.Tag.ToString(), "...");
				if (lblDateSent.Tag != null)
					lblDateSent.Text = MiscUtils.ClipString(toolBarMessage, lblDateSent.Font, lblDateSent.Width, lblDateSent.Tag.ToString(), "...");
				if (lblTo.Tag != null)
					lblTo.Text = MiscUtils.ClipString(toolBarMessage, lblTo.Font, lblTo.Width, lblTo.Tag.ToString(), "...");
				if (lblCc.Tag != null)
					lblCc.Text = MiscUtils.ClipString(toolBarMessage, lblCc.Font, lblCc.Width, lblCc.Tag.ToString(), "...");
				if (lblSubject.Tag != null)
					lblSubject.Text = MiscUtils.ClipString(toolBarMessage, lblSubject.Font, lblSubject.Width, lblSubject.Tag.ToString(), "...");
			}
			catch
			{}
		}

	}
}
