/*
 * Keeps an in-memory cache of the .eml files in one disk folder, each paired with a companion .pp
 * file, and lets remoting clients search those messages and act on them. After construction a
 * thread-pool load fills the message list, and a FileSystemWatcher together with a periodic
 * refresh tick keeps the list in step with the disk. Most scans and changes of the list lock the
 * message list object itself. Deliver, Delete and Move stamp the requested action into the
 * message's XML information file, write that file to a pending folder, copy the email to a pickup
 * folder under a prefixed name and remove the originals; when one recipient of several is split
 * off, the originals stay behind for the other recipients. A second timer, started by
 * StartFolderActionMonitoring, auto-delivers messages whose file names carry a time window and
 * applies the folder's configured action to messages past their action span.
 */
using System;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Timers;
using System.Collections;
using System.Security.Principal;
using System.IO;
using System.Runtime.InteropServices;
using System.Net;
using System.Web;
using System.Web.UI;
using System.Net.Mail;
using System.Net.Sockets;
using System.Net.Security;
using System.Xml;
using System.Xml.XPath;
using System.DirectoryServices;
using CDO;
using ADODB;
using MSXML;
using MAPI;
using MSExchange;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// One cached disk folder in a tree of folders. Each instance receives the list it belongs to,
	/// builds its own child and message lists, and starts its watcher, its refresh timer and a
	/// background load in the constructor; Dispose stops them again. Because it derives from
	/// MarshalByRefObject, remoting clients work on this instance through a proxy rather than on a
	/// copy, so any state change they trigger happens here.
	/// </summary>
	public class PPE_MonitoringCacheFolder : MarshalByRefObject
	{
		// General
		private int id = 0;
		private string name = "";
		private string path = "";
		private string description = "";
		/// <summary>
		/// Period given to the refresh timer. A tick rescans the folder only if a watcher event has
		/// been seen since the previous tick.
		/// </summary>
		private System.TimeSpan refreshinterval;
		/// <summary>
		/// Set at construction and again after each completed rescan, and exposed through
		/// LastRefreshed.
		/// </summary>
		private DateTime lastrefreshed;

		// Folderaction info
		private PPE_MonitoringCacheFolderAction fldaction = null;
		/// <summary>
		/// Period of the folder-action timer, set by StartFolderActionMonitoring.
		/// </summary>
		private TimeSpan fldactioncheckinterval;
		/// <summary>
		/// Set only by StartFolderActionMonitoring and read through LastFolderActionCheck.
		/// </summary>
		private DateTime fldactionlastchecked;

		// Chilren
		private PPE_MonitoringCacheFolders parentlist = null;
		/// <summary>
		/// Folders below this one. The list is created with this folder as its owner, and
		/// FindFolderNameRecursive walks it when it resolves a folder id to a name.
		/// </summary>
		private PPE_MonitoringCacheFolders children = null;
		/// <summary>
		/// Cached messages of this folder. The same object is the lock for rescans, watcher
		/// handlers, the timed pass and the recipient and group searches, so only one of these runs
		/// at a time. Lookups by file name or id do not take this lock.
		/// </summary>
		private PPE_MonitoringCacheMessages messagelist = null;
		
		// Confirmation messages
		private string deliver_msg = "";
		private string move_msg = "";
		private string delete_msg = "";

		// System objects
		private FileSystemWatcher watcher = null;
		/// <summary>
		/// Both watcher handlers set this flag under the list lock, and the refresh tick clears it,
		/// so the periodic rescan runs only after folder activity.
		/// </summary>
		private bool watcher_triggered = false;

		// Operation Timers
		private resTimer restimerrefresh = null;
		/// <summary>
		/// Stays false until the first background load finishes. While it is false, the recipient
		/// queries return empty results, and RefreshFolderItems adds files without dropping entries
		/// that have vanished from disk.
		/// </summary>
		private bool initcompleted = false;
		/// <summary>
		/// Folder-action timer. It is null whenever monitoring is off, and
		/// FolderActionMonitoringEnabled reports exactly that.
		/// </summary>
		private resTimer restimerfldact = null;

		// Refresh progress counter
		private int progressctr = 0;
		/// <summary>
		/// progressctr and progresscount are shared by rescans and by both search methods. Each
		/// resets them when it starts, so whichever started most recently sets what
		/// RefreshProgressPercent reports.
		/// </summary>
		private int progresscount = 0;

		// Constructors
		public PPE_MonitoringCacheFolder(PPE_MonitoringCacheFolders ParentFolderList, int ID, string Name, string Description, string Path, string ConfirmMsgDeliver, string ConfirmMsgMove, string ConfirmMsgDelete, TimeSpan RefreshInterval, PPE_MonitoringCacheFolderAction FolderAction)
		{
			// Stores the settings, builds the child and message lists, makes sure the directory
			// exists, prepares the watcher with events off, starts the refresh timer and queues
			// the first load on the thread pool. It returns before that load finishes. Any
			// exception is logged and swallowed, so the object is still returned, with every field
			// after the failing step left at its default.
			try
			{
				// Common
				id = ID;
				name = Name;
				description = Description;
				path = Path;

				// Folder action settings
				fldaction = FolderAction;

				// Confirmation messages 
				deliver_msg = ConfirmMsgDeliver;
				move_msg = ConfirmMsgMove;
				delete_msg = ConfirmMsgDelete;

				// Parents & children
				parentlist = ParentFolderList;
				children = new PPE_MonitoringCacheFolders(this);

				// Messages
				messagelist = new PPE_MonitoringCacheMessages(this);
					
				// Ensure directory exists if not then create it
				if (!Directory.Exists(Path))
				{
					// Directory.Exists tests the path as given, but the directory is created with
					// one trailing backslash removed. The watcher below is built on the unmodified
					// path.
					Directory.CreateDirectory(StripTrailingBackspace(Path));
				}

				// Folder watch
				watcher = new FileSystemWatcher(path, "*.eml");
				// Events stay off until RefreshFolderItems turns them on as its last step, so no
				// Created or Deleted event can run alongside the initial scan.
				watcher.EnableRaisingEvents = false;
				watcher.IncludeSubdirectories = false;
				// Only file-name changes are in the filter, and only the Created and Deleted
				// handlers are attached. Edits to the content of an existing .eml file, renames
				// and files in subfolders therefore raise no handled event.
				watcher.NotifyFilter =  NotifyFilters.FileName;
				watcher.Created += new FileSystemEventHandler(watcher_Created);
				watcher.Deleted += new FileSystemEventHandler(watcher_Deleted);

				// Refresh interval
				refreshinterval = RefreshInterval;
				lastrefreshed = DateTime.Now;
				// The refresh timer starts at once. Its ticks do nothing until a watcher event
				// sets watcher_triggered, which cannot happen before the first load has enabled
				// events.
				restimerrefresh = new resTimer(refreshinterval);
				restimerrefresh.Tick += new EventHandler(restimerrefresh_Tick);
				restimerrefresh.Start();

				// Start refresh items thread - lists take a long time to load normally so we load in thread and return folder partially loaded first
				System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(RefreshFolderItemsThread));
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
			}
		}

		// Destructor
		public void Dispose()
		{
			// Turns the watcher off and stops and disposes both timers; the folder-action timer is
			// touched only if monitoring was started. The message and child lists are left as they
			// are. If any step throws, the error is logged and the remaining steps are skipped.
			try
			{
				// Folder watch
				watcher.EnableRaisingEvents = false;
				watcher.Dispose();

				// Folder refresh
				restimerrefresh.Stop();
				restimerrefresh.Dispose();

				// Folder action
				if (restimerfldact != null)
				{
					restimerfldact.Stop();
					restimerfldact.Dispose();
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
			}
		}

		// Properties - General
		public PPE_MonitoringCacheFolders ParentFolderList
		{
			get
			{
				return parentlist;
			}
		}
		public PPE_MonitoringCacheFolders Children
		{
			get
			{
				return children;
			}
		}
		public string Name
		{
			get 
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}
		/// <summary>
		/// Builds a slash-separated path from the top of the tree down. It walks upward through
		/// ParentFolderList.ParentFolder and inserts each name at the front: for C inside B inside
		/// A the result is "A/B/C". Every level needs a non-null ParentFolderList, and the walk
		/// ends at the folder whose list has no ParentFolder.
		/// </summary>
		public string FullNamePath
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				PPE_MonitoringCacheFolder currentfld = this;
				do
				{
					if (sb.Length > 0)
					{
						sb.Insert(0, "/");
					}
					sb.Insert(0, currentfld.Name);
					currentfld = currentfld.ParentFolderList.ParentFolder;
				}
				while (currentfld != null);
				return sb.ToString();
			}

		}
		public int ID
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}
		/// <summary>
		/// Setting the path creates the directory if needed, replaces the watcher with one on the
		/// new path and rescans synchronously. The rescan's last step turns on the new watcher's
		/// events. Entries are dropped for files missing from the new directory only if the first
		/// load has already completed.
		/// </summary>
		public string Path
		{
			get
			{
				return path;
			}
			set
			{
				try
				{
					path = value;

					// Ensure directory exists if not then create it
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(StripTrailingBackspace(path));
					}

					// Re-start watcher on new folder
					watcher.EnableRaisingEvents = false;
					// The new watcher repeats the constructor's setup on the new path: *.eml only,
					// no subdirectories, and events off until the rescan below turns them on.
					watcher = new FileSystemWatcher(path, "*.eml");
					watcher.EnableRaisingEvents = false;
					watcher.IncludeSubdirectories = false;
					watcher.NotifyFilter =  NotifyFilters.FileName;
					watcher.Created += new FileSystemEventHandler(watcher_Created);
					watcher.Deleted += new FileSystemEventHandler(watcher_Deleted);

					// Refresh items list based on new folder
					RefreshFolderItems();
				}
				catch (System.Exception exc)
				{
					MonitoringLogUtils.LogToFile(this, exc);
				}
			}
		}
		
		
		// Properties - Confirmation messages
		public string ConfirmationMessageDeliver
		{
			get
			{
				return deliver_msg;
			}
		}
		public string ConfirmationMessageMove
		{
			get
			{
				return move_msg;
			}
		}
		public string ConfirmationMessageDelete
		{
			get
			{
				return delete_msg;
			}
		}

		// Properties - FolderAction
		public bool HasFolderAction
		{
			get
			{
				// True when a folder action is configured. The timed pass applies that action only
				// in this case, while auto-delivery by file name runs either way.
				return fldaction != null;
			}
		}
		public PPE_MonitoringCacheFolderAction FolderAction
		{
			get
			{
				return fldaction;
			}
			set
			{
				fldaction = value;
			}
		}

		// Messages
		public PPE_MonitoringCacheMessages Messages
		{
			get
			{
				return messagelist;
			}
		}

		// Properties - Folder monitor
		public bool FolderActionMonitoringEnabled
		{
			get
			{
				return restimerfldact != null;
			}
		}
		public bool FolderHasInitalized
		{
			get
			{
				// Reports initcompleted. The recipient queries check it and return an empty result
				// or zero until the first background load has finished.
				return initcompleted;
			}
		}

		//  Properties - Progress of refresh
		public int ProgressCtr
		{
			get
			{
				return progressctr;
			}
		}
		public int ProgressCount
		{
			get
			{
				return progresscount;
			}
		}
		/// <summary>
		/// Percentage completed of the current rescan or search. It is 0 before any has started and
		/// whenever the last one found nothing to scan.
		/// </summary>
		public int RefreshProgressPercent
		{
			get
			{
				if (progresscount == 0)
				{
					return 0;
				}
				return GetPercentage(progressctr, progresscount);
			}
		}

		/// <summary>
		/// Returns offset as a whole percentage of total. The two divisions by 100 cancel, so the
		/// result is offset / total * 100, rounded by Convert.ToInt32 to the nearest integer with
		/// ties going to even: 25 of 200 gives 12.5 and returns 12, and 1 of 3 returns 33. A zero
		/// total yields infinity or NaN, which Convert.ToInt32 rejects; that exception is swallowed
		/// and 0 is returned.
		/// </summary>
		public int GetPercentage(int offset, int total)
		{
			int ret = 0;
			double doubletotal = Convert.ToDouble(total);
			double doubleoffset = Convert.ToDouble(offset);
			try
			{
				ret = Convert.ToInt32(((doubleoffset / 100) / (doubletotal / 100)) * 100);
			}
			catch
			{
			}
			return ret;
		}

		// Public Methods
		public bool StartFolderActionMonitoring(TimeSpan CheckInterval)
		{
			// Replaces any existing folder-action timer with a new one at CheckInterval and starts
			// it. It returns false only if the setup throws, so calling it again just restarts
			// monitoring at the new interval.
			try
			{
				fldactioncheckinterval = CheckInterval;
				fldactionlastchecked = DateTime.Now;
				if (restimerfldact != null)
				{
					restimerfldact.Dispose();
				}
				restimerfldact = new resTimer(fldactioncheckinterval);
				restimerfldact.Tick += new EventHandler(restimerfldact_Tick);
				restimerfldact.Start();
				MonitoringLogUtils.LogToFile(this, "Folder monitor started");
				return true;
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
			}
			return false;
		}
		/// <summary>
		/// Stops and disposes the folder-action timer and sets the field to null, which makes
		/// FolderActionMonitoringEnabled false. A call while monitoring is already off only sets
		/// the field to null again.
		/// </summary>
		public void StopFolderActionMonitoring()
		{
			// Folder action
			try
			{
				if (restimerfldact != null)
				{
					restimerfldact.Stop();
					restimerfldact.Dispose();
				}
				restimerfldact = null;
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
			}
		}
		public DateTime LastFolderActionCheck
		{
			get
			{
				return fldactionlastchecked;
			}
		}

		// Grouped message retrieval
		public PPE_MonitoringCacheGroupedMessage GetGroupedMessage(string[] PathFilenameList)
		{
			// Collects the still-pending messages named in PathFilenameList. Each name is looked
			// up with GetByFilename without taking the list lock, and names not found or messages
			// already delivered or deleted are skipped. On failure this overload returns null, not
			// an empty group.
			PPE_MonitoringCacheGroupedMessage grpmsg = null;
			try
			{
				grpmsg = new PPE_MonitoringCacheGroupedMessage();
				foreach (string pathfilename in PathFilenameList)
				{
					PPE_MonitoringCacheMessage msg = messagelist.GetByFilename(pathfilename);
					if (msg != null)
					{
						if (!msg.DeliveredOrDeleted)
						{
							grpmsg.Add(msg);
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
				return null;
			}
			return grpmsg;
		}
		/// <summary>
		/// Collects every pending message whose GroupID equals GroupID, using a case-sensitive
		/// comparison. On failure an empty group is returned.
		/// </summary>
		public PPE_MonitoringCacheGroupedMessage GetGroupedMessage(string GroupID)
		{
			PPE_MonitoringCacheGroupedMessage grpmsg = null;
			try
			{
				grpmsg = new PPE_MonitoringCacheGroupedMessage();
				// The lock keeps rescans and watcher handlers from changing the list while it is
				// scanned.
				lock(messagelist)
				foreach (PPE_MonitoringCacheMessage msg in messagelist)
				{
					if (msg.GroupID.Equals(GroupID))
					{
						if (!msg.DeliveredOrDeleted)
						{
							grpmsg.Add(msg);
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
				return new PPE_MonitoringCacheGroupedMessage();
			}
			return grpmsg;
		}

		// Message Retrieval
		public PPE_MonitoringCacheMessage GetMessageByID(string PPID)
		{
			// Looks a message up by its id, which is the .eml file name without its extension: id
			// X maps to X.eml. Returns null if the lookup throws.
			try
			{
				return messagelist.GetByFilename(PPID + ".eml");
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
			}
			return null;
		}
		/// <summary>
		/// Counts the pending messages whose recipients include User. Returns 0 before the first
		/// load has finished or if the scan throws.
		/// </summary>
		public int GetMessageCount(PPE_MonitoringCacheUser User)
		{
			int count = 0;
			try
			{
				if (FolderHasInitalized)
				{
					lock(messagelist)
					foreach (PPE_MonitoringCacheMessage msg in messagelist)
					{
						if ((!msg.DeliveredOrDeleted) && (msg.MessageRecipients.Contains(User)))
						{
							count += 1;
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
				return 0;
			}
			return count;
		}
		/// <summary>
		/// Returns the pending messages addressed to User. Each one is added into the grouped
		/// result in a fixed order, date processed with the newest first. The result is empty
		/// before the first load and on error.
		/// </summary>
		public PPE_MonitoringCacheGroupedMessages GetMessages(PPE_MonitoringCacheUser User)
		{
			PPE_MonitoringCacheGroupedMessages grpmsgs = null;
			try
			{
				grpmsgs = new PPE_MonitoringCacheGroupedMessages();
				if (FolderHasInitalized)
				{
					lock(messagelist)
					foreach (PPE_MonitoringCacheMessage msg in messagelist)
					{
						if ((!msg.DeliveredOrDeleted) && (msg.MessageRecipients.Contains(User)))
						{
							grpmsgs.Add(msg, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
				return new PPE_MonitoringCacheGroupedMessages();
			}
			return grpmsgs;
		}
		/// <summary>
		/// Same selection as the overload above, except that the caller chooses the sort column and
		/// direction each Add uses to place a message.
		/// </summary>
		public PPE_MonitoringCacheGroupedMessages GetMessages(PPE_MonitoringCacheUser User, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheGroupedMessages grpmsgs = null;
			try
			{
				grpmsgs = new PPE_MonitoringCacheGroupedMessages();
				if (FolderHasInitalized)
				{
					lock(messagelist)
					foreach (PPE_MonitoringCacheMessage msg in messagelist)
					{
						if ((!msg.DeliveredOrDeleted) && (msg.MessageRecipients.Contains(User)))
						{
							grpmsgs.Add(msg, SortColumn, SortDirection);
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
				return new PPE_MonitoringCacheGroupedMessages();
			}
			return grpmsgs;
		}
		/// <summary>
		/// Selects the pending messages for which MessageRecipients.Contains(UserList) holds; that
		/// collection decides how a list of users matches. An empty UserList returns an empty
		/// result without scanning. Results are ordered by date processed, newest first.
		/// </summary>
		public PPE_MonitoringCacheGroupedMessages GetMessages(PPE_MonitoringCacheUsers UserList)
		{
			PPE_MonitoringCacheGroupedMessages grpmsgs = null;
			try
			{
				grpmsgs = new PPE_MonitoringCacheGroupedMessages();
				if (FolderHasInitalized)
				{
					if (UserList.Count > 0)
					{
						lock(messagelist)
						foreach (PPE_MonitoringCacheMessage msg in messagelist)
						{
							if ((!msg.DeliveredOrDeleted) && (msg.MessageRecipients.Contains(UserList)))
							{
								grpmsgs.Add(msg, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
							}
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
				return new PPE_MonitoringCacheGroupedMessages();
			}
			return grpmsgs;
		}
		/// <summary>
		/// As the overload above, with a sort column and direction chosen by the caller.
		/// </summary>
		public PPE_MonitoringCacheGroupedMessages GetMessages(PPE_MonitoringCacheUsers UserList, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheGroupedMessages grpmsgs = null;
			try
			{
				grpmsgs = new PPE_MonitoringCacheGroupedMessages();
				if (FolderHasInitalized)
				{
					if (UserList.Count > 0)
					{
						lock(messagelist)
						foreach (PPE_MonitoringCacheMessage msg in messagelist)
						{
							if ((!msg.DeliveredOrDeleted) && (msg.MessageRecipients.Contains(UserList)))
							{
								grpmsgs.Add(msg, SortColumn, SortDirection);
							}
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
				return new PPE_MonitoringCacheGroupedMessages();
			}
			return grpmsgs;
		}
		/// <summary>
		/// Returns the pending messages for User that contain FindFreeText in any of several
		/// fields, up to MaxEntries hits, where -1 means no limit. A null or empty search text
		/// matches every message for User. The progress counters track the scan so that
		/// RefreshProgressPercent can report it while the lock is held.
		/// </summary>
		public PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(PPE_MonitoringCacheUser User, string FindFreeText, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			PPE_MonitoringCacheGroupedMessages grpmsgs = null;
			try
			{
				// find is the lowercased search text. A null text becomes empty here, but the null
				// and empty cases are both handled before find is used.
				string find = (FindFreeText != null) ? FindFreeText.ToLower() : "";
				grpmsgs = new PPE_MonitoringCacheGroupedMessages();
				if (FolderHasInitalized)
				{
					// Progress is measured against the count taken before the lock. Every message
					// visited is counted, including ones skipped for their recipient or status,
					// and the counter stops short of the total when the limit ends the scan early.
					progressctr = 0;
					progresscount = messagelist.Count;
					lock(messagelist)
					foreach (PPE_MonitoringCacheMessage msg in messagelist)
					{
						progressctr += 1;

						// Check recipient
						if ((!msg.DeliveredOrDeleted) && (msg.MessageRecipients.Contains(User)))
						{
							// Check find
							if (FindFreeText == null)
							{
								// The limit is checked after the add, so even MaxEntries 0 returns
								// one message, and MaxEntries 2 stops the scan right after the
								// second match.
								grpmsgs.Add(msg, SortColumn, SortDirection);
								if ((MaxEntries == -1) || (grpmsgs.Count < MaxEntries))
								{
									continue;
								}
								else
								{
									break;
								}
							}
							if (FindFreeText.Length == 0)
							{
								grpmsgs.Add(msg, SortColumn, SortDirection);
								if ((MaxEntries == -1) || (grpmsgs.Count < MaxEntries))
								{
									continue;
								}
								else
								{
									break;
								}
							}
							
							//  Check
							bool notfound = true;
							// Fields are tried in order, and the first hit skips the rest. Both
							// dates are matched against their default ToString() text, so the
							// result depends on the current culture's date format; searching for a
							// year's digits finds messages processed or sent in that year.
							if (notfound) if (msg.DateProcessed.ToString().IndexOf(find) != -1) notfound = false;
							if (notfound) if (msg.DateSent.ToString().IndexOf(find) != -1) notfound = false;
							// The envelope sender and the joined recipient addresses are searched
							// as stored. Unlike the header fields below, they are not lowercased
							// before the test.
							if (notfound) if (msg.MessageSender.EmailAddress.IndexOf(find) != -1) notfound = false;
							if (notfound) if (msg.MessageRecipients.EmailAddresses.IndexOf(find) != -1) notfound = false;
							if (notfound) if (msg.From.ToLower().IndexOf(find) != -1) notfound = false;
							if (notfound) if (msg.To.ToLower().IndexOf(find) != -1) notfound = false;
							if (notfound) if (msg.Cc.ToLower().IndexOf(find) != -1) notfound = false;
							if (notfound) if (msg.Subject.ToLower().IndexOf(find) != -1) notfound = false;
							// Attachment names and triggered rule names match when the text is a
							// substring of any entry, ignoring case.
							if (notfound) if (StringPartExistsInStringList(msg.AttachmentNames, find, true)) notfound = false;
							if (notfound) if (StringPartExistsInStringList(msg.RulesTriggered, find, true)) notfound = false;
							if (!notfound)
							{
								grpmsgs.Add(msg, SortColumn, SortDirection);
								if ((MaxEntries != -1) && (grpmsgs.Count >= MaxEntries))
								{
									break;
								}
							}
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
				return new PPE_MonitoringCacheGroupedMessages();
			}
			return grpmsgs;
		}
		/// <summary>
		/// Returns the pending messages for User that pass every active criterion, up to MaxEntries
		/// hits, where -1 means no limit. The date and size criteria are switched on by their
		/// Search flags, and each text criterion is switched off by an empty string. Ranges include
		/// both ends, so SizeFromKB 10 and SizeToKB 20 accept both 10 and 20. Text criteria are
		/// substring tests on lowercased text.
		/// </summary>
		public PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(PPE_MonitoringCacheUser User, bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, 
																		bool SearchDateProcessed,  DateTime DateProcessedFrom, DateTime DateProcessedTo, 
																		bool SearchSize, int SizeFromKB, int SizeToKB, 
																		string SenderEmail, string RecipientEmail, 
																		string From, string To, string Cc, 
																		string Subject, string AttachmentName, string RuleTriggered, 
																		PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, 
																		int MaxEntries)
		{
			PPE_MonitoringCacheGroupedMessages grpmsgs = null;
			try
			{
				// Every string argument is lowercased before the scan, so each one must be
				// non-null. A null argument throws here, and the method returns an empty result.
				SenderEmail = SenderEmail.ToLower();
				RecipientEmail = RecipientEmail.ToLower();
				From = From.ToLower();
				To = To.ToLower();
				Cc = Cc.ToLower();
				Subject = Subject.ToLower();
				AttachmentName = AttachmentName.ToLower();
				RuleTriggered = RuleTriggered.ToLower();

				grpmsgs = new PPE_MonitoringCacheGroupedMessages();
				if (FolderHasInitalized)
				{
					progressctr = 0;
					progresscount = messagelist.Count;
					lock(messagelist)
					foreach (PPE_MonitoringCacheMessage msg in messagelist)
					{
						progressctr += 1;

						// Check recipient
						if ((!msg.DeliveredOrDeleted) && (msg.MessageRecipients.Contains(User)))
						{
							bool continueloop = false;

							// Date processed
							if (!continueloop)
							{
								if (SearchDateProcessed)
								{
									// Setting continueloop rejects the message: every later check
									// is skipped, and the message is not added.
									if ((msg.DateProcessed < DateProcessedFrom) || (msg.DateProcessed > DateProcessedTo))
									{
										continueloop = true;
									}
								}
							}
											 
							// Date sent
							if (!continueloop)
							{
								if (SearchDateSent)
								{
									if ((msg.DateSent < DateSentFrom) || (msg.DateSent > DateSentTo))
									{
										continueloop = true;
									}
								}
							}

							// Size KB
							if (!continueloop)
							{
								if (SearchSize)
								{
									if ((msg.SizeKB < SizeFromKB) || (msg.SizeKB > SizeToKB))
									{
										continueloop = true;
									}
								}
							}

							// Sender email
							if (!continueloop)
							{
								if ((SenderEmail != null) && (SenderEmail.Length > 0))
								{
									 // The sender criterion looks in the envelope sender address
									 // and in the From header as stored.
									 if ((msg.MessageSender.EmailAddress.IndexOf(SenderEmail) == -1) && (msg.From.IndexOf(SenderEmail) == -1))
									{
										continueloop = true;
									}
								}
							}

							// Recipuent email
							if (!continueloop)
							{
								if ((RecipientEmail != null) && (RecipientEmail.Length > 0))
								{
									// The recipient criterion accepts a match in the envelope
									// recipient list or in the lowercased To or Cc header.
									if ((msg.MessageRecipients.EmailAddresses.IndexOf(RecipientEmail) == -1) && (msg.To.ToLower().IndexOf(RecipientEmail) == -1) && (msg.Cc.ToLower().IndexOf(RecipientEmail) == -1))
									{
										continueloop = true;
									}
								}
							}

							// From
							if (!continueloop)
							{
								if ((From != null) && (From.Length > 0))
								{
									// From accepts a match in the envelope sender or in the
									// lowercased From header, so it overlaps the sender-email
									// criterion.
									if ((msg.MessageSender.EmailAddress.IndexOf(From) == -1) && (msg.From.ToLower().IndexOf(From) == -1))
									{
										continueloop = true;
									}
								}
							}

							// To
							if (!continueloop)
							{
								// To also looks in Cc and in the envelope recipients, while the Cc
								// criterion below looks only in the Cc header.
								if ((To != null) && (To.Length > 0))
								{
									if ((msg.MessageRecipients.EmailAddresses.IndexOf(To) == -1) && (msg.To.ToLower().IndexOf(To) == -1) && (msg.Cc.ToLower().IndexOf(To) == -1))
									{
										continueloop = true;
									}
								}
							}

							// Cc
							if (!continueloop)
							{
								if ((Cc != null) && (Cc.Length > 0))
								{
									if (msg.Cc.ToLower().IndexOf(Cc) == -1)
									{
										continueloop = true;
									}
								}
							}

							// Subject
							if (!continueloop)
							{
								if ((Subject != null) && (Subject.Length > 0))
								{
									if (msg.Subject.ToLower().IndexOf(Subject) == -1)
									{
										continueloop = true;
									}
								}
							}

							// RuleTriggered
							if (!continueloop)
							{
								if ((RuleTriggered != null) && (RuleTriggered.Length > 0))
								{
									// The rule and attachment criteria pass if any entry in the
									// message's list contains the text, ignoring case.
									if (!StringPartExistsInStringList(msg.RulesTriggered, RuleTriggered, true))
									{
										continueloop = true;
									}
								}
							}

							// AttachmentName
							if (!continueloop)
							{
								if ((AttachmentName != null) && (AttachmentName.Length > 0))
								{
									if (!StringPartExistsInStringList(msg.AttachmentNames, AttachmentName, true))
									{
										continueloop = true;
									}
								}
							}

							if (!continueloop)
							{
								grpmsgs.Add(msg, SortColumn, SortDirection);
								// As in the free-text search, the limit is tested after the add,
								// so MaxEntries 0 still yields one match.
								if ((MaxEntries != -1) && (grpmsgs.Count >= MaxEntries))
								{
									break;
								}
							}

						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
				return new PPE_MonitoringCacheGroupedMessages();
			}
			return grpmsgs;
		}

		// Folder refresh
		public void RefreshFolderItemsThread(object ignore)
		{
			// Runs the first full load on a thread-pool thread. initcompleted is set afterwards
			// even if the load failed, because RefreshFolderItems catches and logs its own
			// exceptions.
			RefreshFolderItems();
			initcompleted = true;
		}
		/// <summary>
		/// Reconciles the message list with the *.eml files on disk. The watcher is switched off
		/// for the duration, and the list stays locked while it is rebuilt. Each file is passed to
		/// messagelist.Add together with its .pp companion. On later runs, ids that were known
		/// before the scan but now have no file are removed with ReallyDelete. If anything throws,
		/// the error is logged and the watcher stays off until a later call succeeds.
		/// </summary>
		public void RefreshFolderItems()
		{
			try
			{
				watcher.EnableRaisingEvents = false;
				lock(messagelist)
				{
					// Remember the known messages so that vanished ones can be dropped
					ArrayList removedlist = null;
					// On the first load nothing is tracked for removal, so every entry already in
					// the list is kept.
					if (initcompleted)
					{
						// Snapshot of the ids known before the scan. Each id whose file is still
						// present is crossed off, and whatever remains has vanished from disk.
						removedlist = new ArrayList(messagelist.PPIDList);
					}
					// The companion name is derived by swapping the extension, so dir\a.eml pairs
					// with dir\a.pp in the same directory.
					string[] emlfiles = Directory.GetFiles(path, "*.eml");
					progressctr = 0;
					progresscount = emlfiles.Length;
					foreach (string emlfile in emlfiles)
					{
						string ppfile = System.IO.Path.ChangeExtension(emlfile, ".pp");
						string emlname = System.IO.Path.GetFileName(emlfile).ToLower();
						// Add receives both full paths on every rescan, including files already
						// cached. How it treats a file it already holds is up to the message list.
						messagelist.Add(emlfile, ppfile, true);
						// An id is crossed off only if it equals the lowercased file name without
						// its directory; for dir\AB.eml that name is ab.eml.
						if ((removedlist != null) && (removedlist.Contains(emlname)))
						{
							removedlist.Remove(emlname);
						}
						progressctr += 1;
					}
					if (removedlist != null)
					{
						foreach (string ppid in removedlist)
						{
							// Entries whose files disappeared without a Deleted event reaching the
							// cache are removed here.
							messagelist.ReallyDelete(ppid);
						}
					}
				}
				lastrefreshed = DateTime.Now;
				// Events come back on only after the lock is released, so a file created between
				// the directory listing and this line raises no Created event.
				watcher.EnableRaisingEvents = true;
				MonitoringLogUtils.LogToFile(this, "Refresh (%1 items)", messagelist.Count);
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
			}
		}
		public DateTime LastRefreshed
		{
			get
			{
				return lastrefreshed;
			}
		}
		
		// Delivery, Deletion or Move
		public bool Deliver(PPE_MonitoringCacheMessage msg, string ClientIPAddress, string UserName, bool IsFolderAction)
		{
			// Delivers the whole message with no whitelisting and with following rules processed.
			return Deliver(msg, ClientIPAddress, UserName, false, false, true, IsFolderAction);
		}
		/// <summary>
		/// Hands the whole message on for delivery. Under the message's lock it loads the XML
		/// information file, stamps on the root element who acted and how, optionally whitelists
		/// the sender's address and IP, and records these choices on the SENDER element and on each
		/// RECIPIENT. It then writes the XML to the pending folder and the email to the pickup
		/// folder and deletes both originals. Returns true on success; any failure not caught
		/// locally is written as a failed audit entry and returns false.
		/// </summary>
		public bool Deliver(PPE_MonitoringCacheMessage msg, string ClientIPAddress, string UserName, bool AddSenderEmailToWhitelist, bool AddSenderIPToWhitelist, bool ProcessFollowingRules, bool IsFolderAction)
		{
			try
			{
				// Locking the message makes a manual action and the folder-action pass run one
				// after the other on the same message's files.
				lock(msg)
				{
					// Update action data in message's XML file
					XmlDocument doc = null;
					try
					{
						// A load failure is logged and rethrown to the outer catch, which audits
						// it as a failed delivery. A missing file does not throw; it leaves doc
						// null.
						doc = LoadXmlDocument(msg.XmlInformationPathFilename);
					}
					catch(System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to load Xml file", exc);
						throw exc;
					}
					try
					{
						// These root attributes carry the action to whatever reads the pending
						// XML: who acted, from which folder, and that this is neither a move nor a
						// delete.
						doc.DocumentElement.SetAttribute("webManager", "true");
						doc.DocumentElement.SetAttribute("webManagerIP", ClientIPAddress);
						doc.DocumentElement.SetAttribute("userName", UserName);
						doc.DocumentElement.SetAttribute("fromFolder", "true");
						doc.DocumentElement.SetAttribute("fromFolderId", msg.ParentList.ParentFolder.ID.ToString());
						doc.DocumentElement.SetAttribute("fromFolderName", msg.ParentList.ParentFolder.Name);
						doc.DocumentElement.SetAttribute("moveToFolder", "false");
						doc.DocumentElement.SetAttribute("deleteMessage", "false");
						doc.DocumentElement.SetAttribute("folderAction", IsFolderAction ? "true" : "false");
					}
					catch(System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to store action attributes", exc);
					}
					
					// Whitelists
					if (AddSenderEmailToWhitelist)
					{
						try
						{
							bool entryalreadypresent = false;
							// The sender's envelope address is passed with 1000003, and the audit
							// entry distinguishes success, already present and failure.
							// Whitelisting errors are only logged and do not stop the delivery.
							bool entryadded = MonitoringDataUtils.AddEmailToFilter(msg.MessageSender.EmailAddress, 1000003, out entryalreadypresent);
							MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Whitelist (email)", ((entryadded) ? ((entryalreadypresent) ? "Already present" : "Success") : "Failure"), msg.MessageSender.EmailAddress);
						} 
						catch (System.Exception exc)
						{
							MonitoringLogUtils.LogToFile(this, "Failed to add email to white list", exc);
						}
					}
					XmlNode sendernode = null;
					if (doc != null)
					{
						// SENDER is looked up as a direct child of the root. The flag is recorded
						// whether or not whitelisting was requested.
						sendernode = doc.DocumentElement.SelectSingleNode("SENDER");
						if (sendernode != null)
						{
							// 5.1 addition, store an attribute showing that the whitelist
							XmlAttribute attrib = doc.CreateAttribute("addToEmailWhitelist");
							attrib.Value = AddSenderEmailToWhitelist ? "true" : "false";
							sendernode.Attributes.Append(attrib);
						}
					}
					if (AddSenderIPToWhitelist)
					{
						try
						{
							// The client IP comes from the root element's ip attribute. An empty
							// or internal address is not added, and the audit entry says which of
							// the two reasons applied. If doc is null this line throws, and the
							// error is only logged.
							string ip = XmlGetAttributeString(doc.DocumentElement.Attributes, "ip");
							bool entryalreadypresent = false;
							bool entryadded = false;
							if ((ip.Length > 0) && !IsInternalIP(ip))
							{
								entryadded = MonitoringDataUtils.AddIPToFilter(ip, 100001, out entryalreadypresent);
							}
							MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Whitelist (IP)", ((entryadded) ? ((entryalreadypresent) ? "Already present" : "Success") : ((ip.Length == 0) ? "Failure (No IP found)" : "Failure (IP address is internal)")), ip);
						} 
						catch (System.Exception exc)
						{
							MonitoringLogUtils.LogToFile(this, "Failed to add IP to white list", exc);							
						}
					}
					// 5.1 addition, store an attribute showing that the whitelist
					if (sendernode != null)
					{
						XmlAttribute attrib = doc.CreateAttribute("addToIpWhitelist");
						attrib.Value = AddSenderIPToWhitelist ? "true" : "false";
						sendernode.Attributes.Append(attrib);
					}

					// store 5.1 attribute, that specifies whether rules should be processed
					if (doc != null)
					{
						// MESSAGE/RECIPIENT is evaluated from the document node, so it finds
						// recipients only when the root element is named MESSAGE.
						XmlNodeList recipientnodelist =	doc.SelectNodes("MESSAGE/RECIPIENT");
						if (recipientnodelist != null)
						{
							foreach (XmlElement recipientnode in recipientnodelist)
							{
								try
								{
									// Folder action
									if (IsFolderAction)
									{
										// Folder notifications are written only for folder-action
										// runs, and only into recipients that already have a
										// FOLDER_NOTIFICATIONS element. The settings come from
										// this folder's FolderAction.
										XmlElement fldnode = (XmlElement) recipientnode.SelectSingleNode("FOLDER_NOTIFICATIONS");
										if (fldnode != null)
										{
											// If any of the six notification kinds is on, send is
											// set to true, and each kind gets a true/false flag
											// plus its id when it is on; the other kind also gets
											// its address. Otherwise only send="false" is written.
											if ((FolderAction.SenderNotification) || (FolderAction.SenderManagerNotification) || (FolderAction.RecipientNotification) || (FolderAction.RecipientManagerNotification) || (FolderAction.AdministratorNotification) || (FolderAction.OtherNotification))
											{
												fldnode.SetAttribute("send", "true");
												fldnode.SetAttribute("from", FolderAction.NotificationFrom);
												fldnode.SetAttribute("sender", (FolderAction.SenderNotification ? "true" : "false"));
												if (FolderAction.SenderNotification)
												{
													fldnode.SetAttribute("senderId", FolderAction.SenderNotificationID.ToString());
												}
												fldnode.SetAttribute("senderManager", (FolderAction.SenderManagerNotification ? "true" : "false"));
												if (FolderAction.SenderManagerNotification)
												{
													fldnode.SetAttribute("senderManagerId", FolderAction.SenderManagerNotificationID.ToString());
												}
												fldnode.SetAttribute("recipient", (FolderAction.RecipientNotification ? "true" : "false"));
												if (FolderAction.RecipientNotification)
												{
													fldnode.SetAttribute("recipientId", FolderAction.RecipientNotificationID.ToString());
												}
												fldnode.SetAttribute("recipientManager", (FolderAction.RecipientManagerNotification ? "true" : "false"));
												if (FolderAction.RecipientManagerNotification)
												{
													fldnode.SetAttribute("recipientManagerId", FolderAction.RecipientManagerNotificationID.ToString());
												}
												fldnode.SetAttribute("administrator", (FolderAction.AdministratorNotification ? "true" : "false"));
												if (FolderAction.AdministratorNotification)
												{
													fldnode.SetAttribute("administratorId", FolderAction.AdministratorNotificationID.ToString());
												}
												fldnode.SetAttribute("other", (FolderAction.OtherNotification ? "true" : "false"));
												if (FolderAction.OtherNotification)
												{
													fldnode.SetAttribute("otherId", FolderAction.OtherNotificationID.ToString());
													fldnode.SetAttribute("otherAddress", FolderAction.OtherNotificationAddress);
												}
												// The stamp uses local time in the fixed format
												// yyyyMMddHHmmss.
												fldnode.SetAttribute("folderActionDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
											}
											else
											{
												fldnode.SetAttribute("send", "false");
											}
										}
									}
								}
								catch (System.Exception exc)
								{
									MonitoringLogUtils.LogToFile(this, "Failed to store folder notification information", exc);
								}

								try
								{
									// 5.1 addition, store an attribute showing that the rules should be processed
									XmlElement rulesnode = (XmlElement) recipientnode.SelectSingleNode("RULES");
									// Every recipient ends up with a RULES element whose
									// procFollowingRules reflects ProcessFollowingRules; the
									// element is created if it is absent.
									if (rulesnode == null)
									{
										XmlNode newrulesnode = doc.CreateElement("RULES");
										XmlAttribute attrib = doc.CreateAttribute("procFollowingRules");
										attrib.Value = (ProcessFollowingRules ? "true" : "false");
										newrulesnode.Attributes.Append(attrib);
										recipientnode.AppendChild(newrulesnode);
									}
									else 
									{
										rulesnode.SetAttribute("procFollowingRules", (ProcessFollowingRules ? "true" : "false"));
									}
								} 
								catch (System.Exception exc)
								{
									MonitoringLogUtils.LogToFile(this, "Failed to store folder rule information", exc);
								}
							}
						}
					}

					// Get Pickup path
					string outputpath = doc != null ? doc.DocumentElement.GetAttribute("pickupPath") : "";
					// The pickup folder is the root's pickupPath attribute when that is set and
					// the directory exists. Otherwise it is the PickupPath value from
					// GetPPRegValueEx, whose existence is not checked.
					if (outputpath.Length == 0)
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					if (!Directory.Exists(outputpath))
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					
					// Save and move files
					string pendingxmlfilename = System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("PendingPath", ""), "_PPXML_" + msg.XmlInformationFilename);
					// Both output names put _PPXML_ in front of the original file name. The XML
					// goes to the PendingPath folder and the email to the pickup folder.
					string pickupemlfilename = System.IO.Path.Combine(outputpath, "_PPXML_" + msg.EmailContentFilename);
					if (doc != null)
					{
						// The XML is written before the email is copied. If the copy fails, an XML
						// file is left in the pending folder, the originals stay in place and the
						// method returns false.
						doc.Save(pendingxmlfilename);
					}
					// File.Copy does not overwrite, so an existing file of the same name in the
					// pickup folder makes the delivery fail.
					File.Copy(msg.EmailContentPathFilename, pickupemlfilename);
					if (File.Exists(msg.XmlInformationPathFilename))
					{
						File.Delete(msg.XmlInformationPathFilename);
					}
					// With watcher events on, deleting the .eml raises the Deleted event, which
					// passes its name to messagelist.Remove. Until then, DeliveredOrDeleted keeps
					// the message out of the searches and counts.
					File.Delete(msg.EmailContentPathFilename);
					msg.DeliveredOrDeleted = true;
					doc = null;

					// Log
					MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Deliver", "Success", msg.MessageSender.EmailAddress, msg.MessageRecipients.EmailAddresses, msg.Subject, msg.SizeKB);
					MonitoringLogUtils.LogToFile(this, "Delivered message (%1)", msg.EmailContentFilename);
				}
				return true;
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Deliver", "Failure (" + exc.Message + ")", msg.MessageSender.EmailAddress, msg.MessageRecipients.EmailAddresses, msg.Subject, msg.SizeKB);
				MonitoringLogUtils.LogToFile(this, exc);
			}		
			return false;
		}
		/// <summary>
		/// Acts for one recipient only. With more than one recipient, that recipient is split off:
		/// the XML and email holding only them go to the pending and pickup folders, and the
		/// original files are rewritten without them and stay in the folder for the others. With
		/// one recipient or none it behaves like the whole-message overload. The audit entry names
		/// RecipientEmail rather than all recipients.
		/// </summary>
		public bool Deliver(PPE_MonitoringCacheMessage msg, string ClientIPAddress, string UserName, bool AddSenderEmailToWhitelist, bool AddSenderIPToWhitelist, bool ProcessFollowingRules, bool IsFolderAction, string RecipientEmail)
		{
			try
			{
				lock(msg)
				{
					// Update action data in message's XML file					
					XmlDocument doc = null;
					string extractdoc = "";
					bool repack = false;
					try
					{
						if (msg.MessageRecipients.Count > 1)
						{
							// The XML split runs first because it also removes the recipient from
							// MessageRecipients, and the email split builds the remaining
							// x-receiver list from that collection. If RecipientEmail is not among
							// the recipients, the XML split returns null and changes nothing, but
							// the email split still runs.
							doc = LoadAndSplitXmlDocument(msg, RecipientEmail);
							extractdoc = LoadAndSplitEmailDocument(msg, RecipientEmail);
							repack = true;
						}
						else
						{
							doc = LoadXmlDocument(msg.XmlInformationPathFilename);
						}
					}
					catch (System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to load Xml file", exc);
						throw exc;
					}
					try
					{
						doc.DocumentElement.SetAttribute("webManager", "true");
						doc.DocumentElement.SetAttribute("webManagerIP", ClientIPAddress);
						doc.DocumentElement.SetAttribute("userName", UserName);
						doc.DocumentElement.SetAttribute("fromFolder", "true");
						doc.DocumentElement.SetAttribute("fromFolderId", msg.ParentList.ParentFolder.ID.ToString());
						doc.DocumentElement.SetAttribute("fromFolderName", msg.ParentList.ParentFolder.Name);
						doc.DocumentElement.SetAttribute("moveToFolder", "false");
						doc.DocumentElement.SetAttribute("deleteMessage", "false");
						doc.DocumentElement.SetAttribute("folderAction", IsFolderAction ? "true" : "false");
					}
					catch(System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to store action attributes", exc);
					}
					// Whitelists
					if (AddSenderEmailToWhitelist)
					{
						try
						{
							bool entryalreadypresent = false;
							bool entryadded = MonitoringDataUtils.AddEmailToFilter(msg.MessageSender.EmailAddress, 1000003, out entryalreadypresent);
							MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Whitelist (email)", ((entryadded) ? ((entryalreadypresent) ? "Already present" : "Success") : "Failure"), msg.MessageSender.EmailAddress);
						} 
						catch (System.Exception exc)
						{
							MonitoringLogUtils.LogToFile(this, "Failed to add email to white list", exc);
						}
					}
					XmlNode sendernode = null;
					if (doc != null)
					{
						sendernode = doc.DocumentElement.SelectSingleNode("SENDER");
						if (sendernode != null)
						{
							// 5.1 addition, store an attribute showing that the whitelist
							XmlAttribute attrib = doc.CreateAttribute("addToEmailWhitelist");
							attrib.Value = AddSenderEmailToWhitelist ? "true" : "false";
							sendernode.Attributes.Append(attrib);
						}
					}
					if (AddSenderIPToWhitelist)
					{
						try
						{
							string ip = XmlGetAttributeString(doc.DocumentElement.Attributes, "ip");
							bool entryalreadypresent = false;
							bool entryadded = false;
							if ((ip.Length > 0) && !IsInternalIP(ip))
							{
								entryadded = MonitoringDataUtils.AddIPToFilter(ip, 100001, out entryalreadypresent);
							}
							MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Whitelist (IP)", ((entryadded) ? ((entryalreadypresent) ? "Already present" : "Success") : ((ip.Length == 0) ? "Failure (No IP found)" : "Failure (IP address is internal)")), ip);
						} 
						catch (System.Exception exc)
						{
							MonitoringLogUtils.LogToFile(this, "Failed to add IP to white list", exc);
						}
					}
					// 5.1 addition, store an attribute showing that the whitelist
					if (sendernode != null)
					{
						XmlAttribute attrib = doc.CreateAttribute("addToIpWhitelist");
						attrib.Value = AddSenderIPToWhitelist ? "true" : "false";
						sendernode.Attributes.Append(attrib);
					}

					// store 5.1 attribute, that specifies whether rules should be processed
					if (doc != null)
					{
						XmlNodeList recipientnodelist =	doc.SelectNodes("MESSAGE/RECIPIENT");
						if (recipientnodelist != null)
						{
							foreach (XmlElement recipientnode in recipientnodelist)
							{

								try
								{
									// Folder action
									if (IsFolderAction)
									{
										XmlElement fldnode = (XmlElement) recipientnode.SelectSingleNode("FOLDER_NOTIFICATIONS");
										if (fldnode != null)
										{
											if ((FolderAction.SenderNotification) || (FolderAction.SenderManagerNotification) || (FolderAction.RecipientNotification) || (FolderAction.RecipientManagerNotification) || (FolderAction.AdministratorNotification) || (FolderAction.OtherNotification))
											{
												fldnode.SetAttribute("send", "true");
												fldnode.SetAttribute("from", FolderAction.NotificationFrom);
												fldnode.SetAttribute("sender", (FolderAction.SenderNotification ? "true" : "false"));
												if (FolderAction.SenderNotification)
												{
													fldnode.SetAttribute("senderId", FolderAction.SenderNotificationID.ToString());
												}
												fldnode.SetAttribute("senderManager", (FolderAction.SenderManagerNotification ? "true" : "false"));
												if (FolderAction.SenderManagerNotification)
												{
													fldnode.SetAttribute("senderManagerId", FolderAction.SenderManagerNotificationID.ToString());
												}
												fldnode.SetAttribute("recipient", (FolderAction.RecipientNotification ? "true" : "false"));
												if (FolderAction.RecipientNotification)
												{
													fldnode.SetAttribute("recipientId", FolderAction.RecipientNotificationID.ToString());
												}
												fldnode.SetAttribute("recipientManager", (FolderAction.RecipientManagerNotification ? "true" : "false"));
												if (FolderAction.RecipientManagerNotification)
												{
													fldnode.SetAttribute("recipientManagerId", FolderAction.RecipientManagerNotificationID.ToString());
												}
												fldnode.SetAttribute("administrator", (FolderAction.AdministratorNotification ? "true" : "false"));
												if (FolderAction.AdministratorNotification)
												{
													fldnode.SetAttribute("administratorId", FolderAction.AdministratorNotificationID.ToString());
												}
												fldnode.SetAttribute("other", (FolderAction.OtherNotification ? "true" : "false"));
												if (FolderAction.OtherNotification)
												{
													fldnode.SetAttribute("otherId", FolderAction.OtherNotificationID.ToString());
													fldnode.SetAttribute("otherAddress", FolderAction.OtherNotificationAddress);
												}
												fldnode.SetAttribute("folderActionDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
											}
											else
											{
												fldnode.SetAttribute("send", "false");
											}
										}
									}

								}
								catch (System.Exception exc)
								{
									MonitoringLogUtils.LogToFile(this, "Failed to store folder notification information", exc);
								}

								try
								{
									// 5.1 addition, store an attribute showing that the rules should be processed
									XmlElement rulesnode = (XmlElement) recipientnode.SelectSingleNode("RULES");
									if (rulesnode == null)
									{
										XmlNode newrulesnode = doc.CreateElement("RULES");
										XmlAttribute attrib = doc.CreateAttribute("procFollowingRules");
										attrib.Value = (ProcessFollowingRules ? "true" : "false");
										newrulesnode.Attributes.Append(attrib);
										recipientnode.AppendChild(newrulesnode);
									}
									else 
									{
										rulesnode.SetAttribute("procFollowingRules", (ProcessFollowingRules ? "true" : "false"));
									}
								} 
								catch (System.Exception exc)
								{
									MonitoringLogUtils.LogToFile(this, "Failed to store rule information", exc);
								}
							}
						}
					}

					// Get Pickup path
					string outputpath = doc != null ? doc.DocumentElement.GetAttribute("pickupPath") : "";
					if (outputpath.Length == 0)
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					if (!Directory.Exists(outputpath))
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					
					// Save and move files
					string pendingxmlfilename = System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("PendingPath", ""), "_PPXML_" + msg.XmlInformationFilename);
					string pickupemlfilename = System.IO.Path.Combine(outputpath, "_PPXML_" + msg.EmailContentFilename);
					if (doc != null)
					{
						doc.Save(pendingxmlfilename);
					}
					// For a split message the extracted email text is written to a new pickup
					// file; otherwise the original is copied.
					if (extractdoc.Length > 0)
					{
						FileStream outstm = new FileStream(pickupemlfilename, FileMode.Create, FileAccess.Write, FileShare.None);
						StreamWriter outstmw = new StreamWriter(outstm);
						outstmw.Write(extractdoc);
						outstmw.Close();
						outstm.Close();
					}
					else
					{
						File.Copy(msg.EmailContentPathFilename, pickupemlfilename);
					}
					// The originals are deleted and the message marked done only when nothing was
					// split or the split left no recipients. Otherwise the message stays listed
					// for the remaining recipients.
					if ((!repack) || (msg.MessageRecipients.Count == 0))
					{
						if (File.Exists(msg.XmlInformationPathFilename))
						{
							File.Delete(msg.XmlInformationPathFilename);
						}
						File.Delete(msg.EmailContentPathFilename);
						msg.DeliveredOrDeleted = true;
					}
					doc = null;

					// Log
					MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Deliver", "Success", msg.MessageSender.EmailAddress, RecipientEmail, msg.Subject, msg.SizeKB);
					MonitoringLogUtils.LogToFile(this, "Delivered message (%1)", msg.EmailContentFilename);
				}
				return true;
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Deliver", "Failure (" + exc.Message + ")", msg.MessageSender.EmailAddress, RecipientEmail, msg.Subject, msg.SizeKB);
				MonitoringLogUtils.LogToFile(this, exc);
			}		
			return false;
		}

		
		// 5.2: Function to deliver message to other, including FBCC stamping
		public bool DeliverToOther(PPE_MonitoringCacheMessage msg, string ClientIPAddress, string UserName, bool AddSenderEmailToWhitelist, bool AddSenderIPToWhitelist, bool ProcessFollowingRules, bool IsFolderAction, string EmailAddress)
		{
			// Sends the message to another address instead of its recipients. In memory, the XML's
			// first recipient is given EmailAddress and marked isFolderBcc, and all other
			// recipients are dropped; in the email text, the x-receiver line is replaced by
			// EmailAddress alone. Both go out with an _PPXML_PPBCC_ prefix, and the originals are
			// deleted as in a delivery.
			try
			{
				lock(msg)
				{
					// Update action data in message's XML file					
					XmlDocument doc = null;
					try
					{
						doc = LoadXmlDocumentBcc(msg, EmailAddress);
					}
					catch(System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to load Xml file", exc);
						throw exc;
					}

					// Load email document, find X-Receiver and replace with send to appended to the end of original X-Receiver
					string extractdoc = LoadEmailDocumentReplaceXReceiver(msg.EmailContentPathFilename, EmailAddress);
					// An empty result means the email file was missing or empty. The method then
					// returns false before writing anything and without an audit entry.
					if (extractdoc.Length == 0)
					{
						return false;
					}

					try
					{
						doc.DocumentElement.SetAttribute("webManager", "true");
						doc.DocumentElement.SetAttribute("webManagerIP", ClientIPAddress);
						doc.DocumentElement.SetAttribute("userName", UserName);
						doc.DocumentElement.SetAttribute("fromFolder", "true");
						doc.DocumentElement.SetAttribute("fromFolderId", msg.ParentList.ParentFolder.ID.ToString());
						doc.DocumentElement.SetAttribute("fromFolderName", msg.ParentList.ParentFolder.Name);
						doc.DocumentElement.SetAttribute("moveToFolder", "false");
						doc.DocumentElement.SetAttribute("deleteMessage", "false");
						doc.DocumentElement.SetAttribute("folderAction", IsFolderAction ? "true" : "false");
						// isFolderBcc and folderBccAddress on the root mark this as a send to
						// another address, in addition to the isFolderBcc set on the recipient.
						doc.DocumentElement.SetAttribute("isFolderBcc", "true");
						doc.DocumentElement.SetAttribute("folderBccAddress", EmailAddress);
					}
					catch(System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to store action attributes", exc);
					}

					// Whitelists
					if (AddSenderEmailToWhitelist)
					{
						try
						{
							bool entryalreadypresent = false;
							bool entryadded = MonitoringDataUtils.AddEmailToFilter(msg.MessageSender.EmailAddress, 1000003, out entryalreadypresent);
							MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Whitelist (email)", ((entryadded) ? ((entryalreadypresent) ? "Already present" : "Success") : "Failure"), msg.MessageSender.EmailAddress);
						} 
						catch (System.Exception exc)
						{
							MonitoringLogUtils.LogToFile(this, "Failed to add email to white list", exc);
						}
					}
					XmlNode sendernode = null;
					if (doc != null)
					{
						sendernode = doc.DocumentElement.SelectSingleNode("SENDER");
						if (sendernode != null)
						{
							// 5.1 addition, store an attribute showing that the whitelist
							XmlAttribute attrib = doc.CreateAttribute("addToEmailWhitelist");
							attrib.Value = AddSenderEmailToWhitelist ? "true" : "false";
							sendernode.Attributes.Append(attrib);
						}
					}
					if (AddSenderIPToWhitelist)
					{
						try
						{
							string ip = XmlGetAttributeString(doc.DocumentElement.Attributes, "ip");
							bool entryalreadypresent = false;
							bool entryadded = false;
							if ((ip.Length > 0) && !IsInternalIP(ip))
							{
								entryadded = MonitoringDataUtils.AddIPToFilter(ip, 100001, out entryalreadypresent);
							}
							MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Whitelist (IP)", ((entryadded) ? ((entryalreadypresent) ? "Already present" : "Success") : ((ip.Length == 0) ? "Failure (No IP found)" : "Failure (IP address is internal)")), ip);
						} 
						catch (System.Exception exc)
						{
							MonitoringLogUtils.LogToFile(this, "Failed to add IP to white list", exc);
						}
					}
					// 5.1 addition, store an attribute showing that the whitelist
					if (sendernode != null)
					{
						XmlAttribute attrib = doc.CreateAttribute("addToIpWhitelist");
						attrib.Value = AddSenderIPToWhitelist ? "true" : "false";
						sendernode.Attributes.Append(attrib);
					}

					// store 5.1 attribute, that specifies whether rules should be processed
					if (doc != null)
					{
						XmlNodeList recipientnodelist =	doc.SelectNodes("MESSAGE/RECIPIENT");
						foreach (XmlElement recipientnode in recipientnodelist)
						{
							try
							{
								// Folder action
								if (IsFolderAction)
								{
									XmlElement fldnode = (XmlElement) recipientnode.SelectSingleNode("FOLDER_NOTIFICATIONS");
									if (fldnode != null)
									{
										if ((FolderAction.SenderNotification) || (FolderAction.SenderManagerNotification) || (FolderAction.RecipientNotification) || (FolderAction.RecipientManagerNotification) || (FolderAction.AdministratorNotification) || (FolderAction.OtherNotification))
										{
											fldnode.SetAttribute("send", "true");
											fldnode.SetAttribute("from", FolderAction.NotificationFrom);
											fldnode.SetAttribute("sender", (FolderAction.SenderNotification ? "true" : "false"));
											if (FolderAction.SenderNotification)
											{
												fldnode.SetAttribute("senderId", FolderAction.SenderNotificationID.ToString());
											}
											fldnode.SetAttribute("senderManager", (FolderAction.SenderManagerNotification ? "true" : "false"));
											if (FolderAction.SenderManagerNotification)
											{
												fldnode.SetAttribute("senderManagerId", FolderAction.SenderManagerNotificationID.ToString());
											}
											fldnode.SetAttribute("recipient", (FolderAction.RecipientNotification ? "true" : "false"));
											if (FolderAction.RecipientNotification)
											{
												fldnode.SetAttribute("recipientId", FolderAction.RecipientNotificationID.ToString());
											}
											fldnode.SetAttribute("recipientManager", (FolderAction.RecipientManagerNotification ? "true" : "false"));
											if (FolderAction.RecipientManagerNotification)
											{
												fldnode.SetAttribute("recipientManagerId", FolderAction.RecipientManagerNotificationID.ToString());
											}
											fldnode.SetAttribute("administrator", (FolderAction.AdministratorNotification ? "true" : "false"));
											if (FolderAction.AdministratorNotification)
											{
												fldnode.SetAttribute("administratorId", FolderAction.AdministratorNotificationID.ToString());
											}
											fldnode.SetAttribute("other", (FolderAction.OtherNotification ? "true" : "false"));
											if (FolderAction.OtherNotification)
											{
												fldnode.SetAttribute("otherId", FolderAction.OtherNotificationID.ToString());
												fldnode.SetAttribute("otherAddress", FolderAction.OtherNotificationAddress);
											}
											fldnode.SetAttribute("folderActionDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
										}
										else
										{
											fldnode.SetAttribute("send", "false");
										}
									}
								}
							}
							catch (System.Exception exc)
							{
								MonitoringLogUtils.LogToFile(this, "Failed to store folder notification information", exc);
							}

							try
							{
								// 5.1 addition, store an attribute showing that the rules should be processed
								XmlElement rulesnode = (XmlElement) recipientnode.SelectSingleNode("RULES");
								if (rulesnode == null)
								{
									XmlNode newrulesnode = doc.CreateElement("RULES");
									XmlAttribute attrib = doc.CreateAttribute("procFollowingRules");
									attrib.Value = (ProcessFollowingRules ? "true" : "false");
									newrulesnode.Attributes.Append(attrib);
									recipientnode.AppendChild(newrulesnode);
								}
								else 
								{
									rulesnode.SetAttribute("procFollowingRules", (ProcessFollowingRules ? "true" : "false"));
								}
							} 
							catch (System.Exception exc)
							{
								MonitoringLogUtils.LogToFile(this, "Failed to store rule information", exc);
							}
						}
					}


					// Get Pickup path
					string outputpath = doc != null ? doc.DocumentElement.GetAttribute("pickupPath") : "";
					if (outputpath.Length == 0)
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					if (!Directory.Exists(outputpath))
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					
					// Save and move files
					string pendingxmlfilename = System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("PendingPath", ""), "_PPXML_" + "PPBCC_" + msg.XmlInformationFilename);
					// The added PPBCC_ makes these names differ from those of a plain delivery of
					// the same files.
					string pickupemlfilename = System.IO.Path.Combine(outputpath, "_PPXML_" + "PPBCC_" + msg.EmailContentFilename);
					if (doc != null)
					{
						doc.Save(pendingxmlfilename);
					}
					// FileMode.Create replaces any existing file of that name, unlike the
					// File.Copy used by a plain delivery.
					FileStream outstm = new FileStream(pickupemlfilename, FileMode.Create, FileAccess.Write, FileShare.None);
					StreamWriter outstmw = new StreamWriter(outstm);
					outstmw.Write(extractdoc);
					outstmw.Close();
					outstm.Close();
					if (File.Exists(msg.XmlInformationPathFilename))
					{
						File.Delete(msg.XmlInformationPathFilename);
					}
					File.Delete(msg.EmailContentPathFilename);
					msg.DeliveredOrDeleted = true;
					doc = null;

					// Log
					MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Deliver (other)", "Success", msg.MessageSender.EmailAddress, EmailAddress, msg.Subject, msg.SizeKB);
					MonitoringLogUtils.LogToFile(this, "Delivered message to '%1' (%2)", EmailAddress, msg.EmailContentFilename);
				}
				return true;
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Deliver", "Failure (" + exc.Message + ")", msg.MessageSender.EmailAddress, EmailAddress, msg.Subject, msg.SizeKB);
				MonitoringLogUtils.LogToFile(this, exc);
			}		
			return false;
		}
	

		/// <summary>
		/// Deletes the whole message without blacklisting anything.
		/// </summary>
		public bool Delete(PPE_MonitoringCacheMessage msg, string ClientIPAddress, string UserName, bool IsFolderAction)
		{
			return Delete(msg, ClientIPAddress, UserName, false, false, IsFolderAction);
		}
		/// <summary>
		/// Marks the whole message for deletion and hands it on the same way as a delivery:
		/// deleteMessage is true in the XML, both files go to the pending and pickup folders with
		/// an _PPXML_PPDEL_ prefix, and the originals are removed. Optional blacklisting of the
		/// sender's address and IP takes the place of whitelisting, and no RULES element is
		/// written.
		/// </summary>
		public bool Delete(PPE_MonitoringCacheMessage msg, string ClientIPAddress, string UserName, bool AddSenderEmailToBlacklist, bool AddSenderIPToBlacklist, bool IsFolderAction)
		{
			try
			{
				lock(msg)
				{
					// Update action data in message's XML file					
					XmlDocument doc = null;
					try
					{
						doc = LoadXmlDocument(msg.XmlInformationPathFilename);
					}
					catch (System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to load Xml file", exc);
						throw exc;
					}
					try
					{
						doc.DocumentElement.SetAttribute("webManager", "true");
						doc.DocumentElement.SetAttribute("webManagerIP", ClientIPAddress);
						doc.DocumentElement.SetAttribute("userName", UserName);
						doc.DocumentElement.SetAttribute("fromFolder", "true");
						doc.DocumentElement.SetAttribute("fromFolderId", msg.ParentList.ParentFolder.ID.ToString());
						doc.DocumentElement.SetAttribute("fromFolderName", msg.ParentList.ParentFolder.Name);
						doc.DocumentElement.SetAttribute("moveToFolder", "false");
						doc.DocumentElement.SetAttribute("deleteMessage", "true");
						doc.DocumentElement.SetAttribute("folderAction", IsFolderAction ? "true" : "false");
					}
					catch(System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to store action attributes", exc);
					}

					// Blacklists
					if (AddSenderEmailToBlacklist)
					{
						try
						{
							bool entryalreadypresent = false;
							// Blacklisting passes 1000001 for the email address and 1000003 for
							// the IP, where the whitelist calls in Deliver pass 1000003 and
							// 100001.
							bool entryadded = MonitoringDataUtils.AddEmailToFilter(msg.MessageSender.EmailAddress, 1000001, out entryalreadypresent);
							MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Blacklist (email)", ((entryadded) ? ((entryalreadypresent) ? "Already present" : "Success") : "Failure"), msg.MessageSender.EmailAddress);
						} 
						catch (System.Exception exc)
						{
							MonitoringLogUtils.LogToFile(this, "Failed to add email to black list", exc);
						}
					}
					XmlNode sendernode = null;
					if (doc != null)
					{
						sendernode = doc.DocumentElement.SelectSingleNode("SENDER");
						if (sendernode != null)
						{
							// 5.1 addition, store an attribute showing that the blacklist
							XmlAttribute attrib = doc.CreateAttribute("addToEmailBlacklist");
							attrib.Value = (AddSenderEmailToBlacklist ? "true" : "false");
							sendernode.Attributes.Append(attrib);
						}
					}
					if (AddSenderIPToBlacklist)
					{
						try
						{
							string ip = XmlGetAttributeString(doc.DocumentElement.Attributes, "ip");
							bool entryalreadypresent = false;
							bool entryadded = false;
							if ((ip.Length > 0) && !IsInternalIP(ip))
							{
								entryadded = MonitoringDataUtils.AddIPToFilter(ip, 1000003, out entryalreadypresent);
							}
							MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Blacklist (IP)", ((entryadded) ? ((entryalreadypresent) ? "Already present" : "Success") : ((ip.Length == 0) ? "Failure (No IP found)" : "Failure (IP address is internal)")), ip);
						} 
						catch (System.Exception exc)
						{
							MonitoringLogUtils.LogToFile(this, "Failed to add IP to black list", exc);
						}
					}
					// 5.1 addition, store an attribute showing that the blacklist
					if (sendernode != null)
					{
						XmlAttribute attrib = doc.CreateAttribute("addToIpBlacklist");
						attrib.Value = (AddSenderIPToBlacklist ? "true" : "false");
						sendernode.Attributes.Append(attrib);
					}

					// Folder action
					if (doc != null)
					{
						XmlNodeList recipientnodelist =	doc.SelectNodes("MESSAGE/RECIPIENT");
						foreach (XmlElement recipientnode in recipientnodelist)
						{
							try
							{
								if (IsFolderAction)
								{
									XmlElement fldnode = (XmlElement) recipientnode.SelectSingleNode("FOLDER_NOTIFICATIONS");
									if (fldnode != null)
									{
										if ((FolderAction.SenderNotification) || (FolderAction.SenderManagerNotification) || (FolderAction.RecipientNotification) || (FolderAction.RecipientManagerNotification) || (FolderAction.AdministratorNotification) || (FolderAction.OtherNotification))
										{
											fldnode.SetAttribute("send", "true");
											fldnode.SetAttribute("from", FolderAction.NotificationFrom);
											fldnode.SetAttribute("sender", (FolderAction.SenderNotification ? "true" : "false"));
											if (FolderAction.SenderNotification)
											{
												fldnode.SetAttribute("senderId", FolderAction.SenderNotificationID.ToString());
											}
											fldnode.SetAttribute("senderManager", (FolderAction.SenderManagerNotification ? "true" : "false"));
											if (FolderAction.SenderManagerNotification)
											{
												fldnode.SetAttribute("senderManagerId", FolderAction.SenderManagerNotificationID.ToString());
											}
											fldnode.SetAttribute("recipient", (FolderAction.RecipientNotification ? "true" : "false"));
											if (FolderAction.RecipientNotification)
											{
												fldnode.SetAttribute("recipientId", FolderAction.RecipientNotificationID.ToString());
											}
											fldnode.SetAttribute("recipientManager", (FolderAction.RecipientManagerNotification ? "true" : "false"));
											if (FolderAction.RecipientManagerNotification)
											{
												fldnode.SetAttribute("recipientManagerId", FolderAction.RecipientManagerNotificationID.ToString());
											}
											fldnode.SetAttribute("administrator", (FolderAction.AdministratorNotification ? "true" : "false"));
											if (FolderAction.AdministratorNotification)
											{
												fldnode.SetAttribute("administratorId", FolderAction.AdministratorNotificationID.ToString());
											}
											fldnode.SetAttribute("other", (FolderAction.OtherNotification ? "true" : "false"));
											if (FolderAction.OtherNotification)
											{
												fldnode.SetAttribute("otherId", FolderAction.OtherNotificationID.ToString());
												fldnode.SetAttribute("otherAddress", FolderAction.OtherNotificationAddress);
											}
											fldnode.SetAttribute("folderActionDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
										}
										else
										{
											fldnode.SetAttribute("send", "false");
										}
									}
								}
							}
							catch (System.Exception exc)
							{
								MonitoringLogUtils.LogToFile(this, "Failed to store folder notification information", exc);
							}
						}
					}

					// Get Pickup path
					string outputpath = doc != null ? doc.DocumentElement.GetAttribute("pickupPath") : "";
					if (outputpath.Length == 0)
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					if (!Directory.Exists(outputpath))
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					
					// Save and move files
					string pendingxmlfilename = System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("PendingPath", ""), "_PPXML_" + "PPDEL_" + msg.XmlInformationFilename);
					string pickupemlfilename = System.IO.Path.Combine(outputpath, "_PPXML_" + "PPDEL_" + msg.EmailContentFilename);
					if (doc != null)
					{
						doc.Save(pendingxmlfilename);
					}
					// The email is copied to the pickup folder even for a delete. Only the
					// deleteMessage flag and the PPDEL_ prefix tell it apart from a delivery.
					File.Copy(msg.EmailContentPathFilename, pickupemlfilename);
					if (File.Exists(msg.XmlInformationPathFilename))
					{
						File.Delete(msg.XmlInformationPathFilename);
					}
					File.Delete(msg.EmailContentPathFilename);
					msg.DeliveredOrDeleted = true;
					doc = null;

					// Log
					MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Delete", "Success", msg.MessageSender.EmailAddress, msg.MessageRecipients.EmailAddresses, msg.Subject, msg.SizeKB);
					MonitoringLogUtils.LogToFile(this, "Deleted message (%1)", msg.EmailContentFilename);
				}
				return true;
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Delete", "Failure (" + exc.Message + ")", msg.MessageSender.EmailAddress, msg.MessageRecipients.EmailAddresses, msg.Subject, msg.SizeKB);
				MonitoringLogUtils.LogToFile(this, exc);
			}		
			return false;
		}
		/// <summary>
		/// Deletes for one recipient, splitting them off from a multi-recipient message as the
		/// recipient-specific Deliver does. The remaining recipients' files stay in the folder.
		/// </summary>
		public bool Delete(PPE_MonitoringCacheMessage msg, string ClientIPAddress, string UserName, bool AddSenderEmailToBlacklist, bool AddSenderIPToBlacklist, bool IsFolderAction, string RecipientEmail)
		{
			try
			{
				lock(msg)
				{
					// Update action data in message's XML file					
					XmlDocument doc = null;
					string extractdoc = "";
					bool repack = false;
					try
					{
						// The split works as in the recipient-specific Deliver: the chosen
						// recipient's XML and email go out marked for deletion, and the others
						// stay cached.
						if (msg.MessageRecipients.Count > 1)
						{
							doc = LoadAndSplitXmlDocument(msg, RecipientEmail);
							extractdoc = LoadAndSplitEmailDocument(msg, RecipientEmail);
							repack = true;
						}
						else
						{
							doc = LoadXmlDocument(msg.XmlInformationPathFilename);
						}
					}
					catch (System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to load Xml file", exc);
						throw exc;
					}

					try
					{
						doc.DocumentElement.SetAttribute("webManager", "true");
						doc.DocumentElement.SetAttribute("webManagerIP", ClientIPAddress);
						doc.DocumentElement.SetAttribute("userName", UserName);
						doc.DocumentElement.SetAttribute("fromFolder", "true");
						doc.DocumentElement.SetAttribute("fromFolderId", msg.ParentList.ParentFolder.ID.ToString());
						doc.DocumentElement.SetAttribute("fromFolderName", msg.ParentList.ParentFolder.Name);
						doc.DocumentElement.SetAttribute("moveToFolder", "false");
						doc.DocumentElement.SetAttribute("deleteMessage", "true");
						doc.DocumentElement.SetAttribute("folderAction", IsFolderAction ? "true" : "false");
					}
					catch(System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to store action attributes", exc);
					}

					// Blacklists
					if (AddSenderEmailToBlacklist)
					{
						try
						{
							bool entryalreadypresent = false;
							bool entryadded = MonitoringDataUtils.AddEmailToFilter(msg.MessageSender.EmailAddress, 1000001, out entryalreadypresent);
							MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Blacklist (email)", ((entryadded) ? ((entryalreadypresent) ? "Already present" : "Success") : "Failure"), msg.MessageSender.EmailAddress);
						} 
						catch (System.Exception exc)
						{
							MonitoringLogUtils.LogToFile(this, "Failed to add email to black list", exc);
						}
					}
					XmlNode sendernode = null;
					if (doc != null)
					{
						sendernode = doc.DocumentElement.SelectSingleNode("SENDER");
						if (sendernode != null)
						{
							// 5.1 addition, store an attribute showing that the blacklist
							XmlAttribute attrib = doc.CreateAttribute("addToEmailBlacklist");
							attrib.Value = (AddSenderEmailToBlacklist ? "true" : "false");
							sendernode.Attributes.Append(attrib);
						}
					}
					if (AddSenderIPToBlacklist)
					{
						try
						{
							string ip = XmlGetAttributeString(doc.DocumentElement.Attributes, "ip");
							bool entryalreadypresent = false;
							bool entryadded = false;
							if ((ip.Length > 0) && !IsInternalIP(ip))
							{
								entryadded = MonitoringDataUtils.AddIPToFilter(ip, 1000003, out entryalreadypresent);
							}
							MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Blacklist (IP)", ((entryadded) ? ((entryalreadypresent) ? "Already present" : "Success") : ((ip.Length == 0) ? "Failure (No IP found)" : "Failure (IP address is internal)")), ip);
						} 
						catch (System.Exception exc)
						{
							MonitoringLogUtils.LogToFile(this, "Failed to add IP to black list", exc);
						}
					}
					// 5.1 addition, store an attribute showing that the blacklist
					if (sendernode != null)
					{
						XmlAttribute attrib = doc.CreateAttribute("addToIpBlacklist");
						attrib.Value = (AddSenderIPToBlacklist ? "true" : "false");
						sendernode.Attributes.Append(attrib);
					}

					// Folder action
					if (doc != null)
					{
						XmlNodeList recipientnodelist =	doc.SelectNodes("MESSAGE/RECIPIENT");
						foreach (XmlElement recipientnode in recipientnodelist)
						{
							try
							{
								if (IsFolderAction)
								{
									XmlElement fldnode = (XmlElement) recipientnode.SelectSingleNode("FOLDER_NOTIFICATIONS");
									if (fldnode != null)
									{
										if ((FolderAction.SenderNotification) || (FolderAction.SenderManagerNotification) || (FolderAction.RecipientNotification) || (FolderAction.RecipientManagerNotification) || (FolderAction.AdministratorNotification) || (FolderAction.OtherNotification))
										{
											fldnode.SetAttribute("send", "true");
											fldnode.SetAttribute("from", FolderAction.NotificationFrom);
											fldnode.SetAttribute("sender", (FolderAction.SenderNotification ? "true" : "false"));
											if (FolderAction.SenderNotification)
											{
												fldnode.SetAttribute("senderId", FolderAction.SenderNotificationID.ToString());
											}
											fldnode.SetAttribute("senderManager", (FolderAction.SenderManagerNotification ? "true" : "false"));
											if (FolderAction.SenderManagerNotification)
											{
												fldnode.SetAttribute("senderManagerId", FolderAction.SenderManagerNotificationID.ToString());
											}
											fldnode.SetAttribute("recipient", (FolderAction.RecipientNotification ? "true" : "false"));
											if (FolderAction.RecipientNotification)
											{
												fldnode.SetAttribute("recipientId", FolderAction.RecipientNotificationID.ToString());
											}
											fldnode.SetAttribute("recipientManager", (FolderAction.RecipientManagerNotification ? "true" : "false"));
											if (FolderAction.RecipientManagerNotification)
											{
												fldnode.SetAttribute("recipientManagerId", FolderAction.RecipientManagerNotificationID.ToString());
											}
											fldnode.SetAttribute("administrator", (FolderAction.AdministratorNotification ? "true" : "false"));
											if (FolderAction.AdministratorNotification)
											{
												fldnode.SetAttribute("administratorId", FolderAction.AdministratorNotificationID.ToString());
											}
											fldnode.SetAttribute("other", (FolderAction.OtherNotification ? "true" : "false"));
											if (FolderAction.OtherNotification)
											{
												fldnode.SetAttribute("otherId", FolderAction.OtherNotificationID.ToString());
												fldnode.SetAttribute("otherAddress", FolderAction.OtherNotificationAddress);
											}
											fldnode.SetAttribute("folderActionDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
										}
										else
										{
											fldnode.SetAttribute("send", "false");
										}
									}
								}
							}
							catch (System.Exception exc)
							{
								MonitoringLogUtils.LogToFile(this, "Failed to store folder notification information", exc);
							}
						}
					}

					// Get Pickup path
					string outputpath = doc != null ? doc.DocumentElement.GetAttribute("pickupPath") : "";
					if (outputpath.Length == 0)
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					if (!Directory.Exists(outputpath))
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					
					// Save and move files
					string pendingxmlfilename = System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("PendingPath", ""), "_PPXML_" + "PPDEL_" + msg.XmlInformationFilename);
					string pickupemlfilename = System.IO.Path.Combine(outputpath, "_PPXML_" + "PPDEL_" + msg.EmailContentFilename);
					if (doc != null)
					{
						doc.Save(pendingxmlfilename);
					}
					if (extractdoc.Length > 0)
					{
						FileStream outstm = new FileStream(pickupemlfilename, FileMode.Create, FileAccess.Write, FileShare.None);
						StreamWriter outstmw = new StreamWriter(outstm);
						outstmw.Write(extractdoc);
						outstmw.Close();
						outstm.Close();
					}
					else
					{
						File.Copy(msg.EmailContentPathFilename, pickupemlfilename);
					}
					if ((!repack) || (msg.MessageRecipients.Count == 0))
					{
						if (File.Exists(msg.XmlInformationPathFilename))
						{
							File.Delete(msg.XmlInformationPathFilename);
						}
						File.Delete(msg.EmailContentPathFilename);
						msg.DeliveredOrDeleted = true;
					}
					doc = null;

					// Log
					MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Delete", "Success", msg.MessageSender.EmailAddress, RecipientEmail, msg.Subject, msg.SizeKB);
					MonitoringLogUtils.LogToFile(this, "Deleted message (%1)", msg.EmailContentFilename);
				}
				return true;
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Delete", "Failure (" + exc.Message + ")", msg.MessageSender.EmailAddress, RecipientEmail, msg.Subject, msg.SizeKB);
				MonitoringLogUtils.LogToFile(this, exc);
			}		
			return false;
		}

		/// <summary>
		/// Hands the message on with moveToFolder set and with the target folder's id and name,
		/// which is looked up from the top of the folder tree. The output names carry _PPXML__PPMOV
		/// plus the folder id, so folder 7 and a.eml give _PPXML__PPMOV7_a.eml. No whitelisting is
		/// done and no RULES element is written.
		/// </summary>
		public bool Move(PPE_MonitoringCacheMessage msg, string ClientIPAddress, string UserName, int NewFolderID, bool IsFolderAction)
		{
			try
			{
				lock(msg)
				{
					// Update action data in message's XML file					
					XmlDocument doc = null;
					string newfldname = "";
					try
					{
						doc = LoadXmlDocument(msg.XmlInformationPathFilename);
					}
					catch (System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to load Xml file", exc);
						throw exc;
					}
					try
					{
						doc.DocumentElement.SetAttribute("webManager", "true");
						doc.DocumentElement.SetAttribute("webManagerIP", ClientIPAddress);
						doc.DocumentElement.SetAttribute("userName", UserName);
						doc.DocumentElement.SetAttribute("fromFolder", "true");
						doc.DocumentElement.SetAttribute("fromFolderId", msg.ParentList.ParentFolder.ID.ToString());
						doc.DocumentElement.SetAttribute("fromFolderName", msg.ParentList.ParentFolder.Name);
						doc.DocumentElement.SetAttribute("moveToFolder", "true");
						doc.DocumentElement.SetAttribute("moveToFolderId", NewFolderID.ToString());
						// An unknown folder id gives an empty name, which is still stored and
						// audited.
						newfldname = FindFolderName(msg.ParentList.ParentFolder, NewFolderID);
						doc.DocumentElement.SetAttribute("moveToFolderName", newfldname);
						doc.DocumentElement.SetAttribute("deleteMessage", "false");
						doc.DocumentElement.SetAttribute("folderAction", IsFolderAction ? "true" : "false");
					}
					catch(System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to store action attributes", exc);
					}

					// Folder action
					if (doc != null)
					{
						XmlNodeList recipientnodelist =	doc.SelectNodes("MESSAGE/RECIPIENT");
						foreach (XmlElement recipientnode in recipientnodelist)
						{
							try
							{
								if (IsFolderAction)
								{
									XmlElement fldnode = (XmlElement) recipientnode.SelectSingleNode("FOLDER_NOTIFICATIONS");
									if (fldnode != null)
									{
										if ((FolderAction.SenderNotification) || (FolderAction.SenderManagerNotification) || (FolderAction.RecipientNotification) || (FolderAction.RecipientManagerNotification) || (FolderAction.AdministratorNotification) || (FolderAction.OtherNotification))
										{
											fldnode.SetAttribute("send", "true");
											fldnode.SetAttribute("from", FolderAction.NotificationFrom);
											fldnode.SetAttribute("sender", (FolderAction.SenderNotification ? "true" : "false"));
											if (FolderAction.SenderNotification)
											{
												fldnode.SetAttribute("senderId", FolderAction.SenderNotificationID.ToString());
											}
											fldnode.SetAttribute("senderManager", (FolderAction.SenderManagerNotification ? "true" : "false"));
											if (FolderAction.SenderManagerNotification)
											{
												fldnode.SetAttribute("senderManagerId", FolderAction.SenderManagerNotificationID.ToString());
											}
											fldnode.SetAttribute("recipient", (FolderAction.RecipientNotification ? "true" : "false"));
											if (FolderAction.RecipientNotification)
											{
												fldnode.SetAttribute("recipientId", FolderAction.RecipientNotificationID.ToString());
											}
											fldnode.SetAttribute("recipientManager", (FolderAction.RecipientManagerNotification ? "true" : "false"));
											if (FolderAction.RecipientManagerNotification)
											{
												fldnode.SetAttribute("recipientManagerId", FolderAction.RecipientManagerNotificationID.ToString());
											}
											fldnode.SetAttribute("administrator", (FolderAction.AdministratorNotification ? "true" : "false"));
											if (FolderAction.AdministratorNotification)
											{
												fldnode.SetAttribute("administratorId", FolderAction.AdministratorNotificationID.ToString());
											}
											fldnode.SetAttribute("other", (FolderAction.OtherNotification ? "true" : "false"));
											if (FolderAction.OtherNotification)
											{
												fldnode.SetAttribute("otherId", FolderAction.OtherNotificationID.ToString());
												fldnode.SetAttribute("otherAddress", FolderAction.OtherNotificationAddress);
											}
											fldnode.SetAttribute("folderActionDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
										}
										else
										{
											fldnode.SetAttribute("send", "false");
										}
									}
								}
							}
							catch (System.Exception exc)
							{
								MonitoringLogUtils.LogToFile(this, "Failed to store folder notification information", exc);
							}
						}
					}

					// Get Pickup path
					string outputpath = doc != null ? doc.DocumentElement.GetAttribute("pickupPath") : "";
					if (outputpath.Length == 0)
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					if (!Directory.Exists(outputpath))
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					
					// Save and move files
					string pendingxmlfilename = System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("PendingPath", ""), "_PPXML_" + "_PPMOV" + NewFolderID.ToString() + "_" + msg.XmlInformationFilename);
					string pickupemlfilename = System.IO.Path.Combine(outputpath, "_PPXML_" + "_PPMOV" + NewFolderID.ToString() + "_" + msg.EmailContentFilename);
					if (doc != null)
					{
						doc.Save(pendingxmlfilename);
					}
					File.Copy(msg.EmailContentPathFilename, pickupemlfilename);
					if (File.Exists(msg.XmlInformationPathFilename))
					{
						File.Delete(msg.XmlInformationPathFilename);
					}
					File.Delete(msg.EmailContentPathFilename);
					msg.DeliveredOrDeleted = true;
					doc = null;

					// Log
					MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Move", "Success (New folder:" + newfldname + ")", msg.MessageSender.EmailAddress, msg.MessageRecipients.EmailAddresses, msg.Subject, msg.SizeKB);
					MonitoringLogUtils.LogToFile(this, "Moved message (%1) to folder '%2'", msg.EmailContentFilename, newfldname);
				}
				return true;
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Move", "Failure (" + exc.Message + ")", msg.MessageSender.EmailAddress, msg.MessageRecipients.EmailAddresses, msg.Subject, msg.SizeKB);
				MonitoringLogUtils.LogToFile(this, exc);
			}		
			return false;
		}
		/// <summary>
		/// Moves one recipient's copy, splitting it off as the recipient-specific Deliver does.
		/// Unlike the whole-message move, it writes no folder notifications.
		/// </summary>
		public bool Move(PPE_MonitoringCacheMessage msg, string ClientIPAddress, string UserName, int NewFolderID, bool IsFolderAction, string RecipientEmail)
		{
			try
			{
				lock(msg)
				{
					// Update action data in message's XML file					
					XmlDocument doc = null;
					string extractdoc = "";
					bool repack = false;
					string newfldname = "";
					try
					{
						// The split is the same as in the recipient-specific Deliver, so the
						// remaining recipients keep the message in this folder.
						if (msg.MessageRecipients.Count > 1)
						{
							doc = LoadAndSplitXmlDocument(msg, RecipientEmail);
							extractdoc = LoadAndSplitEmailDocument(msg, RecipientEmail);
							repack = true;
						}
						else
						{
							doc = LoadXmlDocument(msg.XmlInformationPathFilename);
						}
					}
					catch (System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to load Xml file", exc);
						throw exc;
					}

					try
					{
						doc.DocumentElement.SetAttribute("webManager", "true");
						doc.DocumentElement.SetAttribute("webManagerIP", ClientIPAddress);
						doc.DocumentElement.SetAttribute("userName", UserName);
						doc.DocumentElement.SetAttribute("fromFolder", "true");
						doc.DocumentElement.SetAttribute("fromFolderId", msg.ParentList.ParentFolder.ID.ToString());
						doc.DocumentElement.SetAttribute("fromFolderName", msg.ParentList.ParentFolder.Name);
						doc.DocumentElement.SetAttribute("moveToFolder", "true");
						doc.DocumentElement.SetAttribute("moveToFolderId", NewFolderID.ToString());
						newfldname = FindFolderName(msg.ParentList.ParentFolder, NewFolderID);
						doc.DocumentElement.SetAttribute("moveToFolderName", newfldname);
						doc.DocumentElement.SetAttribute("deleteMessage", "false");
						doc.DocumentElement.SetAttribute("folderAction", IsFolderAction ? "true" : "false");
					}
					catch(System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(this, "Failed to store action attributes", exc);
					}

					// Get Pickup path
					string outputpath = doc != null ? doc.DocumentElement.GetAttribute("pickupPath") : "";
					if (outputpath.Length == 0)
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					if (!Directory.Exists(outputpath))
					{
						outputpath = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
					}
					
					// Save and move files
					string pendingxmlfilename = System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("PendingPath", ""), "_PPXML_" + "_PPMOV" + NewFolderID.ToString() + "_" + msg.XmlInformationFilename);
					string pickupemlfilename = System.IO.Path.Combine(outputpath, "_PPXML_" + "_PPMOV" + NewFolderID.ToString() + "_" + msg.EmailContentFilename);
					if (doc != null)
					{
						doc.Save(pendingxmlfilename);
					}
					if (extractdoc.Length > 0)
					{
						FileStream outstm = new FileStream(pickupemlfilename, FileMode.Create, FileAccess.Write, FileShare.None);
						StreamWriter outstmw = new StreamWriter(outstm);
						outstmw.Write(extractdoc);
						outstmw.Close();
						outstm.Close();
					}
					else
					{
						File.Copy(msg.EmailContentPathFilename, pickupemlfilename);
					}
					if ((!repack) || (msg.MessageRecipients.Count == 0))
					{
						if (File.Exists(msg.XmlInformationPathFilename))
						{
							File.Delete(msg.XmlInformationPathFilename);
						}
						File.Delete(msg.EmailContentPathFilename);
						msg.DeliveredOrDeleted = true;
					}
					doc = null;

					// Log
					MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Move", "Success (New folder:" + newfldname + ")", msg.MessageSender.EmailAddress, RecipientEmail, msg.Subject, msg.SizeKB);
					MonitoringLogUtils.LogToFile(this, "Moved message (%1) to folder '%2'", msg.EmailContentFilename, newfldname);
				}
				return true;
			}
			catch (System.Exception exc)
			{
				// The failure audit lists all current recipients, while the success audit above
				// names only RecipientEmail.
				MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Move", "Failure (" + exc.Message + ")", msg.MessageSender.EmailAddress, msg.MessageRecipients.EmailAddresses, msg.Subject, msg.SizeKB);
				MonitoringLogUtils.LogToFile(this, exc);
			}		
			return false;
		}

		// Access
		public PPE_MonitoringCacheFolderRights Rights(string EmailAddress)
		{
			// Rights are looked up by this folder's ID and the lowercased address, so EmailAddress
			// must not be null.
			return new PPE_MonitoringCacheFolderRights(ID, EmailAddress.ToLower());
		}

		/// <summary>
		/// Returns the parsed XML file, or null if the file does not exist. With XmlResolver set to
		/// null, external resources are not resolved. On any read or parse failure the reader is
		/// closed and the load is retried once through LoadXmlDocumentSafe, whose exceptions reach
		/// the caller.
		/// </summary>
		public XmlDocument LoadXmlDocument(string xmlFilename)
		{
			XmlDocument doc = null;
			StreamReader stmr = null;
			try
			{
				if (File.Exists(xmlFilename))
				{
					doc = new XmlDocument();
					doc.XmlResolver = null;
					stmr = File.OpenText(xmlFilename);
					doc.LoadXml(stmr.ReadToEnd());
					stmr.Close();
				}
			}
			catch
			{
				// Trap 1/3/2005: maybe we got a system IO error because the XML wasn't ready to read? 
				// try again after we've closed the reader:
				doc = null;
				if (stmr != null)
				{
					stmr.Close();
				}
				doc = LoadXmlDocumentSafe(xmlFilename);
			}
			return doc;
		}
		/// <summary>
		/// Retry path: the same load, with characters outside 32 to 255 stripped before parsing so
		/// that stray control characters do not stop it. Returns null for a missing file; other
		/// failures are logged and rethrown.
		/// </summary>
		public XmlDocument LoadXmlDocumentSafe(string xmlFilename)
		{
			XmlDocument doc = null;
			try
			{
				if (File.Exists(xmlFilename))
				{
					doc = new XmlDocument();
					doc.XmlResolver = null;
					StreamReader stmr = File.OpenText(xmlFilename);
					string xmlcontent = stmr.ReadToEnd();
					// Stripping also removes tabs and line breaks, so they vanish from attribute
					// values and text in the parsed document.
					xmlcontent = XmlEnsureValid(xmlcontent);
					doc.LoadXml(xmlcontent);
					stmr.Close();
				}
			}
			catch (System.Exception exc)
			{
				doc = null;
				MonitoringLogUtils.LogToFile(exc);
				throw exc;
			}
			return doc;
		}
		/// <summary>
		/// Overwrites an existing file with XmlSource. If the file is missing, nothing is created
		/// or written. Write errors are logged and rethrown, and the streams are closed in finally
		/// either way.
		/// </summary>
		public void SaveXmlDocument(string xmlFilename, string XmlSource)
		{
			FileStream outfs = null;
			StreamWriter outfsr = null;
			try
			{
				if (File.Exists(xmlFilename))
				{
					outfs = new FileStream(xmlFilename, FileMode.Create, FileAccess.Write);
					outfsr = new StreamWriter(outfs);
					outfsr.Write(XmlSource);
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(exc);
				throw exc;
			}
			finally
			{
				if (outfsr != null)
				{
					outfsr.Close();
				}
				if (outfs != null)
				{
					outfs.Close();
				}
			}
		}
		/// <summary>
		/// Fills the message's fields from its two files. The email's header lines give the
		/// envelope sender and recipients, the message id, and From, To and Cc. The XML information
		/// file then overrides those header values wherever its base64 attributes decode, and adds
		/// the rules, attachments, dates, size and flags. A sender is supplied if neither file gave
		/// one. Any failure is logged and rethrown, leaving the fields read so far in place.
		/// </summary>
		public void ReadMessageInformation(PPE_MonitoringCacheMessage msg)
		{
			try
			{
				// readinfo is set before reading starts, so it stays true even if reading fails
				// part-way.
				msg.readinfo = true;
				if (File.Exists(msg.EmailContentPathFilename))
				{
					StreamReader stmr = File.OpenText(msg.EmailContentPathFilename);
					// Headers are read up to the first empty line, which ends the header block.
					// Continuation lines that start with whitespace match none of the prefixes and
					// are skipped.
					string Input = stmr.ReadLine();
					if (Input != null)
					{
						do
						{
							if (Input.Length == 0)
							{
								break;
							}
							else if ((Input.ToLower().StartsWith("x-sender") || Input.ToLower().StartsWith("x-receiver")))
							{
								// The text after the first colon is split on commas, so a value
								// with three comma-separated entries yields three entries; the
								// entries are not trimmed.
								string recipientsstr = Input.Substring(Input.IndexOf(":") + 1);
								string[] recipients = recipientsstr.Split(",".ToCharArray());
								foreach (string recipient in recipients)
								{
									// Entries containing @ become users: for x-sender the last one
									// becomes the sender, and for x-receiver each one is appended.
									// "<>" is recognised only as a postmaster sender, and any
									// other entry is ignored.
									if (recipient.IndexOf("@") != -1)
									{
										PPE_MonitoringCacheUser thisrecipient = new PPE_MonitoringCacheUser(recipient, PPE_MonitoringCacheUserTypeEnum.Unspecified);
										if (Input.ToLower().StartsWith("x-sender"))
										{
											msg.MessageSender = thisrecipient;
										}
										else
										{
											msg.MessageRecipients.Add(thisrecipient);
										}
									}
									else if (recipient.Equals("<>"))
									{
										PPE_MonitoringCacheUser postmaster = new PPE_MonitoringCacheUser(recipient, PPE_MonitoringCacheUserTypeEnum.Postmaster);
										if (Input.ToLower().StartsWith("x-sender"))
										{
											msg.MessageSender = postmaster;
										}
									}
								}
							}
							else if (Input.ToLower().StartsWith("message-id"))
							{
								// Prefixes are matched in this order and without the colon, so any
								// header starting with from, to or cc lands in that field, and a
								// later matching line overwrites an earlier one.
								msg.MessageID = Input.Substring(Input.IndexOf(":") + 1).Trim();
							}
							else if (Input.ToLower().StartsWith("from"))
							{
								msg.From = Input.Substring(Input.IndexOf(":") + 1).Trim();
							}
							else if (Input.ToLower().StartsWith("to"))
							{
								msg.To = Input.Substring(Input.IndexOf(":") + 1).Trim();
							}
							else if (Input.ToLower().StartsWith("cc"))
							{
								msg.Cc = Input.Substring(Input.IndexOf(":") + 1).Trim();
							}
							Input = stmr.ReadLine();
						}
						while (Input != null);
					}
					stmr.Close();
				}
				if (File.Exists(msg.XmlInformationPathFilename))
				{
					// 5.1 and 5.2 modifications for base64 string encode
					XmlDocument doc = null;
					try
					{
						doc = LoadXmlDocument(msg.XmlInformationPathFilename);
						if (doc != null)
						{
							// 5.1 and 5.2 modifications for rule names
							ArrayList ruleslist = new ArrayList();
							// Rule names are gathered across all recipients, only from rules whose
							// ruleTriggered attribute is exactly 'true', leaving out duplicates
							// and empty names.
							XmlNodeList recipientnodelist =	doc.DocumentElement.SelectNodes("RECIPIENT");
							foreach (XmlNode recipientnode in recipientnodelist)
							{
								XmlNodeList rulenodes = recipientnode.SelectNodes("RULES/RULE[@ruleTriggered='true']");
								foreach (XmlNode rulenode in rulenodes)
								{
									string rulename = XmlGetAttributeString(rulenode.Attributes, "name");
									if ((rulename.Length > 0) && (! ruleslist.Contains(rulename)))
									{
										ruleslist.Add(rulename);
									}
								}
							}
							// Type.GetType("System.String") is the string type, so ToArray returns
							// a string[] that the cast accepts.
							msg.RulesTriggered = (String[]) (ruleslist.ToArray(Type.GetType("System.String")));

							// 5.1 and 5.2 modifications for attachment name
							ArrayList attachmentlist = new ArrayList();
							XmlNode attachmentnodelist = doc.DocumentElement.SelectSingleNode("ATTACHMENTS");
							if (attachmentnodelist != null)
							{
								// Attachment names come from ATTACHMENT elements under the root's
								// ATTACHMENTS element, with duplicates and empty names left out in
								// the same way.
								XmlNodeList attachmentnodes = attachmentnodelist.SelectNodes("ATTACHMENT");
								if (attachmentnodes != null)
								{
									foreach (XmlNode attachmentnode in attachmentnodes)
									{
										string attachmentname = XmlGetAttributeString(attachmentnode.Attributes, "name");
										if ((attachmentname.Length > 0) && (! attachmentlist.Contains(attachmentname)))
										{
											attachmentlist.Add(attachmentname);
										}
									}
								}
							}
							msg.AttachmentNames = (String[]) (attachmentlist.ToArray(Type.GetType("System.String")));

							// 5.1 modification
							msg.HasAttachments = XmlBool(doc.DocumentElement.Attributes.GetNamedItem("hasAttachments").Value);

							// 5.1 timestamps
							msg.DateSent = ConvertDateStringToDate(doc.DocumentElement.Attributes["dateSent"].Value);
							// The date attributes, like hasAttachments, sizeKB and isRead, are
							// required: a missing one throws, and the exception is logged and
							// rethrown.
							msg.DateProcessed = ConvertDateStringToDate(doc.DocumentElement.Attributes["date"].Value);
							
							// 5.1.60 Subject, From and To should replace entries from MIME source due to possible encoding issues
							// 5.1.49 New method for getting subject text
							msg.Subject = XmlGetAttributeBase64StringValue(doc.DocumentElement.Attributes, "subjectBase64", msg.Subject).Trim();
							// Each base64 attribute, decoded as UTF-16 text, replaces the header
							// value. If the attribute is absent or does not decode, the header
							// value read above stays.
							msg.From = XmlGetAttributeBase64StringValue(doc.DocumentElement.Attributes, "fromBase64", msg.From);
							msg.To = XmlGetAttributeBase64StringValue(doc.DocumentElement.Attributes, "toBase64", msg.To);
							msg.Cc = XmlGetAttributeBase64StringValue(doc.DocumentElement.Attributes, "ccBase64", msg.Cc);
							// If the base64 subject is missing and Subject is still empty, the
							// plain subject attribute is used, and at that point it is required.
							if (msg.Subject.Length == 0)
							{
								msg.Subject = doc.DocumentElement.Attributes["subject"].Value.Trim();
							}
						
							// 5.1 size and challenge response information
							msg.SizeKB = Convert.ToInt32(doc.DocumentElement.Attributes["sizeKB"].Value);
							// sentChallengeResponse is optional and reads as false when it is
							// missing, unlike isRead below.
							msg.ChallengeResponseSent = XmlGetAttributeBoolValue(doc.DocumentElement.Attributes, "sentChallengeResponse");
							msg.IsRead = XmlBool(doc.DocumentElement.Attributes["isRead"].Value);

							// clear
							doc = null;
						} // else we need to leave these values alone
					}
					catch(System.Exception exc)
					{
						MonitoringLogUtils.LogToFile("Failed to load XML :" + msg.XmlInformationPathFilename);
						throw exc;
					}
				}
				// If neither file supplied a sender, it is taken from the angle-bracket addresses
				// in the From header, or set to the postmaster "<>" when From is empty.
				if (msg.MessageSender == null)
				{
					// Failsafe
					if (msg.From.Length > 0)
					{
						msg.MessageSender = new PPE_MonitoringCacheUser(GetEmailAddress(msg.From), PPE_MonitoringCacheUserTypeEnum.Unspecified);
					}
					else
					{
						msg.MessageSender = new PPE_MonitoringCacheUser("<>", PPE_MonitoringCacheUserTypeEnum.Postmaster);
					}
				}
			}
			catch(System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(exc);
				throw exc;
			}
		}
		/// <summary>
		/// Splits one recipient out of the XML information file, using two separately loaded
		/// copies. From the first copy, every RECIPIENT element whose email differs from the found
		/// user's address, ignoring case, is removed; that copy is returned for the extracted
		/// recipient. From the second, the matching elements are removed, the user is dropped from
		/// MessageRecipients, and the copy is saved over the original file. Returns null, with
		/// nothing changed, when ExtractRecipient is not among the recipients. Errors are logged
		/// and rethrown.
		/// </summary>
		public XmlDocument LoadAndSplitXmlDocument(PPE_MonitoringCacheMessage msg, string ExtractRecipient)
		{
			XmlDocument doc = null;
			XmlDocument extractdoc = null;
			PPE_MonitoringCacheUser extractuser = null;

			try
			{
				try
				{
					// Loading the file twice gives two independent documents, so editing one
					// leaves the other intact.
					doc = LoadXmlDocument(msg.XmlInformationPathFilename);
				}
				catch(System.Exception exc)
				{
					MonitoringLogUtils.LogToFile("!!!ERROR!!! Failed to load XML doc");
					throw exc;
				}
				try
				{
					extractdoc = LoadXmlDocument(msg.XmlInformationPathFilename);
				}
				catch(System.Exception exc)
				{
					MonitoringLogUtils.LogToFile("!!!ERROR!!! Failed to load XML doc (2)");
					throw exc;
				}
				try
				{
					// A null result from Get ends the split with no change to either file.
					extractuser = msg.MessageRecipients.Get(ExtractRecipient);
				}
				catch(System.Exception exc)
				{
					MonitoringLogUtils.LogToFile("!!!ERROR!!! Failed to get recipient");
					throw exc;
				}

				// Retract common recipient
				if (extractuser == null)
				{
					return null;
				}

				// Build up extract XML file
				XmlNodeList recipientlist = extractdoc.DocumentElement.SelectNodes("RECIPIENT");
				// In the extract copy, RECIPIENT elements with no email attribute compare as empty
				// and are removed as well.
				for (int i = 0; i < recipientlist.Count; i++)
				{
					string email = XmlGetAttributeString(recipientlist[i].Attributes, "email");
					if (! XmlGetAttributeString(recipientlist[i].Attributes, "email").ToLower().Equals(extractuser.EmailAddress.ToLower()))
					{
						extractdoc.DocumentElement.RemoveChild(recipientlist[i]);
					}
				}

				// Remove extracted user from main file
				recipientlist = doc.DocumentElement.SelectNodes("RECIPIENT");
				for (int i = 0; i < recipientlist.Count; i++)
				{
					string email = XmlGetAttributeString(recipientlist[i].Attributes, "email");
					if (XmlGetAttributeString(recipientlist[i].Attributes, "email").ToLower().Equals(extractuser.EmailAddress.ToLower()))
					{
						doc.DocumentElement.RemoveChild(recipientlist[i]);
						msg.MessageRecipients.Remove(ExtractRecipient);
					}
				}

				// Save
				doc.Save(msg.XmlInformationPathFilename);
				return extractdoc;
			}
			catch(System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(exc);
				throw exc;
			}
		}
		/// <summary>
		/// Splits the email file for one recipient. Header lines up to the first x-receiver line
		/// are copied to both versions. At that line the kept version gets the remaining recipients
		/// and the extracted version gets only ExtractRecipient, and the rest of the file is
		/// appended unchanged to both. The kept version is written back over the original file and
		/// the extracted text is returned. A missing file gives an empty string; errors are logged
		/// and rethrown.
		/// </summary>
		public string LoadAndSplitEmailDocument(PPE_MonitoringCacheMessage msg, string ExtractRecipient)
		{
			try
			{
				if (File.Exists(msg.EmailContentPathFilename))
				{
					try
					{
						// Build new eml files
						StreamReader stmr = File.OpenText(msg.EmailContentPathFilename);
						StringBuilder sboriginal = new StringBuilder();
						StringBuilder sbextract = new StringBuilder();

						// Rebuild files from header to RCPT line (upper case or lower case)
						string Input = stmr.ReadLine();
						if (Input != null)
						{
							do
							{
								// The x-receiver line is found by prefix, ignoring case. If the
								// file has no such line, both versions are the full file with its
								// lines rejoined by CRLF.
								if (Input.ToLower().StartsWith("x-receiver"))
								{
									// Write original file with all recipients minus extracted one
									string recipients = "";
									// The remaining recipients come from MessageRecipients,
									// skipping an exact, case-sensitive match of ExtractRecipient;
									// when the XML split ran first, the user is already gone from
									// that collection. For recipients P, Q and R with Q extracted,
									// the lines become x-receiver:P,R and x-receiver:Q.
									foreach (PPE_MonitoringCacheUser user in msg.MessageRecipients)
									{
										if (!user.EmailAddress.Equals(ExtractRecipient))
										{
											if (recipients.Length > 0)
											{
												recipients += ",";
											}
											recipients += user.EmailAddress;
										}
									}
									sboriginal.Append("x-receiver:" + recipients + "\r\n");

									// Write extract file with only extracted recipient
									sbextract.Append("x-receiver:" + ExtractRecipient + "\r\n");

									// Write the rest of the file to both files (rest of original file)
									string adds = stmr.ReadToEnd();
									// ReadToEnd keeps the body's original line endings, while the
									// header lines read earlier are rejoined with CRLF.
									sboriginal.Append(adds);
									sbextract.Append(adds);
									break;
								}
								else
								{
									// Write header to both files
									sboriginal.Append(Input + "\r\n");
									sbextract.Append(Input + "\r\n");
								}
								Input = stmr.ReadLine();
							}
							while (Input != null);
						}

						stmr.Close();

						// Save original eml with all recipients minus extracted one
						FileStream stm = new FileStream(msg.EmailContentPathFilename, FileMode.Truncate, FileAccess.Write, FileShare.None);
						// FileMode.Truncate requires the file to exist and empties it before the
						// kept version is written.
						StreamWriter stmw = new StreamWriter(stm);
						stmw.Write(sboriginal.ToString());
						stmw.Close();
						stm.Close();

						// Return extract eml content
						return sbextract.ToString();
					}
					catch(System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(exc);
						throw exc;
					}
				} // if (File.Exists(msg.EmailContentPathFilename))
			}
			catch(System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(exc);
				throw exc;
			}
			return "";
		}

		/// <summary>
		/// Loads the XML and rewrites it in memory for a send to another address: the first
		/// RECIPIENT element takes NewEmailAddress and gains isFolderBcc="true", and every later
		/// RECIPIENT is removed. Nothing is saved here, and a document with no recipients is
		/// returned as loaded. Errors, including the one from a missing file that leaves doc null,
		/// are logged and rethrown.
		/// </summary>
		public XmlDocument LoadXmlDocumentBcc(PPE_MonitoringCacheMessage msg, string NewEmailAddress)
		{
			XmlDocument doc = null;
			try
			{
				// Alter doc recipients
				doc = LoadXmlDocument(msg.XmlInformationPathFilename);
				XmlNodeList recipients = doc.DocumentElement.SelectNodes("RECIPIENT");
				if (recipients.Count > 0)
				{
					// The first recipient must already have an email attribute, or this line
					// throws.
					recipients[0].Attributes["email"].Value = NewEmailAddress;
					XmlAttribute attrib = doc.CreateAttribute("isFolderBcc");
					attrib.Value = "true";
					recipients[0].Attributes.Append(attrib);
					if (recipients.Count > 1)
					{
						for (int i = 1; i < recipients.Count; i++)
						{
							doc.DocumentElement.RemoveChild(recipients[i]);
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(exc);
				throw exc;
			}
			return doc;
		}
		/// <summary>
		/// Returns the email text with its first x-receiver line replaced by
		/// x-receiver:NewXReceiver and everything else kept, so x-receiver:P,Q becomes
		/// x-receiver:N. The file itself is not changed. A missing file gives an empty string;
		/// errors are logged and rethrown.
		/// </summary>
		public string LoadEmailDocumentReplaceXReceiver(string emlFilename, string NewXReceiver)
		{
			try
			{
				if (File.Exists(emlFilename))
				{
					try
					{
						// Build new eml content
						StreamReader stmr = File.OpenText(emlFilename);
						StringBuilder content = new StringBuilder();

						// Rebuild files from header to RCPT line (upper case or lower case)
						string Input = stmr.ReadLine();
						if (Input != null)
						{
							do
							{
								if (Input.ToLower().StartsWith("x-receiver"))
								{
									// Write envelope and original data
									content.Append("x-receiver:" + NewXReceiver + "\r\n");
									content.Append(stmr.ReadToEnd());
									break;
								}
								else
								{
									// Add to content
									content.Append(Input + "\r\n");
								}
								Input = stmr.ReadLine();
							}
							while (Input != null);
						}

						// Finalise stream
						stmr.Close();
						return content.ToString();
					}
					catch(System.Exception exc)
					{
						MonitoringLogUtils.LogToFile(exc);
						throw exc;
					}
				} // if (File.Exists(emlFilename))
			}
			catch(System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(exc);
				throw exc;
			}
			return "";
		}
		// 2007102401705829063: MSGFOLDER RECOVER SYNC - directly control memory content rather than file copy
		public MemoryStream ReadEmailContentToStream(string emlFilename)
		{
			// Copies a whole file into a new MemoryStream in chunks of up to 50000 bytes, then
			// rewinds the stream for the caller. A missing file gives an empty stream. Errors are
			// logged and rethrown, and the file is closed in finally.
			MemoryStream memStm = new MemoryStream();
			FileStream infs = null;
			try
			{
				if (File.Exists(emlFilename))
				{
					infs = File.OpenRead(emlFilename);
					byte[] buffer = new byte[50000];
					do
					{
						// Each chunk is the smaller of the buffer size and the bytes left, so a
						// 120000-byte file is read as 50000, 50000 and 20000 bytes.
						long len = (infs.Length - infs.Position > buffer.Length) ? buffer.Length : (infs.Length - infs.Position);
						infs.Read(buffer, 0, (int) len);
						memStm.Write(buffer, 0, (int) len);
					}
					while (infs.Position < infs.Length);
					memStm.Position = 0;
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(exc);
				throw exc;
			}
			finally
			{
				if (infs != null)
				{
					infs.Close();
				}
			}
			return memStm;
		}
		/// <summary>
		/// Overwrites an existing file from the start, truncating it first, so no old tail remains.
		/// Nothing is written if the file does not exist.
		/// </summary>
		public void WrtieStreamToEmailContent(string emlFilename, MemoryStream memStm)
		{
			FileStream outfs = null;
			try
			{
				if (File.Exists(emlFilename))
				{
					// Rewinding first makes the whole stream be written wherever the caller left
					// its position, and the final rewind leaves it ready to be read again.
					memStm.Position = 0;
					outfs = new FileStream(emlFilename, FileMode.Truncate, FileAccess.Write);
					byte[] buffer = new byte[50000];
					do
					{
						long len = (memStm.Length - memStm.Position > buffer.Length) ? buffer.Length : (memStm.Length - memStm.Position);
						memStm.Read(buffer, 0, (int) len);
						outfs.Write(buffer, 0, (int) len);
					}
					while (memStm.Position < memStm.Length);
					memStm.Position = 0;
				}
			}
			catch(System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(exc);
				throw exc;
			}
			finally
			{
				if (outfs != null)
				{
					outfs.Close();
				}
			}
		}

		/// <summary>
		/// Decides from a file name whether a message is due for auto-delivery now. If the
		/// lowercased name has no "_ad", it returns false. The digit after the last "_ad" picks the
		/// mode: 0 means due once today's HHmm time, read from the next four digits, has passed;
		/// any other digit reads a from HHmm and a to HHmm from the next eight digits. Names that
		/// are too short or not numeric throw, and the error is logged and rethrown.
		/// </summary>
		public bool AutoDeliverCheck(string fileName)
		{
			try
			{
				fileName = fileName.ToLower();
				if (fileName.IndexOf("_ad") != -1)
				{
					int pos = fileName.LastIndexOf("_ad") + 3;
					// Only one character is read as the mode, so the values 0 through 9 are
					// possible, and every value but 0 means a time window.
					int option = Convert.ToInt32(fileName.Substring(pos, 1));

					if (option == 0)
					{
						// Daily at a specific time only
						DateTime atspecific = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(fileName.Substring(pos + 1, 2)), Convert.ToInt32(fileName.Substring(pos + 3, 2)), 0);
						// For ..._ad00930 this builds 09:30 today and returns true once the
						// current time is later than 09:30.
						return (atspecific.CompareTo(DateTime.Now) < 0);
					}
					else
					{
						// For ..._ad108001700 this gives a from time of 08:00 and a to time of
						// 17:00 today.
						DateTime fromtime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(fileName.Substring(pos + 1, 2)), Convert.ToInt32(fileName.Substring(pos + 3, 2)), 0);
						DateTime totime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(fileName.Substring(pos + 5, 2)), Convert.ToInt32(fileName.Substring(pos + 7, 2)), 0);

						// When the from time is later than the to time, the window is read as
						// crossing midnight.
						if (fromtime.CompareTo(totime) > 0)
						{
							// Crosses midnight
							if ((fromtime.CompareTo(DateTime.Now) >= 0) && (totime.CompareTo(DateTime.Now) <= 0))
							{
								// In the crossing case, such as 22:00 to 06:00, the result is
								// false when the current time is at or after 06:00 and at or
								// before 22:00, and true otherwise.
								return false;
							}
							else
							{
								return true;
							}
						}
						else
						{
							// Normal case
							if ((fromtime.CompareTo(DateTime.Now) < 0) && (totime.CompareTo(DateTime.Now) > 0))
							{
								// In the normal case, such as 08:00 to 17:00, the result is true
								// only strictly between the two times, so equal from and to times
								// never match.
								return true;
							}
						}
					}
				}
			}
			catch(System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(exc);
				throw exc;
			}
			return false;
		}

		// XML and email utils 
		public string XmlGetAttributeString(XmlAttributeCollection attributes, string valueName)
		{
			// Returns the named attribute's value. A missing attribute or collection gives an
			// empty string, because the resulting exception is swallowed.
			try
			{
				return attributes[valueName].Value;
			}
			catch {}
			return "";
		}
		public string XmlGetAttributeBase64StringValue(XmlAttributeCollection attributes, string valueName, string DefaultValue)
		{
			string val = DefaultValue;
			try
			{
				// The attribute is decoded from base64 and read as UTF-16 little-endian text,
				// Encoding.Unicode being reached here through ASCIIEncoding. A missing attribute
				// or invalid base64 leaves DefaultValue.
				val = ASCIIEncoding.Unicode.GetString(Convert.FromBase64String(attributes[valueName].Value));
			}
			catch {}
			return val;
		}
		public bool XmlGetAttributeBoolValue(XmlAttributeCollection attributes, string valueName)
		{
			try
			{
				return XmlBool(attributes[valueName].Value);
			}
			catch {}
			return false;
		}
		/// <summary>
		/// True only for "true" in any letter case. Any other text is false, and null throws.
		/// </summary>
		public bool XmlBool(string XmlValue)
		{
			if (XmlValue.ToLower().Equals("true"))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Keeps characters with codes 32 to 255 and drops all others, so "a\tb\r\n" becomes "ab";
		/// characters above 255 are dropped as well.
		/// </summary>
		public string XmlEnsureValid(string Input)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in Input)
			{
				if ((c >= 32) && (c <= 255))
					// invalid xml characters can mean system failures when trying to read them
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// Extracts the parts inside angle brackets and joins them with commas, so X &lt;p&gt;, Y
		/// &lt;q&gt; gives p,q. Text with no "&lt;" is returned unchanged, and text after an
		/// unclosed "&lt;" is kept up to the end.
		/// </summary>
		public string GetEmailAddress(string Address)
		{
			if (Address.IndexOf("<") == -1)
			{
				return Address;
			}
			StringBuilder sb = new StringBuilder();
			bool enable = false;
			for (int i = 0; i < Address.Length; i++)
			{
				char c = Address[i];
				if (c == '<')
				{
					if (sb.Length > 0)
					{
						sb.Append(",");
					}
					enable = true;
				}
				else if (c == '>')
				{
					enable = false;
				}
				else if (enable)
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// Returns the double-quoted parts joined by commas, so "X" &lt;p&gt;, "Y" &lt;q&gt; gives
		/// X,Y. Input with no double quote, or whose quotes enclose only empty text, comes back
		/// unchanged, and the text after an unmatched final quote is dropped.
		/// </summary>
		public string GetEmailName(string EmailAddress)
		{
			if (EmailAddress.IndexOf("\"") == -1)
			{
				return EmailAddress;
			}
			bool copy = false;
			StringBuilder sboriginal = new StringBuilder();
			StringBuilder sbtaken = new StringBuilder();
			for (int i = 0; i < EmailAddress.Length; i++)
			{
				if (EmailAddress.Substring(i,1).Equals("\""))
				{
					copy = !copy;
					if (copy)
					{
						// discard for next one
						sboriginal = new StringBuilder();
					}
					else
					{
						// add to taken
						if (sbtaken.Length > 0)
						{
							sbtaken.Append(",");
						}
						sbtaken.Append(sboriginal.ToString());
					}
				}
				else if (copy)
				{
					sboriginal.Append(EmailAddress.Substring(i, 1));
				}
			}
			if (sbtaken.Length == 0)
			{
				return EmailAddress;
			}
			return sbtaken.ToString();
		}
		public bool IsInternalIP(string IPAddress)
		{
			if (IPAddress.StartsWith("127."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("10."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.16."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.17."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.18."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.19."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.20."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.21."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.22."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.23."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.24."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.25."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.26."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.27."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.28."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.29."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.30."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("172.31."))
			{ 
				return true;
			}
			if (IPAddress.StartsWith("192.168."))
			{ 
				return true;
			}
			return false;
		}
		/// <summary>
		/// Parses yyyyMMdd (8 characters) or yyyyMMddHHmmss (14 characters). Any other length
		/// returns the current local time, and non-numeric or out-of-range parts throw.
		/// </summary>
		public DateTime ConvertDateStringToDate(string DateStr)
		{
			DateTime dt = DateTime.Now;
			if (DateStr.Length == 8)
			{
				dt = new DateTime(Convert.ToInt32(DateStr.Substring(0, 4)), Convert.ToInt32(DateStr.Substring(4, 2)), Convert.ToInt32(DateStr.Substring(6, 2)));
			}
			else if (DateStr.Length == 14)
			{
				dt = new DateTime(Convert.ToInt32(DateStr.Substring(0, 4)), Convert.ToInt32(DateStr.Substring(4, 2)), Convert.ToInt32(DateStr.Substring(6, 2)), Convert.ToInt32(DateStr.Substring(8, 2)), Convert.ToInt32(DateStr.Substring(10, 2)), Convert.ToInt32(DateStr.Substring(12, 2)));
			}
			return dt;
		}
		/// <summary>
		/// Removes only one trailing backslash, so a path ending in two keeps one.
		/// </summary>
		public string StripTrailingBackspace(string Path)
		{
			if (Path.EndsWith("\\"))
			{
				Path = Path.Substring(0, Path.Length - 1);
			}
			return Path;
		}
		/// <summary>
		/// True if any item contains Find as a substring, ignoring case when IgnoreCase is set. An
		/// empty Find matches the first item, and an empty list gives false.
		/// </summary>
		public bool StringPartExistsInStringList(string[] List, string Find, bool IgnoreCase)
		{
			foreach (string item in List)
			{
				if (((IgnoreCase) && (item.ToLower().IndexOf(Find.ToLower()) != -1)) || ((! IgnoreCase) && (item.IndexOf(Find) != -1)))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Turns text into digit strings meant to sort in reverse order. The input is lowercased
		/// and trimmed, and each character becomes the decimal value of 65535 minus its code: 'a'
		/// (97) becomes 65438 and 'b' becomes 65437, so "a" sorts after "b" as text.
		/// </summary>
		public string ReverseSortString(string input)
		{
			StringBuilder sb = new StringBuilder();
			int len = '\uFFFF'.ToString().Length;
			input = input.ToLower().Trim();
			for (int count = 0; count < input.Length; count++)
			{
				char c = input[count];
				string cstr = Convert.ToString(('\uFFFF') - c);
				if (cstr.Length < len)
				{
					int lencounter;
					for (lencounter = cstr.Length; lencounter < len; lencounter++)
					{
						sb.Append("0");
					}
				}
				sb.Append(cstr);
			}
			return sb.ToString();
		}
		/// <summary>
		/// True if the file can be opened for reading and closed again. Any IOException, including
		/// a missing file or a file another process holds open without sharing, gives false; other
		/// exceptions reach the caller.
		/// </summary>
		public bool fileIsFree(string fileName)
		{
			try
			{
				FileStream stmin = File.OpenRead(fileName);
				stmin.Close();
			}
			catch (IOException)
			{
				return false;
			}
			return true;
		}

		// Event handlers
		private void watcher_Created(object sender, FileSystemEventArgs e)
		{
			// Adds a newly created .eml file to the cache. Both the file and its .pp companion
			// must first become readable: the handler keeps rechecking without pausing for up to
			// 30 seconds, and if they do not become readable it logs a timeout and returns without
			// adding anything. It runs on a watcher thread, so the list lock keeps it apart from
			// rescans and the timed pass.
			try
			{
				MonitoringLogUtils.LogToFile(this, "watcher_Created triggered (%1)", e.FullPath);
				
				// 5.1.65: watcher file created manual test cannot add immediately because the _p*.eml file may not yet exist - wait for both to be created and available
				string ppfile = System.IO.Path.ChangeExtension(e.FullPath, ".pp");
				TimeSpan waittime = new TimeSpan(0, 0, 30);
				DateTime startwaitingtime = DateTime.Now;
				do
				{
					if (fileIsFree(ppfile))
					{
						if (fileIsFree(e.FullPath))
						{
							break;
						}
					}
				}
				while (startwaitingtime.Add(waittime) >= DateTime.Now);
				// The loop ends either by break or by running out of time, and only the second
				// case is past the deadline.
				if (startwaitingtime.Add(waittime) < DateTime.Now)
				{
					MonitoringLogUtils.LogToFile(this, "ERROR: watcher_Created: Timeout waiting for files to become accessible");
					return;
				}

				// The add runs under the list lock, so it waits for any running rescan, search or
				// timed pass to finish.
				lock(messagelist)
				{
					// Setting the flag makes the next refresh tick rescan, which reconciles the
					// list even if this add or a later event went wrong.
					watcher_triggered = true;
					messagelist.Add(e.FullPath, ppfile, true);
					MonitoringLogUtils.LogToFile(this, "Added message (%1)", e.FullPath);
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
			}
		}
		/// <summary>
		/// Removes by file name only (e.Name), without the directory, under the same list lock as
		/// a rescan, the timed pass and the searches.
		/// </summary>
		private void watcher_Deleted(object sender, FileSystemEventArgs e)
		{
			try
			{
				MonitoringLogUtils.LogToFile(this, "watcher_Deleted triggered (%1)", e.FullPath);

				lock(messagelist)
				{
					// The flag is set before the removal, so even a name the list does not know
					// makes the next tick rescan.
					watcher_triggered = true;
					messagelist.Remove(e.Name);
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
			}
		}
		/// <summary>
		/// Refresh timer tick. It rescans synchronously on the timer's callback, but only when a
		/// watcher event has arrived since the previous tick; otherwise it just logs.
		/// </summary>
		private void restimerrefresh_Tick(object sender, EventArgs e)
		{
			MonitoringLogUtils.LogToFile(this, "Refresh event triggered");
			if (watcher_triggered)
			{
				// The flag is cleared before the rescan, so an event that arrives during the
				// rescan causes another one on the next tick.
				watcher_triggered = false;
				RefreshFolderItems();
			}
			else
			{
				MonitoringLogUtils.LogToFile(this, "No activity in folder, skipping refresh");
			}
		}
		/// <summary>
		/// Timed pass over all cached messages. The timer is stopped for the whole pass and
		/// restarted in finally, so a slow pass never overlaps the next tick and the timer restarts
		/// even if the pass throws. The pass holds the list lock, so a rescan cannot add or drop
		/// entries under its index.
		/// </summary>
		private void restimerfldact_Tick(object sender, EventArgs ee)
		{
			try
			{
				// 5.2: New auto deliver function
				restimerfldact.Stop();
				lock(messagelist)
				for (int i = 0; i < messagelist.Count; i++)
				{
					// The list key at index i is tested for an auto-delivery window whether or not
					// a folder action is configured.
					if (AutoDeliverCheck(messagelist.GetKeyAt(i)))
					{
						PPE_MonitoringCacheMessage msg = messagelist.GetAt(i);
						// A due message is delivered as a folder action under the machine name and
						// a fixed user name, and continue skips the folder-action check for it. A
						// message that is already done falls through to that check, which skips it
						// too.
						if (! msg.DeliveredOrDeleted)
						{
							Deliver(msg, Environment.MachineName, "Policy Patrol", true);
							MonitoringLogUtils.LogToFile(this, "Auto-deliver message (%1)", msg.EmailContentFilename);
							continue;
						}
					}
					if (HasFolderAction)
					{
						PPE_MonitoringCacheMessage msg = messagelist.GetAt(i);
						// The folder action applies only to pending messages whose two files still
						// exist.
						if ((! msg.DeliveredOrDeleted) && (File.Exists(msg.XmlInformationPathFilename)) && (File.Exists(msg.EmailContentPathFilename)))
						{
							DateTime dt = msg.LastModified;
							// A message is due when LastModified plus ActionSpan lies in the past:
							// with a two-hour span, a message last modified at 10:00 is acted on
							// at the first tick after 12:00.
							dt = dt.Add(FolderAction.ActionSpan);
							if (dt.CompareTo(DateTime.Now) < 0)
							{
								MonitoringLogUtils.LogToFile(this, "Running folder action for message (%1)", msg.EmailContentFilename);
								switch (FolderAction.Action)
								{
									case PPE_MonitoringCacheFolderActionEnum.Deliver:
										try 
										{
											Deliver(msg, Environment.MachineName, "Policy Patrol", true);
										}
										catch (System.Exception exc)
										{
											// If Deliver throws, the files are moved directly: the
											// XML to the pending folder and the email to the
											// PickupPath folder, both with the _PPXML_ prefix. The
											// message is then marked done and audited as a
											// successful delivery.
											MonitoringLogUtils.LogToFile(this, "Failed to deliver message using function, moving files to pickup", exc);
											string pruguid = MonitoringMiscUtils.GetPPRegValueEx("PickupPath", "");
											string ppxmlfn = System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("PendingPath", ""), "_PPXML_" + msg.XmlInformationFilename);
											string ppemlfn = System.IO.Path.Combine(pruguid, "_PPXML_" + msg.EmailContentFilename);
											if (File.Exists(msg.XmlInformationPathFilename))
											{
												File.Move(msg.XmlInformationPathFilename, ppxmlfn);
											}
											if (File.Exists(msg.EmailContentPathFilename))
											{
												File.Move(msg.EmailContentPathFilename, ppemlfn);
											}
											msg.DeliveredOrDeleted = true;
											MonitoringLogUtils.LogToAudit(Environment.MachineName, "Policy Patrol", "Deliver", "Success", (msg.MessageSender != null) ? msg.MessageSender.EmailAddress : "[Unknown]", (msg.MessageRecipients != null) ? msg.MessageRecipients.EmailAddresses : "[Unknown]", (msg.Subject != null) ? msg.Subject : "", msg.SizeKB);
										}
										break;
									case PPE_MonitoringCacheFolderActionEnum.Delete:
										try
										{
											Delete(msg, Environment.MachineName, "Policy Patrol", true);
										}
										catch (System.Exception exc)
										{
											// Likewise, if Delete throws, both files are deleted
											// outright and the message is audited as a successful
											// delete.
											MonitoringLogUtils.LogToFile(this, "Failed to delete message using function, deleting files (Error:" + exc.Message + ")");
											if (File.Exists(msg.XmlInformationPathFilename))
											{
												File.Delete(msg.XmlInformationPathFilename);
											}
											if (File.Exists(msg.EmailContentPathFilename))
											{
												File.Delete(msg.EmailContentPathFilename);
											}
											msg.DeliveredOrDeleted = true;
											MonitoringLogUtils.LogToAudit(Environment.MachineName, "Policy Patrol", "Delete", "Success", (msg.MessageSender != null) ? msg.MessageSender.EmailAddress : "[Unknown]", (msg.MessageRecipients != null) ? msg.MessageRecipients.EmailAddresses : "[Unknown]", (msg.Subject != null) ? msg.Subject : "", msg.SizeKB);
										}
										break;
									case PPE_MonitoringCacheFolderActionEnum.Move:
										// A move has no fallback here; Move catches and audits its
										// own failures.
										Move(msg, Environment.MachineName, "Policy Patrol", FolderAction.MoveToFolderID, true);
										break;
								} 
							}
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MonitoringLogUtils.LogToFile(this, exc);
			}
			finally
			{
				restimerfldact.Start();
			}
		}

		// Folder lookup
		public string FindFolderName(PPE_MonitoringCacheFolder Folder, int FindFolderID)
		{
			// Finds a folder's name by id anywhere in the tree: it climbs from Folder's list to
			// the topmost list and searches down from there. Returns an empty string if no folder
			// has that id.
			PPE_MonitoringCacheFolders fldlist = Folder.ParentFolderList;
			// The climb stops at a list with no parent folder, or at one whose parent folder has
			// no list of its own.
			while ((fldlist.ParentFolder != null) && (fldlist.ParentFolder.ParentFolderList != null))
			{
				fldlist = fldlist.ParentFolder.ParentFolderList;
			}
			return FindFolderNameRecursive(fldlist, FindFolderID);
		}
		/// <summary>
		/// Searches depth-first in list order, checking each folder before its children. The first
		/// match wins, so with duplicate ids the earliest one found is returned.
		/// </summary>
		private string FindFolderNameRecursive(PPE_MonitoringCacheFolders Folders, int FindFolderID)
		{
			foreach (PPE_MonitoringCacheFolder folder in Folders)
			{
				if (folder.ID == FindFolderID)
				{
					return folder.Name;
				}
				// An empty result from a child list counts as not found there, and the search
				// moves on to the next sibling.
				if (folder.Children != null)
				{
					string childfoldername = FindFolderNameRecursive(folder.Children, FindFolderID);
					if (childfoldername.Length > 0)
					{
						return childfoldername;
					}
				}
			}
			return "";
		}
	}
}
