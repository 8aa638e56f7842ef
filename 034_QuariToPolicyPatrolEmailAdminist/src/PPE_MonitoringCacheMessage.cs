using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Text;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
	{
	/// <summary>
	/// Remoted object for an email message.
	/// </summary>
	public partial class PPE_MonitoringCacheMessage : MarshalByRefObject
	{
		/// <summary>
		/// Every path property and the From, To, Cc, Subject and MessageID setters go through this
		/// parent's folder, so they throw while it is null.
		/// </summary>
		private PPE_MonitoringCacheMessages parentmessagelist = null;

		private PPE_MonitoringCacheUser messageusersender = null;
		private PPE_MonitoringCacheUsers messageuserrecipients = null;

		private string emlfilename = "";
		private string ppfilename = "";

		private bool removed = false;

		/// <summary>
		/// Left null or empty, MessageID returns a GUID made on first read and kept, instead of a
		/// stored value.
		/// </summary>
		private string messageid = null;
		private string generatedmessageid = null;

		private string[] attachnames = null;
		private string[] rulestriggered = null;

		private string from = null;
		private string to = null;
		private string cc = null;

		private bool hasattachments = false;

		/// <summary>
		/// Both dates default to the time the object was constructed until they are set from the
		/// XML details.
		/// </summary>
		private DateTime datesent = DateTime.Now;
		private DateTime dateprocessed = DateTime.Now;

		private string subject = null;

		private int sizekb = 0;

		private bool sentchallengeresponse = false;

		private bool isread = false;

		/// <summary>
		/// Created once on first use and then kept, so every sort key built for this message ends
		/// with the same GUID.
		/// </summary>
		private string sortguid = "";

		/// <summary>
		/// This holds DateTime ticks (100 ns units), not milliseconds, despite the name of
		/// InitTimeMS.
		/// </summary>
		private long initTimeMS = DateTime.Now.Ticks;

		/// <summary>
		/// Has the message information been read from XML?
		/// </summary>
		public bool readinfo = false;

		/// <summary>
		/// Cache of built sort keys, keyed by the sort type name joined to the direction name.
		/// Entries are never cleared, so a later change to the subject, sender or dates does not
		/// alter a key already built.
		/// </summary>
		private Hashtable sortidlist = new Hashtable();
		
		
		/// <summary>
		/// Gets the relative path+filename of the email content file that is associated with this message as a string.
		/// </summary>
		public string EmailContentFilename
			{
			get { return emlfilename; }
			}

		/// <summary>
		/// Gets the full path+filename of the email content file that is associated with this message as a string.
		/// </summary>
		public string EmailContentPathFilename
			{
			get { return Path.Combine(parentmessagelist.ParentFolder.Path, emlfilename); }
			}

		/// <summary>
		/// Gets the relative path+filename of the XML information file that is associated with this message as a string.
		/// </summary>
		public string XmlInformationFilename
			{
			get { return ppfilename; }
			}

		/// <summary>
		/// Gets the full path+filename of the XML information file that is associated with this message as a string.
		/// </summary>
		public string XmlInformationPathFilename
			{
			get { return Path.Combine(parentmessagelist.ParentFolder.Path, ppfilename); }
			}


		/// <summary>
		/// Returns true if the message contains attachments.
		/// </summary>
		public bool HasAttachments
			{
			get { return hasattachments; }
			set { hasattachments = value; }
			}

		/// <summary>
		/// Gets an array of attachment names.
		/// </summary>
		public string[] AttachmentNames
			{
			get { return attachnames; }
			set { attachnames = value; }
			}

		/// <summary>
		/// Gets an array of rules that were a triggered.
		/// </summary>
		public string[] RulesTriggered
			{
			get { return rulestriggered; }
			set { rulestriggered = value; }
			}

		/// <summary>
		/// Gets the DateTime object representing the date/time the message was sent.
		/// </summary>
		public DateTime DateSent
			{
			get { return datesent; }
			set { datesent = value; }
			}

		/// <summary>
		/// Gets the date/time the message was sent as a string.
		/// </summary>
		public string DateSentStr
			{
			get { return datesent.ToString("g"); }
			}

		/// <summary>
		/// Gets the DateTime object representing the date/time the message was processed.
		/// </summary>
		public DateTime DateProcessed
			{
			get { return dateprocessed; }
			set { dateprocessed = value; }
			}

		/// <summary>
		/// Gets the date/time the message was processed and a string.
		/// </summary>
		public string DateProcessedStr
			{
			get { return dateprocessed.ToString("g"); }
			}

		/// <summary>
		/// Gets the sender of the message as a string in the full format.
		/// </summary>
		public string From
			{
			get
				{
				if (from == null) { return ""; }
				return from;
				}
			// XmlEnsureValid is applied here so the stored value can be written back into the XML
			// details.
			set { from = parentmessagelist.ParentFolder.XmlEnsureValid(value); }
			}

		/// <summary>
		/// Gets the sender of the message as a string in the stripped (friendly) format
		/// </summary>
		public string FromStripped
			{
			get
				{
				string temp = parentmessagelist.ParentFolder.GetEmailName(From).Trim();
				if (temp.Length > 0) { return temp; }
				// Falls back to the sender's address when no display name can be taken from the
				// From header.
				if (temp.Length == 0 && MessageSender != null) { return MessageSender.EmailAddress; }
				return "";
				}
			}

		/// <summary>
		/// Gets the recipients of the message as a string in the full format.
		/// </summary>
		public string To
			{
			get
				{
				if (to == null) { return ""; }
				return to;
				}
			set { to = parentmessagelist.ParentFolder.XmlEnsureValid(value); }
			}

		/// <summary>
		/// Gets the recipients of the message as a string in the stripped (friendly) format.
		/// </summary>
		public string ToStripped
			{
			get
				{
				string temp = parentmessagelist.ParentFolder.GetEmailName(To).Trim();
				if (temp.Length > 0) { return temp; }
				// Falls back to the comma-separated recipient addresses when no name can be taken
				// from To.
				if (temp.Length == 0 && MessageRecipients != null) { return MessageRecipients.EmailAddresses; }
				return "";
				}
			}

		/// <summary>
		/// Gets the CC recipients of the message as a string in the full format.
		/// </summary>
		public string Cc
			{
			get
				{
				if (cc == null) { return ""; }
				return cc;
				}
			set { cc = parentmessagelist.ParentFolder.XmlEnsureValid(value); }
			}

		/// <summary>
		/// Gets the CC recipients of the message as a string in the stripped (friendly) format.
		/// </summary>
		public string CcStripped
			{
			get
				{
				// This reads the raw field, not Cc, so it passes null to GetEmailName when no CC
				// was set.
				return parentmessagelist.ParentFolder.GetEmailName(cc).Trim();
				}
			}

		/// <summary>
		/// Gets the subject of the message as a string.
		/// </summary>
		public string Subject
			{
			get
				{
				if (subject == null) { return ""; }
				// Returns the trimmed subject, so a subject of only spaces counts as empty in
				// SubjectSafe.
				return subject.Trim();
				}
			set { subject = parentmessagelist.ParentFolder.XmlEnsureValid(value); }
			}
		
		/// <summary>
		/// Gets the subject of the message as a string that is "safe" for display. 
		/// If the subject is empty then some placeholder text will be returned instead.
		/// </summary>
		public string SubjectSafe
			{
			get
				{
				if (Subject.Length == 0) 
					{
					return ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_NOSUBJECT");
					}
				return Subject;
				}
			}

		/// <summary>
		/// Gets the size of the message in kilobytes.
		/// </summary>
		public int SizeKB
			{
			get { return sizekb; }
			set { sizekb = value; }
			}

		/// <summary>
		/// Returns true if a challenge response e-mail was sent.
		/// </summary>
		public bool ChallengeResponseSent
			{
			get { return sentchallengeresponse; }
			set { sentchallengeresponse = value; }
			}

		/// <summary>
		/// Returns true if the message is delivered or deleted.
		/// </summary>
		public bool DeliveredOrDeleted
			{
			get { return removed; }
			set { removed = value; }
			}

		/// <summary>
		/// Gets the sorting identifier for this message, based upon the provided column and direction.
		/// </summary>
		/// <param name="SortType">The column to identify the message by, aka which column to sort the data by.</param>
		/// <param name="SortDirection">The direction to sort the data by, descending or ascending.</param>
		/// <returns>A string representing the unique id for this message. This id must be able to be sorted by alphabetically.</returns>
		public string GetSortIdentifier(PPE_MonitoringCacheSortTypeEnum SortType, PPE_MonitoringCacheSortDirectionEnum SortDirection)
			{
			try
				{
				// Returns the cached key when one exists, so each message pays for building a key
				// only once per sort type and direction.
				if (sortidlist.ContainsKey(SortType.ToString()+SortDirection.ToString()))
					{
					return sortidlist[SortType.ToString() + SortDirection.ToString()].ToString();
					}
				else
					{
					StringBuilder sb = new StringBuilder();

					// Date (needed to sort all message from the same user, subject, sender, etc. but sorted correctly by time too)
					if(SortDirection == PPE_MonitoringCacheSortDirectionEnum.Ascending)
						{
						// Ticks are appended without padding, so keys compare as text in tick
						// order only while the tick values have the same digit count.
						sb.Append(DateProcessed.Ticks);
						}
					else
						{
						// Subtracting from Int64.MaxValue makes newer messages sort first in plain
						// text order. For example, ticks of 100 and 200 give 9223372036854775707
						// and 9223372036854775607.
						sb.Append(Int64.MaxValue-DateProcessed.Ticks);
						}

					// GUID, so we are unique - also calculate this first, so we have it the same every time
					if (sortguid.Length == 0) { sortguid = Guid.NewGuid().ToString(); }
					// The GUID follows the date, so two messages with equal text and equal time
					// still get distinct keys, which the SortedList key set requires.
					sb.Append(sortguid);

					switch(SortType)
						{
						case PPE_MonitoringCacheSortTypeEnum.Sender:
							if (SortDirection == PPE_MonitoringCacheSortDirectionEnum.Ascending)
								{
								// The sort text is inserted in front of the date, so it is the
								// primary order and time only breaks ties. A single space stands
								// in for an empty value so the date digits never become the
								// leading text.
								sb.Insert(0, (FromStripped.Length > 0 ? FromStripped : " "));
								}
							else
								{
								sb.Insert(0, parentmessagelist.ParentFolder.ReverseSortString(FromStripped.Length > 0 ? FromStripped : " "));
								}
							break;
						case PPE_MonitoringCacheSortTypeEnum.Recipient:
							// With no recipients, nothing is put in front, and the key starts with
							// the date alone.
							if (messageuserrecipients.Count > 0)
								{
								if (SortDirection == PPE_MonitoringCacheSortDirectionEnum.Ascending)
									{
									sb.Insert(0, (MessageRecipientsEmail.Length > 0 ? MessageRecipientsEmail : " "));
									}
								else
									{
									sb.Insert(0, parentmessagelist.ParentFolder.ReverseSortString(MessageRecipientsEmail.Length > 0 ? MessageRecipientsEmail : " "));
									}
								}
							break;
						case PPE_MonitoringCacheSortTypeEnum.Subject:
							if (SortDirection == PPE_MonitoringCacheSortDirectionEnum.Ascending)
								{
								sb.Insert(0, (Subject.Length > 0 ? Subject : " "));
								}
							else
								{
								sb.Insert(0, parentmessagelist.ParentFolder.ReverseSortString(Subject.Length > 0 ? Subject : " "));
								}
							break;
						case PPE_MonitoringCacheSortTypeEnum.Folder:
							if (SortDirection == PPE_MonitoringCacheSortDirectionEnum.Ascending)
								{
								// The folder name is used as it stands, with no placeholder for an
								// empty name.
								sb.Insert(0, parentmessagelist.ParentFolder.Name);
								}
							else
								{
								sb.Insert(0,  parentmessagelist.ParentFolder.ReverseSortString(parentmessagelist.ParentFolder.Name));
								}
							break;
						}
					
					// Sort types with no case here, such as DateProcessed, give a key of date plus
					// GUID only.
					string message = sb.ToString();

					// record this exists, so we don't have to generate it again
					sortidlist.Add(SortType.ToString() + SortDirection.ToString(), message);

					return message;
					}
				}
			catch(Exception ex)
				{
				// Any failure is logged and gives an empty key, and nothing is cached, so the next
				// call tries again.
				MonitoringLogUtils.LogToFile(parentmessagelist.ParentFolder, ex);
				}

			return "";
			}

		/// <summary>
		/// Gets this messages parent list object.
		/// </summary>
		public PPE_MonitoringCacheMessages ParentList
			{
			get { return parentmessagelist; }
			}

		/// <summary>
		/// Gets the full folder name path of the parent folder of this message as a string.
		/// </summary>
		public string FolderFullPathName
			{
			get { return parentmessagelist.ParentFolder.FullNamePath; }
			}

		/// <summary>
		/// Gets the folder name of the parent folder of this message as a string.
		/// </summary>
		public string FolderName
			{
			get { return parentmessagelist.ParentFolder.Name; }
			}

		/// <summary>
		/// Gets the sending user of this message.
		/// </summary>
		public PPE_MonitoringCacheUser MessageSender
			{
			get { return messageusersender; }
			set { messageusersender = value; }
			}

		/// <summary>
		/// Gets the sender of the email address of this message as a string.
		/// </summary>
		public string MessageSenderEmail
			{
			get 
				{ 
				if (messageusersender == null) { return ""; }
				return messageusersender.EmailAddress;
				}
			}

		/// <summary>
		/// Gets an object that represents the list of recipients for this message.
		/// </summary>
		public PPE_MonitoringCacheUsers MessageRecipients
			{
			get { return messageuserrecipients; }
			}

		/// <summary>
		/// Gets all message recipient e-mail addresses that this message was sent to as a comma delimited string.
		/// </summary>
		public string MessageRecipientsEmail
			{
			get { return messageuserrecipients.EmailAddresses; }
			}

		/// <summary>
		/// Gets the string Message ID (from the mail headers) associated with this message.
		/// </summary>
		public string MessageID
			{
			get 
				{ 
				if (messageid != null && messageid.Length > 0)
					{
					return messageid;
					}
				else
					{
					// When no ID is stored, a GUID is made once and kept, so every read matches
					// and GroupID stays the same.
					if (generatedmessageid == null) { generatedmessageid = Guid.NewGuid().ToString(); }
					return generatedmessageid;
					}
				}
			set { messageid = parentmessagelist.ParentFolder.XmlEnsureValid(value); }
			}

		/// <summary>
		/// Gets the message identifier of this message.
		/// </summary>
		public string PPID
			{
			// Every ".pp" in the name is removed, not only a trailing extension.
			get { return ppfilename.Replace(".pp", ""); }
			}

		/// <summary>
		/// Gets the group identifier of this message, based upon the data processed, message id and sender - aka everything it should be "grouped" by.
		/// </summary>
		public string GroupID
			{
			get 
				{
				// The key is always the descending processed-date key, whatever order the view is
				// currently using.
				return GetGroupID(PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending); 
				}
			}

		/// <summary>
		/// Get the group identifier of this message based upon a passed sort column and direction.
		/// The group identifier of this message which is comprised of the date processed, message id and sender - aka everything it should be "grouped" by.
		/// </summary>
		/// <param name="SortColumn">The column that should be used to group the data by.</param>
		/// <param name="SortDirection">The direction that should be used to group the data by.</param>
		/// <returns>A group identifier string that represents all the data points that can be grouped by.</returns>
		public string GetGroupID(PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
			{
			StringBuilder sb = new StringBuilder();
			// The sort key already holds a GUID unique to this message, so no two messages share a
			// group ID built here.
			sb.Append(GetSortIdentifier(SortColumn, SortDirection)); // forms most of it
			if (messageusersender != null && messageusersender.EmailAddress != null)
				{
				sb.Append(MessageSender.EmailAddress);
				}
			// MessageID never returns null, so it is always appended.
			if (MessageID != null)
				{
				sb.Append(MessageID);
				}
			return sb.ToString();
			}
		
		/// <summary>
		/// Gets or sets the XML message information file stored associated with this message as an XML string.
		/// </summary>
		public string XmlContent
			{
			get 
				{
				try
					{
					XmlDocument xdoc = parentmessagelist.ParentFolder.LoadXmlDocument(this.XmlInformationPathFilename);
					return xdoc.OuterXml;
					}
				catch(Exception ex)
					{
					MonitoringLogUtils.LogToFile(parentmessagelist.ParentFolder, ex);
					}

				return "";
				}
			set
				{
				try
					{
					// Failures are logged and not rethrown, so a caller cannot tell whether the
					// save happened.
					parentmessagelist.ParentFolder.SaveXmlDocument(this.XmlInformationPathFilename, value);				
					}
				catch(Exception ex)
					{
					MonitoringLogUtils.LogToFile(parentmessagelist.ParentFolder, ex);
					}
				}
			}

		/// <summary>
		/// Gets or sets the MIME message content associated with this message as a stream object.
		/// </summary>
		public MemoryStream EmailContent
			{
			get 
				{
				try
					{
					return parentmessagelist.ParentFolder.ReadEmailContentToStream(this.EmailContentPathFilename);
					}
				catch(Exception ex)
					{
					MonitoringLogUtils.LogToFile(parentmessagelist.ParentFolder, ex);
					}

				// Returns null when reading the content fails, so callers must check for it.
				return null;
				}
			set 
				{
				try
					{
					parentmessagelist.ParentFolder.WrtieStreamToEmailContent(this.EmailContentPathFilename, value);				
					}
				catch(Exception ex)
					{
					MonitoringLogUtils.LogToFile(parentmessagelist.ParentFolder, ex);
					}
				}
			}
		
		/// <summary>
		/// Gets or sets if the message has been read.
		/// </summary>
		public bool IsRead
			{
			get { return isread; }
			set
				{
				try
					{
					// The file is rewritten only when the value actually changes. The field is
					// updated before the write, so if the write fails the in-memory state stays
					// ahead of the file.
					if(isread != value)
						{
						isread = value;
						XmlDocument xdoc;
						// The lock covers the load, edit and save sequence, so two setters on the
						// same object do not interleave their rewrites of the XML file.
						lock(this)
							{
							xdoc = parentmessagelist.ParentFolder.LoadXmlDocument(this.XmlInformationPathFilename);
							if(xdoc != null)
								{
								// The root element must already carry an isRead attribute. If it
								// does not, this throws, the exception is logged, and the file
								// keeps its old value.
								xdoc.DocumentElement.Attributes["isRead"].Value = (value?"true":"false");
								parentmessagelist.ParentFolder.SaveXmlDocument(this.XmlInformationPathFilename, xdoc.OuterXml);
								xdoc = null;
								}
							}
						}
					}
				catch(Exception ex)
					{
					MonitoringLogUtils.LogToFile(parentmessagelist.ParentFolder, ex);
					}
				}
			}

		/// <summary>
		/// Gets the last modified, email content MIME file date/time.
		/// </summary>
		public DateTime LastModified
			{
			get 
				{
				try
					{
					if (File.Exists(this.EmailContentPathFilename))
						{
						// This returns the creation time, not the last write time, of the content
						// file.
						return File.GetCreationTime(this.EmailContentPathFilename);
						}
					}
				catch(Exception ex)
					{
					MonitoringLogUtils.LogToFile(parentmessagelist.ParentFolder, ex);
					}

				// If the file is missing or cannot be read, the current time is returned.
				return DateTime.Now;
				}
			}

		/// <summary>
		/// Gets the initialization time in miliseconds.
		/// </summary>
		public long InitTimeMS
			{
			get { return initTimeMS; }
			}
		}
	}
