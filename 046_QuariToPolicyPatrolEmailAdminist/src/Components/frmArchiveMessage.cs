/*
 * Shows one archived e-mail in a window with three areas: a header toolbar with sender,
 * recipients, date, subject and attachment buttons; a tree of the message's MIME body parts on the
 * left; and a tab strip whose selected tab supplies the control shown in the right-hand panel.
 * LoadRedoMessage turns raw message bytes into a ReDo message that wraps a CDO message. Its stream
 * overload also turns an XML processing record into report tabs through XSL transforms, which are
 * loaded once and kept. The IRedoMessage4 it hands out is what DisplayMessageDetails and
 * CreateBodypartTree take. Selecting a tree node rebuilds the per-part tabs, and selecting a tab
 * swaps its control into the panel, while the shared Loading flag keeps the tab handler quiet
 * during rebuilds.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using Microsoft.Win32;
	using System;
	using System.IO;
	using System.Data;
	using System.Data.Common;
	using System.Drawing;
	using System.Xml;
	using System.Text;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.DirectoryServices;
	using System.ServiceProcess;
	using System.Reflection;
	using System.Threading;
	using ADODB;
	using CDO;
	using MSXML2;
	using PP4_RedoLib;
	using Xceed.SmartUI;
	using Xceed.SmartUI.Controls.ButtonBar;
	using Xceed.SmartUI.Controls.TreeView;
	using Xceed.SmartUI.Controls.MaskEdit;
	using Xceed.SmartUI.Controls.TaskList;
	using Xceed.SmartUI.Controls.GroupBox;
	using Xceed.SmartUI.Controls.SplitterPanel;
	using Xceed.SmartUI.Controls.TabStrip;
	using Xceed.SmartUI.Controls.ToolBar;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	/// <summary>
	///    Summary description for frmArchiveMessage.
	/// </summary>
	public class frmArchiveMessage : System.Windows.Forms.Form
	{
	/**********************************************************************
	 * Private and protected variables                                    *
	 **********************************************************************/
		private System.Windows.Forms.Panel panelDetails;
		/// <summary>
		/// Host panel for the tab contents; tsDetails_SelectedItemChanged keeps exactly one child
		/// here, the control stored in the selected tab's Tag.
		/// </summary>
		private System.Windows.Forms.Panel panelMessageDetails;
		/// <summary>
		/// Each Tab's Tag holds a ucMessageDetailsHTML, ucMessageDetailsRTF or ucMessageDetailsText
		/// control; the tab handler, the print button and the tree handler all dispatch on that
		/// type.
		/// </summary>
		private Xceed.SmartUI.Controls.TabStrip.SmartTabStrip tsDetails;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Panel panelDetailsLeft;
		/// <summary>
		/// Node Tags hold a CDO.IBodyPart, CDO.IMessage, ITnefObject4 or ITnefProperty4, and
		/// treeviewItems_SelectedItemChanged picks which tabs to build from that type.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
		/// <summary>
		/// Besides the designer labels, DisplayMessageDetails appends one Tool per attachment after
		/// lblAttachTitle.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolBarMessage;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblFromTitle;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblFrom;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblDateSentTitle;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblDateSent;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPrint;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblToTitle;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblTo;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblCcTitle;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblCc;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblSubjectTitle;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblSubject;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblAttachTitle;
		/// <summary>
		/// Each of these XSL documents starts null and is loaded by MiscUtils.LoadXslt the first
		/// time its report is needed; later messages in the same form reuse the loaded copy.
		/// </summary>
		private MSXML2.DOMDocument30 objASXSL = null;
		private MSXML2.DOMDocument30 objAVXSL = null;
		private MSXML2.DOMDocument30 objRuleXSL = null;
		private MSXML2.DOMDocument30 objMsgXSL = null;
		private MSXML2.DOMDocument30 objArcXSL = null;
		/// <summary>
		/// Kept for the exception dialog in tsDetails_SelectedItemChanged, which receives
		/// Folder.Component.
		/// </summary>
		private PP_Folder Folder = null;
		/// <summary>
		/// The tab selected before the current one; when the user declines the HTML warning, the
		/// selection is put back to it.
		/// </summary>
		private Tab LastSelectedTab = null;
		/// <summary>
		/// While true, tsDetails_SelectedItemChanged returns at once, so tabs can be inserted and
		/// removed without each change swapping the panel contents.
		/// </summary>
		private bool Loading = false;
		/// <summary>
		/// Set the first time the HTML tab is chosen, so the confirmation is asked at most once per
		/// form, whatever the answer.
		/// </summary>
		private bool WarningDisplayed = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageListTabs;
		private System.Windows.Forms.ImageList imagelistTreeview;
		private System.Windows.Forms.ImageList imageListToolbar;

	/**********************************************************************
	 * Public and internal methods                                        *
	 **********************************************************************/
		public frmArchiveMessage(PP_Folder Folder)
		{
			// Required for Win Form Designer support
			this.InitializeComponent();
			// Runs after InitializeComponent because it works on the controls created there.
			ResourceUtils.UpdateFont(this);

			// The designer captions are replaced by localized strings.
			lblFromTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLFROM");
			lblDateSentTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLDATESENT");
			lblToTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLTO");
			lblCcTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLCC");
			lblSubjectTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLSUBJECT");

			// Kept in a field so the exception dialog can read Folder.Component later.
			this.Folder = Folder;

			// Restores the size saved by Dispose. The resize handler is then called by hand so the
			// value labels are sized for the restored toolbar width before the form first shows.
			LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
			toolPrint.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_PRINT");
			smartToolBar2_Resize(this, new EventArgs());
		}

		/// <summary>
		///    Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Saving the layout only on an explicit dispose pairs with LoadControlSize in the
			// constructor; a finalizer-driven dispose skips it.
			if(disposing)
			{
				LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		public bool LoadRedoMessage(byte[] MessageBuf, out IRedoMessage4 redoMessage)
		{
			// The out value is null until the CDO stream has been written, so a failed load
			// returns false with redoMessage null.
			redoMessage = null;
			Loading = true;
			try
			{
				// Replace the Content-Type attributes with an unknown attribute, that way
				// ReDo won't decode TNEF, which we want to do ourselves so we can create 
				// non destructive reports ...
				byte[] oldStr1 = Encoding.Default.GetBytes("Content-Type: application/ms-tnef;\r\n\tname=\"winmail.dat\"");
				// The replacement must match the original byte for byte, including the CRLF and
				// tab that fold the header, or MiscUtils.ReplaceInByteArray finds nothing and ReDo
				// would see the ms-tnef type.
				byte[] newStr1 = Encoding.Default.GetBytes("Content-Type: application/x-pptnf;\r\n\tname=\"winmail.dat\"");
				byte[] MessageBuf2 = MiscUtils.ReplaceInByteArray(MessageBuf, oldStr1, newStr1);

				redoMessage = new RedoMessage4Class();
				// The ReDo wrapper exposes its underlying CDO message. Writing into that message's
				// stream is what gives it content for the TNEF and attachment calls that follow.
				CDO.IMessage msg = (CDO.IMessage) redoMessage.CdoMessage;
				ADODB.Stream stmMsg = msg.GetStream();
				// The charset is assigned while the stream is in text mode. The stream is then
				// switched back to binary so Write takes the raw bytes unchanged.
				stmMsg.Type = StreamTypeEnum.adTypeText;
				stmMsg.Charset = "Windows-1252";
				stmMsg.Type = StreamTypeEnum.adTypeBinary;
				stmMsg.Write(MessageBuf2);
				// Flush commits the written bytes to the CDO message before ReDo inspects it.
				stmMsg.Flush();
				// TNEF decoding runs only when CheckForTnef finds it. After that, the attachment
				// structure is built from the decoded message.
				redoMessage.CheckForTnef();
				if (redoMessage.HasTnef)
				{
					redoMessage.DecodeTnef();
				}
				redoMessage.CreateAttachmentStructure(true, false);
				// The window caption becomes the message subject.
				this.Text = msg.Subject;
				Loading = false;
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOLOADMESSAGESTREAM", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// Does the same as the byte-array overload, then adds the report tabs from xmlData and
		/// leaves no tab selected.
		/// </summary>
		public bool LoadRedoMessage(System.IO.MemoryStream stm, System.Xml.XmlDocument xmlData, out IRedoMessage4 redoMessage)
		{
			redoMessage = null;
			Loading = true;
			try
			{
				// The whole stream by value: a held message's stream is a remoting proxy, whose
				// Read fills no buffer of this process.
				byte[] MessageBuf = stm.ToArray();

				// Replace the Content-Type attributes with an unknown attribute, that way
				// ReDo won't decode TNEF, which we want to do ourselves so we can create 
				// non destructive reports ...
				byte[] oldStr1 = Encoding.Default.GetBytes("Content-Type: application/ms-tnef;\r\n\tname=\"winmail.dat\"");
				byte[] newStr1 = Encoding.Default.GetBytes("Content-Type: application/x-pptnf;\r\n\tname=\"winmail.dat\"");
				byte[] MessageBuf2 = MiscUtils.ReplaceInByteArray(MessageBuf, oldStr1, newStr1);

				redoMessage = new RedoMessage4Class();
				CDO.IMessage msg = (CDO.IMessage) redoMessage.CdoMessage;
				ADODB.Stream stmMsg = msg.GetStream();
				stmMsg.Type = StreamTypeEnum.adTypeText;
				stmMsg.Charset = "Windows-1252";
				stmMsg.Type = StreamTypeEnum.adTypeBinary;
				stmMsg.Write(MessageBuf2);
				stmMsg.Flush();
				redoMessage.CheckForTnef();
				if (redoMessage.HasTnef)
				{
					redoMessage.DecodeTnef();
				}
				redoMessage.CreateAttachmentStructure(true, false);
				this.Text = msg.Subject;
				// Report tabs are appended to the tab strip here, before any body-part tab exists.
				// Body-part tabs are later inserted at index 0, in front of them.
				CheckAndCreateReportNodes(xmlData);
				// Clearing the selection while Loading is still true leaves the detail panel
				// untouched until a tree node or tab is chosen.
				tsDetails.SelectedItem = null;
				Loading = false;
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOLOADMESSAGESTREAM", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// The result is true in every path. A failure is reported only through the message box.
		/// </summary>
		public bool DisplayMessageDetails(IRedoMessage4 redoMessage)
		{
			try
			{
				CDO.IMessage msg = (CDO.IMessage) redoMessage.CdoMessage;
				// Each value label keeps the full text in Tag and ToolTipText, while Text gets a
				// version clipped to the label width with a trailing "...". smartToolBar2_Resize
				// re-clips from Tag when the width changes.
				this.lblFrom.Tag = msg.From;
				this.lblFrom.ToolTipText = msg.From;
				this.lblTo.Tag = msg.To;
				this.lblTo.ToolTipText = msg.To;
				this.lblTo.ToolTipText = msg.To;
				this.lblCc.Tag = msg.CC;
				this.lblCc.ToolTipText = msg.CC;
				// SentOn is stored as its string form, so the date can be clipped like the other
				// fields.
				this.lblDateSent.Tag = msg.SentOn.ToString();
				this.lblSubject.Tag = msg.Subject;
				this.lblSubject.ToolTipText = msg.Subject;
				this.lblFrom.Text = MiscUtils.ClipString(toolBarMessage, lblFrom.Font, lblFrom.Width, this.lblFrom.Tag.ToString(), "...");
				this.lblDateSent.Text = MiscUtils.ClipString(toolBarMessage, lblDateSent.Font, lblDateSent.Width, this.lblDateSent.Tag.ToString(), "...");
				this.lblTo.Text = MiscUtils.ClipString(toolBarMessage, lblTo.Font, lblTo.Width, this.lblTo.Tag.ToString(), "...");
				this.lblCc.Text = MiscUtils.ClipString(toolBarMessage, lblCc.Font, lblCc.Width, this.lblCc.Tag.ToString(), "...");
				this.lblSubject.Text = MiscUtils.ClipString(toolBarMessage, lblSubject.Font, lblSubject.Width, this.lblSubject.Tag.ToString(), "...");
				// Attachment errors are swallowed here, so the header labels already filled in
				// stay shown.
				try
				{
					// Each call appends tools; buttons from an earlier call are not removed.
					for (int count = 0; count < redoMessage.Attachments.Count; count++)
					{
						IRedoAttachment4 redoAttachment = redoMessage.Attachments[count];
						Xceed.SmartUI.Controls.ToolBar.Tool toolAttachment = new Xceed.SmartUI.Controls.ToolBar.Tool(redoAttachment.DisplayName, 0);
						// toolbarAttachment_Clicked reads the attachment back from this Tag.
						toolAttachment.Tag = redoAttachment;
						toolAttachment.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolbarAttachment_Clicked);
						toolBarMessage.Items.Add (toolAttachment);
					}
				}
				catch
				{
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOSETMESSAGEINFORMATION", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return true;
		}

		/// <summary>
		/// Recursive walk of the MIME tree. It adds a node for TNEF parts, embedded messages and
		/// parts without a file name, and then recurses into the children of each added part. A
		/// part with a file name and an ordinary type is an attachment: it gets no node and its
		/// children are not visited. A null parentNode puts the node at the tree root.
		/// </summary>
		public bool CreateBodypartTree(Node parentNode, IRedoMessage4 redoMessage, CDO.IBodyPart parentBP)
		{
			Loading = true;
			try
			{
				treeviewItems.SuspendUpdate();
				Node treeNode = null;
				// A TNEF part is recognised either by the x-pptnf type that LoadRedoMessage
				// substitutes, or by an octet-stream part named winmail.dat.
				if (parentBP.ContentMediaType.ToLower().Equals("application/x-pptnf") ||
					(parentBP.ContentMediaType.ToLower().Equals("application/octet-stream") && parentBP.FileName.ToLower().Equals("winmail.dat")))
				{
					treeNode = new Node();
					// Decode the Body Parts
					ITnefObject4 tnef = redoMessage.DecodeTnefEx(parentBP);
					CreateBodypartTreeTnef(treeNode, redoMessage, tnef);
					// The node shows the real TNEF type rather than the substituted one.
					treeNode.Text = "application/ms-tnef";
					treeNode.ImageIndex = 0;
					// The ITnefObject4 Tag lets the tree handler show this part's headers, with
					// the type restored.
					treeNode.Tag = tnef;
				}
				else if (parentBP.ContentMediaType.ToLower().Equals("message/rfc822"))
				{
					treeNode = new Node();
					// An embedded message is parsed by copying its decoded content into a fresh
					// CDO message, so its own body parts can be walked.
					CDO.IMessage msg = new MessageClass();
					ADODB.Stream stm = parentBP.GetDecodedContentStream();
					ADODB.Stream stm2 = msg.GetStream();
					// Charset and Type are copied from the source before CopyTo, so the new stream
					// reads the bytes the same way; -1 copies everything from the current
					// position.
					stm2.Charset = stm.Charset;
					stm2.Type = stm.Type;
					stm.CopyTo(stm2, -1);
					stm2.Flush();
					// The embedded message's parts become children of this node. The loop below
					// then also visits any sub-parts of the outer part.
					CreateBodypartTree(treeNode, redoMessage, msg.BodyPart);
					treeNode.Text = parentBP.ContentMediaType;
					treeNode.ImageIndex = 0;
					treeNode.Tag = msg;
				}
				else if (parentBP.FileName.Length == 0)
				{
					treeNode = new Node();
					treeNode.Text = parentBP.ContentMediaType;
					if (parentBP.ContentMediaType.ToLower().StartsWith("text/"))
					{
						treeNode.ImageIndex = 0;
					}
					else
					{
						treeNode.ImageIndex = 0;
					}
					treeNode.Tag = parentBP;
				}
				if (treeNode != null)
				{
					if (parentNode != null)
					{
						parentNode.Items.Add(treeNode);
					}
					else
					{
						treeviewItems.Items.Add(treeNode);
					}
					// Runs only when a node was added for this part.
					foreach (CDO.IBodyPart part in parentBP.BodyParts)
					{
						this.CreateBodypartTree(treeNode, redoMessage, part);
					}
				}
				Loading = false;
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOCREATEBODYPARTSTRUCTURE", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				treeviewItems.ResumeUpdate();
			}
			return false;
		}

		/// <summary>
		/// Adds one child under parentNode for each message body in the TNEF object. Every child
		/// has the same localized caption, and its Tag holds the ITnefProperty4 that the tree
		/// handler renders as RTF or HTML.
		/// </summary>
		public bool CreateBodypartTreeTnef(Node parentNode, IRedoMessage4 redoMessage, ITnefObject4 parentObject)
		{
			try
			{
				// Bodies are decoded only once per TNEF object. A repeat call reuses the decoded
				// list.
				if (!parentObject.BodiesDecoded)
					parentObject.DecodeBodies();
				for (int count = 0; count < parentObject.MessageBodies.Count; count++)
				{
					ITnefProperty4 prop = parentObject.MessageBodies[count];
					Node treeNode = new Node();
					treeNode.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TREEVIEW_TNEFBODYCAPTION");
					treeNode.ImageIndex = 0;
					treeNode.Tag = prop;
					parentNode.Items.Add(treeNode);
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTODECODETNEFBODYPARTS", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/**********************************************************************
		 * Private and protected methods                                      *
		 **********************************************************************/

		private bool SaveAttachmentToFile(IRedoAttachment4 redoAttachment, string Filename)
		{
			try
			{
				// A body-part attachment's Data is an ADODB stream, written with overwrite. Any
				// other attachment is treated as a TNEF attribute whose Value is a byte array.
				if (redoAttachment.AttachmentType == RedoAttachmentType.rtyBodyPart)
				{
					ADODB.Stream stm = (ADODB.Stream) redoAttachment.Data;
					stm.SaveToFile(Filename, SaveOptionsEnum.adSaveCreateOverWrite);
				}
				else
				{
					ITnefAttribute4 attr = (ITnefAttribute4) redoAttachment.Data;
					byte[] buf = (byte[]) attr.Value;
					FileStream stm = new FileStream(Filename, FileMode.Create, FileAccess.Write);
					// Only ValueLength bytes are written, which may be fewer than the buffer
					// holds. FileMode.Create truncates any existing file at that path.
					stm.Write(buf, 0, attr.ValueLength);
					stm.Close();
				}
				return true;
			} 
			catch (Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOSAVEATTACHMENT", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// Returns the header block of a MIME part: the text before the first blank line, with line
		/// endings made uniform. If reading fails, the error is shown and whatever text had been
		/// built so far is returned, which is empty if nothing was read.
		/// </summary>
		private string ExtractBodypartHeaders(ADODB.Stream stm)
		{
			string strHeader = "";
			try
			{
				stm.Type = ADODB.StreamTypeEnum.adTypeText;
				// At most 10000 characters are read. If the header block is longer, the result has
				// no blank line and is returned cut short.
				if (stm.Size > 10000) 
				{
					strHeader = stm.ReadText(10000);
				}
				else
				{
					strHeader = stm.ReadText(-1);
				}
				// The three replacements turn any mix of CRLF, lone CR and lone LF into CRLF
				// without doubling. For example, "a\r\nb\rc\n" becomes "a\nb\nc\n" and then
				// "a\r\nb\r\nc\r\n".
				strHeader = strHeader.Replace("\r\n", "\n");
				strHeader = strHeader.Replace("\r", "\n");
				strHeader = strHeader.Replace("\n", "\r\n");
				// The first CRLF CRLF ends the header block. Without one, the whole text read is
				// kept.
				int pos = strHeader.IndexOf("\r\n\r\n");
				if (pos != -1) 
				{
					strHeader = strHeader.Substring(0, pos);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTDEXTRACTHEADERS", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return strHeader;
		}

/************************************************************************
 * Form controls :  General form stuff                                  *
 ************************************************************************/
		private void smartToolBar2_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// With the designer's 688-pixel toolbar, titles of 60 and 100, and a 135 date
				// label, From gets 688 - (60 + 100 + 135 + print width + 10), which is 383 minus
				// the print button's width.
				this.lblFrom.Width = toolBarMessage.Width - (lblFromTitle.Width + 
					lblDateSentTitle.Width + lblDateSent.Width + toolPrint.Bounds.Width + 10);
				this.lblFrom.TextWidth = this.lblFrom.Width;
				// To and Cc share the second row equally: (688 - (60 + 60 + 10)) / 2 = 279 each
				// with the designer values. Subject gets 688 - (60 + 10) = 618.
				this.lblTo.Width = (toolBarMessage.Width - (lblToTitle.Width + lblCcTitle.Width + 10)) / 2;
				this.lblTo.TextWidth = this.lblTo.Width;
				this.lblCc.Width = this.lblTo.Width;
				this.lblCc.TextWidth = this.lblCc.Width;
				this.lblSubject.Width = toolBarMessage.Width - (lblSubjectTitle.Width + 10);
				this.lblSubject.TextWidth = this.lblSubject.Width;

				// Tags stay null until DisplayMessageDetails runs. The constructor's call to this
				// handler therefore only sizes the labels.
				if (this.lblFrom.Tag != null)
				{
					this.lblFrom.Text = MiscUtils.ClipString(toolBarMessage, lblFrom.Font, lblFrom.Width, this.lblFrom.Tag.ToString(), "...");
				}
				if (this.lblDateSent.Tag != null)
				{
					this.lblDateSent.Text = MiscUtils.ClipString(toolBarMessage, lblDateSent.Font, lblDateSent.Width, this.lblDateSent.Tag.ToString(), "...");
				}
				if (this.lblTo.Tag != null)
				{
					this.lblTo.Text = MiscUtils.ClipString(toolBarMessage, lblTo.Font, lblTo.Width, this.lblTo.Tag.ToString(), "...");
				}
				if (this.lblCc.Tag != null)
				{
					this.lblCc.Text = MiscUtils.ClipString(toolBarMessage, lblCc.Font, lblCc.Width, this.lblCc.Tag.ToString(), "...");
				}
				if (this.lblSubject.Tag != null)
				{
					this.lblSubject.Text = MiscUtils.ClipString(toolBarMessage, lblSubject.Font, lblSubject.Width, this.lblSubject.Tag.ToString(), "...");
				}

			}
			catch 
			{
			}

		}

		private void toolPrint_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// The button is enabled only while a tab is selected. It prints whichever of the three
			// detail control types the tab holds.
			if ((tsDetails.SelectedItem != null) && (tsDetails.SelectedItem.Tag != null))
			{
				if (tsDetails.SelectedItem.Tag is ucMessageDetailsHTML)
				{
					(tsDetails.SelectedItem.Tag as ucMessageDetailsHTML).Print();
				}
				else if (tsDetails.SelectedItem.Tag is ucMessageDetailsRTF)
				{
					(tsDetails.SelectedItem.Tag as ucMessageDetailsRTF).Print();
				}
				else if (tsDetails.SelectedItem.Tag is ucMessageDetailsText)
				{
					(tsDetails.SelectedItem.Tag as ucMessageDetailsText).Print();
				}
			}
		}

		private void toolbarAttachment_Clicked(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				// The Tag was set to the IRedoAttachment4 when DisplayMessageDetails created this
				// tool.
				IRedoAttachment4 attach = (IRedoAttachment4) e.Item.Tag;
				frmOpenAttachment frmOpenAttachment = new frmOpenAttachment(attach);
				if (frmOpenAttachment.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					if (frmOpenAttachment.Action == PP_OpenAttachmentEnum.Open)
					{
						// For opening, the attachment is written under a random name in the
						// configured TempPath, keeping its extension.
						string tempFilename = MiscUtils.CreateRandomFilename(RegUtils.GetPPString("TempPath"), attach.Extension);
						if (SaveAttachmentToFile(attach, tempFilename))
						{
							// Start a thread that waits for the opened program to exit 
							OpenAttachmentThread openFileEvent = new OpenAttachmentThread(this, tempFilename);
							// The wait runs on its own thread so the form keeps responding while
							// the opened program runs.
							Thread thread = new Thread(new ThreadStart(openFileEvent.WaitForProgramCompletion));
							thread.Start(); 
						}
					}
					else
					{
						// For saving, the dialog starts from the attachment's display name and
						// asks before replacing an existing file.
						SaveFileDialog frmSaveFile = new SaveFileDialog();
						frmSaveFile.FileName = attach.DisplayName;
						frmSaveFile.OverwritePrompt = true;
						frmSaveFile.Filter = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_SAVE_ATTACHMENTFILTER");
						if ( frmSaveFile.ShowDialog(this.FindForm()) == DialogResult.OK )
						{
							SaveAttachmentToFile(attach, frmSaveFile.FileName);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOOPENATTACHMENT", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
		{
			try
			{
				// DoEvents lets the wait cursor appear before the slow stream reads below.
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				System.Windows.Forms.Application.DoEvents();
				// Remove all tabs containing bodypart information or TNEF information
				for (int count = 0; count < tsDetails.Items.Count; count++)
				{
					if (tsDetails.Items[count].Tag is ucMessageDetailsHTML)
					{
						if (!(tsDetails.Items[count].Tag as ucMessageDetailsHTML).AlwaysShow)
						{
							tsDetails.Items.RemoveAt(count);
							count--;
						}
					}
					else if (tsDetails.Items[count].Tag is ucMessageDetailsRTF)
					{
						if (!(tsDetails.Items[count].Tag as ucMessageDetailsRTF).AlwaysShow)
						{
							tsDetails.Items.RemoveAt(count);
							count--;
						}
					}
					else if (tsDetails.Items[count].Tag is ucMessageDetailsText)
					{
						if (!(tsDetails.Items[count].Tag as ucMessageDetailsText).AlwaysShow)
						{
							tsDetails.Items.RemoveAt(count);
							count--;
						}
					}
				}
				// Add new tabs with bodypart information or TNEF information
				if (treeviewItems.SelectedItem != null)
				{
					// Loading stays true while tabs are inserted, so the tab handler ignores the
					// intermediate selection changes.
					this.Loading = true;
					if (treeviewItems.SelectedItem.Tag is CDO.IBodyPart)
					{
						CDO.IBodyPart bp = (CDO.IBodyPart) treeviewItems.SelectedItem.Tag;
						Tab tabBP = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HEADERS"), 0);
						string strHeader = ExtractBodypartHeaders(bp.GetStream());
						tabBP.Tag = new ucMessageDetailsText(strHeader, false);
						// Every new tab is inserted at index 0, so the last one inserted ends up
						// first. For an HTML part the order becomes HTML source, HTML, headers,
						// then the report tabs.
						tsDetails.Items.Insert(0, tabBP);
						if (bp.ContentMediaType.ToLower().Equals("text/html"))
						{
							try 
							{
								ADODB.Stream stmHTML = bp.GetDecodedContentStream();
								stmHTML.Type = ADODB.StreamTypeEnum.adTypeText;
								string strHTML = stmHTML.ReadText(-1);
								Tab tabHTML = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTML"), 0);
								tabHTML.Tag = new ucMessageDetailsHTML(strHTML, this.treeviewItems, false);
								tsDetails.Items.Insert(0, tabHTML);
								Tab tabHTMLSource = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTMLSOURCE"), 0);
								tabHTMLSource.Tag = new ucMessageDetailsText(strHTML, false);
								tsDetails.Items.Insert(0, tabHTMLSource);
							}
							catch 
							{
							}
						}
						else if (bp.ContentMediaType.ToLower().Equals("text/plain"))
						{
							try 
							{
								Tab tabText = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_PLAINTEXT"), 0);
								ADODB.Stream stmText = bp.GetDecodedContentStream();
								stmText.Type = ADODB.StreamTypeEnum.adTypeText;
								string strText = stmText.ReadText(-1);
								tabText.Tag = new ucMessageDetailsText(strText, false);
								tsDetails.Items.Insert(0, tabText);
							}
							catch 
							{
							}
						}
					}
					else if (treeviewItems.SelectedItem.Tag is CDO.IMessage)
					{
						CDO.IMessage msg = (CDO.IMessage) treeviewItems.SelectedItem.Tag;
						ADODB.Stream stmHeader = msg.BodyPart.GetStream();
						Tab tabBP = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HEADERS"), 0);
						string strHeader = this.ExtractBodypartHeaders(stmHeader);
						tabBP.Tag = new ucMessageDetailsText(strHeader, false);
						tsDetails.Items.Insert(0, tabBP);
					}
					else if (treeviewItems.SelectedItem.Tag is ITnefObject4)
					{
						ITnefObject4 tnef = (ITnefObject4) treeviewItems.SelectedItem.Tag;
						CDO.IBodyPart bp = (CDO.IBodyPart) tnef.BelongsTo;
						ADODB.Stream stmHeader = bp.GetStream();
						Tab tabBP = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HEADERS"), 0);
						// The headers show the original TNEF content type in place of the
						// substituted one.
						string strHeader = this.ExtractBodypartHeaders(stmHeader).Replace("application/x-pptnf", "application/ms-tnef");
						tabBP.Tag = new ucMessageDetailsText(strHeader, false);
						tsDetails.Items.Insert(0, tabBP);
					}
					else if (treeviewItems.SelectedItem.Tag is ITnefProperty4)
					{
						ITnefProperty4 prop = (ITnefProperty4) treeviewItems.SelectedItem.Tag;
						ITnefPropertyValues4 tnefVals = (ITnefPropertyValues4) prop.Children;
						// Only the first value of the body property is shown. A property with no
						// values adds no tab.
						if (tnefVals.Count > 0)
						{
							ITnefPropertyValue4 propVal = tnefVals[0];
							byte[] buf = (byte[]) propVal.DecodedValue;
							string strText = Encoding.Default.GetString(buf, 0, propVal.DecodedValueLength);
							// Text starting with "{\rtf" in any case is shown as RTF; anything
							// else is treated as HTML and gets both a rendered tab and a source
							// tab.
							if (strText.ToLower().StartsWith("{\\rtf"))
							{
								Tab tabRTF = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_RTF"), 0);
								tabRTF.Tag = new ucMessageDetailsRTF(strText, false);
								tsDetails.Items.Insert(0, tabRTF);
							}
							else
							{
								tsDetails.SuspendUpdate();
								Tab tabHTML = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTML"), 0);
								tabHTML.Tag = new ucMessageDetailsHTML(strText, this.treeviewItems, false);
								tsDetails.Items.Insert(0, tabHTML);
								Tab tabHTMLSource = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTMLSOURCE"), 0);
								tabHTMLSource.Tag = new ucMessageDetailsText(strText, false);
								tsDetails.Items.Insert(0, tabHTMLSource);
								tsDetails.ResumeUpdate();
							}
						}
					}
				}

				Loading = false;
				// SelectFirstItem shows the first tab. With one tab or none, the handler is called
				// directly so the panel and print button still match the strip.
				if (tsDetails.Items.Count > 1)
				{
					tsDetails.Items.SelectFirstItem();
				}
				else
				{
					this.tsDetails_SelectedItemChanged(tsDetails, new System.EventArgs());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTDISPLAYBODYPARTDETAILS", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void tsDetails_SelectedItemChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Nothing is swapped while a load or rebuild is in progress.
				if (Loading) return;
				if (tsDetails.SelectedItem != null)
				{
					// Check if we actually want to view the HTML part ...
					if ((tsDetails.SelectedItem.Tag is ucMessageDetailsHTML) &&
						(tsDetails.SelectedItem.Text.Equals(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTML"))) &&
						(!Loading) && (!WarningDisplayed))
					{
						this.WarningDisplayed = true;
						if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABSHTMLWARNING"), ResourceUtils.GetString("MSGBOX_CONFIRMATION_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
						{
							// If the user does not confirm, the previous tab is reselected and
							// nothing is loaded.
							tsDetails.SelectedItem = this.LastSelectedTab;
							return;
						}
					}

					// The HTML document is loaded only when its tab is actually displayed.
					if (tsDetails.SelectedItem.Tag is ucMessageDetailsHTML) 
					{
						(tsDetails.SelectedItem.Tag as ucMessageDetailsHTML).LoadDocument();
					}
					// The new control is added first, then older children are removed from the
					// front until only it remains.
					this.panelMessageDetails.Controls.Add(tsDetails.SelectedItem.Tag as System.Windows.Forms.Control);
					while (this.panelMessageDetails.Controls.Count > 1)
					{
						this.panelMessageDetails.Controls.RemoveAt(0);
					}
				}
				else
				{
					panelMessageDetails.Controls.Clear();
				}
				this.toolPrint.Enabled = (tsDetails.SelectedItem != null);
				// Remembered so a declined HTML warning can return to this tab.
				this.LastSelectedTab = (Tab) tsDetails.SelectedItem;
			}
			catch(Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}

		/// <summary>
		/// Adds up to five report tabs, in order: message details, antispam, rule history,
		/// antivirus and archive. Each is an XSL transform of the whole XML record, shown in a
		/// ucMessageDetailsHTML. Each report appears only when its trigger is present in the XML
		/// and its stylesheet loads. Any exception stops the remaining reports silently, and the
		/// result is always true.
		/// </summary>
		private bool CheckAndCreateReportNodes(System.Xml.XmlDocument xmlDocument)
		{
			try
			{
				// Message details need only a root element.
				if (xmlDocument.DocumentElement != null)
				{
					if ((objMsgXSL != null) || MiscUtils.LoadXslt("PP4_MsgDetails", out objMsgXSL))
					{
						MSXML2.DOMDocument30 doctor3 = new MSXML2.DOMDocument30Class();
						doctor3.validateOnParse = true;
						doctor3.loadXML(xmlDocument.InnerXml);
						string strHTML = doctor3.transformNode(objMsgXSL);
						Tab tabMsg = new Tab();
						tabMsg.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_MSGDETAILS");
						tabMsg.ImageIndex = 5;
						tabMsg.Tag = new ucMessageDetailsHTML(strHTML, this, true);
						tsDetails.Items.Add(tabMsg);
					}
				}

				// The antispam report requires a MESSAGE/ANTISPAM element whose checked attribute
				// reads as true.
				System.Xml.XmlNode nodeAS = xmlDocument.SelectSingleNode("MESSAGE/ANTISPAM");
				if ((nodeAS != null) && (MiscUtils.XmlGetAttributeBoolValue(nodeAS.Attributes, "checked")))
				{
					if ((objASXSL != null) || MiscUtils.LoadXslt("PP4_History", out objASXSL))
					{
						MSXML2.DOMDocument30 doctor = new MSXML2.DOMDocument30Class();
						doctor.validateOnParse = true;
						doctor.loadXML(xmlDocument.InnerXml);
						string strHTML = doctor.transformNode(objASXSL);
						Tab tabAS = new Tab();
						tabAS.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_ASREPORT");
						tabAS.ImageIndex = 1;
						tabAS.Tag = new ucMessageDetailsHTML(strHTML, this, true);
						tsDetails.Items.Add(tabAS);
					}
				}
				// Check if the XML document should be Rules processed, if so we can show a rule history
				if ((xmlDocument.DocumentElement != null) && (MiscUtils.XmlGetAttributeBoolValue(xmlDocument.DocumentElement.Attributes, "rulesProcessed")))
				{
					if ((objRuleXSL != null) || MiscUtils.LoadXslt("PP4_RuleHistory", out objRuleXSL))
					{
						MSXML2.DOMDocument30 doctor2 = new MSXML2.DOMDocument30Class();
						doctor2.validateOnParse = true;
						doctor2.loadXML(xmlDocument.InnerXml);
						string strHTML = doctor2.transformNode(objRuleXSL);
						Tab tabRule = new Tab();
						tabRule.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_RULES");
						tabRule.ImageIndex = 2;
						tabRule.Tag = new ucMessageDetailsHTML(strHTML, this, true);
						tsDetails.Items.Add(tabRule);
					}
				}

				// The antivirus report follows the same checked-attribute test on
				// MESSAGE/ANTIVIRUS.
				System.Xml.XmlNode nodeAV = xmlDocument.SelectSingleNode("MESSAGE/ANTIVIRUS");
				if ((nodeAV != null) && (MiscUtils.XmlGetAttributeBoolValue(nodeAV.Attributes, "checked")))
				{
					if ((objAVXSL != null) || MiscUtils.LoadXslt("PP4_AVHistory", out objAVXSL))
					{
						MSXML2.DOMDocument30 doctor2 = new MSXML2.DOMDocument30Class();
						doctor2.validateOnParse = true;
						doctor2.loadXML(xmlDocument.InnerXml);
						string strHTML = doctor2.transformNode(objAVXSL);
						Tab tabAV = new Tab();
						tabAV.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_AVREPORT");
						tabAV.ImageIndex = 3;
						tabAV.Tag = new ucMessageDetailsHTML(strHTML, this, true);
						tsDetails.Items.Add(tabAV);
					}
				}

				// The archive report needs only the presence of a MESSAGE/ARCHIVE element.
				System.Xml.XmlNode nodeAr = xmlDocument.SelectSingleNode("MESSAGE/ARCHIVE");
				if (nodeAr != null)
				{
					if ((objArcXSL != null) || MiscUtils.LoadXslt("PP4_ArchHistory", out objArcXSL))
					{
						MSXML2.DOMDocument30 doctor3 = new MSXML2.DOMDocument30Class();
						doctor3.validateOnParse = true;
						doctor3.loadXML(xmlDocument.InnerXml);
						string strHTML = doctor3.transformNode(objArcXSL);
						Tab tabArc = new Tab();
						tabArc.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_ARCHREPORT");
						tabArc.ImageIndex = 4;
						tabArc.Tag = new ucMessageDetailsHTML(strHTML, this, true);
						tsDetails.Items.Add(tabArc);
					}
				}
			}
			catch
			{
			}
			return true;
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmArchiveMessage));
			this.panelDetails = new System.Windows.Forms.Panel();
			this.panelMessageDetails = new System.Windows.Forms.Panel();
			this.tsDetails = new Xceed.SmartUI.Controls.TabStrip.SmartTabStrip(this.components);
			this.imageListTabs = new System.Windows.Forms.ImageList(this.components);
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panelDetailsLeft = new System.Windows.Forms.Panel();
			this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.imagelistTreeview = new System.Windows.Forms.ImageList(this.components);
			this.toolBarMessage = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.lblFromTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("From:");
			this.lblFrom = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
			this.lblDateSentTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Date sent:");
			this.lblDateSent = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
			this.toolPrint = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.lblToTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("To:");
			this.lblTo = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
			this.lblCcTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Cc:");
			this.lblCc = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
			this.lblSubjectTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Subject:");
			this.lblSubject = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
			this.lblAttachTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Attachments:");
			this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
			this.panelDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tsDetails)).BeginInit();
			this.panelDetailsLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolBarMessage)).BeginInit();
			this.SuspendLayout();
			// 
			// panelDetails
			// 
			this.panelDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelDetails.Controls.Add(this.panelMessageDetails);
			this.panelDetails.Controls.Add(this.tsDetails);
			this.panelDetails.Controls.Add(this.splitter2);
			this.panelDetails.Controls.Add(this.panelDetailsLeft);
			this.panelDetails.Controls.Add(this.toolBarMessage);
			this.panelDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDetails.Location = new System.Drawing.Point(0, 0);
			this.panelDetails.Name = "panelDetails";
			this.panelDetails.Size = new System.Drawing.Size(692, 388);
			this.panelDetails.TabIndex = 64;
			// 
			// panelMessageDetails
			// 
			this.panelMessageDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelMessageDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMessageDetails.Location = new System.Drawing.Point(192, 114);
			this.panelMessageDetails.Name = "panelMessageDetails";
			this.panelMessageDetails.Size = new System.Drawing.Size(496, 249);
			this.panelMessageDetails.TabIndex = 8;
			// 
			// tsDetails
			// 
			this.tsDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsDetails.ItemsImageList = this.imageListTabs;
			this.tsDetails.Location = new System.Drawing.Point(192, 363);
			this.tsDetails.Name = "tsDetails";
			this.tsDetails.Size = new System.Drawing.Size(496, 21);
			this.tsDetails.TabIndex = 6;
			this.tsDetails.Text = "tsDetails";
			this.tsDetails.SelectedItemChanged += new System.EventHandler(this.tsDetails_SelectedItemChanged);
			// 
			// imageListTabs
			// 
			this.imageListTabs.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabs.ImageStream")));
			this.imageListTabs.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// splitter2
			// 
			this.splitter2.Location = new System.Drawing.Point(188, 114);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(4, 270);
			this.splitter2.TabIndex = 7;
			this.splitter2.TabStop = false;
			// 
			// panelDetailsLeft
			// 
			this.panelDetailsLeft.Controls.Add(this.treeviewItems);
			this.panelDetailsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDetailsLeft.Location = new System.Drawing.Point(0, 114);
			this.panelDetailsLeft.Name = "panelDetailsLeft";
			this.panelDetailsLeft.Size = new System.Drawing.Size(188, 270);
			this.panelDetailsLeft.TabIndex = 9;
			// 
			// treeviewItems
			// 
			this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeviewItems.ItemsImageList = this.imagelistTreeview;
			this.treeviewItems.Location = new System.Drawing.Point(0, 0);
			this.treeviewItems.Name = "treeviewItems";
			this.treeviewItems.Size = new System.Drawing.Size(188, 270);
			this.treeviewItems.TabIndex = 5;
			this.treeviewItems.Text = "treeviewItems";
			this.treeviewItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2000;
			this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
			// 
			// imagelistTreeview
			// 
			this.imagelistTreeview.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistTreeview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistTreeview.ImageStream")));
			this.imagelistTreeview.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// toolBarMessage
			// 
			this.toolBarMessage.Cursor = System.Windows.Forms.Cursors.Default;
			this.toolBarMessage.Items.AddRange(new object[] {
																this.lblFromTitle,
																this.lblFrom,
																this.lblDateSentTitle,
																this.lblDateSent,
																this.toolPrint,
																this.lblToTitle,
																this.lblTo,
																this.lblCcTitle,
																this.lblCc,
																this.lblSubjectTitle,
																this.lblSubject,
																this.lblAttachTitle});
			this.toolBarMessage.ItemsImageList = this.imageListToolbar;
			this.toolBarMessage.Location = new System.Drawing.Point(0, 0);
			this.toolBarMessage.Name = "toolBarMessage";
			this.toolBarMessage.Size = new System.Drawing.Size(688, 114);
			this.toolBarMessage.TabIndex = 4;
			this.toolBarMessage.Text = "toolBarMessage";
			this.toolBarMessage.Resize += new System.EventHandler(this.smartToolBar2_Resize);
			// 
			// lblFromTitle
			// 
			this.lblFromTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFromTitle.Text = "From:";
			this.lblFromTitle.Width = 60;
			// 
			// lblFrom
			// 
			this.lblFrom.Width = 420;
			// 
			// lblDateSentTitle
			// 
			this.lblDateSentTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDateSentTitle.Text = "Date sent:";
			this.lblDateSentTitle.Width = 100;
			// 
			// lblDateSent
			// 
			this.lblDateSent.Width = 135;
			// 
			// toolPrint
			// 
			this.toolPrint.Enabled = false;
			this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
			this.toolPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPrint_Click);
			// 
			// lblToTitle
			// 
			this.lblToTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblToTitle.Text = "To:";
			this.lblToTitle.Width = 60;
			// 
			// lblTo
			// 
			this.lblTo.Width = 285;
			// 
			// lblCcTitle
			// 
			this.lblCcTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCcTitle.Text = "Cc:";
			this.lblCcTitle.Width = 60;
			// 
			// lblCc
			// 
			this.lblCc.Width = 285;
			// 
			// lblSubjectTitle
			// 
			this.lblSubjectTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubjectTitle.Text = "Subject:";
			this.lblSubjectTitle.Width = 60;
			// 
			// lblSubject
			// 
			this.lblSubject.Width = 610;
			// 
			// lblAttachTitle
			// 
			this.lblAttachTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAttachTitle.Text = "Attachments:";
			// 
			// imageListToolbar
			// 
			this.imageListToolbar.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
			this.imageListToolbar.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// frmArchiveMessage
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(692, 403);
			this.Controls.Add(this.panelDetails);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmArchiveMessage";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panelDetails.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tsDetails)).EndInit();
			this.panelDetailsLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolBarMessage)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
