/*
 * Defines a remotable base for a monitoring cache whose methods mostly return fixed defaults,
 * apart from a few that call shared helpers. Queries for messages, history, events, folders and
 * rights answer with an empty collection, null, zero or a granted permission, and all of them are
 * virtual, so a derived class can replace any of them. The white- and blacklist add methods pass
 * the address to MonitoringDataUtils and then record the outcome through
 * MonitoringLogUtils.LogToAudit, whether the add succeeded or not. Each list lookup uses the same
 * filter ID as the add method for that list. EventComponentDescEnum builds a sorted list of
 * localized event type names, and the object's lifetime is governed by the remoting lease set up
 * in InitializeLifetimeService.
 */
using System;
using System.Collections;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Deriving from MarshalByRefObject means remote clients hold a proxy, and every call runs in
	/// the process that owns the instance; that instance stays reachable only while its lease,
	/// configured below, remains active.
	/// </summary>
	public class PPE_BaseMonitoringCache : MarshalByRefObject
	{
		/// <summary>
		/// The remoting runtime calls this when the object is first marshaled. The lease it returns
		/// decides how long the server keeps an idle instance before the instance may be
		/// disconnected.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			// The base implementation creates the default lease. Its times may only be assigned
			// while it is still in the Initial state, which is why the branch below checks the
			// state before changing anything.
			System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
			// Mono hands a singleton made anew, once its lease has expired, that expired lease (its times
			// set already): renewed for its initial time, it serves the new object
			if (lease.CurrentState != System.Runtime.Remoting.Lifetime.LeaseState.Initial)
			{
				// Renewing, instead of assigning InitialLeaseTime, avoids the exception .NET
				// remoting raises when lease times are set on a lease that has already left the
				// Initial state.
				lease.Renew(lease.InitialLeaseTime);
				return lease;
			}
			// A fresh lease starts with two minutes of life. If no call arrives within that
			// window, the lease expires and the instance can be disconnected.
			lease.InitialLeaseTime = new TimeSpan(0, 2, 0);
			// Each incoming call raises the remaining lease time to at least five minutes. For
			// example, a call made with 30 seconds left resets the remaining time to 5 minutes, so
			// a client calling every few minutes keeps the object alive.
			lease.RenewOnCallTime = new TimeSpan(0, 5, 0);

			// Returned in the Initial state with both times set, which the runtime then activates.
			return lease;
		}

		/// <summary>
		/// Does nothing. Over a proxy, the call still fails if the remote object cannot be reached,
		/// so a successful call shows only that the channel works.
		/// </summary>
		public virtual void VerifyConnection()
		{
		}

		/// <summary>
		/// Always reports false, so a caller polling this base for readiness sees it as ready at
		/// once.
		/// </summary>
		public virtual bool IsInitalizing()
		{
			return false;
		}
		
		/// <summary>
		/// Returns a new, empty folder list rather than null.
		/// </summary>
		public virtual PPE_MonitoringCacheFolders ReadMonitoringFolderList()
		{
			return new PPE_MonitoringCacheFolders();
		}

		/// <summary>
		/// All four count overloads return zero, whatever address or folder ID is passed.
		/// </summary>
		public virtual int GetMessageCount()
		{
			return 0;
		}
		public virtual int GetMessageCount(String CurrentUserEmailAddress)
		{
			return 0;
		}
		public virtual int GetMessageCount(int FolderID)
		{
			return 0;
		}
		public virtual int GetMessageCount(String CurrentUserEmailAddress, int FolderID)
		{
			return 0;
		}

		/// <summary>
		/// Every GetMessages overload ignores its paging, sorting, folder and user arguments. Each
		/// returns a fresh empty collection, never null, so the result can be used without a null
		/// check.
		/// </summary>
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages()
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		/// <summary>
		/// Start and Count are accepted but not read, so no page is cut from anything.
		/// </summary>
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(int Start, int Count)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, int Start, int Count)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(String CurrentUserEmailAddress)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(String CurrentUserEmailAddress, int Start, int Count)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(String CurrentUserEmailAddress, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(PPE_MonitoringCacheUsers UserList)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(PPE_MonitoringCacheUsers UserList, int Start, int Count)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		/// <summary>
		/// This overload alone takes the users as a string array rather than the users collection
		/// type. It too returns an empty collection.
		/// </summary>
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(String[] UserList, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(PPE_MonitoringCacheUsers UserList, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, String CurrentUserEmailAddress)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, String CurrentUserEmailAddress, int Start, int Count)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, String CurrentUserEmailAddress, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, PPE_MonitoringCacheUsers userList)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, PPE_MonitoringCacheUsers userList, int Start, int Count)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, PPE_MonitoringCacheUsers userList, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}

		/// <summary>
		/// The free-text search overloads likewise return a new empty collection, regardless of the
		/// search text, the recursion flag or MaxEntries.
		/// </summary>
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(String FindFreeText, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(String FindFreeText, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(String FindFreeText, String CurrentUserEmailAddress, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(String FindFreeText, String CurrentUserEmailAddress, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(int FolderID, bool SearchRecursive, String FindFreeText, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(int FolderID, bool SearchRecursive, String FindFreeText, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(int FolderID, bool SearchRecursive, String CurrentUserEmailAddress, String FindFreeText, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(int FolderID, bool SearchRecursive, String CurrentUserEmailAddress, String FindFreeText, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}

		/// <summary>
		/// The advanced search overloads take date, size and header criteria, but none of those
		/// criteria are checked here; each overload returns an empty collection.
		/// </summary>
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, String SenderEmail, String RecipientEmail, String From, String To, String Cc, String Subject, String AttachmentName, String RuleTriggered, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, String SenderEmail, String RecipientEmail, String From, String To, String Cc, String Subject, String AttachmentName, String RuleTriggered, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(String CurrentEmailAddress, bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, String SenderEmail, String RecipientEmail, String From, String To, String Cc, String Subject, String AttachmentName, String RuleTriggered, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(int FolderID, bool SearchRecursive, bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, String SenderEmail, String RecipientEmail, String From, String To, String Cc, String Subject, String AttachmentName, String RuleTriggered, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(int FolderID, bool SearchRecursive, bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, String SenderEmail, String RecipientEmail, String From, String To, String Cc, String Subject, String AttachmentName, String RuleTriggered, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(int FolderID, bool SearchRecursive, String CurrentEmailAddress, bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, String SenderEmail, String RecipientEmail, String From, String To, String Cc, String Subject, String AttachmentName, String RuleTriggered, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}
		public virtual PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(int FolderID, bool SearchRecursive, String CurrentEmailAddress, bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, String SenderEmail, String RecipientEmail, String From, String To, String Cc, String Subject, String AttachmentName, String RuleTriggered, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			return new PPE_MonitoringCacheGroupedMessages();
		}

		/// <summary>
		/// Unlike the list queries, the single-item lookups return null, so callers of these
		/// overloads must test for null.
		/// </summary>
		public virtual PPE_MonitoringCacheMessage FindMessageByID(String PPID)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheMessage FindMessageByID(int FolderID, String PPID)
		{
			return null;
		}
		/// <summary>
		/// Returns null for any folder and group ID, and likewise for the ID-list overload below.
		/// </summary>
		public virtual PPE_MonitoringCacheGroupedMessage GetGroupedMessage(int FolderID, String GroupID)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheGroupedMessage GetGroupedMessage(int FolderID, String[] IDList)
		{
			return null;
		}
		/// <summary>
		/// Returns null rather than the list it was given, so a caller does not get its input back,
		/// sorted or unsorted.
		/// </summary>
		public virtual PPE_MonitoringCacheGroupedMessages SortMessages(PPE_MonitoringCacheGroupedMessages msgList, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheGroupedMessages SortMessages(PPE_MonitoringCacheGroupedMessages msgList, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}

		/// <summary>
		/// Adds the address to filter 1000003, the same ID EmailExistsInWhitelist checks, then
		/// writes an audit record naming the client IP and the user.
		/// </summary>
		public virtual bool AddToEmailWhitelist(String ClientIPAddress, String UserName, String EmailAddress, out bool AlreadyInFilter)
		{
			bool res = false;
			// AddEmailToFilter must assign AlreadyInFilter, because it is an out argument; that
			// value passes straight back to this method's caller.
			res = MonitoringDataUtils.AddEmailToFilter(EmailAddress, 1000003, out AlreadyInFilter);

			// The status text is chosen in this order. A false result gives "Failure", whatever
			// AlreadyInFilter holds. A true result with AlreadyInFilter true gives "Already
			// present"; otherwise the text is "Success". For example, res true with
			// AlreadyInFilter false logs "Success".
			MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Whitelist (email)", res == true ? (AlreadyInFilter == true ? "Already present": "Success"):"Failure", EmailAddress);
			return res;
		}
		/// <summary>
		/// Uses filter 100001, the ID IPExistsInWhitelist checks, and logs with the same three-way
		/// status as the email variant.
		/// </summary>
		public virtual bool AddToIPWhitelist(String ClientIPAddress, String UserName, String IPAddress, out bool AlreadyInFilter)
		{
			bool res = false;
			res = MonitoringDataUtils.AddIPToFilter(IPAddress, 100001, out AlreadyInFilter);

			MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Whitelist (IP)", res == true ? (AlreadyInFilter == true ? "Already present": "Success"):"Failure", IPAddress);
			return res;
		}
		/// <summary>
		/// Uses filter 1000001, matching EmailExistsInBlacklist, and returns the helper's result
		/// after logging it.
		/// </summary>
		public virtual bool AddToEmailBlacklist(String ClientIPAddress, String UserName, String EmailAddress, out bool AlreadyInFilter)
		{
			bool res = false;
			res = MonitoringDataUtils.AddEmailToFilter(EmailAddress, 1000001, out AlreadyInFilter);

			MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Blacklist (Email)", res == true ? (AlreadyInFilter == true ? "Already present": "Success"):"Failure", EmailAddress);
			return res;

		}
		/// <summary>
		/// Uses filter 1000003, matching IPExistsInBlacklist; the audit action text is "Blacklist
		/// (IP)".
		/// </summary>
		public virtual bool AddToIPBlacklist(String ClientIPAddress, String UserName, String IPAddress, out bool AlreadyInFilter)
		{
			bool res = false;
			res = MonitoringDataUtils.AddIPToFilter(IPAddress, 1000003, out AlreadyInFilter);


			MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Blacklist (IP)", res == true ? (AlreadyInFilter == true ? "Already present": "Success"):"Failure", IPAddress);
			return res;
		}

		/// <summary>
		/// Lets the caller choose the filter ID. The ID is folded into the audit action, so
		/// FilterID 42 logs the action "Add to filter:42 (Email)".
		/// </summary>
		public virtual bool AddToEmailFilter(String ClientIPAddress, String UserName, int FilterID, String EmailAddress, out bool AlreadyInFilter)
		{
			bool res = false;
			res = MonitoringDataUtils.AddEmailToFilter(EmailAddress, FilterID, out AlreadyInFilter);

			MonitoringLogUtils.LogToAudit(ClientIPAddress, UserName, "Add to filter:" + FilterID.ToString() + " (Email)", res == true ? (AlreadyInFilter == true ? "Already present": "Success"):"Failure", EmailAddress);
			return res;
		}

		/// <summary>
		/// Checks filter 1100003. The return value and all three out flags come straight from
		/// MonitoringDataUtils.ExistsInFilter, and no lookup method writes an audit record.
		/// </summary>
		public virtual bool ExistsInEmailWhiteListExclude(String EmailAddress, out bool FoundEmail, out bool FoundDomain, out bool FoundWildcard)
		{
			return MonitoringDataUtils.ExistsInFilter(EmailAddress, 1100003, out FoundEmail, out FoundDomain, out FoundWildcard);
		}
		/// <summary>
		/// The same lookup against filter 1000003, the ID AddToEmailWhitelist writes to.
		/// </summary>
		public virtual bool EmailExistsInWhitelist(String EmailAddress, out bool FoundEmail, out bool FoundDomain, out bool FoundWildcard)
		{
			return MonitoringDataUtils.ExistsInFilter(EmailAddress, 1000003, out FoundEmail, out FoundDomain, out FoundWildcard);
		}
		public virtual bool EmailExistsInBlacklist(String EmailAddress, out bool FoundEmail, out bool FoundDomain, out bool FoundWildcard)
		{
			return MonitoringDataUtils.ExistsInFilter(EmailAddress, 1000001, out FoundEmail, out FoundDomain, out FoundWildcard);
		}
		/// <summary>
		/// The IP lookups return a single found flag, with no out flags like the email lookups
		/// have.
		/// </summary>
		public virtual bool IPExistsInWhitelist(String IPAddress)
		{
			return MonitoringDataUtils.ExistsInIPFilter(IPAddress, 100001);
		}
		public virtual bool IPExistsInBlacklist(String IPAddress)
		{
			return MonitoringDataUtils.ExistsInIPFilter(IPAddress, 1000003);
		}

		/// <summary>
		/// Delegates directly to MonitoringDataUtils; no audit entry is written.
		/// </summary>
		public virtual bool UserIsLicensed(String EmailAddress)
		{
			return MonitoringDataUtils.UserIsLicensed(EmailAddress);
		}

		/// <summary>
		/// Both overloads report success and set AlreadyInFilter to false without calling any
		/// filter helper or writing an audit record.
		/// </summary>
		public virtual bool AddToBayeisanFilter(String ClientIPAddress, String UserName, PPE_MonitoringCacheMessage msg, bool AddAsSpam, out bool AlreadyInFilter)
		{
			AlreadyInFilter = false;

			return true;
		}

		public virtual bool AddToBayeisanFilter(String ClientIPAddress, String UserName, String[] fileNameList, bool AddAsSpam, out bool AlreadyInFilter)
		{
			AlreadyInFilter = false;

			return true;
		}

		/// <summary>
		/// The history queries return zero or null here, whatever their paging, date or text
		/// criteria.
		/// </summary>
		public virtual int GetHistoryMessageCount()
		{
			return 0;
		}
		public virtual PPE_MonitoringCacheHistoryMessages GetHistoryMessages(int nMaxEntries)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheHistoryMessages GetHistoryMessages(int nMaxEntries, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}
		/// <summary>
		/// Start and Count take the place of nMaxEntries in this overload and in the Start-based
		/// search overloads below; none of these parameters are read.
		/// </summary>
		public virtual PPE_MonitoringCacheHistoryMessages GetHistoryMessages(int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheHistoryMessages FindHistoryMessages(int nMaxEntries, bool SearchDate, DateTime DateFrom, DateTime DateTo, String SenderEmail, String RecipientEmail, String Subject, String ActionDescription)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheHistoryMessages FindHistoryMessages(int nMaxEntries, bool SearchDate, DateTime DateFrom, DateTime DateTo, String SenderEmail, String RecipientEmail, String Subject, String ActionDescription, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheHistoryMessages FindHistoryMessages(int Start, int Count, bool SearchDate, DateTime DateFrom, DateTime DateTo, String SenderEmail, String RecipientEmail, String Subject, String ActionDescription, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheHistoryMessages FindHistoryMessagesFreeText(String FindFreeText)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheHistoryMessages FindHistoryMessagesFreeText(String FindFreeText, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheHistoryMessages FindHistoryMessagesFreeText(int Start, int Count, String FindFreeText, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheHistoryMessages SortHistoryMessages(PPE_MonitoringCacheHistoryMessages msgList, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheHistoryMessages SortHistoryMessages(PPE_MonitoringCacheHistoryMessages msgList, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}

		/// <summary>
		/// Returns an empty array, not null, so a caller iterating over it gets no action
		/// descriptions.
		/// </summary>
		public virtual String[] ActionDescEnum()
		{
			return new String[0];
		}

		/// <summary>
		/// The event count and event queries return zero or null, unlike EventComponentDescEnum,
		/// which builds real data.
		/// </summary>
		public virtual int GetEventCount()
		{
			return 0;
		}
		public virtual PPE_MonitoringCacheEvents GetEvents(int nMaxEntries)
		{
			return null;
		}
		/// <summary>
		/// The event overloads sort by their own event sort enum but share the message
		/// sort-direction enum.
		/// </summary>
		public virtual PPE_MonitoringCacheEvents GetEvents(int nMaxEntries, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}

		public virtual PPE_MonitoringCacheEvents GetEvents(int Start, int Count, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}

		/// <summary>
		/// Collects localized event type names as the keys of a SortedList, with the values unused.
		/// The result therefore comes out ordered by the list's default comparison of the strings,
		/// not in the order the names are added.
		/// </summary>
		public virtual String[] EventComponentDescEnum()
		{
			SortedList list = new SortedList();

			// The ContainsKey check matters because SortedList.Add throws on a duplicate key. If
			// two resource IDs resolve to the same text, that name is kept once, and the array
			// ends up shorter than the 17 IDs listed.
			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAV")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAV"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAVERROR")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAVERROR"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPRANGE")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPRANGE"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_DNSBL")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_DNSBL"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_EMAILBLACKLIST")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_EMAILBLACKLIST"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPBLACKLIST")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPBLACKLIST"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_RECIPVER")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_RECIPVER"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_RECIPHARVEST")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_RECIPHARVEST"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERDNSLOOKUP")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERDNSLOOKUP"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERSPFLOOKUP")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERSPFLOOKUP"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDEREMAILEMPTY")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDEREMAILEMPTY"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_CRACCEPT")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_CRACCEPT"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_ERROR")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_ERROR"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_PPUPDATE")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_PPUPDATE"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_PPUPDATEERROR")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_PPUPDATEERROR"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_LICENSING")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_LICENSING"), null);

			if(!list.ContainsKey(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERCALLOUT")))
				list.Add(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERCALLOUT"), null);

			// The array is sized from the key count after duplicates are dropped. With 17 distinct
			// names it has 17 entries.
			string[] msgs = new string[list.Keys.Count];
			for(int i = 0; i < list.Keys.Count; i++)
			{
				// GetKey reads keys by sorted index, so msgs[i] holds the i-th name in sorted
				// order; the stored null values are never read.
				msgs[i] = list.GetKey(i).ToString();
			}

			return msgs;
		}

		/// <summary>
		/// The event searches and SortEvents return null, regardless of date range, component,
		/// message text or sort choice.
		/// </summary>
		public virtual PPE_MonitoringCacheEvents FindEvents(int nMaxEntries, bool SearchDate, DateTime DateFrom, DateTime DateTo, String ComponentDescription, String EventMessage)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheEvents FindEvents(int nMaxEntries, bool SearchDate, DateTime DateFrom, DateTime DateTo, String ComponentDescription, String EventMessage, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheEvents FindEvents(int Start, int Count, bool SearchDate, DateTime DateFrom, DateTime DateTo, String ComponentDescription, String EventMessage, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}
		/// <summary>
		/// The free-text event searches also return null for any search text.
		/// </summary>
		public virtual PPE_MonitoringCacheEvents FindEventsFreeText(String FindFreeText)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheEvents FindEventsFreeText(String FindFreeText, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheEvents SortEvents(PPE_MonitoringCacheEvents msgList, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}
		public virtual PPE_MonitoringCacheEvents SortEvents(PPE_MonitoringCacheEvents msgList, int Start, int Count, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			return null;
		}

		/// <summary>
		/// Returns null for any folder ID, so null here does not tell a caller whether the folder
		/// exists; GetFolderRights behaves the same.
		/// </summary>
		public virtual PPE_MonitoringCacheFolder GetFolder(int FolderID)
		{
			return null;
		}

		public virtual PPE_MonitoringCacheFolderRights GetFolderRights(int FolderID, String EmailAddress)
		{
			return null;
		}

		/// <summary>
		/// Grants both add and remove for any address, and the EmailAddress argument is not read.
		/// The IP whitelist, email blacklist and IP blacklist rights methods below do the same.
		/// </summary>
		public virtual void GetEmailWhitelistRights(String EmailAddress, out bool CanAdd, out bool CanRemove)
		{
			CanAdd = true;
			CanRemove = true;
		}
		public virtual void GetIPWhitelistRights(String EmailAddress, out bool CanAdd, out bool CanRemove)
		{
			CanAdd = true;
			CanRemove = true;
		}
		public virtual void GetEmailBlacklistRights(String EmailAddress, out bool CanAdd, out bool CanRemove)
		{
			CanAdd = true;
			CanRemove = true;
		}
		public virtual void GetIPBlacklistRights(String EmailAddress, out bool CanAdd, out bool CanRemove)
		{
			CanAdd = true;
			CanRemove = true;
		}
	}
}
