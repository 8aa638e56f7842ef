/*
 * Reads monitoring events from the PP4_MSGEVENTS table through the CodeBase library, turns each
 * record's numeric code and type into localized text, and keeps the events in a SortedList whose
 * string keys set the display order. PPE_MonitoringCacheEvent holds one record as a serializable
 * value and derives its label, message, IP address and cached sort keys from its own fields.
 * PPE_MonitoringCacheEvents is a remotable collection: three constructors configure one static
 * Code4 connection under a lock and then fill the list by filters or free text, and a fourth
 * re-sorts an existing collection in memory. Callers then read results by index or through the
 * index-based enumerator.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	using System;
	using System.Collections;
	using System.Text;
	using System.Collections.Generic;
	using QuariTo.PolicyPatrol.Email.Administration;
	using CodeBase;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	/// <summary>
	/// One event record as read from the table; the raw code, type and two data strings are kept,
	/// and every text shown for the event is derived from them on each read.
	/// </summary>
	[Serializable]
	public struct PPE_MonitoringCacheEvent
	{
		/// <summary>
		/// Each instance gets its own empty sort-key cache and a fresh random GUID, which
		/// GetSortIdentifier appends so events with the same timestamp still get distinct keys.
		/// </summary>
		public PPE_MonitoringCacheEvent(DateTime date, int code, int type, string data1, string data2, bool iserror)
		{
			this.date = date;
			this.code = code;
			this.type = type;
			this.data1 = data1;
			this.data2 = data2;
			this.iserror = iserror;
            // Hashtable is a reference type, so every copy of this struct (from boxing, GetAt or
            // foreach) shares one cache; a key stored through one copy is found through the
            // others.
            this.sortidlist = new Hashtable();
            this.sortguid = Guid.NewGuid().ToString();
		}

		// datetime
		private DateTime date;
		public DateTime Date
		{
			get{ return this.date; }
		}

		public string DateStr
		{
			// The "g" format is the current culture's short date plus short time, so seconds are
			// not shown.
			get{ return this.date.ToString("g"); }
		}

		// component information
		private int code;
		private int type;
		/// <summary>
		/// Converts the stored integer code to the component enum.
		/// </summary>
		public PPE_MonitoringCacheEventComponent Component
		{
			get
			{
				try
				{
					return (PPE_MonitoringCacheEventComponent)this.code;
				}
				catch
				{
					return PPE_MonitoringCacheEventComponent.Unknown;
				}
			}
		}

		// description of component
		public string ComponentDescription
		{
			// Picks a localized component label from the code alone, except for Lists and
			// SenderChecks, where the type picks it. Antivirus and AntivirusUpdate share one
			// label.
			get
			{
				switch(this.code)
				{
					case (int)PPE_MonitoringCacheEventComponent.Antivirus:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAV");
					case (int)PPE_MonitoringCacheEventComponent.AntivirusError:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAVERROR");
					case (int)PPE_MonitoringCacheEventComponent.AntivirusUpdate:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAV");
					case (int)PPE_MonitoringCacheEventComponent.BlockedIPRange:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPRANGE");
					case (int)PPE_MonitoringCacheEventComponent.DNSBlackList:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_DNSBL");
					case (int)PPE_MonitoringCacheEventComponent.Lists:
						// List types other than the two handled here break out of the switch and
						// get the unknown label below.
						switch(this.type)
						{
							case (int)PPE_MonitoringCacheEventListTypeEnum.EmailBlackDomainsList:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_EMAILBLACKLIST");
							case (int)PPE_MonitoringCacheEventListTypeEnum.IPBlackList:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPBLACKLIST");
							default:
								break;
						}
						break;
					case (int)PPE_MonitoringCacheEventComponent.SenderChecks:
						switch(this.type)
						{
							case (int)PPE_MonitoringCacheEventSenderCheckTypeEnum.AddressVerification:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_RECIPVER");
							case (int)PPE_MonitoringCacheEventSenderCheckTypeEnum.AddressHarvestAttackProtection:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_RECIPHARVEST");
							case (int)PPE_MonitoringCacheEventSenderCheckTypeEnum.DNSLookup:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERDNSLOOKUP");
							case (int)PPE_MonitoringCacheEventSenderCheckTypeEnum.SPFCheck:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERSPFLOOKUP");
							case (int)PPE_MonitoringCacheEventSenderCheckTypeEnum.EmailEmpty:
                                return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDEREMAILEMPTY");
						}
						break;
					case (int)PPE_MonitoringCacheEventComponent.SenderCallOut:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERCALLOUT");
					case (int)PPE_MonitoringCacheEventComponent.ChallengeResponse:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_CRACCEPT");
					case (int)PPE_MonitoringCacheEventComponent.PolicyPatrolError:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_ERROR");
					case (int)PPE_MonitoringCacheEventComponent.PolicyPatrolUpdate:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_PPUPDATE");
					case (int)PPE_MonitoringCacheEventComponent.PolicyPatrolUpdateError:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_PPUPDATEERROR");
					case (int)PPE_MonitoringCacheEventComponent.PolicyPatrolLicensing:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_LICENSING");
				}
				// Reached for any code or type not matched above, including AgentProcessStarted
				// and SpamReport, which have messages in EventMessage but no label here.
				return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_UNKNOWN");
			}
		}

		// event message
		public string EventMessage
		{
			// Builds the localized message text, passing data1 and/or data2 as format arguments;
			// which of them is used, and in what order, depends on the code and type.
			get
			{
				switch(this.code)
				{
					case (int)PPE_MonitoringCacheEventComponent.Antivirus:
						switch(this.type)
						{
							case (int)PPE_MonitoringCacheEventAntivirusTypeEnum.Ready:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITSUCCESS");
							case (int)PPE_MonitoringCacheEventAntivirusTypeEnum.Virus:
								// The arguments go in as data2, then data1, the reverse of most
								// other cases.
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_VIRUSFOUND", this.data2, this.data1);
							case (int)PPE_MonitoringCacheEventAntivirusTypeEnum.Suspicious:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SUSPICIOUSFOUND", this.data1);
							case (int)PPE_MonitoringCacheEventAntivirusTypeEnum.Password:
                                return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_PASSWORDPROTECTED", this.data1);
						}
						break;
					case (int)PPE_MonitoringCacheEventComponent.AntivirusError:
						switch(this.type)
						{
							// All five of these error types share the single
							// initialization-failure text.
							case (int)PPE_MonitoringCacheEventAntivirusTypeEnum.ErrorDefault:
							case (int)PPE_MonitoringCacheEventAntivirusTypeEnum.ErrorOutOfMemory:
							case (int)PPE_MonitoringCacheEventAntivirusTypeEnum.ErrorNoLicense:
							case (int)PPE_MonitoringCacheEventAntivirusTypeEnum.ErrorTimeout:
							case (int)PPE_MonitoringCacheEventAntivirusTypeEnum.ErrorInit:
                                return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITFAIL", this.data1);
							case (int)PPE_MonitoringCacheEventAntivirusTypeEnum.ErrorScan:
                                return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SCANFAIL", this.data1);
						}
						break;
					case (int)PPE_MonitoringCacheEventComponent.AntivirusUpdate:
						// For antivirus updates only the error flag picks the text; type and data
						// are ignored.
						if(this.iserror == false)
							return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATESUCCESS");
						else
							return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATEFAIL");
					case (int)PPE_MonitoringCacheEventComponent.AgentProcessStarted:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_AGENTTRIGGERED", this.data1);
					case (int)PPE_MonitoringCacheEventComponent.BlockedIPRange:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPRANGE", this.data1, this.data2);
					case (int)PPE_MonitoringCacheEventComponent.DNSBlackList:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_DNSBL", this.data1, this.data2);						
					case (int)PPE_MonitoringCacheEventComponent.Lists:
						switch(this.type)
						{
							case (int)PPE_MonitoringCacheEventListTypeEnum.EmailBlackDomainsList:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_BLACKLIST", this.data2);
							case (int)PPE_MonitoringCacheEventListTypeEnum.IPBlackList:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPBLACKLIST", this.data2);
							default:
								break;
						}
						break;
					case (int)PPE_MonitoringCacheEventComponent.SenderChecks:
						switch(this.type)
						{
							case (int)PPE_MonitoringCacheEventSenderCheckTypeEnum.AddressVerification:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_RECIPVERTRIGGERED", this.data1, this.data2);
							case (int)PPE_MonitoringCacheEventSenderCheckTypeEnum.AddressHarvestAttackProtection:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_HARVESTTRIGGERED", this.data2);
							case (int)PPE_MonitoringCacheEventSenderCheckTypeEnum.DNSLookup:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERDNSLOOKUP", this.data1);
							case (int)PPE_MonitoringCacheEventSenderCheckTypeEnum.SPFCheck:
								return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERSPFLOOKUP", this.data1, this.data2);
							case (int)PPE_MonitoringCacheEventSenderCheckTypeEnum.EmailEmpty:
                                return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDEREMAILEMPTY", this.data2);
						}
						break;
					case (int)PPE_MonitoringCacheEventComponent.ChallengeResponse:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_CHALLENGERESPONSEACCEPT", this.data1, this.data2);
					case (int)PPE_MonitoringCacheEventComponent.SpamReport:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SPAMREPORTSENT");
                
					case (int)PPE_MonitoringCacheEventComponent.PolicyPatrolError:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_GENERALERROR", this.data1);
					case (int)PPE_MonitoringCacheEventComponent.PolicyPatrolUpdate:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UPDATEMESSAGE", this.data1);
					case (int)PPE_MonitoringCacheEventComponent.PolicyPatrolUpdateError:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UPDATEMESSAGE", this.data1);
					case (int)PPE_MonitoringCacheEventComponent.PolicyPatrolLicensing:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LICENSEMESSAGE", this.data1);
					case (int)PPE_MonitoringCacheEventComponent.SenderCallOut:
						return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERCALLOUT_REJECT", this.data1, this.data2);
				}
				// Any unmatched code, or an unmatched type under a matched code, ends here with
				// both data strings.
				return ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UNKNOWN_EVENT", this.data1, this.data2);
			}
		}

		// event data
		private string data1;
		public string EventData1
		{
			get{ return this.data1; }
		}

		private string data2;
		public string EventData2
		{
			get{ return this.data2; }
		}

		// return first string which contains an ip address
		public string IPAddress
		{
			// Returns data1 if it parses as an IP address, else data2 if that parses, else an
			// empty string. Parse throws on null or badly formed text, and the empty catch blocks
			// move on to the next candidate.
			get
			{
				try
				{
					System.Net.IPAddress.Parse(this.data1);
					return this.data1;
				}
				catch{}

				try
				{
					System.Net.IPAddress.Parse(this.data2);
					return this.data2;
				}
				catch{}

				return "";
			}
		}

		// is true if an error occurred
		private bool iserror;

		// return sort identifier
		private Hashtable sortidlist;
		/// <summary>
		/// The cache above is keyed by the two enum names joined, such as "Message" + "Ascending";
		/// this GUID is fixed for the event's lifetime, so a cached key stays stable.
		/// </summary>
		private string sortguid;

		/// <summary>
		/// Builds a string key for ordering this event by column and direction, caches it per
		/// combination, and returns it. A default-constructed struct has a null cache, so the
		/// lookup throws; the catch below then logs the error and returns an empty string.
		/// </summary>
		public string GetSortIdentifier(PPE_MonitoringCacheEventSortTypeEnum SortType, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			try
			{
                // A hit returns the key built on the first call, so later calls give the same
                // string even though the GUID and date parts would be rebuilt identically anyway.
                if (this.sortidlist.ContainsKey(SortType.ToString() + SortDirection.ToString()))
                {
                    return this.sortidlist[SortType.ToString() + SortDirection.ToString()].ToString();
                }

				StringBuilder sortid = new StringBuilder();

				// first use date as sort identifier
				if(SortDirection == PPE_MonitoringCacheSortDirectionEnum.Ascending)
					sortid.Append(this.Date.Ticks);
				else
					sortid.Append((Int64.MaxValue - this.Date.Ticks));

				// Ticks come first as digits; for dates whose tick counts share a digit count the
				// strings have equal length, so text order equals numeric order. For example,
				// 638000000000000000 ticks gives "638000000000000000" ascending or
				// "8585372036854775807" descending.
				sortid.Append(this.sortguid);

				// then use special strings if required
				switch(SortType)
				{
					// For the Message and Component columns the text goes in front, so it decides
					// the order and the date-plus-GUID suffix only breaks ties. The Date column
					// hits no case and keeps the date-plus-GUID key.
					case PPE_MonitoringCacheEventSortTypeEnum.Message:
						if(SortDirection == PPE_MonitoringCacheSortDirectionEnum.Ascending)
							sortid.Insert(0, this.EventMessage);
						else
							sortid.Insert(0, this.ReverseSortString(this.EventMessage));
						break;
					case PPE_MonitoringCacheEventSortTypeEnum.Component:
						if(SortDirection == PPE_MonitoringCacheSortDirectionEnum.Ascending)
							sortid.Insert(0, this.ComponentDescription);
						else
							sortid.Insert(0, this.ReverseSortString(this.ComponentDescription));
						break;
				}
                // Only reached on a cache miss, so Add never meets an existing key here.
                this.sortidlist.Add(SortType.ToString() + SortDirection.ToString(), sortid.ToString());
				return sortid.ToString();
			}
			catch(Exception e)
			{
				// Any failure is logged, and the method returns an empty string instead of
				// throwing.
				MonitoringLogUtils.LogToFile(e);
			}

			return "";
		}

		/// <summary>
		/// Produces a string whose ascending order is the reverse of the input's. The input is
		/// lowercased and trimmed, then each character is replaced by the decimal digits of 65535
		/// minus its code.
		/// </summary>
		private string ReverseSortString(string input)
		{
			StringBuilder ret = new StringBuilder();

			int len = ((char)65535).ToString().Length;
			foreach(char c in input.ToLower().Trim().ToCharArray())
			{
				// Example: 'a' (97) gives "65438" and 'b' (98) gives "65437", so later letters
				// sort earlier. Characters up to code 55535 all give five digits.
				string s = Convert.ToString(65535 - c);

				if(s.Length < len)
					for(int i = s.Length; i < len; i++)
						ret.Append("0");

				ret.Append(s);
			}

			return ret.ToString();
		}
	}

	/// <summary>
	/// Remotable, index-based collection of events ordered by the keys of a SortedList.
	/// </summary>
	public class PPE_MonitoringCacheEvents : MarshalByRefObject, IEnumerable
	{
		/// <summary>
		/// Keys are sort strings and values are boxed PPE_MonitoringCacheEvent structs, so GetAt
		/// and enumeration return copies.
		/// </summary>
		private SortedList list = null;
        /// <summary>
        /// One Code4 connection shared by all instances; it is created on first use, and every
        /// table read that the constructors start runs under cbLock.
        /// </summary>
        private static Code4 cb = null;
        private static readonly object cbLock = new object();

		public PPE_MonitoringCacheEvents(int nMaxEntries, PPE_MonitoringCacheEventSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			this.list = new SortedList();

			// The lock covers both the lazy creation of cb and the whole FillList read, so two
			// constructors never read the table with the shared connection at once.
			lock(cbLock)
			{
                if(cb == null)
                {
                    // configure codebase connection
                    cb = new Code4();
                    cb.autoOpen = 1;
                    cb.optimize = 0;
                    cb.compatibility = 30;
                    cb.errOff = 1;
                    cb.accessMode = 0; 
                    cb.readOnly = 0;
                    cb.readLock = 0;
                    cb.lockAttempts = 20;
                    cb.lockDelay = 100;
                    cb.lockEnforce = 1;
                }
                
				// SearchDate is false, so the two DateTime.Now values are never compared. The
				// empty strings switch off both text filters.
				this.FillList(nMaxEntries, false, DateTime.Now, DateTime.Now, "", "", sortcol, sortdir);
			}
		}

		/// <summary>
		/// Loads events filtered by an inclusive date range and by case-insensitive substrings of
		/// the component label and message; empty strings disable a text filter, and nMaxEntries of
		/// -1 keeps every match.
		/// </summary>
		public PPE_MonitoringCacheEvents(int nMaxEntries, bool SearchDate, DateTime DateFrom, DateTime DateTo, string ComponentDescription, string EventMessage, PPE_MonitoringCacheEventSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			this.list = new SortedList();
		
			lock(cbLock)
			{
                if(cb == null)
                {
                    // configure codebase connection
                    cb = new Code4();
                    cb.autoOpen = 1;
                    cb.optimize = 0;
                    cb.compatibility = 30;
                    cb.errOff = 1;
                    cb.accessMode = 0; 
                    cb.readOnly = 0;
                    cb.readLock = 0;
                    cb.lockAttempts = 20;
                    cb.lockDelay = 100;
                    cb.lockEnforce = 1;
                }
                
				this.FillList(nMaxEntries, SearchDate, DateFrom, DateTo, ComponentDescription, EventMessage, sortcol, sortdir);			
			}
		}

		/// <summary>
		/// Loads every event whose label or message contains the text, with no count limit; an
		/// empty search text matches every event because IndexOf of an empty string returns 0.
		/// </summary>
		public PPE_MonitoringCacheEvents(string FreeTextSearch, PPE_MonitoringCacheEventSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			this.list = new SortedList();

			lock(cbLock)
			{
                if(cb == null)
                {
                    // configure codebase connection
                    cb = new Code4();
                    cb.autoOpen = 1;
                    cb.optimize = 0;
                    cb.compatibility = 30;
                    cb.errOff = 1;
                    cb.accessMode = 0; 
                    cb.readOnly = 0;
                    cb.readLock = 0;
                    cb.lockAttempts = 20;
                    cb.lockDelay = 100;
                    cb.lockEnforce = 1;
                }
                
				this.FillList(FreeTextSearch, sortcol, sortdir);
			}
		}

		/// <summary>
		/// Re-sorts events already in memory without touching the table or cb, using each event's
		/// GetSortIdentifier keys, which differ in form from the keys FillList builds.
		/// </summary>
		public PPE_MonitoringCacheEvents(PPE_MonitoringCacheEvents eventList, PPE_MonitoringCacheEventSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			this.list = new SortedList();

			foreach(PPE_MonitoringCacheEvent _event in eventList)
			{
				string sortid = _event.GetSortIdentifier(sortcol, sortdir);
				// Appends GUID text until the key is unused; the longer key shares the original
				// prefix, so it sorts right after the first holder.
				while(this.list.ContainsKey(sortid))
					sortid = sortid + Guid.NewGuid().ToString();
				this.list.Add(sortid, _event);
			}		
		}
		 
		/// <summary>
		/// Index is a position in sort order; SortedList throws for an index outside 0 to Count -
		/// 1.
		/// </summary>
		public PPE_MonitoringCacheEvent GetAt(int index)
		{
			return (PPE_MonitoringCacheEvent)this.list.GetByIndex(index);
		}


        /// <summary>
        /// Removal shifts all later positions down by one, which the enumerator sees because it
        /// reads the live list.
        /// </summary>
        public void DeleteAt(int index)
        {
            this.list.RemoveAt(index); 
        }

		public int Count
		{
			get{ return this.list.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return(new PPE_MonitoringCacheEventsEnumerator(this));
		}

		/// <summary>
		/// Walks the owning collection by position through GetAt, so it follows removals made
		/// during enumeration and has no snapshot.
		/// </summary>
		private class PPE_MonitoringCacheEventsEnumerator : MarshalByRefObject, IEnumerator
		{
			private PPE_MonitoringCacheEvents Items;
			private int currentLocation;

			public PPE_MonitoringCacheEventsEnumerator(PPE_MonitoringCacheEvents Items)
			{
				this.Items = Items;
				this.currentLocation = -1;
			}

			public void Reset()
			{
				this.currentLocation = -1;
			}

			public object Current
			{
				get
				{
					// Past the end it throws; before the first MoveNext the index -1 is passed to
					// GetAt, where SortedList rejects it.
					if(this.currentLocation >= this.Items.Count)
					{
						throw new InvalidOperationException("The enumerator is invalid");
					}
					return this.Items.GetAt(this.currentLocation);
				}
			}

			/// <summary>
			/// Advances first and then tests, so the first call moves from -1 to 0 and an empty
			/// collection returns false at once.
			/// </summary>
			public bool MoveNext()
			{
				this.currentLocation++;
				if(this.currentLocation < this.Items.Count)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Reads every non-deleted record from newest to oldest, applies the date and text filters,
		/// keys each match by the chosen column and direction, and then trims the list to
		/// nMaxEntries.
		/// </summary>
		private void FillList(int nMaxEntries, bool SearchDate, DateTime DateFrom, DateTime DateTo, string ComponentDescription, string EventMessage, PPE_MonitoringCacheEventSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			// The table path is the DataPath registry value joined with the table name; an empty
			// value leaves a relative path.
			Data4 data = new Data4(cb, System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_MSGEVENTS"));

			Field4 SORT_ID = new Field4(data, "SORT_ID");
			Field4 DATE = new Field4(data, "DATE");
			Field4 DATEYEAR = new Field4(data, "DATEYEAR");
			Field4 DATEMONTH = new Field4(data, "DATEMONTH");
			Field4 DATEDAY = new Field4(data, "DATEDAY");
			Field4 DATEHOUR = new Field4(data, "DATEHOUR");
			Field4 DATEMIN = new Field4(data, "DATEMIN");
			Field4 DATESEC = new Field4(data, "DATESEC");
			Field4 EVENTCODE = new Field4(data, "EVENTCODE");
			Field4 EVENTTYPE = new Field4(data, "EVENTTYPE");
			Field4 EVENTDA1 = new Field4(data, "EVENTDA1");
			Field4 EVENTDA2 = new Field4(data, "EVENTDA2");
			Field4 ISERROR = new Field4(data, "ISERROR");

			// Selects records whose DATE field is above zero, ordered by DATE.
			Relate4set set = new Relate4set(data);
			set.querySet("DATE>0");
			set.sortSet("DATE");

			// search for all events
			if(set.bottom() == 0)
			{
				// Starts at the last record in DATE order and steps backward with skip(-1) until
				// it returns 4; if bottom() fails, no records are read.
				do
				{
					// only active entries
					if(data.deleted() == 0)
					{
						// The date is rebuilt from its six stored parts; a part out of range makes
						// this constructor throw, and the exception leaves FillList uncaught.
						DateTime messageDate = new DateTime(DATEYEAR.getInt(), DATEMONTH.getInt(), DATEDAY.getInt(), DATEHOUR.getInt(), DATEMIN.getInt(), DATESEC.getInt());

						PPE_MonitoringCacheEvent _event = new PPE_MonitoringCacheEvent(messageDate, EVENTCODE.getInt(), 
																						EVENTTYPE.getInt(), EVENTDA1.str(), EVENTDA2.str(),
																						(ISERROR.getInt() == 1));

						// select only events from day
						if(SearchDate == false || (SearchDate == true && (_event.Date >= DateFrom && _event.Date <= DateTo)))
						{
							// check if cmponent filter takes part
							if(ComponentDescription.Length == 0 || (ComponentDescription.Length > 0 && _event.ComponentDescription.ToLower().IndexOf(ComponentDescription.ToLower()) != -1))
							{
								// All filters must be non-null: the date range includes both ends,
								// and the label and message tests are case-insensitive substring
								// matches, each skipped when its filter is empty.
								if(EventMessage.Length == 0 || (EventMessage.Length > 0 && _event.EventMessage.ToLower().IndexOf(EventMessage.ToLower()) != -1))
								{
									// Starts as the descending-date key; Date and the two text
									// columns then replace it, and any other column keeps it. Text
									// keys are lowercased so case does not change the order.
									string sortid = Convert.ToString(Int64.MaxValue - messageDate.Ticks);

									switch(sortcol)
									{
										case PPE_MonitoringCacheEventSortTypeEnum.Date:
											if(sortdir == PPE_MonitoringCacheSortDirectionEnum.Ascending)
												sortid = Convert.ToString(messageDate.Ticks);
											else
												sortid = Convert.ToString(Int64.MaxValue - messageDate.Ticks);
											break;
										case PPE_MonitoringCacheEventSortTypeEnum.Message:
											if(sortdir == PPE_MonitoringCacheSortDirectionEnum.Ascending)
												sortid = _event.EventMessage.ToLower();
											else
												sortid = ReverseSortString(_event.EventMessage.ToLower());
											break;
										case PPE_MonitoringCacheEventSortTypeEnum.Component:
											if(sortdir == PPE_MonitoringCacheSortDirectionEnum.Ascending)
												sortid = _event.ComponentDescription.ToLower();
											else
												sortid = ReverseSortString(_event.ComponentDescription.ToLower());
											break;
									}

									while(this.list.ContainsKey(sortid))
										sortid = sortid + Guid.NewGuid().ToString();

									// A repeated key, such as two identical messages, gets GUID
									// text appended until it is unique, so no event is dropped.
									this.list.Add(sortid, _event);
								}
							}
						}
					}
				}
				while(set.skip(-1) != 4);
			}

			set.free();
			// After the table is closed, a limit other than -1 removes entries from the end of the
			// sort order; with descending dates and a limit of 100, the 100 newest events remain,
			// and a limit of 0 empties the list.
			data.close();

			// remove entries
			if(nMaxEntries != -1)
				while(this.list.Count > nMaxEntries)
					this.list.RemoveAt(this.list.Count - 1);
		}
		
		/// <summary>
		/// Same table walk and sort keys as the other FillList, but the only filter is free text
		/// matched against label or message, and no count limit is applied.
		/// </summary>
		private void FillList(string FreeTextSearch, PPE_MonitoringCacheEventSortTypeEnum sortcol, PPE_MonitoringCacheSortDirectionEnum sortdir)
		{
			Data4 data = new Data4(cb, System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_MSGEVENTS"));

			Field4 SORT_ID = new Field4(data, "SORT_ID");
			Field4 DATE = new Field4(data, "DATE");
			Field4 DATEYEAR = new Field4(data, "DATEYEAR");
			Field4 DATEMONTH = new Field4(data, "DATEMONTH");
			Field4 DATEDAY = new Field4(data, "DATEDAY");
			Field4 DATEHOUR = new Field4(data, "DATEHOUR");
			Field4 DATEMIN = new Field4(data, "DATEMIN");
			Field4 DATESEC = new Field4(data, "DATESEC");
			Field4 EVENTCODE = new Field4(data, "EVENTCODE");
			Field4 EVENTTYPE = new Field4(data, "EVENTTYPE");
			Field4 EVENTDA1 = new Field4(data, "EVENTDA1");
			Field4 EVENTDA2 = new Field4(data, "EVENTDA2");
			Field4 ISERROR = new Field4(data, "ISERROR");

			Relate4set set = new Relate4set(data);
			set.querySet("DATE>0");
			set.sortSet("DATE");

			// search for all events
			if(set.bottom() == 0)
			{
				do
				{
					// only active entries
					if(data.deleted() == 0)
					{
						DateTime messageDate = new DateTime(DATEYEAR.getInt(), DATEMONTH.getInt(), DATEDAY.getInt(), DATEHOUR.getInt(), DATEMIN.getInt(), DATESEC.getInt());

						PPE_MonitoringCacheEvent _event = new PPE_MonitoringCacheEvent(messageDate, EVENTCODE.getInt(), 
							EVENTTYPE.getInt(), EVENTDA1.str(), EVENTDA2.str(),
							(ISERROR.getInt() == 1));

						// search for free text
						if(_event.ComponentDescription.ToLower().IndexOf(FreeTextSearch.ToLower()) != -1 || _event.EventMessage.ToLower().IndexOf(FreeTextSearch.ToLower()) != -1)
						{
							// Same key rules as the filtered load: descending date by default,
							// replaced by the chosen column and direction.
							string sortid = Convert.ToString(Int64.MaxValue - messageDate.Ticks);

							switch(sortcol)
							{
								case PPE_MonitoringCacheEventSortTypeEnum.Date:
									if(sortdir == PPE_MonitoringCacheSortDirectionEnum.Ascending)
										sortid = Convert.ToString(messageDate.Ticks);
									else
										sortid = Convert.ToString(Int64.MaxValue - messageDate.Ticks);
									break;
								case PPE_MonitoringCacheEventSortTypeEnum.Message:
									if(sortdir == PPE_MonitoringCacheSortDirectionEnum.Ascending)
										sortid = _event.EventMessage.ToLower();
									else
										sortid = ReverseSortString(_event.EventMessage.ToLower());
									break;
								case PPE_MonitoringCacheEventSortTypeEnum.Component:
									if(sortdir == PPE_MonitoringCacheSortDirectionEnum.Ascending)
										sortid = _event.ComponentDescription.ToLower();
									else
										sortid = ReverseSortString(_event.ComponentDescription.ToLower());
									break;
							}

							while(this.list.ContainsKey(sortid))
								sortid = sortid + Guid.NewGuid().ToString();

							this.list.Add(sortid, _event);
						}
					}
				}
				while(set.skip(-1) != 4);
			}

			set.free();
			data.close();
		}

		/// <summary>
		/// Same mapping as the struct's ReverseSortString; here it receives text the callers have
		/// already lowercased.
		/// </summary>
		private string ReverseSortString(string input)
		{
			StringBuilder ret = new StringBuilder();

			int len = ((char)65535).ToString().Length;
			foreach(char c in input.ToLower().Trim().ToCharArray())
			{
				string s = Convert.ToString(65535 - c);

				if(s.Length < len)
					for(int i = s.Length; i < len; i++)
						ret.Append("0");

				ret.Append(s);
			}

			return ret.ToString();
		}
	}
}
