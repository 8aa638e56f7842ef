/*
 * Answers read-only queries over the monitoring cache: message counts, message lists, free-text
 * and field searches, history entries, events, folder rights and single-folder lookups.
 * Folder-tree queries lock the shared Monitor.MonitoringCacheFolders collection, visit each
 * top-level folder and its Children depth-first through the private recursive helpers, and gather
 * results into one grouped message list. Paged overloads first build the whole sorted result, then
 * delete Start entries from the front and trim the tail down to Count. History and event queries
 * construct their collection types with the filters and sort settings, then page the same way. The
 * short overloads only fill in DateProcessed (Date for events) descending order, Start 0 and Count
 * Int32.MaxValue before delegating.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using QuariTo.PolicyPatrol;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Implements the overridden queries of PPE_BaseMonitoringCache by reading
	/// Monitor.MonitoringCacheFolders and the history and event collection types. Most folder-tree
	/// queries hold the lock on that collection for their whole run, so a second query, or any
	/// other code locking the same object, waits until the first one finishes.
	/// </summary>
	public class PPE_MonitoringCache : PPE_BaseMonitoringCache
	{
		/// <summary>
		/// Counts messages across the whole folder tree for a search user built from the
		/// EveryoneAddress type. iCount starts at 0 and is passed by ref to
		/// GetMessageCountRecursive, which adds each folder's count as it walks. With top folders
		/// holding 3 and 4 messages and one child of the first holding 2, the result is 3 + 2 + 4 =
		/// 9.
		/// </summary>
		public override int GetMessageCount()
		{
			int iCount;
			PPE_MonitoringCacheUser SearchUserObject;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			// The lock is entered before the try, so the finally only ever exits a lock this call
			// actually took; it then releases it on both the normal return and an exception.
			try
			{
				iCount = 0;

				// What a folder counts for this search user is decided inside
				// PPE_MonitoringCacheFolder.GetMessageCount; this method only adds the numbers up.
				SearchUserObject = new PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum.EveryoneAddress);
				// Top-level folders are visited in collection order, and each one's whole subtree
				// is summed before the next top-level folder starts.
				foreach (PPE_MonitoringCacheFolder folder in Monitor.MonitoringCacheFolders)
					this.GetMessageCountRecursive(folder, SearchUserObject, ref iCount);

				return iCount;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Same whole-tree walk as the parameterless count, except the search user is built from
		/// CurrentUserEmailAddress, so each folder counts only what it matches for that address.
		/// </summary>
		public override int GetMessageCount(string CurrentUserEmailAddress)
		{
			int iCount;
			PPE_MonitoringCacheUser SearchUserObject;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{
				iCount = 0;

				SearchUserObject = new PPE_MonitoringCacheUser(CurrentUserEmailAddress);
				foreach (PPE_MonitoringCacheFolder folder in Monitor.MonitoringCacheFolders)
					this.GetMessageCountRecursive(folder, SearchUserObject, ref iCount);

				return iCount;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Counts one folder only: GetMessageCount is called once on the folder found by id, and no
		/// recursive helper runs, so its child folders add nothing to the total.
		/// </summary>
		public override int GetMessageCount(int FolderID)
		{
			PPE_MonitoringCacheFolder folder;
			PPE_MonitoringCacheUser SearchUserObject;
			int iCount;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{

				folder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				SearchUserObject = new PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum.EveryoneAddress);
				// An unknown folder id counts 0, as the GetMessages overloads give it an empty list.
				iCount = (folder != null) ? folder.GetMessageCount(SearchUserObject) : 0;

				return iCount;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// User-specific form of the single-folder count; like that overload it does not descend
		/// into child folders and gives 0 for an unknown id.
		/// </summary>
		public override int GetMessageCount(string CurrentUserEmailAddress, int FolderID)
		{
			PPE_MonitoringCacheFolder folder;
			PPE_MonitoringCacheUser SearchUserObject;
			int iCount;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{

				folder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				SearchUserObject = new PPE_MonitoringCacheUser(CurrentUserEmailAddress);
				// An unknown folder id counts 0, as the GetMessages overloads give it an empty list.
				iCount = (folder != null) ? folder.GetMessageCount(SearchUserObject) : 0;

				return iCount;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Unpaged whole-tree listing, ordered by date processed descending.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages GetMessages()
		{
			return GetMessages(PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

		/// <summary>
		/// Collects every folder's messages for the everyone search user, with no paging applied.
		/// GetMessagesRecursive passes the sort settings both to each folder and to the sorting Add
		/// on the shared MessageList, so all folders feed into a single list.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages GetMessages(PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheUser SearchUser;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{

				MessageList = new PPE_MonitoringCacheGroupedMessages();
				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetMessages: Folder structure not initalized"); 
					return null;
				}

				SearchUser = new PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum.EveryoneAddress);
				// Each top-level folder's full subtree is gathered before the next top-level
				// folder is visited.
				foreach (PPE_MonitoringCacheFolder folder in Monitor.MonitoringCacheFolders)
					this.GetMessagesRecursive(folder, SearchUser, SortColumn, SortDirection, MessageList);

				return MessageList;
			}
			catch (Exception e)
			{
				// The exception is logged and rethrown, so callers still see it; the finally below
				// releases the lock after this block has run.
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

        /// <summary>
        /// Paged whole-tree listing with the default date-processed descending order.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages GetMessages(int Start, int Count)
		{
			return this.GetMessages(Start, Count, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

        /// <summary>
        /// Builds the full sorted list the same way as the unpaged overload and then keeps only one
        /// page of it. Because the whole tree is collected first, the cost of each call grows with
        /// the total number of messages, not with Count.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages GetMessages(int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheUser SearchUser;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{

				MessageList = new PPE_MonitoringCacheGroupedMessages();

				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetMessages: Folder structure not initalized"); 
					return null;
				}

				SearchUser = new PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum.EveryoneAddress);
				foreach (PPE_MonitoringCacheFolder folder in Monitor.MonitoringCacheFolders)
					this.GetMessagesRecursive(folder, SearchUser, SortColumn, SortDirection, MessageList);
				
				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					// Front trimming stops once the list is empty, so a Start past the end leaves
					// an empty list rather than failing: with 5 entries and Start 8, five
					// deletions run and then the loop breaks.
					if (MessageList.Count == 0)
						break;
					MessageList.DeleteAt(0);
				}
				// Tail trimming keeps at most Count entries. With 10 entries, Start 3 and Count 4,
				// the front loop leaves original entries 3 to 9, and this loop removes 9, 8 and 7
				// in turn, leaving 3 to 6. When Count is Int32.MaxValue this loop never runs.
				while (MessageList.Count > Count)
					MessageList.DeleteAt(MessageList.Count-1);

				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Passes Start 0 and Count Int32.MaxValue, so neither paging loop in the target overload
		/// removes anything.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages GetMessages(PPE_MonitoringCacheUsers UserList)
		{
			return GetMessages (UserList, 0, Int32.MaxValue, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

        /// <summary>
        /// Paged listing for a set of users, using the default sort order.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages GetMessages(PPE_MonitoringCacheUsers UserList, int Start, int Count)
		{
			return GetMessages (UserList, Start, Count, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

        /// <summary>
        /// Turns plain addresses into a PPE_MonitoringCacheUsers list and then delegates. A null
        /// array makes the foreach throw NullReferenceException before any lock is taken.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages GetMessages(string[] UserList, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheUsers Users;

			Users = new PPE_MonitoringCacheUsers();
			// Each address is added with an empty second argument and the Unspecified user type;
			// duplicates in the array are passed to Add as they are.
			foreach (string user in UserList)
				Users.Add(user, "", PPE_MonitoringCacheUserTypeEnum.Unspecified);

			return GetMessages(Users, Start, Count, SortColumn, SortDirection);
		}

		/// <summary>
		/// The whole user list goes down to every folder, so each folder matches against all of its
		/// entries in one call instead of one search per user. Paging then works as in the other
		/// overloads: with 7 results, Start 5 and Count 10, two entries remain.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages GetMessages(PPE_MonitoringCacheUsers UserList, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{
				MessageList = new PPE_MonitoringCacheGroupedMessages();
				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetMessages: Folder structure not initalized"); 
					return null;
				}
				// Uses the user-list form of GetMessagesRecursive, which hands the same list to
				// every folder in the tree.
				foreach (PPE_MonitoringCacheFolder folder in Monitor.MonitoringCacheFolders)
					this.GetMessagesRecursive(folder, UserList, SortColumn, SortDirection, MessageList);

				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					if (MessageList.Count == 0)
						break;
					MessageList.DeleteAt(0);
				}
				while (MessageList.Count > Count)
					MessageList.DeleteAt(MessageList.Count-1);

				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

        /// <summary>
        /// Single-folder listing with no paging and the default order.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID)
		{
			return this.GetMessages(FolderID, 0, Int32.MaxValue, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

        /// <summary>
        /// Paged single-folder listing with the default order.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, int Start, int Count)
		{
			return this.GetMessages(FolderID, Start, Count, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

        /// <summary>
        /// Lists only the folder with FolderID, not its descendants: SearchFolder.GetMessages is
        /// called once and no recursive helper runs. When no folder has that id, the error is
        /// logged and the empty list created at the start is paged and returned, so the caller gets
        /// an empty list, not null.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheUser SearchUser;
			PPE_MonitoringCacheFolder SearchFolder;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{
				MessageList = new PPE_MonitoringCacheGroupedMessages();

				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetMessages: Folder structure not initalized"); 
					return null;
				}

				SearchUser = new PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum.EveryoneAddress);
				SearchFolder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				if (SearchFolder != null)
				{
					// The list the folder returns replaces the empty one, and that returned object
					// is the one trimmed by DeleteAt below.
					MessageList = SearchFolder.GetMessages(SearchUser, SortColumn, SortDirection);
				}
				else
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetMessages: folder not found (" + FolderID.ToString() + ")");
				}
			
				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					if (MessageList.Count == 0)
						break;
					MessageList.DeleteAt(0);
				}
				while (MessageList.Count > Count)
					MessageList.DeleteAt(MessageList.Count-1);
		
				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Unpaged whole-tree listing for one address, using the default order.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages GetMessages(string CurrentUserEmailAddress)
		{
			return this.GetMessages(CurrentUserEmailAddress, 0, Int32.MaxValue, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

		/// <summary>
		/// Paged whole-tree listing for one address, using the default order.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages GetMessages(string CurrentUserEmailAddress, int Start, int Count)
		{
			return this.GetMessages(CurrentUserEmailAddress, Start, Count, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

        /// <summary>
        /// Same whole-tree collect-then-page flow as the everyone listing, but the search user is
        /// built from CurrentUserEmailAddress, so each folder returns only what it matches for that
        /// address.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages GetMessages(string CurrentUserEmailAddress, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheUser SearchUser;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{
				MessageList = new PPE_MonitoringCacheGroupedMessages();

				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetMessages: Folder structure not initalized"); 
					return null;
				}

				// The single-argument constructor is used here; the user free-text search further
				// down uses a two-argument constructor instead.
				SearchUser = new PPE_MonitoringCacheUser(CurrentUserEmailAddress);
				foreach (PPE_MonitoringCacheFolder folder in Monitor.MonitoringCacheFolders)
					this.GetMessagesRecursive(folder, SearchUser, SortColumn, SortDirection, MessageList);

				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					if (MessageList.Count == 0)
						break;
					MessageList.DeleteAt(0);
				}
				while (MessageList.Count > Count)
					MessageList.DeleteAt(MessageList.Count-1);

				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Unpaged single-folder listing for one address, using the default order.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, string CurrentUserEmailAddress)
		{
			return this.GetMessages(FolderID, CurrentUserEmailAddress, 0, Int32.MaxValue, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

		/// <summary>
		/// Paged single-folder listing for one address, using the default order.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, string CurrentUserEmailAddress, int Start, int Count)
		{
			return this.GetMessages(FolderID, CurrentUserEmailAddress, Start, Count, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

        /// <summary>
        /// Combines the single-folder lookup with a per-address search user; child folders are not
        /// searched. An unknown id is logged and gives an empty page.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, string CurrentUserEmailAddress, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheUser SearchUser;
			PPE_MonitoringCacheFolder SearchFolder;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{
				MessageList = new PPE_MonitoringCacheGroupedMessages();
				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetMessages: Folder structure not initalized"); 
					return null;
				}

				SearchUser = new PPE_MonitoringCacheUser(CurrentUserEmailAddress);
				SearchFolder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				if (SearchFolder != null)
				{
					MessageList = SearchFolder.GetMessages(SearchUser, SortColumn, SortDirection);
				}
				else
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetMessages: folder not found (" + FolderID.ToString() + ")");
				}
				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					if (MessageList.Count == 0)
						break;
					MessageList.DeleteAt(0);
				}
				while (MessageList.Count > Count)
					MessageList.DeleteAt(MessageList.Count-1);

				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

        /// <summary>
        /// Unpaged single-folder listing for a set of users, using the default order.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, PPE_MonitoringCacheUsers userList)
		{
			return this.GetMessages(FolderID, userList, 0, Int32.MaxValue, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

        /// <summary>
        /// Paged single-folder listing for a set of users, using the default order.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, PPE_MonitoringCacheUsers userList, int Start, int Count)
		{
			return this.GetMessages(FolderID, userList, Start, Count, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

        /// <summary>
        /// Hands the whole user list to the one folder found by id; its children are not searched.
        /// An unknown id is logged and gives an empty page.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages GetMessages(int FolderID, PPE_MonitoringCacheUsers userList, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheFolder SearchFolder;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{

				MessageList = new PPE_MonitoringCacheGroupedMessages();

				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetMessages: Folder structure not initalized"); 
					return null;
				}

				SearchFolder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				if (SearchFolder != null)
				{
					MessageList = SearchFolder.GetMessages(userList, SortColumn, SortDirection);
				}
				else
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetMessages: folder not found (" + FolderID.ToString() + ")");
				}
			
				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					if (MessageList.Count == 0)
						break;
					MessageList.DeleteAt(0);
				}
				while (MessageList.Count > Count)
					MessageList.DeleteAt(MessageList.Count-1);

				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Whole-tree free-text search with the default order; MaxEntries is passed through
		/// unchanged.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(string FindFreeText, int MaxEntries)
		{
			return this.FindMessagesFreeText(FindFreeText, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending, MaxEntries);
		}

		/// <summary>
		/// Free-text search across the whole tree for the everyone search user. This loop has no
		/// limit check of its own; once the list holds MaxEntries, FindMessagesRecursive returns at
		/// entry, so the remaining top-level folders are still visited but search nothing. A
		/// MaxEntries of -1 turns the limit off.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(string FindFreeText, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheUser SearchUser;

			// Lock MonitoringData
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{
				MessageList = new PPE_MonitoringCacheGroupedMessages();
				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessagesFreeText: Folder structure not initalized"); 
					return null;
				}
				SearchUser = new PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum.EveryoneAddress);
				foreach (PPE_MonitoringCacheFolder folder in Monitor.MonitoringCacheFolders)
					this.FindMessagesRecursive(folder, SearchUser, FindFreeText, SortColumn, SortDirection, MaxEntries, MessageList);

				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Whole-tree free-text search for one address, with the default order.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(string FindFreeText, string CurrentUserEmailAddress, int MaxEntries)
		{
			return this.FindMessagesFreeText(FindFreeText, CurrentUserEmailAddress, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending, MaxEntries);
		}

		/// <summary>
		/// Free-text search for one address across the whole tree. The search user is built with
		/// the Unspecified type through the two-argument constructor, unlike the other per-address
		/// queries here, which pass only the address.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(string FindFreeText, string CurrentUserEmailAddress, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheUser SearchUser;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{

				MessageList = new PPE_MonitoringCacheGroupedMessages();
				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessagesFreeText: Folder structure not initalized"); 
					return null;
				}

				SearchUser = new PPE_MonitoringCacheUser(CurrentUserEmailAddress, PPE_MonitoringCacheUserTypeEnum.Unspecified);
				foreach (PPE_MonitoringCacheFolder folder in Monitor.MonitoringCacheFolders)
				{
					this.FindMessagesRecursive(folder, SearchUser, FindFreeText, SortColumn, SortDirection, MaxEntries, MessageList);
					// The limit is checked only between top-level subtrees and before each folder,
					// not while a folder's results are being added, so this code does not cap the
					// final count at MaxEntries. It only stops starting new searches once the
					// limit is reached; with -1 the break never happens.
					if (MaxEntries != -1 && MessageList.Count >= MaxEntries)
						break;
				}

				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}                                                                                

		/// <summary>
		/// Single-folder free-text search with the default order; SearchRecursive decides whether
		/// child folders are included.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(int FolderID, bool SearchRecursive, string FindFreeText, int MaxEntries)
		{
			return this.FindMessagesFreeText(FolderID, SearchRecursive, FindFreeText, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending, MaxEntries);
		}

		/// <summary>
		/// Searches the folder with FolderID and, when SearchRecursive is true, each of its child
		/// subtrees in turn. With SearchRecursive false only the starting folder is searched. An
		/// unknown id is logged and an empty list is returned.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(int FolderID, bool SearchRecursive, string FindFreeText, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheUser SearchUser;
			PPE_MonitoringCacheFolder SearchFolder;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{

				MessageList = new PPE_MonitoringCacheGroupedMessages();

				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessagesFreeText: Folder structure not initalized"); 
					return null;
				}

				SearchUser = new PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum.EveryoneAddress);
				SearchFolder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				if (SearchFolder != null)
				{
					// The starting folder's result goes in through the one-argument Add, while the
					// child folders go through FindMessagesRecursive and the Add that takes the
					// sort settings.
					MessageList.Add(SearchFolder.FindMessagesFreeText(SearchUser, FindFreeText, SortColumn, SortDirection, MaxEntries));
					if (SearchRecursive)
					{
						foreach (PPE_MonitoringCacheFolder folder in SearchFolder.Children)
						{
							this.FindMessagesRecursive(folder, SearchUser, FindFreeText, SortColumn, SortDirection, MaxEntries, MessageList);
							// Stops starting new child subtrees once the limit is reached; -1
							// keeps all of them.
							if (MaxEntries != -1 && MessageList.Count >= MaxEntries)
								break;
						}
					}
				}
				else
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessagesFreeText: folder not found (" + FolderID.ToString() + ")");
				}

				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Single-folder free-text search for one address, with the default order.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(int FolderID, bool SearchRecursive, string CurrentUserEmailAddress, string FindFreeText, int MaxEntries)
		{
			return this.FindMessagesFreeText(FolderID, SearchRecursive, CurrentUserEmailAddress, FindFreeText, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending, MaxEntries);
		}

		/// <summary>
		/// Per-address form of the single-folder free-text search, using the single-argument user
		/// constructor; the starting folder and its children are handled the same way as in the
		/// everyone form.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesFreeText(int FolderID, bool SearchRecursive, string CurrentUserEmailAddress, string FindFreeText, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheUser SearchUser;
			PPE_MonitoringCacheFolder SearchFolder;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{
				MessageList = new PPE_MonitoringCacheGroupedMessages();

				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessagesFreeText: Folder structure not initalized"); 
					return null;
				}

				SearchUser = new PPE_MonitoringCacheUser(CurrentUserEmailAddress);
				SearchFolder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				if (SearchFolder != null)
				{
					MessageList.Add(SearchFolder.FindMessagesFreeText(SearchUser, FindFreeText, SortColumn, SortDirection, MaxEntries));
					if (SearchRecursive)
					{
						foreach (PPE_MonitoringCacheFolder folder in SearchFolder.Children)
						{
							this.FindMessagesRecursive(folder, SearchUser, FindFreeText, SortColumn, SortDirection, MaxEntries, MessageList);
							if (MaxEntries != -1 && MessageList.Count >= MaxEntries)
								break;
						}
					}
				}
				else
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessagesFreeText: folder not found (" + FolderID.ToString() + ")");
				}

				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Field search over the whole tree with the default order.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, string SenderEmail, string RecipientEmail, string From, string To, string Cc, string Subject, string AttachmentName, string RuleTriggered, int MaxEntries)
		{
			return FindMessagesAdvanced(SearchDateSent, DateSentFrom, DateSentTo, SearchDateProcessed, DateProcessedFrom, DateProcessedTo, SearchSize, SizeFromKB, SizeToKB, SenderEmail, RecipientEmail, From, To, Cc, Subject, AttachmentName, RuleTriggered, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending, MaxEntries);
		}

		public override PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, string SenderEmail, string RecipientEmail, string From, string To, string Cc, string Subject, string AttachmentName, string RuleTriggered, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			// Passes an empty address, which the next overload turns into the everyone search
			// user.
			return FindMessagesAdvanced("", SearchDateSent, DateSentFrom, DateSentTo, SearchDateProcessed, DateProcessedFrom, DateProcessedTo, SearchSize, SizeFromKB, SizeToKB, SenderEmail, RecipientEmail, From, To, Cc, Subject, AttachmentName, RuleTriggered, SortColumn, SortDirection, MaxEntries);
		}

		/// <summary>
		/// Field search over the whole tree with an optional address filter. Each flag
		/// (SearchDateSent, SearchDateProcessed, SearchSize) goes down with its range to every
		/// folder's FindMessagesAdvanced, which applies the criteria; this method only walks the
		/// tree, merges results and stops at MaxEntries.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(string CurrentEmailAddress, bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, string SenderEmail, string RecipientEmail, string From, string To, string Cc, string Subject, string AttachmentName, string RuleTriggered, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheUser SearchUser;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{
				MessageList = new PPE_MonitoringCacheGroupedMessages();

				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessagesAdvanced: Folder structure not initalized"); 
					return null;
				}

				// An empty CurrentEmailAddress means no user filter and selects the everyone
				// search user; a null address throws NullReferenceException on Length, which is
				// logged and rethrown.
				SearchUser = CurrentEmailAddress.Length > 0 ? new PPE_MonitoringCacheUser(CurrentEmailAddress) : new PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum.EveryoneAddress);
				foreach (PPE_MonitoringCacheFolder folder in Monitor.MonitoringCacheFolders)
				{
					this.FindMessagesAdvancedRecursive(folder, SearchUser, SearchDateSent, DateSentFrom, DateSentTo, SearchDateProcessed, DateProcessedFrom, DateProcessedTo, SearchSize, SizeFromKB, SizeToKB, SenderEmail, RecipientEmail, From, To, Cc, Subject, AttachmentName, RuleTriggered, SortColumn, SortDirection, MaxEntries, MessageList);
					// Same limit rule as the free-text search: checked between top-level subtrees,
					// -1 for no limit.
					if (MaxEntries != -1 && MessageList.Count >= MaxEntries)
						break;
				}

				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}

		}

		/// <summary>
		/// Single-folder field search with the default order; SearchRecursive decides whether child
		/// folders are included.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(int FolderID, bool SearchRecursive, bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, string SenderEmail, string RecipientEmail, string From, string To, string Cc, string Subject, string AttachmentName, string RuleTriggered, int MaxEntries)
		{
			return FindMessagesAdvanced(FolderID, SearchRecursive, SearchDateSent, DateSentFrom, DateSentTo, SearchDateProcessed, DateProcessedFrom, DateProcessedTo, SearchSize, SizeFromKB, SizeToKB, SenderEmail, RecipientEmail, From, To, Cc, Subject, AttachmentName, RuleTriggered, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending, MaxEntries);
		}

		/// <summary>
		/// Field search starting at the folder with FolderID for the everyone search user; child
		/// subtrees are searched only when SearchRecursive is true. An unknown id is logged and an
		/// empty list is returned.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(int FolderID, bool SearchRecursive, bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, string SenderEmail, string RecipientEmail, string From, string To, string Cc, string Subject, string AttachmentName, string RuleTriggered, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheUser SearchUser;
			PPE_MonitoringCacheFolder SearchFolder;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{
				MessageList = new PPE_MonitoringCacheGroupedMessages();

				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessagesAdvanced: Folder structure not initalized"); 
					return null;
				}

				SearchUser = new PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum.EveryoneAddress);
				SearchFolder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				if (SearchFolder != null)
				{
					// The starting folder's result goes in through the one-argument Add; its
					// children are merged by FindMessagesAdvancedRecursive with the sorting Add.
					MessageList.Add(SearchFolder.FindMessagesAdvanced(SearchUser, SearchDateSent, DateSentFrom, DateSentTo, SearchDateProcessed, DateProcessedFrom, DateProcessedTo, SearchSize, SizeFromKB, SizeToKB, SenderEmail, RecipientEmail, From, To, Cc, Subject, AttachmentName, RuleTriggered, SortColumn, SortDirection, MaxEntries));
					if (SearchRecursive)
					{
						foreach (PPE_MonitoringCacheFolder folder in SearchFolder.Children)
						{
							this.FindMessagesAdvancedRecursive(folder, SearchUser, SearchDateSent, DateSentFrom, DateSentTo, SearchDateProcessed, DateProcessedFrom, DateProcessedTo, SearchSize, SizeFromKB, SizeToKB, SenderEmail, RecipientEmail, From, To, Cc, Subject, AttachmentName, RuleTriggered, SortColumn, SortDirection, MaxEntries, MessageList);
							if (MaxEntries != -1 && MessageList.Count >= MaxEntries)
								break;
						}
					}
				}
				else
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessagesAdvanced: folder not found (" + FolderID.ToString() + ")");
				}

				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Single-folder field search for one address, with the default order.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(int FolderID, bool SearchRecursive, string CurrentEmailAddress, bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, string SenderEmail, string RecipientEmail, string From, string To, string Cc, string Subject, string AttachmentName, string RuleTriggered, int MaxEntries)
		{
			return FindMessagesAdvanced(FolderID, SearchRecursive, CurrentEmailAddress, SearchDateSent, DateSentFrom, DateSentTo, SearchDateProcessed, DateProcessedFrom, DateProcessedTo, SearchSize, SizeFromKB, SizeToKB, SenderEmail, RecipientEmail, From, To, Cc, Subject, AttachmentName, RuleTriggered, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending, MaxEntries);
		}

		/// <summary>
		/// Per-address form of the single-folder field search; the starting folder and its children
		/// are handled the same way as in the everyone form.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages FindMessagesAdvanced(int FolderID, bool SearchRecursive, string CurrentEmailAddress, bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, string SenderEmail, string RecipientEmail, string From, string To, string Cc, string Subject, string AttachmentName, string RuleTriggered, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries)
		{
			PPE_MonitoringCacheGroupedMessages MessageList;
			PPE_MonitoringCacheUser SearchUser;
			PPE_MonitoringCacheFolder SearchFolder;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{
				MessageList = new PPE_MonitoringCacheGroupedMessages();

				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessagesAdvanced: Folder structure not initalized"); 
					return null;
				}

				// The address is used as given: unlike the whole-tree overload, an empty string is
				// not swapped for the everyone search user here.
				SearchUser = new PPE_MonitoringCacheUser(CurrentEmailAddress);
				SearchFolder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				if (SearchFolder != null)
				{
					MessageList.Add(SearchFolder.FindMessagesAdvanced(SearchUser, SearchDateSent, DateSentFrom, DateSentTo, SearchDateProcessed, DateProcessedFrom, DateProcessedTo, SearchSize, SizeFromKB, SizeToKB, SenderEmail, RecipientEmail, From, To, Cc, Subject, AttachmentName, RuleTriggered, SortColumn, SortDirection, MaxEntries));
					if (SearchRecursive)
					{
						foreach (PPE_MonitoringCacheFolder folder in SearchFolder.Children)
						{
							this.FindMessagesAdvancedRecursive(folder, SearchUser, SearchDateSent, DateSentFrom, DateSentTo, SearchDateProcessed, DateProcessedFrom, DateProcessedTo, SearchSize, SizeFromKB, SizeToKB, SenderEmail, RecipientEmail, From, To, Cc, Subject, AttachmentName, RuleTriggered, SortColumn, SortDirection, MaxEntries, MessageList);
							if (MaxEntries != -1 && MessageList.Count >= MaxEntries)
								break;
						}
					}
				}
				else
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessagesAdvanced: folder not found (" + FolderID.ToString() + ")");
				}

				return MessageList;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Builds the history list with -1 as nMaxEntries and returns its Count; the list itself is
		/// thrown away once the count is read.
		/// </summary>
		public override int GetHistoryMessageCount()
		{
			return GetHistoryMessages(-1).Count;
		}

		/// <summary>
		/// History listing with the default date-processed descending order.
		/// </summary>
		public override PPE_MonitoringCacheHistoryMessages GetHistoryMessages(int nMaxEntries)
		{
			return GetHistoryMessages(nMaxEntries, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

		/// <summary>
		/// History comes from the PPE_MonitoringCacheHistoryMessages constructor, not from the
		/// folder tree, so no folder lock is taken.
		/// </summary>
		public override PPE_MonitoringCacheHistoryMessages GetHistoryMessages(int nMaxEntries, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			try
			{
				return new PPE_MonitoringCacheHistoryMessages(nMaxEntries, SortColumn, SortDirection);
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
		}

		/// <summary>
		/// Asks the constructor for Start + Count entries, the shortest run that covers the page,
		/// then trims: Start 40 and Count 20 fetch up to 60, drop 40 from the front and keep 20.
		/// When fewer than 40 come back, the result is empty.
		/// </summary>
		public override PPE_MonitoringCacheHistoryMessages GetHistoryMessages(int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			try
			{
				PPE_MonitoringCacheHistoryMessages HistoryMessages = new PPE_MonitoringCacheHistoryMessages(Start + Count, SortColumn, SortDirection);
				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					if (HistoryMessages.Count == 0)
						break;
					HistoryMessages.DeleteAt(0);
				}
				while (HistoryMessages.Count > Count)
					HistoryMessages.DeleteAt(HistoryMessages.Count-1);

				return HistoryMessages;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
		}

		/// <summary>
		/// Filtered history search with the default order.
		/// </summary>
		public override PPE_MonitoringCacheHistoryMessages FindHistoryMessages(int nMaxEntries, bool SearchDate, DateTime DateFrom, DateTime DateTo, string SenderEmail, string RecipientEmail, string Subject, string ActionDescription)
		{
			return FindHistoryMessages(nMaxEntries, SearchDate, DateFrom, DateTo, SenderEmail, RecipientEmail, Subject, ActionDescription, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

		/// <summary>
		/// The date range applies only when SearchDate is true; all filtering and sorting happen in
		/// the history constructor.
		/// </summary>
		public override PPE_MonitoringCacheHistoryMessages FindHistoryMessages(int nMaxEntries, bool SearchDate, DateTime DateFrom, DateTime DateTo, string SenderEmail, string RecipientEmail, string Subject, string ActionDescription, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			try
			{
				return new PPE_MonitoringCacheHistoryMessages(nMaxEntries, SearchDate, DateFrom, DateTo, SenderEmail, RecipientEmail, Subject, ActionDescription, SortColumn, SortDirection);
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
		}

		/// <summary>
		/// Same Start + Count fetch-then-trim paging as the history listing, applied to the
		/// filtered search: Start 0 and Count 25 fetch 25 and trim nothing.
		/// </summary>
		public override PPE_MonitoringCacheHistoryMessages FindHistoryMessages(int Start, int Count, bool SearchDate, DateTime DateFrom, DateTime DateTo, string SenderEmail, string RecipientEmail, string Subject, string ActionDescription, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			try
			{
				PPE_MonitoringCacheHistoryMessages HistoryMessages = new PPE_MonitoringCacheHistoryMessages(Start + Count, SearchDate, DateFrom, DateTo, SenderEmail, RecipientEmail, Subject, ActionDescription, SortColumn, SortDirection);
				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					if (HistoryMessages.Count == 0)
						break;
					HistoryMessages.DeleteAt(0);
				}
				while (HistoryMessages.Count > Count)
					HistoryMessages.DeleteAt(HistoryMessages.Count-1);

				return HistoryMessages;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
		}

		/// <summary>
		/// Free-text history search with the default order.
		/// </summary>
		public override PPE_MonitoringCacheHistoryMessages FindHistoryMessagesFreeText(string FindFreeText)
		{
			return FindHistoryMessagesFreeText(FindFreeText, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

		/// <summary>
		/// Free-text history search through the constructor that takes the search text; it takes no
		/// entry limit.
		/// </summary>
		public override PPE_MonitoringCacheHistoryMessages FindHistoryMessagesFreeText(string FindFreeText, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			try
			{
				return new PPE_MonitoringCacheHistoryMessages(FindFreeText, SortColumn, SortDirection);
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
		}

		/// <summary>
		/// Paged free-text history search: fetches Start + Count entries, then trims the front and
		/// the tail.
		/// </summary>
		public override PPE_MonitoringCacheHistoryMessages FindHistoryMessagesFreeText(int Start, int Count, string FindFreeText, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			try
			{
				PPE_MonitoringCacheHistoryMessages HistoryMessages = new PPE_MonitoringCacheHistoryMessages(Start + Count, FindFreeText, SortColumn, SortDirection);
				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					if (HistoryMessages.Count == 0)
						break;
					HistoryMessages.DeleteAt(0);
				}
				while (HistoryMessages.Count > Count)
					HistoryMessages.DeleteAt(HistoryMessages.Count-1);

				return HistoryMessages;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
		}

		/// <summary>
		/// Builds the event list with -1 as nMaxEntries and returns its Count.
		/// </summary>
		public override int GetEventCount()
		{
			return GetEvents(-1).Count;
		}

		/// <summary>
		/// Event listing sorted by date, descending.
		/// </summary>
		public override PPE_MonitoringCacheEvents GetEvents(int nMaxEntries)
		{
			return GetEvents(nMaxEntries, PPE_MonitoringCacheEventSortTypeEnum.Date, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

		/// <summary>
		/// Same Start + Count fetch-then-trim paging as history: Start 10 and Count 10 fetch up to
		/// 20 events and keep entries 10 to 19.
		/// </summary>
		public override PPE_MonitoringCacheEvents GetEvents(int Start, int Count, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			try
			{
				PPE_MonitoringCacheEvents evnts = new PPE_MonitoringCacheEvents(Start + Count, SortColumn, SortDirection);
				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					if (evnts.Count == 0)
						break;
					evnts.DeleteAt(0);
				}
				while (evnts.Count > Count)
					evnts.DeleteAt(evnts.Count-1);

				return evnts;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
		}

		/// <summary>
		/// Unpaged event listing through the PPE_MonitoringCacheEvents constructor; like the
		/// history queries it takes no folder lock.
		/// </summary>
		public override PPE_MonitoringCacheEvents GetEvents(int nMaxEntries, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			try
			{
				return new PPE_MonitoringCacheEvents(nMaxEntries, SortColumn, SortDirection);
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
		}

		/// <summary>
		/// Filtered event search with the default order.
		/// </summary>
		public override PPE_MonitoringCacheEvents FindEvents(int nMaxEntries, bool SearchDate, DateTime DateFrom, DateTime DateTo, string ComponentDescription, string EventMessage)
		{
			return FindEvents(nMaxEntries, SearchDate, DateFrom, DateTo, ComponentDescription, EventMessage, PPE_MonitoringCacheEventSortTypeEnum.Date, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

		/// <summary>
		/// The date range applies only when SearchDate is true; component and message filtering
		/// happen in the events constructor.
		/// </summary>
		public override PPE_MonitoringCacheEvents FindEvents(int nMaxEntries, bool SearchDate, DateTime DateFrom, DateTime DateTo, string ComponentDescription, string EventMessage, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			try
			{
				return new PPE_MonitoringCacheEvents(nMaxEntries, SearchDate, DateFrom, DateTo, ComponentDescription, EventMessage, SortColumn, SortDirection); 
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
		}

		/// <summary>
		/// Free-text event search with the default order.
		/// </summary>
		public override PPE_MonitoringCacheEvents FindEventsFreeText(string FindFreeText)
		{
			return FindEventsFreeText(FindFreeText, PPE_MonitoringCacheEventSortTypeEnum.Date, PPE_MonitoringCacheSortDirectionEnum.Descending);
		}

		/// <summary>
		/// Free-text event search through the constructor that takes the search text; it takes no
		/// entry limit.
		/// </summary>
		public override PPE_MonitoringCacheEvents FindEventsFreeText(string FindFreeText, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			try
			{
				return new PPE_MonitoringCacheEvents(FindFreeText, SortColumn, SortDirection); 
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
		}

		public override void VerifyConnection()
		{
		}

		/// <summary>
		/// Reports initializing while the folder collection is absent or MonitoringCacheFoldersRead
		/// is still false; both must hold before this returns false.
		/// </summary>
		public override bool IsInitalizing()
		{
			if (Monitor.MonitoringCacheFolders == null)
				return true;
			else if (Monitor.MonitoringCacheFoldersRead == false)
				return true;
			return false;
		}

		/// <summary>
		/// Hands back the shared folder collection while holding the lock; the lock covers only
		/// that choice, not the caller's later use of the collection.
		/// </summary>
		public override PPE_MonitoringCacheFolders ReadMonitoringFolderList()
		{
			PPE_MonitoringCacheFolders folders;


			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{
				if (Monitor.MonitoringCacheFolders == null)
					folders = new PPE_MonitoringCacheFolders(null);
				else
					folders = Monitor.MonitoringCacheFolders;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}

			return folders;
		}

		/// <summary>
		/// Looks the id up without taking the lock that the list queries hold, and does no logging
		/// of its own for a missing id.
		/// </summary>
		public override PPE_MonitoringCacheFolder GetFolder(int FolderID)
		{
			try
			{
				return Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
		}

		/// <summary>
		/// Finds one message by PPID across the whole tree. Top-level folders are tried in order,
		/// and the first folder, in depth-first order, whose GetMessageByID returns a message wins.
		/// Null means no folder had it.
		/// </summary>
		public override PPE_MonitoringCacheMessage FindMessageByID(string PPID)
		{
			PPE_MonitoringCacheMessage FoundMessage;

			// Lock Monitoring Data
			System.Threading.Monitor.Enter(Monitor.MonitoringCacheFolders);

			try
			{
				FoundMessage = null;
				if (Monitor.MonitoringCacheFolders == null)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessageByID: Folder structure not initalized"); 
					return null;
				}
				foreach (PPE_MonitoringCacheFolder folder in Monitor.MonitoringCacheFolders)
				{
					FoundMessage = this.FindMessageByIDRecursive(folder, PPID);
					// Stops at the first hit, so a PPID present in two folders returns the one met
					// first in the walk.
					if (FoundMessage != null)
						break;
				}
				return FoundMessage;
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			finally
			{
				// Release Lock on Monitoring Data
				System.Threading.Monitor.Exit(Monitor.MonitoringCacheFolders);
			}
		}

		/// <summary>
		/// Looks only in the folder with FolderID and takes no lock. A missing folder is logged and
		/// the method falls through to return null.
		/// </summary>
		public override PPE_MonitoringCacheMessage FindMessageByID(int FolderID, string PPID)
		{
			try
			{
				PPE_MonitoringCacheFolder SearchFolder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				if (SearchFolder != null)
				{
					return SearchFolder.GetMessageByID(PPID);
				}
				else
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "FindMessageByID: folder not found (" + FolderID.ToString() + ")");
				}
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			return null;
		}

		/// <summary>
		/// Takes no lock; a missing folder is logged and the method returns null. Grouping is
		/// resolved by the folder's GetGroupedMessage.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessage GetGroupedMessage(int FolderID, string GroupID)
		{
			try
			{
				PPE_MonitoringCacheFolder SearchFolder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				if (SearchFolder != null)
				{
					return SearchFolder.GetGroupedMessage(GroupID);
				}
				else
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetGroupedMessage: folder not found (" + FolderID.ToString() + ")");
				}
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			return null;
		}

		/// <summary>
		/// Same lookup as the GroupID overload, but passes an id array to the folder. A missing
		/// folder is logged and null is returned.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessage GetGroupedMessage(int FolderID, string[] IDList)
		{
			try
			{
				PPE_MonitoringCacheFolder SearchFolder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				if (SearchFolder != null)
				{
					return SearchFolder.GetGroupedMessage(IDList);
				}
				else
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetGroupedMessage: folder not found (" + FolderID.ToString() + ")");
				}
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			return null;
		}
		/// <summary>
		/// Rebuilds a new grouped list by adding every message of every group, one at a time,
		/// through the sorting Add, so the order comes from that Add and not from the input. Takes
		/// no lock.
		/// </summary>
		public override PPE_MonitoringCacheGroupedMessages SortMessages(PPE_MonitoringCacheGroupedMessages msgList, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheGroupedMessages MessageList = new PPE_MonitoringCacheGroupedMessages();
			
			try
			{
				foreach (PPE_MonitoringCacheGroupedMessage group in msgList)
				{
					foreach (PPE_MonitoringCacheMessage curMessage in group)
						MessageList.Add(curMessage, SortColumn, SortDirection);
				}
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			return MessageList;
		}

        /// <summary>
        /// Sorting runs before the try, so exceptions from SortMessages are logged once, inside
        /// that method, and not again here. The page is then cut from the sorted list: 8 messages
        /// with Start 6 and Count 5 leave two.
        /// </summary>
        public override PPE_MonitoringCacheGroupedMessages SortMessages(PPE_MonitoringCacheGroupedMessages msgList, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
        {
			PPE_MonitoringCacheGroupedMessages MessageList = this.SortMessages(msgList, SortColumn, SortDirection);
			
			try
			{
				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					if (MessageList.Count == 0)
						break;
					MessageList.DeleteAt(0);
				}
				while (MessageList.Count > Count)
					MessageList.DeleteAt(MessageList.Count-1);
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			return MessageList;
        }

		/// <summary>
		/// Sorting is done by the history constructor that takes an existing list; a failure is
		/// logged and rethrown, so the msgList assigned at the start is never returned in that
		/// case.
		/// </summary>
		public override PPE_MonitoringCacheHistoryMessages SortHistoryMessages(PPE_MonitoringCacheHistoryMessages msgList, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheHistoryMessages MessageList = msgList;
			
			try
			{
				MessageList = new PPE_MonitoringCacheHistoryMessages(msgList, SortColumn, SortDirection);
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			return MessageList;
		}

        /// <summary>
        /// Sorts first, outside the try, then trims the page; Start 0 with Count 3 keeps the first
        /// three sorted entries.
        /// </summary>
        public override PPE_MonitoringCacheHistoryMessages SortHistoryMessages(PPE_MonitoringCacheHistoryMessages msgList, int Start, int Count, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
        {
			PPE_MonitoringCacheHistoryMessages MessageList = this.SortHistoryMessages(msgList, SortColumn, SortDirection);
			
			try
			{
				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					if (MessageList.Count == 0)
						break;
					MessageList.DeleteAt(0);
				}
				while (MessageList.Count > Count)
					MessageList.DeleteAt(MessageList.Count-1);
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			return MessageList;
        }

		/// <summary>
		/// Sorting is done by the events constructor that takes an existing list; failures are
		/// logged and rethrown.
		/// </summary>
		public override PPE_MonitoringCacheEvents SortEvents(PPE_MonitoringCacheEvents eventList, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			PPE_MonitoringCacheEvents Events = eventList;
			
			try
			{
				Events = new PPE_MonitoringCacheEvents(eventList, SortColumn, SortDirection);
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			return Events;
		}

        /// <summary>
        /// Sorts first, outside the try, then trims the page the same way as the history version.
        /// </summary>
        public override PPE_MonitoringCacheEvents SortEvents(PPE_MonitoringCacheEvents eventList, int Start, int Count, PPE_MonitoringCacheEventSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
        {
			PPE_MonitoringCacheEvents Events = this.SortEvents(eventList, SortColumn, SortDirection);
			
			try
			{
				// Delete non selected
				for (int i = 0; i < Start; i++)
				{
					if (Events.Count == 0)
						break;
					Events.DeleteAt(0);
				}
				while (Events.Count > Count)
					Events.DeleteAt(Events.Count-1);
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			return Events;
        }

		/// <summary>
		/// Takes no lock; a missing folder is logged and null is returned. Otherwise the folder's
		/// Rights computes the result for the address.
		/// </summary>
		public override PPE_MonitoringCacheFolderRights GetFolderRights(int FolderID, string EmailAddress)
		{
			try
			{
				PPE_MonitoringCacheFolder SearchFolder = Monitor.MonitoringCacheFolders.GetByID(FolderID, true);
				if (SearchFolder != null)
				{
					return SearchFolder.Rights(EmailAddress);
				}
				else
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "GetFolderRights: folder not found (" + FolderID.ToString() + ")");
				}
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}
			return null;
		}

		/// <summary>
		/// Returns the distinct ActionDescription values found in the whole history, built with -1
		/// as the entry limit. SortedList keeps its keys ordered by the default comparer, so values
		/// A, B, A give [A, B]. A null ActionDescription makes ContainsKey throw
		/// ArgumentNullException, which is logged and rethrown.
		/// </summary>
		public override string[] ActionDescEnum()
		{
			System.Collections.SortedList ListOfActD = new System.Collections.SortedList();

			try
			{
				PPE_MonitoringCacheHistoryMessages History = this.GetHistoryMessages(-1);
				foreach (PPE_MonitoringCacheHistoryMessage msg in History)
				{
					// The ContainsKey check is needed because SortedList.Add throws on a key that
					// is already present.
					if(!ListOfActD.ContainsKey(msg.ActionDescription))
						ListOfActD.Add(msg.ActionDescription, null);
				}
			}
			catch (Exception e)
			{
				LogUtils.LogToFile(e);
				throw e;
			}

			string[] ret = new string[ListOfActD.Keys.Count];

			// GetKey(j) reads the keys in sorted order, so the array comes out sorted without a
			// separate sort step.
			for (int j = 0; j < ListOfActD.Keys.Count; j++)
				ret[j] = ListOfActD.GetKey(j).ToString();

			return ret;
		}
		#region Utility Methods
		/// <summary>
		/// Pre-order sum: a folder's own count is added before its children are visited, and the
		/// ref parameter carries the running total through every level of the recursion.
		/// </summary>
		private void GetMessageCountRecursive(PPE_MonitoringCacheFolder currentFolder, PPE_MonitoringCacheUser currentUser, ref int count)
		{
			count = count + currentFolder.GetMessageCount(currentUser);
			foreach (PPE_MonitoringCacheFolder child in currentFolder.Children)
				this.GetMessageCountRecursive(child, currentUser, ref count);
		}

		private void GetMessagesRecursive(PPE_MonitoringCacheFolder currentFolder, PPE_MonitoringCacheUser currentUser, PPE_MonitoringCacheGroupedMessages messageList)
		{
			messageList.Add(currentFolder.GetMessages(currentUser));
			foreach (PPE_MonitoringCacheFolder child in currentFolder.Children)
				this.GetMessagesRecursive(child, currentUser, messageList);
		}

		/// <summary>
		/// Adds the folder's sorted list to messageList through the sorting Add, then repeats the
		/// step for each child, so the recursion depth equals the folder nesting depth.
		/// </summary>
		private void GetMessagesRecursive(PPE_MonitoringCacheFolder currentFolder, PPE_MonitoringCacheUser currentUser, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, PPE_MonitoringCacheGroupedMessages messageList)
		{
			messageList.Add(currentFolder.GetMessages(currentUser, SortColumn, SortDirection), SortColumn, SortDirection);
			foreach (PPE_MonitoringCacheFolder child in currentFolder.Children)
				this.GetMessagesRecursive(child, currentUser, SortColumn, SortDirection, messageList);
		}

		private void GetMessagesRecursive(PPE_MonitoringCacheFolder currentFolder, PPE_MonitoringCacheUsers userList, PPE_MonitoringCacheGroupedMessages messageList)
		{
			messageList.Add(currentFolder.GetMessages(userList));
			foreach (PPE_MonitoringCacheFolder child in currentFolder.Children)
				this.GetMessagesRecursive(child, userList, messageList);
		}

		/// <summary>
		/// User-list form of the sorted walk; each folder receives the whole list of users.
		/// </summary>
		private void GetMessagesRecursive(PPE_MonitoringCacheFolder currentFolder, PPE_MonitoringCacheUsers userList, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, PPE_MonitoringCacheGroupedMessages messageList)
		{
			messageList.Add(currentFolder.GetMessages(userList, SortColumn, SortDirection), SortColumn, SortDirection);
			foreach (PPE_MonitoringCacheFolder child in currentFolder.Children)
				this.GetMessagesRecursive(child, userList, SortColumn, SortDirection, messageList);
		}

		/// <summary>
		/// Returns at entry once messageList already holds MaxEntries, skipping both this folder
		/// and all of its children. Each folder is also given MaxEntries for its own search. With
		/// -1, every folder is searched.
		/// </summary>
		private void FindMessagesRecursive(PPE_MonitoringCacheFolder currentFolder, PPE_MonitoringCacheUser currentUser, string FindFreeText, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries, PPE_MonitoringCacheGroupedMessages messageList)
		{
			if (MaxEntries != -1 && messageList.Count >= MaxEntries)
				return;
			messageList.Add(currentFolder.FindMessagesFreeText(currentUser, FindFreeText, SortColumn, SortDirection, MaxEntries), SortColumn, SortDirection);
			foreach (PPE_MonitoringCacheFolder child in currentFolder.Children)
				this.FindMessagesRecursive(child, currentUser, FindFreeText, SortColumn, SortDirection, MaxEntries, messageList);
		}
			
		/// <summary>
		/// Field-search form of the limited depth-first walk; the limit rule is the same as in
		/// FindMessagesRecursive.
		/// </summary>
		private void FindMessagesAdvancedRecursive(PPE_MonitoringCacheFolder currentFolder, PPE_MonitoringCacheUser currentUser, bool SearchDateSent, DateTime DateSentFrom, DateTime DateSentTo, bool SearchDateProcessed, DateTime DateProcessedFrom, DateTime DateProcessedTo, bool SearchSize, int SizeFromKB, int SizeToKB, string SenderEmail, string RecipientEmail, string From, string To, string Cc, string Subject, string AttachmentName, string RuleTriggered, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection, int MaxEntries, PPE_MonitoringCacheGroupedMessages messageList)
		{
			if (MaxEntries != -1 && messageList.Count >= MaxEntries)
				return;
			messageList.Add(currentFolder.FindMessagesAdvanced(currentUser, SearchDateSent, DateSentFrom, DateSentTo, SearchDateProcessed, DateProcessedFrom, DateProcessedTo, SearchSize, SizeFromKB, SizeToKB, SenderEmail, RecipientEmail, From, To, Cc, Subject, AttachmentName, RuleTriggered, SortColumn, SortDirection, MaxEntries), SortColumn, SortDirection);
			foreach (PPE_MonitoringCacheFolder child in currentFolder.Children)
				this.FindMessagesAdvancedRecursive(child, currentUser, SearchDateSent, DateSentFrom, DateSentTo, SearchDateProcessed, DateProcessedFrom, DateProcessedTo, SearchSize, SizeFromKB, SizeToKB, SenderEmail, RecipientEmail, From, To, Cc, Subject, AttachmentName, RuleTriggered, SortColumn, SortDirection, MaxEntries, messageList);
		}

		/// <summary>
		/// Depth-first lookup: the folder itself is checked first, then each child subtree in
		/// order, stopping at the first non-null result. A leaf folder with no match returns null.
		/// </summary>
		private PPE_MonitoringCacheMessage FindMessageByIDRecursive(PPE_MonitoringCacheFolder currentFolder, string PPID)
		{
			PPE_MonitoringCacheMessage FoundMessage;

			FoundMessage = currentFolder.GetMessageByID(PPID);
			if (FoundMessage == null)
				foreach (PPE_MonitoringCacheFolder child in currentFolder.Children)
				{
					FoundMessage = this.FindMessageByIDRecursive(child, PPID);
					if (FoundMessage != null)
						break;
				}
			return FoundMessage;
		}
		#endregion
	}
}
