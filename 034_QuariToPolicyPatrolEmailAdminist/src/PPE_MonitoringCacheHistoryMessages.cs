/*
 * Loads message-history records from a table read through the CodeBase library, filters them, and
 * holds them in a SortedList keyed by each message's sort identifier, so index order follows the
 * requested column and direction. Each constructor except the copying one takes a class-wide lock,
 * sets up a single shared Code4 instance on first use, and then calls one of three FillList
 * overloads. Each overload scans the whole table, builds a PPE_MonitoringCacheHistoryMessage for
 * every dated record and keeps those that match. The copying constructor instead re-sorts an
 * existing collection under new sort settings without touching the table. Callers read results
 * through Count, GetAt, DeleteAt or the nested enumerator, and both derive from
 * MarshalByRefObject, so remoting clients reach them by reference.
 */
using System;
using System.Collections;
using System.IO;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class PPE_MonitoringCacheHistoryMessages : MarshalByRefObject,IEnumerable
	{
		/// <summary>
		/// Keys are sort identifiers, possibly with GUID text appended to make them unique; values
		/// are PPE_MonitoringCacheHistoryMessage objects. The positions used by GetAt and DeleteAt
		/// are positions in key order.
		/// </summary>
		SortedList list = null;
		/// <summary>
		/// Shared by every instance and created lazily inside a lock on cbLock; every FillList
		/// overload opens the table through it.
		/// </summary>
		private static Code4 cb = null;
		private static readonly object cbLock = new object();

		public PPE_MonitoringCacheHistoryMessages(int nMaxEntries, PPE_MonitoringCacheSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			list = new SortedList();

			// The lock covers both the one-time setup of cb and the whole table scan, so scans
			// started by instances constructed concurrently run one at a time through the shared
			// Code4.
			lock(cbLock)
			{
				if (PPE_MonitoringCacheHistoryMessages.cb==null)
				{
					PPE_MonitoringCacheHistoryMessages.cb = new Code4();
					PPE_MonitoringCacheHistoryMessages.cb.autoOpen = 1;
					PPE_MonitoringCacheHistoryMessages.cb.optimize = 0;
					PPE_MonitoringCacheHistoryMessages.cb.compatibility = 30;
					PPE_MonitoringCacheHistoryMessages.cb.errOff = 1;
					PPE_MonitoringCacheHistoryMessages.cb.accessMode = 0;
					PPE_MonitoringCacheHistoryMessages.cb.readOnly = 0;
					PPE_MonitoringCacheHistoryMessages.cb.readLock = 0;
					PPE_MonitoringCacheHistoryMessages.cb.lockAttempts = 20;
					PPE_MonitoringCacheHistoryMessages.cb.lockDelay = 100;
					PPE_MonitoringCacheHistoryMessages.cb.lockEnforce = 1;
				}

				// With SearchDate false and all four text filters empty, every dated record
				// passes. This returns the first nMaxEntries records in sort order, or all of them
				// when nMaxEntries is -1. The two DateTime.Now values are never compared because
				// SearchDate is false.
				FillList(nMaxEntries, false, System.DateTime.Now, System.DateTime.Now, "", "", "", "", sortcol, sortdir);
			}
		}

		public PPE_MonitoringCacheHistoryMessages(int nMaxEntries, bool SearchDate, DateTime DateFrom, DateTime DateTo, string SenderEmail, string RecipientEmail, string Subject, string ActionDescription, PPE_MonitoringCacheSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			list = new SortedList();

			lock(cbLock)
			{
				if (PPE_MonitoringCacheHistoryMessages.cb==null)
				{
					PPE_MonitoringCacheHistoryMessages.cb = new Code4();
					PPE_MonitoringCacheHistoryMessages.cb.autoOpen = 1;
					PPE_MonitoringCacheHistoryMessages.cb.optimize = 0;
					PPE_MonitoringCacheHistoryMessages.cb.compatibility = 30;
					PPE_MonitoringCacheHistoryMessages.cb.errOff = 1;
					PPE_MonitoringCacheHistoryMessages.cb.accessMode = 0;
					PPE_MonitoringCacheHistoryMessages.cb.readOnly = 0;
					PPE_MonitoringCacheHistoryMessages.cb.readLock = 0;
					PPE_MonitoringCacheHistoryMessages.cb.lockAttempts = 20;
					PPE_MonitoringCacheHistoryMessages.cb.lockDelay = 100;
					PPE_MonitoringCacheHistoryMessages.cb.lockEnforce = 1;
				}

				FillList(nMaxEntries, SearchDate, DateFrom, DateTo, SenderEmail, RecipientEmail, Subject, ActionDescription, sortcol, sortdir);
			}
		}

		public PPE_MonitoringCacheHistoryMessages(string FreeTextSearch, PPE_MonitoringCacheSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			list = new SortedList();

			lock(cbLock)
			{
				if (PPE_MonitoringCacheHistoryMessages.cb==null)
				{
					PPE_MonitoringCacheHistoryMessages.cb = new Code4();
					PPE_MonitoringCacheHistoryMessages.cb.autoOpen = 1;
					PPE_MonitoringCacheHistoryMessages.cb.optimize = 0;
					PPE_MonitoringCacheHistoryMessages.cb.compatibility = 30;
					PPE_MonitoringCacheHistoryMessages.cb.errOff = 1;
					PPE_MonitoringCacheHistoryMessages.cb.accessMode = 0;
					PPE_MonitoringCacheHistoryMessages.cb.readOnly = 0;
					PPE_MonitoringCacheHistoryMessages.cb.readLock = 0;
					PPE_MonitoringCacheHistoryMessages.cb.lockAttempts = 20;
					PPE_MonitoringCacheHistoryMessages.cb.lockDelay = 100;
					PPE_MonitoringCacheHistoryMessages.cb.lockEnforce = 1;
				}

				// Free-text search with no entry limit. An empty FreeTextSearch matches every
				// dated record because IndexOf of an empty string returns 0.
				FillList(FreeTextSearch, sortcol, sortdir);
			}
		}

		public PPE_MonitoringCacheHistoryMessages(int nMaxEntries, string FreeTextSearch, PPE_MonitoringCacheSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			list = new SortedList();

			lock(cbLock)
			{
				if (PPE_MonitoringCacheHistoryMessages.cb==null)
				{
					PPE_MonitoringCacheHistoryMessages.cb = new Code4();
					PPE_MonitoringCacheHistoryMessages.cb.autoOpen = 1;
					PPE_MonitoringCacheHistoryMessages.cb.optimize = 0;
					PPE_MonitoringCacheHistoryMessages.cb.compatibility = 30;
					PPE_MonitoringCacheHistoryMessages.cb.errOff = 1;
					PPE_MonitoringCacheHistoryMessages.cb.accessMode = 0;
					PPE_MonitoringCacheHistoryMessages.cb.readOnly = 0;
					PPE_MonitoringCacheHistoryMessages.cb.readLock = 0;
					PPE_MonitoringCacheHistoryMessages.cb.lockAttempts = 20;
					PPE_MonitoringCacheHistoryMessages.cb.lockDelay = 100;
					PPE_MonitoringCacheHistoryMessages.cb.lockEnforce = 1;
				}

				FillList(nMaxEntries, FreeTextSearch, sortcol, sortdir);
			}
		}

		/// <summary>
		/// Builds a collection re-keyed for the given column and direction from the messages of
		/// msgList. No lock is taken and the table is not read here.
		/// </summary>
		public PPE_MonitoringCacheHistoryMessages(PPE_MonitoringCacheHistoryMessages msgList, PPE_MonitoringCacheSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			list = new SortedList();
			string fname;

			foreach (PPE_MonitoringCacheHistoryMessage msg in msgList)
			{
				fname = msg.GetSortIdentifier(sortcol, sortdir);
				// SortedList.Add throws on a duplicate key, so a colliding key is lengthened with
				// a new GUID until it is unique; two messages with the same identifier are both
				// kept instead of the second failing.
				while (list.ContainsKey(fname))
					fname += System.Guid.NewGuid().ToString();

				list.Add(fname, msg);
			}
		}

		/// <summary>
		/// index is a position in key order, from 0 to Count-1; SortedList.GetByIndex throws
		/// ArgumentOutOfRangeException outside that range.
		/// </summary>
		public PPE_MonitoringCacheHistoryMessage GetAt(int index)
		{
			return (PPE_MonitoringCacheHistoryMessage)list.GetByIndex(index);
		}

		/// <summary>
		/// Removes by sorted position, so the index of every later item drops by one, including
		/// items an active enumerator has not reached yet.
		/// </summary>
		public void DeleteAt(int index)
		{
			list.RemoveAt(index);
		}

		public int Count
		{
			get { return list.Count; }
		}

		/// <summary>
		/// Each call returns a fresh enumerator positioned before the first item; it reads the live
		/// list rather than a snapshot.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return new PPE_MonitoringCacheHistoryMessagesEnumerator(this);
		}

		/// <summary>
		/// Scans every record in the table's physical order and applies all filters in one pass.
		/// Each text filter is a case-insensitive substring test and is skipped when its string is
		/// empty. Sorting comes from the SortedList keys, and trimming to nMaxEntries happens only
		/// after the full scan. The limit therefore keeps the first entries in key order, not the
		/// first records read.
		/// </summary>
		private void FillList(int nMaxEntries, bool SearchDate, DateTime DateFrom, DateTime DateTo, string SenderEmail, string RecipientEmail, string Subject, string ActionDescription, PPE_MonitoringCacheSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			// The table path joins the "DataPath" value from MonitoringMiscUtils (empty string by
			// default) with PP4_MSGHISTORY. With an empty value Path.Combine returns the bare
			// name, which resolves against the current directory.
			Data4 data4 = new Data4(cb, Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_MSGHISTORY"));
			new Field4(data4, "SORT_ID");
			Field4 date = new Field4(data4, "DATE");
			Field4 dateyear = new Field4(data4, "DATEYEAR");
			Field4 datemonth = new Field4(data4, "DATEMONTH");
			Field4 dateday = new Field4(data4, "DATEDAY");
			Field4 datehour = new Field4(data4, "DATEHOUR");
			Field4 datemin = new Field4(data4, "DATEMIN");
			Field4 datesec = new Field4(data4, "DATESEC");
			Field4 sender = new Field4(data4, "SENDER");
			Field4 recipients = new Field4(data4, "RECIPIENTS");
			Field4 subject = new Field4(data4, "SUBJECT");
			Field4 msgsize = new Field4(data4, "MSGSIZE");
			Field4 fromaction = new Field4(data4, "FROMACTION");
			Field4 fromactdata1 = new Field4(data4, "FROMACTDA1");
			Field4 fromactdata2 = new Field4(data4, "FROMACTDA2");
			Field4 toaction = new Field4(data4, "TOACTION");
			Field4 toactdata1 = new Field4(data4, "TOACTDA1");
			Field4 toactdata2 = new Field4(data4, "TOACTDA2");
			Field4memo xml = new Field4memo(data4, "XML");

			// Positions at the first record. The loop then advances one record at a time with
			// skip(1) until eof() returns nonzero.
			data4.top();

			while (data4.eof()==0)
			{
				// Records whose DATE field reads as 0 or less are skipped entirely and never reach
				// the filters.
				if (date.getInt()>0)
				{
					// The timestamp is rebuilt from the six separate part fields. The DateTime
					// constructor throws ArgumentOutOfRangeException if any part is out of range,
					// for example a month of 0.
					System.DateTime dt = new DateTime(dateyear.getInt(), datemonth.getInt(), dateday.getInt(), datehour.getInt(), datemin.getInt(), datesec.getInt());
					// data4.recNo() gives each message the number of the record it came from.
					PPE_MonitoringCacheHistoryMessage msg = new PPE_MonitoringCacheHistoryMessage(data4.recNo(), dt, sender.str(), recipients.str(), subject.str(), msgsize.getInt(), fromaction.getInt(), fromactdata1.str(), fromactdata2.str(), toaction.getInt(), toactdata1.str(), toactdata2.str(), xml.str());
				
					// Date bounds are inclusive at both ends. All four text fields are lowered on
					// both sides, so matching ignores case.
					if ((!SearchDate || (SearchDate && msg.Date>=DateFrom && msg.Date<=DateTo)) && (SenderEmail.Length==0 || (SenderEmail.Length>0 && msg.Sender.ToLower().IndexOf(SenderEmail.ToLower())!=-1)) && (RecipientEmail.Length==0 || (RecipientEmail.Length>0 && msg.Recipients.ToLower().IndexOf(RecipientEmail.ToLower())!=-1)) && (Subject.Length==0 || (Subject.Length>0 && msg.Subject.ToLower().IndexOf(Subject.ToLower())!=-1)) && (ActionDescription.Length==0 || (ActionDescription.Length>0 && msg.ActionDescription.ToLower().IndexOf(ActionDescription.ToLower())!=-1)))
					{
						// IMPORTANT: Note the sort identifier is appended by a unique number to allow multiple keys to be inserted
						string fname = msg.GetSortIdentifier(sortcol, sortdir);
						while (list.ContainsKey(fname))
							fname += System.Guid.NewGuid().ToString();

						list.Add(fname, msg);
					}
				}

				data4.skip(1);
			}

			data4.close();

			// -1 means no limit. Otherwise entries are removed from the end of key order until
			// Count equals nMaxEntries; 250 matches with nMaxEntries 100 leave the 100 with the
			// lowest keys, and 0 empties the list.
			if (nMaxEntries!=-1)
			{
				while (list.Count>nMaxEntries)
					list.RemoveAt(list.Count-1);
			}
		}

		/// <summary>
		/// Runs the same scan as the filtered overload, but a record passes when FreeTextSearch
		/// occurs, ignoring case, in any of sender, recipients, subject or action description. This
		/// overload applies no entry limit.
		/// </summary>
		private void FillList(string FreeTextSearch, PPE_MonitoringCacheSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			Data4 data4 = new Data4(cb, Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_MSGHISTORY"));
			new Field4(data4, "SORT_ID");
			Field4 date = new Field4(data4, "DATE");
			Field4 dateyear = new Field4(data4, "DATEYEAR");
			Field4 datemonth = new Field4(data4, "DATEMONTH");
			Field4 dateday = new Field4(data4, "DATEDAY");
			Field4 datehour = new Field4(data4, "DATEHOUR");
			Field4 datemin = new Field4(data4, "DATEMIN");
			Field4 datesec = new Field4(data4, "DATESEC");
			Field4 sender = new Field4(data4, "SENDER");
			Field4 recipients = new Field4(data4, "RECIPIENTS");
			Field4 subject = new Field4(data4, "SUBJECT");
			Field4 msgsize = new Field4(data4, "MSGSIZE");
			Field4 fromaction = new Field4(data4, "FROMACTION");
			Field4 fromactdata1 = new Field4(data4, "FROMACTDA1");
			Field4 fromactdata2 = new Field4(data4, "FROMACTDA2");
			Field4 toaction = new Field4(data4, "TOACTION");
			Field4 toactdata1 = new Field4(data4, "TOACTDA1");
			Field4 toactdata2 = new Field4(data4, "TOACTDA2");
			Field4memo xml = new Field4memo(data4, "XML");

			data4.top();

			while (data4.eof()==0)
			{
				if (date.getInt()>0)
				{
					System.DateTime dt = new DateTime(dateyear.getInt(), datemonth.getInt(), dateday.getInt(), datehour.getInt(), datemin.getInt(), datesec.getInt());
					PPE_MonitoringCacheHistoryMessage msg = new PPE_MonitoringCacheHistoryMessage(data4.recNo(), dt, sender.str(), recipients.str(), subject.str(), msgsize.getInt(), fromaction.getInt(), fromactdata1.str(), fromactdata2.str(), toaction.getInt(), toactdata1.str(), toactdata2.str(), xml.str());
				
					// A single term is tested against all four fields, so a match in any one of
					// them is enough.
					if (msg.Sender.ToLower().IndexOf(FreeTextSearch.ToLower())!=-1 || msg.Recipients.ToLower().IndexOf(FreeTextSearch.ToLower())!=-1 || msg.Subject.ToLower().IndexOf(FreeTextSearch.ToLower())!=-1 || msg.ActionDescription.ToLower().IndexOf(FreeTextSearch.ToLower())!=-1)
					{
						// IMPORTANT: Note the sort identifier is appended by a unique number to allow multiple keys to be inserted
						string fname = msg.GetSortIdentifier(sortcol, sortdir);
						while (list.ContainsKey(fname))
							fname += System.Guid.NewGuid().ToString();

						list.Add(fname, msg);
					}
				}

				data4.skip(1);
			}

			data4.close();
		}

		/// <summary>
		/// Runs the same free-text scan as the overload above, then trims to nMaxEntries the same
		/// way as the filtered overload.
		/// </summary>
		private void FillList(int nMaxEntries, string FreeTextSearch, PPE_MonitoringCacheSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			Data4 data4 = new Data4(cb, Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_MSGHISTORY"));
			new Field4(data4, "SORT_ID");
			Field4 date = new Field4(data4, "DATE");
			Field4 dateyear = new Field4(data4, "DATEYEAR");
			Field4 datemonth = new Field4(data4, "DATEMONTH");
			Field4 dateday = new Field4(data4, "DATEDAY");
			Field4 datehour = new Field4(data4, "DATEHOUR");
			Field4 datemin = new Field4(data4, "DATEMIN");
			Field4 datesec = new Field4(data4, "DATESEC");
			Field4 sender = new Field4(data4, "SENDER");
			Field4 recipients = new Field4(data4, "RECIPIENTS");
			Field4 subject = new Field4(data4, "SUBJECT");
			Field4 msgsize = new Field4(data4, "MSGSIZE");
			Field4 fromaction = new Field4(data4, "FROMACTION");
			Field4 fromactdata1 = new Field4(data4, "FROMACTDA1");
			Field4 fromactdata2 = new Field4(data4, "FROMACTDA2");
			Field4 toaction = new Field4(data4, "TOACTION");
			Field4 toactdata1 = new Field4(data4, "TOACTDA1");
			Field4 toactdata2 = new Field4(data4, "TOACTDA2");
			Field4memo xml = new Field4memo(data4, "XML");

			data4.top();

			while (data4.eof()==0)
			{
				if (date.getInt()>0)
				{
					System.DateTime dt = new DateTime(dateyear.getInt(), datemonth.getInt(), dateday.getInt(), datehour.getInt(), datemin.getInt(), datesec.getInt());
					PPE_MonitoringCacheHistoryMessage msg = new PPE_MonitoringCacheHistoryMessage(data4.recNo(), dt, sender.str(), recipients.str(), subject.str(), msgsize.getInt(), fromaction.getInt(), fromactdata1.str(), fromactdata2.str(), toaction.getInt(), toactdata1.str(), toactdata2.str(), xml.str());
				
					if (msg.Sender.ToLower().IndexOf(FreeTextSearch.ToLower())!=-1 || msg.Recipients.ToLower().IndexOf(FreeTextSearch.ToLower())!=-1 || msg.Subject.ToLower().IndexOf(FreeTextSearch.ToLower())!=-1 || msg.ActionDescription.ToLower().IndexOf(FreeTextSearch.ToLower())!=-1)
					{
						// IMPORTANT: Note the sort identifier is appended by a unique number to allow multiple keys to be inserted
						string fname = msg.GetSortIdentifier(sortcol, sortdir);
						while (list.ContainsKey(fname))
							fname += System.Guid.NewGuid().ToString();

						list.Add(fname, msg);
					}
				}

				data4.skip(1);
			}

			data4.close();

			if (nMaxEntries!=-1)
			{
				while (list.Count>nMaxEntries)
					list.RemoveAt(list.Count-1);
			}
		}

		/// <summary>
		/// Walks the owning collection by index through Items.Count and Items.GetAt. It stores only
		/// a position, so it sees deletions made while it runs.
		/// </summary>
		private class PPE_MonitoringCacheHistoryMessagesEnumerator : MarshalByRefObject,IEnumerator 
		{ 
			private PPE_MonitoringCacheHistoryMessages Items;
			private int currentLocation;

			public PPE_MonitoringCacheHistoryMessagesEnumerator(PPE_MonitoringCacheHistoryMessages Items)
			{
				this.Items = Items;
				currentLocation = -1;
			}

			public void Reset()
			{
				currentLocation = -1;
			}

			public object Current
			{
				get 
				{
					// Reading after MoveNext has returned false throws InvalidOperationException.
					if (currentLocation >= Items.Count)
						throw new System.InvalidOperationException("The enumerator is invalid");

					return Items.GetAt(currentLocation);
				}
			}

			/// <summary>
			/// Advances first and then compares with the current Count. The first call moves from
			/// -1 to 0, an empty collection returns false at once, and once past the end every
			/// further call keeps returning false.
			/// </summary>
			public bool MoveNext()
			{
				currentLocation ++;
				if (currentLocation < Items.Count)
				{     
					return true; 
				}
				else
				{     
					return false; 
				}  
			}
		}
	}
}
