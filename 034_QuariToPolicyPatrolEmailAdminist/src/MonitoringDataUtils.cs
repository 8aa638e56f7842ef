/*
 * Reads and updates filter, IP-range, user and system-parameter tables through the CodeBase
 * engine, and looks up a user's manager email in Active Directory. Every method that reads a table
 * first creates the shared Code4 engine if it is still null. It then locks on that engine, opens
 * the table by combining the registry "DataPath" value with a table name, and closes it again
 * before leaving the lock. The add methods run the table-taking existence checks on the same open
 * table, so a duplicate is reported through Exists and not appended. GetManagerEmail chains
 * GetUserId, GetUserPath and two directory lookups to turn an address into the manager's address.
 */
using System;
using System.IO;
using System.Web;
using System.DirectoryServices;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class MonitoringDataUtils
	{

		/// <summary>
		/// One engine shared by every method, created on first use with errOff 1, 20 lock attempts
		/// and a lock delay of 100. It is also the lock object, so table access through this class
		/// runs one call at a time.
		/// </summary>
		private static CodeBase.Code4                    cb = null;

		/// <summary>
		/// Returns true on every path. Exists is set to true when ExistsInFilter already finds the
		/// address or its domain under FilterID, and in that case nothing is appended.
		/// </summary>
		public static bool AddEmailToFilter(string EmailAddress, int FilterID, out bool Exists)
		{
			Exists = false;
			if (cb == null)
			{
				cb                 = new CodeBase.Code4();
				cb.autoOpen        = 1;
				cb.optimize        = 0;
				cb.compatibility   = 30;
				cb.errOff          = 1;
				cb.accessMode      = 0;
				cb.readOnly        = 0;
				cb.readLock        = 0;
				cb.lockAttempts    = 20;
				cb.lockDelay       = 100;
				cb.lockEnforce     = 1;
			}
			lock(cb)
			{
				// The table is opened on each call and closed again on both branches, after the
				// append or the duplicate check.
				CodeBase.Data4 table_elems    = new CodeBase.Data4(cb, Path.Combine( MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_FILTER_ELEMS" ));
				if (!MonitoringDataUtils.ExistsInFilter(table_elems, EmailAddress,  FilterID))
				{
					CodeBase.Field4 FLT_ID        = new CodeBase.Field4(table_elems, "FLT_ID");
					CodeBase.Field4 DATA          = new CodeBase.Field4(table_elems, "DATA");
					CodeBase.Field4 DATA2         = new CodeBase.Field4(table_elems, "DATA2");
					CodeBase.Field4 DATA_REGEX    = new CodeBase.Field4(table_elems, "DATA_REGEX");
					CodeBase.Field4 DATA_HASH     = new CodeBase.Field4(table_elems, "DATA_HASH");
					CodeBase.Field4 DATA_HASH2    = new CodeBase.Field4(table_elems, "DATA_HASH2");
					CodeBase.Field4 ALT_HASH      = new CodeBase.Field4(table_elems, "ALT_HASH");
					CodeBase.Field4 ALT_HASH2     = new CodeBase.Field4(table_elems, "ALT_HASH2");
					CodeBase.Field4 CASE_SENS     = new CodeBase.Field4(table_elems, "CASE_SENS");
					CodeBase.Field4 MULTI_CNT     = new CodeBase.Field4(table_elems, "MULTI_CNT");
					CodeBase.Field4 IS_REGEX      = new CodeBase.Field4(table_elems, "IS_REGEX");
					CodeBase.Field4 HAS_WLDCRD    = new CodeBase.Field4(table_elems, "HAS_WLDCRD");
					CodeBase.Field4 SCORE         = new CodeBase.Field4(table_elems, "SCORE");

					// The whole table stays locked across the append sequence: appendStart, then
					// blank to clear the new record, then the field assignments, then append to
					// write the record, then unlock.
					table_elems.lockAll();
					table_elems.appendStart();
					table_elems.blank();
					FLT_ID.assignInt(FilterID);
					// Stored values are lowercased because ExistsInFilter searches TAG_DATA2 with
					// the lowercased address, so later duplicate checks ignore letter case.
					DATA.assignUnicode(EmailAddress.ToLower());
					DATA2.assign(EmailAddress.ToLower());
					// One hash is taken of the address as given and one of its lowercase form; the
					// two differ only when the input has uppercase letters.
					DATA_HASH.assignInt(EmailAddress.GetHashCode());
					DATA_HASH2.assignInt(EmailAddress.ToLower().GetHashCode());
					ALT_HASH.assign("\0");
					ALT_HASH2.assign("\0");
					CASE_SENS.assignInt(0);
					MULTI_CNT.assignInt(0);
					IS_REGEX.assignInt(0);
					SCORE.assignInt(0);

					// Only '*' and '?' count as wildcards. For example, "*@example.com" sets
					// HAS_WLDCRD to 1 and stores "[\w\W]*@example\.com$" in DATA_REGEX, while a
					// plain address stores an empty DATA_REGEX.
					bool has_wildcard = EmailAddress.IndexOf("*") != -1 || EmailAddress.IndexOf("?") != -1;
					HAS_WLDCRD.assignInt( has_wildcard ? 1 : 0);
					if (has_wildcard)
					{
						string DataRegEx;
						DataRegEx = MonitoringDataUtils.CreateAttachEmailRegexMask(EmailAddress);
						DATA_REGEX.assignUnicode(DataRegEx);
					}
					else
					{
						DATA_REGEX.assignUnicode("");
					}

					table_elems.append();
					table_elems.unlock();
				}
				else
				{
					Exists = true;
				}
				table_elems.close();
			}
			return true;
		}

		public static bool ExistsInFilter(CodeBase.Data4 table_elems, string EmailAddress, int FilterID)
		{
			CodeBase.Field4 FLT_ID        = new CodeBase.Field4(table_elems, "FLT_ID");
			CodeBase.Tag4   DATA2_TAG     = new CodeBase.Tag4(table_elems, "TAG_DATA2");
			table_elems.select(DATA2_TAG);
			// Steps through records whose key equals the lowercased address, passing over deleted
			// records and records of other filters.
			while(table_elems.seekNext(EmailAddress.ToLower()) == 0)
			{
				if(FLT_ID.getInt() == FilterID && table_elems.deleted() == 0)
				{
					return true;
				}
			}
			// For an input with no "@", GetEmailDomain returns the whole string, so this second
			// pass repeats the first search. It starts with seek: the address search can leave the
			// table on the domain's key, which seekNext would step over.
			string domain = MonitoringDataUtils.GetEmailDomain(EmailAddress.ToLower());
			if(table_elems.seek(domain) == 0)
			{
				do
				{
					if(FLT_ID.getInt() == FilterID && table_elems.deleted() == 0)
					{
						return true;
					}
				} while(table_elems.seekNext(domain) == 0);
			}
			return false;
		}

		/// <summary>
		/// Opens its own table and reports which kind of match was found. Unlike the table-taking
		/// overload, it does not stop after an address match: the domain search still runs, so
		/// FoundEmail and FoundDomain can both be true.
		/// </summary>
		public static bool ExistsInFilter(string EmailAddress, int FilterID, out bool FoundEmail, out bool FoundDomain, out bool FoundWildcard)
		{
			FoundEmail = false;
			FoundDomain = false;
			FoundWildcard = false;
			if (cb == null)
			{
				cb                 = new CodeBase.Code4();
				cb.autoOpen        = 1;
				cb.optimize        = 0;
				cb.compatibility   = 30;
				cb.errOff          = 1;
				cb.accessMode      = 0;
				cb.readOnly        = 0;
				cb.readLock        = 0;
				cb.lockAttempts    = 20;
				cb.lockDelay       = 100;
				cb.lockEnforce     = 1;
			}
			lock(cb)
			{
				CodeBase.Data4  table_elems   = new CodeBase.Data4(cb, Path.Combine( MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_FILTER_ELEMS" ));
				CodeBase.Field4 FLT_ID        = new CodeBase.Field4(table_elems, "FLT_ID");
				CodeBase.Tag4   DATA2_TAG     = new CodeBase.Tag4(table_elems, "TAG_DATA2");

				table_elems.select(DATA2_TAG);
				while(table_elems.seekNext(EmailAddress.ToLower()) == 0)
				{
					if(FLT_ID.getInt() == FilterID && table_elems.deleted() == 0)
					{
						FoundEmail = true;
						// This break leaves only the address loop; the domain search below still
						// runs.
						break;
					}
				}
				string domain = MonitoringDataUtils.GetEmailDomain(EmailAddress.ToLower());
				if(table_elems.seek(domain) == 0)
				{
					do
					{
						if(FLT_ID.getInt() == FilterID && table_elems.deleted() == 0)
						{
							FoundDomain = true;
							break;
						}
					} while(table_elems.seekNext(domain) == 0);
				}
				table_elems.close();
			}
			if ((FoundEmail) || (FoundDomain))
				return true;
			return FoundWildcard;
		}

		/// <summary>
		/// Adds one address as a single-address range under FilterID. Returns true on every path,
		/// with Exists reporting a duplicate found by ExistsInIPFilter.
		/// </summary>
		public static bool AddIPToFilter(string IPAddress, int FilterID, out bool Exists)
		{
			Exists = false;
			if (cb == null)
			{
				cb                 = new CodeBase.Code4();
				cb.autoOpen        = 1;
				cb.optimize        = 0;
				cb.compatibility   = 30;
				cb.errOff          = 1;
				cb.accessMode      = 0;
				cb.readOnly        = 0;
				cb.readLock        = 0;
				cb.lockAttempts    = 20;
				cb.lockDelay       = 100;
				cb.lockEnforce     = 1;
			}
			lock(cb)
			{
				CodeBase.Data4 table_elems    = new CodeBase.Data4(cb, Path.Combine( MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_IP_RANGES" ));
				if (!MonitoringDataUtils.ExistsInIPFilter(table_elems, IPAddress,  FilterID))
				{
					CodeBase.Field4 IPACT_ID      = new CodeBase.Field4(table_elems, "IPACT_ID");
					CodeBase.Field4 START         = new CodeBase.Field4(table_elems, "START");
					CodeBase.Field4 START_HELP    = new CodeBase.Field4(table_elems, "START_HELP");
					CodeBase.Field4 END           = new CodeBase.Field4(table_elems, "END");
					CodeBase.Field4 END_HELP      = new CodeBase.Field4(table_elems, "END_HELP");
					CodeBase.Field4 IS_RANGE      = new CodeBase.Field4(table_elems, "IS_RANGE");

					table_elems.lockAll();
					table_elems.appendStart();
					table_elems.blank();
					IPACT_ID.assignInt(FilterID);
					START.assign(IPAddress + "\0");
					START_HELP.assign(MonitoringDataUtils.FormatDBIP(IPAddress) + "\0");
					END.assign("\0");
					END_HELP.assign(MonitoringDataUtils.FormatDBIP(IPAddress) + "\0");
					IS_RANGE.assignInt(0);
					table_elems.append();
					table_elems.unlock();
				}
				else
				{
					Exists = true;
				}
				table_elems.close();
			}
			return true;
		}

		/// <summary>
		/// Uses a table owned by the caller: the relation is freed before returning, but the table
		/// is left open.
		/// </summary>
		public static bool ExistsInIPFilter(CodeBase.Data4 table_elems, string IPAddress, int FilterID)
		{
			bool ret_val = false;
			string dbIP = MonitoringDataUtils.FormatDBIP(IPAddress);
			// Only a value made entirely of ASCII digits is spliced into the query text. Anything
			// else, such as an address containing ':' or a blank string, returns false without
			// running a query.
			if (!MonitoringDataUtils.IsDigitsOnly(dbIP))
			{
				return false;
			}
			CodeBase.Relate4set RelatedTables = new CodeBase.Relate4set(table_elems);
			RelatedTables.querySet("IPACT_ID=" + FilterID.ToString() + ".AND.START_HELP<=" + dbIP + ".AND.END_HELP>=" + dbIP);
			RelatedTables.top();
            // Walks the query results from the top until eof and stops at the first record that is
            // not deleted.
            while (RelatedTables.eof() == 0)
			{
				if(table_elems.deleted() == 0)
				{
					ret_val = true;
					break;
				}
				RelatedTables.skip(1);
			}
			RelatedTables.free();
			return ret_val;
		}

		/// <summary>
		/// Same range check as the table-taking overload, but it opens and closes PP4_IP_RANGES
		/// itself under the shared lock.
		/// </summary>
		public static bool ExistsInIPFilter(string IPAddress, int FilterID)
		{
			bool ret_val = false;
			string dbIP = MonitoringDataUtils.FormatDBIP(IPAddress);
			if (!MonitoringDataUtils.IsDigitsOnly(dbIP))
			{
				return false;
			}
			if (cb == null)
			{
				cb                 = new CodeBase.Code4();
				cb.autoOpen        = 1;
				cb.optimize        = 0;
				cb.compatibility   = 30;
				cb.errOff          = 1;
				cb.accessMode      = 0;
				cb.readOnly        = 0;
				cb.readLock        = 0;
				cb.lockAttempts    = 20;
				cb.lockDelay       = 100;
				cb.lockEnforce     = 1;
			}
			lock(cb)
			{
				CodeBase.Data4 table_elems    = new CodeBase.Data4(cb, Path.Combine( MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_IP_RANGES" ));
				CodeBase.Relate4set RelatedTables = new CodeBase.Relate4set(table_elems);
				RelatedTables.querySet("IPACT_ID=" + FilterID.ToString() + ".AND.START_HELP<=" + dbIP + ".AND.END_HELP>=" + dbIP);
				RelatedTables.top();
                while (RelatedTables.eof() == 0)
				{
					if(table_elems.deleted() == 0)
					{
						ret_val = true;
						break;
					}
					RelatedTables.skip(1);
				}
				RelatedTables.free();
				table_elems.close();
			}
			return ret_val;
		}

		/// <summary>
		/// This method determines if a user is licensed.
		/// </summary>
		/// <param name="EmailAddress">The user to check if the user is licensed.</param>
		public static bool UserIsLicensed(string EmailAddress)
		{
			bool bFoundEntry = false;
			if (cb == null)
			{
				cb                 = new CodeBase.Code4();
				cb.autoOpen        = 1;
				cb.optimize        = 0;
				cb.compatibility   = 30;
				cb.errOff          = 1;
				cb.accessMode      = 0;
				cb.readOnly        = 0;
				cb.readLock        = 0;
				cb.lockAttempts    = 20;
				cb.lockDelay       = 100;
				cb.lockEnforce     = 1;
			}
			lock(cb)
			{
				CodeBase.Data4 dbUsers        = new CodeBase.Data4(cb, Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_USERS"));
				CodeBase.Field4 fldEamil      = new CodeBase.Field4(dbUsers, "EMAIL");
				// The index seek uses EmailAddress exactly as given. Each hit is then rechecked by
				// comparing the EMAIL field, with NULs removed and lowercased, against the
				// lowercased address. The loop continues while seekNext finds further keys equal
				// to the address.
				dbUsers.select("TAG_EMAIL");
				if(dbUsers.seek(EmailAddress) == 0)
				{
					do
					{
						if (dbUsers.deleted() == 0)
						{
							if (MonitoringDataUtils.TrimNulls(fldEamil.str()).ToLower().Equals(EmailAddress.ToLower()))
							{
								bFoundEntry = true;
								break;
							}
						}

					} while (dbUsers.seekNext(EmailAddress) == 0);
				}
				dbUsers.close();
				// The proxy table is searched only when the main users table has no live matching
				// entry, using the same seek-and-compare loop.
				if (bFoundEntry == false)
				{
					CodeBase.Data4 dbUsersProxy        = new CodeBase.Data4(cb, Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_USERS_PROXY"));
					CodeBase.Field4 fldEamilProxy      = new CodeBase.Field4(dbUsersProxy, "EMAIL");
					dbUsersProxy.select("TAG_EMAIL");
					if(dbUsersProxy.seek(EmailAddress) == 0)
					{
						do
						{
							if (dbUsersProxy.deleted() == 0)
							{
								if (MonitoringDataUtils.TrimNulls(fldEamilProxy.str()).ToLower().Equals(EmailAddress.ToLower()))
								{
									bFoundEntry = true;
									break;
								}
							}

						} while (dbUsersProxy.seekNext(EmailAddress) == 0);
					}
					dbUsersProxy.close();
				}
			}
			return bFoundEntry;
		}

		/// <summary>
		/// Returns true only for a positive USER_ID. A match whose USER_ID reads as 0 leaves UserId
		/// at 0, so the proxy table is searched next.
		/// </summary>
		public static bool GetUserId(string EmailAddress, out int UserId)
		{
			UserId = 0;
			if (cb == null)
			{
				cb                 = new CodeBase.Code4();
				cb.autoOpen        = 1;
				cb.optimize        = 0;
				cb.compatibility   = 30;
				cb.errOff          = 1;
				cb.accessMode      = 0;
				cb.readOnly        = 0;
				cb.readLock        = 0;
				cb.lockAttempts    = 20;
				cb.lockDelay       = 100;
				cb.lockEnforce     = 1;
			}
			lock(cb)
			{
				CodeBase.Data4 dbUsers        = new CodeBase.Data4(cb, Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_USERS"));
				CodeBase.Field4 fldUserId     = new CodeBase.Field4(dbUsers, "USER_ID");
				CodeBase.Field4 fldEamil      = new CodeBase.Field4(dbUsers, "EMAIL");
				dbUsers.select("TAG_EMAIL");
				if(dbUsers.seek(EmailAddress) == 0)
				{
					do
					{
						if (dbUsers.deleted() == 0)
						{
							if (MonitoringDataUtils.TrimNulls(fldEamil.str()).ToLower().Equals(EmailAddress.ToLower()))
							{
								UserId = fldUserId.getInt();
								break;
							}
						}

					} while (dbUsers.seekNext(EmailAddress) == 0);
				}
				dbUsers.close();
				if (UserId == 0)
				{
					CodeBase.Data4 dbUsersProxy        = new CodeBase.Data4(cb, Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_USERS_PROXY"));
					CodeBase.Field4 fldUserIdProxy     = new CodeBase.Field4(dbUsersProxy, "USER_ID");
					CodeBase.Field4 fldEamilProxy      = new CodeBase.Field4(dbUsersProxy, "EMAIL");
					dbUsersProxy.select("TAG_EMAIL");
					if(dbUsersProxy.seek(EmailAddress) == 0)
					{
						do
						{
							if (dbUsersProxy.deleted() == 0)
							{
								if (MonitoringDataUtils.TrimNulls(fldEamilProxy.str()).ToLower().Equals(EmailAddress.ToLower()))
								{
									UserId = fldUserIdProxy.getInt();
									break;
								}
							}

						} while (dbUsersProxy.seekNext(EmailAddress) == 0);
					}
					dbUsersProxy.close();
				}
			}
			return (UserId > 0);
		}

		/// <summary>
		/// Works in two steps: GetUserId resolves the address through the main or proxy table, then
		/// the PP4_USERS primary-key tag is searched for that id to read PATH.
		/// </summary>
		public static bool GetUserPath(string EmailAddress, out string userPath)
		{
			userPath = "";
			int UserId = 0;
			if (GetUserId(EmailAddress, out UserId))
			{
				if (cb == null)
				{
					cb                 = new CodeBase.Code4();
					cb.autoOpen        = 1;
					cb.optimize        = 0;
					cb.compatibility   = 30;
					cb.errOff          = 1;
					cb.accessMode      = 0;
					cb.readOnly        = 0;
					cb.readLock        = 0;
					cb.lockAttempts    = 20;
					cb.lockDelay       = 100;
					cb.lockEnforce     = 1;
				}
				lock(cb)
				{
					CodeBase.Data4 dbUsers        = new CodeBase.Data4(cb, Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_USERS"));
					CodeBase.Field4 fldUserId     = new CodeBase.Field4(dbUsers, "USER_ID");
					CodeBase.Field4 fldPath       = new CodeBase.Field4(dbUsers, "PATH");
					dbUsers.select("TAG_PK");
					// TAG_PK is searched with the id as a double key. The loop also rechecks
					// USER_ID and skips deleted rows.
					if(dbUsers.seek((double)UserId) == 0)
					{
						do
						{
							if (dbUsers.deleted() == 0)
							{
								if (UserId == fldUserId.getInt())
								{
									// PATH is taken without removing NUL characters, and any
									// non-empty value counts as success.
									userPath = fldPath.str();
									break;
								}
							}

						} while (dbUsers.seekNext((double)UserId) == 0);
					}
					dbUsers.close();
				}
			}
			return (userPath.Length > 0);
		}

		public static bool GetADAttributeValue(string Path, string Attribute, out string Value)
		{
			Value = "";
			
			DirectoryEntry entry = new DirectoryEntry();
			try
			{
				if (!Path.ToUpper().StartsWith("LDAP://"))
				{
					Path = "LDAP://" + Path;
				}
				entry.Path = Path;
				Value = entry.Properties[Attribute][0].ToString();
			}
			catch
			{
			}
			finally
			{
				// The entry is closed and disposed whether or not the read succeeded.
				if (entry != null)
				{
					entry.Close();
					entry.Dispose();
					entry = null;
				}
			}
			return (Value.Length > 0);
		}

		/// <summary>
		/// The AD manager attribute holds the manager's distinguished name, which is passed back in
		/// as the path for a second lookup of that entry's mail attribute.
		/// </summary>
		public static bool GetManagerEmail(string EmailAddress, out string ManagerEmailAddress)
		{
			ManagerEmailAddress = "";
			string userPath = "";
			if (GetUserPath(EmailAddress, out userPath))
			{
				string ManagerAttribute = "";
				if (GetADAttributeValue(userPath, "manager", out ManagerAttribute))
				{
					GetADAttributeValue(ManagerAttribute, "mail", out ManagerEmailAddress);
				}
			}
			// The result is lowercased even when empty. Success means it contains '@', so a
			// missing path, manager or mail value all give false.
			ManagerEmailAddress = ManagerEmailAddress.ToLower();
			return (ManagerEmailAddress.IndexOf("@") != -1);
		}

		/// <summary>
		/// Returns the VALUE of the first live record whose NAME matches ParamName, ignoring case
		/// and surrounding spaces. Returns DefaultValue when none matches. VALUE is returned
		/// untrimmed.
		/// </summary>
		public static string GetSystemParameter(string ParamName, string DefaultValue)
		{
			string ret_val = DefaultValue;
	
			if (cb == null)
			{
				cb                 = new CodeBase.Code4();
				cb.autoOpen        = 1;
				cb.optimize        = 0;
				cb.compatibility   = 30;
				cb.errOff          = 1;
				cb.accessMode      = 0;
				cb.readOnly        = 0;
				cb.readLock        = 0;
				cb.lockAttempts    = 20;
				cb.lockDelay       = 100;
				cb.lockEnforce     = 1;
			}
			lock(cb)
			{
				CodeBase.Data4 dbSysParams        = new CodeBase.Data4(cb, Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_SYSPARAMS"));
				CodeBase.Field4 fldName           = new CodeBase.Field4(dbSysParams, "NAME");
				CodeBase.Field4 fldValue          = new CodeBase.Field4(dbSysParams, "VALUE");
				CodeBase.Relate4set RelatedTables = new CodeBase.Relate4set(dbSysParams);
				// Single quotes are removed from the name before it goes inside the quoted query
				// literal. The loop below then compares the field name again in code.
				RelatedTables.querySet("UPPER(NAME)='" + ParamName.ToUpper().Trim().Replace("'", "") + "'");
				RelatedTables.top();
                while (RelatedTables.eof() == 0)
				{
					if(dbSysParams.deleted() == 0)
					{
						if (fldName.str().ToUpper().Trim() == ParamName.ToUpper().Trim())
						{
							ret_val =  fldValue.str();
							break;
						}
					}
					RelatedTables.skip(1);
				}
				RelatedTables.free();
				dbSysParams.close();
			}
			return ret_val;
		}

		private static string GetEmailDomain(string EmailAddress)
		{
			int EmailSymbol = EmailAddress.IndexOf("@");
			if (EmailSymbol != -1)
			{
				return EmailAddress.Substring(EmailSymbol+1);
			}
			else
			{
				return EmailAddress;
			}
		}

		/// <summary>
		/// Builds a regex from a wildcard address: '*' becomes [\w\W]* (any run of characters) and
		/// '?' becomes '.' (one character). Metacharacters are first swapped for placeholder tokens
		/// and turned back into escaped forms only after the wildcard replacements. This keeps the
		/// dot, bracket and backslash added by those replacements from being escaped in turn.
		/// </summary>
		private static string CreateAttachEmailRegexMask(string szText)
		{
			string szRegexText = szText;
			szRegexText = szRegexText.Replace(".", "~~DOTHERE~~");
			szRegexText = szRegexText.Replace("$", "~~DOLLARHERE~~");
			szRegexText = szRegexText.Replace("^", "~~POWHERE~~");
			szRegexText = szRegexText.Replace("{", "~~CURLYSTARTHERE~~");
			szRegexText = szRegexText.Replace("[", "~~SQUARESTARTHERE~~");
			szRegexText = szRegexText.Replace("(", "~~PARANTESSTARTHERE~~");
			szRegexText = szRegexText.Replace(")", "~~PARANTESENDHERE~~");
			szRegexText = szRegexText.Replace("|", "~~ORHERE~~");
			szRegexText = szRegexText.Replace("\\", "~~SLASHHERE~~");
			// Example: *@mail.example.com ends up as [\w\W]*@mail\.example\.com$.
			szRegexText = szRegexText.Replace("*", @"[\w\W]*");
			szRegexText = szRegexText.Replace("?", @".");
			szRegexText = szRegexText.Replace("~~DOTHERE~~", @"\.");
			szRegexText = szRegexText.Replace("~~DOLLARHERE~~", @"\$");
			szRegexText = szRegexText.Replace("~~POWHERE~~", @"\^");
			szRegexText = szRegexText.Replace("~~CURLYSTARTHERE~~", @"\{");
			szRegexText = szRegexText.Replace("~~SQUARESTARTHERE~~", @"\[");
			szRegexText = szRegexText.Replace("~~PARANTESSTARTHERE~~", @"\(");
			szRegexText = szRegexText.Replace("~~PARANTESENDHERE~~", @"\)");
			szRegexText = szRegexText.Replace("~~ORHERE~~", @"\|");
			szRegexText = szRegexText.Replace("~~SLASHHERE~~", @"\\");
			szRegexText += "$"; // we also add this as we need it to ensure *yahoo.com doesn't also return for blah@yahoo.com.au, while *yahoo.com* does
			return szRegexText;
		}

		private static string FormatDBIP(string IP)
		{
			string retval = "";
			string tempval = "";
			try
			{
				for (int i=0;i<IP.Length;i++) 
				{
					if (IP.Substring(i,1) == ".")
					{
						if (tempval.Length == 1)
						{
							tempval = "00" + tempval;
						}
						else if (tempval.Length == 2)
						{
							tempval = "0" + tempval;
						}
						// Each part is appended when a dot ends it. The last part has no trailing
						// dot, so it is padded and appended after the loop.
						retval = retval + tempval;
						tempval = "";
					}
					else
					{
						tempval = tempval + IP.Substring(i,1);
					}
				}
				if (tempval.Length == 1)
				{
					tempval = "00" + tempval;
				}
				else if (tempval.Length == 2)
				{
					tempval = "0" + tempval;
				}
				retval = retval + tempval;
			}
			catch
			{
				retval = IP;
			}
			return retval;
		}

		/// <summary>
		/// Removes every NUL character, not only trailing ones, so CodeBase field text can be
		/// compared with ordinary strings.
		/// </summary>
		private static string TrimNulls(string NullString)
		{
			return NullString.Replace("\0", "");
		}

		/// <summary>
		/// Returns false for null or empty input. Otherwise it returns true only when every
		/// character is an ASCII 0-9, so digits from other Unicode scripts are rejected.
		/// </summary>
		private static bool IsDigitsOnly(string value)
		{
			if (string.IsNullOrEmpty(value))
				return false;
			foreach (char c in value)
			{
				if (c < '0' || c > '9')
					return false;
			}
			return true;
		}



	}
}
