/*
 * Builds an XML report of the messages in the held folder tree that involve a given user. Generate
 * creates the FOLDERS root, walks each top-level folder with GenerateRecursive, then stamps totals
 * and elapsed time on the root. GenerateRecursive adds one FOLDER element per folder with at least
 * one message not yet delivered or deleted, then descends into child folders, threading a running
 * message count through by reference. Any exception makes Generate return false with an empty
 * string.
 */
using System;
using System.Xml;
using System.Web;
using System.Runtime.CompilerServices;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class MonitoringReportUtils
	{
		private PPE_MonitoringCacheFolders folderList	= null;
		// ------------------------------------------------------------------------
		public MonitoringReportUtils(PPE_MonitoringCacheFolders FolderList)
		{
			folderList = FolderList;
		}
		// ------------------------------------------------------------------------
		public bool Generate(PPE_MonitoringCacheUser User,out string XmlSource)
		{
			// Set first so callers get an empty string when generation fails.
			XmlSource	= "";

			XmlDocument	xmlReportDoc	= null;

			try
			{
				xmlReportDoc	= new XmlDocument();

				xmlReportDoc.AppendChild	(xmlReportDoc.CreateXmlDeclaration("1.0",null,null));
				xmlReportDoc.AppendChild	(xmlReportDoc.CreateElement("FOLDERS"));

				xmlReportDoc.DocumentElement.SetAttribute("dateGenerated", DateTime.Now.ToString("yyyyMMddHHmmss"));

				DateTime dtStart	= DateTime.Now;
				int		 TotMsg		= 0;

				foreach (PPE_MonitoringCacheFolder lobjFolder in folderList)
					GenerateRecursive(lobjFolder, User, xmlReportDoc, ref TotMsg);

				// TotMsg counts MESSAGE elements over the whole tree; totFolders counts FOLDER
				// elements, which all sit directly under the root because the recursion appends
				// every folder there flat, leaving out folders with nothing to report.
				xmlReportDoc.DocumentElement.SetAttribute("totMessages",TotMsg.ToString());
				xmlReportDoc.DocumentElement.SetAttribute("totFolders",xmlReportDoc.DocumentElement.ChildNodes.Count.ToString());
				// Elapsed time is whole milliseconds by integer division, e.g. a 25,000,000-tick
				// difference gives 2500.
				xmlReportDoc.DocumentElement.SetAttribute("timeMs", Convert.ToString((DateTime.Now.Ticks - dtStart.Ticks) / TimeSpan.TicksPerMillisecond));

				XmlSource	= xmlReportDoc.OuterXml;

				return true;
			}
			catch
			{
			}
			finally
			{
				xmlReportDoc	= null;
			}

			return false;
		}
		// ------------------------------------------------------------------------
		private void GenerateRecursive(PPE_MonitoringCacheFolder Folder
			, PPE_MonitoringCacheUser User
			, XmlDocument xmlReportDoc
			, ref int TotMsgCount)
		{
			string FolderName = Folder.Name;
			int messageCount = Folder.Messages.Count;

			PPE_MonitoringCacheGroupedMessages messages;

			XmlElement xmlFolder		= null;
			XmlElement xmlMessage		= null;
			XmlElement xmlMessageSender;
			XmlElement xmlMessageRecipient;
			XmlElement xmlSubject;

			bool bFirstTime = true;

			// Get all messages in the folder where the user is either the sender
			// or a recipient
			messages	= Folder.GetMessages(User);
		
			foreach (PPE_MonitoringCacheGroupedMessage lobjMessages in messages)
			{
				// Attributes, sender and subject come from the group's default message, while
				// recipients are gathered from every message in the group.
				PPE_MonitoringCacheMessage lobjMainMessage = lobjMessages.GetDefaultMessage();

				if(!lobjMainMessage.DeliveredOrDeleted)
				{
					// The FOLDER element is created lazily on the first reportable message, so
					// xmlFolder stays null for a folder whose messages are all delivered or
					// deleted.
					if(bFirstTime)
					{
						xmlFolder = xmlReportDoc.CreateElement("FOLDER");
						xmlFolder.SetAttribute("folderId"	, Folder.ID.ToString());
						xmlFolder.SetAttribute("folderName"	, Folder.Name);
						xmlFolder.SetAttribute("folderDesc"	, Folder.Description);

						bFirstTime = false;
					}

					xmlMessage = xmlReportDoc.CreateElement("MESSAGE");
					xmlMessage.SetAttribute("messageId"				,lobjMainMessage.MessageID);
					xmlMessage.SetAttribute("dateProcessed"			,lobjMainMessage.DateSent.ToString("yyyyMMddHHmmss"));
					xmlMessage.SetAttribute("dateSent"				,lobjMainMessage.DateSent.ToString("yyyyMMddHHmmss"));
					xmlMessage.SetAttribute("hasAttachments"		,lobjMainMessage.HasAttachments ? "true" : "false");
					xmlMessage.SetAttribute("isRead"				,lobjMainMessage.IsRead			? "true" : "false");
					xmlMessage.SetAttribute("challengeResponseSent"	,lobjMainMessage.ChallengeResponseSent	? "true" : "false");
					xmlMessage.SetAttribute("sizeKB"				,lobjMainMessage.SizeKB.ToString());

					xmlMessageSender = xmlReportDoc.CreateElement("SENDER");
					xmlMessageSender.InnerText = lobjMainMessage.MessageSender.EmailAddress;
					xmlMessage.AppendChild(xmlMessageSender);

					// Recipients are appended in group order with no removal of duplicates, so an
					// address present in two grouped messages appears twice.
					foreach(PPE_MonitoringCacheMessage lobjMMessage in lobjMessages)
					{
						foreach(PPE_MonitoringCacheUser lobjRecipient in lobjMMessage.MessageRecipients)
						{
							xmlMessageRecipient = xmlReportDoc.CreateElement("RECIPIENT");
							xmlMessageRecipient.InnerText = lobjRecipient.EmailAddress;
							xmlMessage.AppendChild(xmlMessageRecipient);
						}
					}

					xmlSubject = xmlReportDoc.CreateElement("SUBJECT");
					// The subject is HTML-encoded and then stored as text, so XmlDocument escapes
					// it again. For example "&" becomes "&amp;amp;" in the output.
					xmlSubject.InnerText = HttpUtility.HtmlEncode(lobjMainMessage.Subject);
					xmlMessage.AppendChild(xmlSubject);
					xmlFolder.AppendChild(xmlMessage);

					TotMsgCount++;
				}
			}

			if (xmlFolder != null)
			{
				// The folder's children are only MESSAGE elements at this point, so this count
				// equals the messages reported for this folder.
				xmlFolder.SetAttribute("totMessages", xmlFolder.ChildNodes.Count.ToString());
				xmlReportDoc.DocumentElement.AppendChild(xmlFolder);
			}

			// Children are visited after the parent's element is appended, giving depth-first,
			// parent-before-child order among the flat FOLDER elements.
			foreach (PPE_MonitoringCacheFolder lFolder in Folder.Children)
				GenerateRecursive(lFolder, User, xmlReportDoc, ref TotMsgCount);
		}
		// ------------------------------------------------------------------------
	}
}
