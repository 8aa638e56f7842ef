using System;
using System.IO;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
	{
	public partial class PPE_MonitoringCacheMessage : MarshalByRefObject
	{
		/// <summary>
		/// Initializes a new message of a folder's message list. Only the file names are kept; the
		/// paths come from the parent folder.
		/// </summary>
		/// <param name="ParentMessageList">The message list of the folder holding the message.</param>
		/// <param name="EmlPathFilename">The email content file.</param>
		/// <param name="PPPathFilename">The XML information file.</param>
		public PPE_MonitoringCacheMessage(PPE_MonitoringCacheMessages ParentMessageList, string EmlPathFilename, string PPPathFilename)
			{
			parentmessagelist = ParentMessageList;
			emlfilename = Path.GetFileName(EmlPathFilename);
			ppfilename = Path.GetFileName(PPPathFilename);
			messageuserrecipients = new PPE_MonitoringCacheUsers();
			}
	}
	}
