using System;
using System.Collections;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Common functions on the Policy Patrol tables: system parameters, primary keys, single
	/// values, row checks, deletes and copies, user lookups and the administrator logon check.
	/// Tables are opened by name on the connected Code4 and closed again before returning.
	/// </summary>
	public class DataUtils
	{
		#region System parameters

		/// <summary>
		/// Returns the VALUE of the PP4_SYSPARAMS row whose NAME matches ParamName (without regard
		/// to case), or DefaultValue when the table cannot be opened or no row matches.
		/// </summary>
		public static string GetSystemParameter(Code4 cb, string ParamName, string DefaultValue)
		{
			string retval = DefaultValue;

			Data4 table_syspar = new Data4(cb, "PP4_SYSPARAMS");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return retval;
			}

			Field4 name = new Field4(table_syspar, "NAME");
			Field4 value = new Field4(table_syspar, "VALUE");
			if (FindSystemParameter(table_syspar, name, ParamName) == true)
				retval = TrimValue(value.str());
			table_syspar.close();

			return retval;
		}

		/// <summary>
		/// Returns the system parameter as a number; a stored value that is not a whole number
		/// throws, as Convert.ToInt32 does.
		/// </summary>
		public static int GetSystemParameterInt(Code4 cb, string ParamName, int DefaultValue)
		{
			return Convert.ToInt32(GetSystemParameter(cb, ParamName, DefaultValue.ToString()));
		}

		public static void SetSystemParameter(Code4 cb, string ParamName, int Value)
		{
			SetSystemParameter(cb, ParamName, Value.ToString());
		}

		/// <summary>
		/// Overwrites the value of an existing parameter, or appends a new row with the name, its
		/// hash codes and the value.
		/// </summary>
		public static void SetSystemParameter(Code4 cb, string ParamName, string Value)
		{
			Data4 table_syspar = new Data4(cb, "PP4_SYSPARAMS");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return;
			}

			Field4 name = new Field4(table_syspar, "NAME");
			Field4 namehash = new Field4(table_syspar, "NAME_HASH");
			Field4 althash = new Field4(table_syspar, "ALT_HASH");
			Field4 value = new Field4(table_syspar, "VALUE");

			table_syspar.lockAll();
			if (FindSystemParameter(table_syspar, name, ParamName) == false)
			{
				table_syspar.appendStart();
				table_syspar.blank();
				name.assign(ParamName + '\0');
				namehash.assignInt(ParamName.ToUpper().GetHashCode());
				althash.assign(MiscUtils.GetAltHashCode(ParamName.ToUpper()) + '\0');
				value.assign(Value + '\0');
				table_syspar.append();
			}
			else
				value.assign(Value + '\0');
			table_syspar.unlock();
			table_syspar.close();
		}

		/// <summary>
		/// Removes every row of the parameter.
		/// </summary>
		public static void DelSystemParameter(Code4 cb, string ParamName)
		{
			Data4 table_syspar = new Data4(cb, "PP4_SYSPARAMS");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return;
			}

			Field4 name = new Field4(table_syspar, "NAME");
			table_syspar.lockAll();
			while (FindSystemParameter(table_syspar, name, ParamName) == true)
				table_syspar.deleteRec();
			table_syspar.pack();
			table_syspar.unlock();
			table_syspar.close();
		}

		/// <summary>
		/// Adds 1 to a numeric parameter; a missing parameter is created with the value 1.
		/// </summary>
		public static void SystemParameterIncrease(Code4 cb, string ParamName)
		{
			SetSystemParameter(cb, ParamName, GetSystemParameterInt(cb, ParamName, 0) + 1);
		}

		/// <summary>
		/// Positions the table on the first live row of the parameter; false at end of file.
		/// </summary>
		private static bool FindSystemParameter(Data4 table, Field4 name, string ParamName)
		{
			for (table.top(); table.eof() == 0; table.skip(1))
				if (table.deleted() == 0 && TrimValue(name.str()).ToUpper().Equals(TrimValue(ParamName).ToUpper()))
					return true;

			return false;
		}

		#endregion

		#region Primary keys

		/// <summary>
		/// Increases the counter column of PP4_KEYS named by FieldName and returns the new value.
		/// </summary>
		public static int GetNextPKFromKeyTable(Code4 cb, string FieldName)
		{
			Data4 keys = new Data4(cb, "PP4_KEYS");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				throw new Exception("Cannot open table PP4_KEYS (" + FieldName + ")");
			}

			Field4 key = new Field4(keys, FieldName);
			keys.lockAll();
			keys.top();
			int retval = key.getInt() + 1;
			key.assignInt(retval);
			keys.unlock();
			keys.close();

			return retval;
		}

		/// <summary>
		/// Returns the highest value of FieldName in the table plus one (1 for an empty table).
		/// </summary>
		public static int GetNextPKEx(Code4 cb, string TableName, string FieldName)
		{
			Data4 table = new Data4(cb, TableName);
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				throw new Exception("Cannot open table " + TableName);
			}

			int retval = GetNextPKEx(table, FieldName);
			table.close();

			return retval;
		}

		/// <summary>
		/// Returns the highest value of FieldName in an open table plus one. The table is put back
		/// on the record it stood on.
		/// </summary>
		public static int GetNextPKEx(Data4 Table, string FieldName)
		{
			int recno = Table.recNo();
			Field4 key = new Field4(Table, FieldName);

			int maxval = 0;
			for (Table.top(); Table.eof() == 0; Table.skip(1))
				if (key.getInt() > maxval)
					maxval = key.getInt();

			if (recno > 0)
				Table.go(recno);

			return maxval + 1;
		}

		/// <summary>
		/// First of the user keys an import appends to PP4_USERS (which the import holds locked):
		/// the highest USER_ID plus one. Count is the number of keys the caller will use.
		/// </summary>
		public static int GetNextUserPK(Code4 cb, Data4 Users, int Count)
		{
			return GetNextPKEx(Users, "USER_ID");
		}

		#endregion

		#region Table values

		/// <summary>
		/// Date and time in the form the C_DATE / LM_DATE columns hold: yyyyMMddHHmmss.
		/// </summary>
		public static string CreateDBDate(DateTime Date)
		{
			return Date.ToString("yyyyMMddHHmmss");
		}

		/// <summary>
		/// Returns the column of the first live row matching the query, or "" when none matches.
		/// </summary>
		public static string GetTableValue(Code4 cb, string TableName, string Query, string FieldName)
		{
			Data4 table = new Data4(cb, TableName);
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return "";
			}

			string retval = GetTableValue(table, Query, FieldName);
			table.close();

			return retval;
		}

		public static string GetTableValue(Data4 Table, string Query, string FieldName)
		{
			string retval = "";
			Field4 field = new Field4(Table, FieldName);

			Relate4set rel = new Relate4set(Table);
			rel.querySet(Query);
			for (rel.top(); rel.eof() == 0; rel.skip(1))
				if (Table.deleted() == 0)
				{
					retval = TrimValue(field.str());
					break;
				}
			rel.free();

			return retval;
		}

		/// <summary>
		/// Returns the number in FieldName of the first live row whose KeyField equals KeyValue,
		/// or 0 when none does.
		/// </summary>
		public static int GetTableValueInt(Code4 cb, string TableName, string KeyField, string KeyValue, string FieldName)
		{
			Data4 table = new Data4(cb, TableName);
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return 0;
			}

			int retval = 0;
			Field4 key = new Field4(table, KeyField);
			Field4 field = new Field4(table, FieldName);
			for (table.top(); table.eof() == 0; table.skip(1))
				if (table.deleted() == 0 && TrimValue(key.str()).Equals(KeyValue))
				{
					retval = field.getInt();
					break;
				}
			table.close();

			return retval;
		}

		#endregion

		#region Row checks

		/// <summary>
		/// True when a live row matches the query.
		/// </summary>
		public static bool RowExistsInTable(Code4 cb, string TableName, string Query)
		{
			Data4 table = new Data4(cb, TableName);
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return false;
			}

			bool found = false;
			Relate4set rel = new Relate4set(table);
			rel.querySet(Query);
			for (rel.top(); rel.eof() == 0 && found == false; rel.skip(1))
				found = table.deleted() == 0;
			rel.free();
			table.close();

			return found;
		}

		/// <summary>
		/// True when a live row holds Value in FieldName (optionally without regard to case).
		/// </summary>
		public static bool RowExistsInTable(Code4 cb, string TableName, string FieldName, string Value, bool CaseInsensitive)
		{
			return RowExistsInTableExclude(cb, TableName, FieldName, Value, CaseInsensitive, null, 0, null, 0);
		}

		/// <summary>
		/// As above, among the rows whose FieldName2 equals Value2 (e.g. the items of one folder).
		/// </summary>
		public static bool RowExistsInTable(Code4 cb, string TableName, string FieldName, string Value, bool CaseInsensitive, string FieldName2, int Value2)
		{
			return RowExistsInTableExclude(cb, TableName, FieldName, Value, CaseInsensitive, FieldName2, Value2, null, 0);
		}

		/// <summary>
		/// As above, leaving out the row whose ExcludeField equals ExcludeValue (the row being
		/// renamed).
		/// </summary>
		public static bool RowExistsInTableExclude(Code4 cb, string TableName, string FieldName, string Value, bool CaseInsensitive, string FieldName2, int Value2, string ExcludeField, int ExcludeValue)
		{
			Data4 table = new Data4(cb, TableName);
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return false;
			}

			bool found = false;
			Field4 field = new Field4(table, FieldName);
			Field4 field2 = FieldName2 != null ? new Field4(table, FieldName2) : null;
			Field4 exclude = ExcludeField != null ? new Field4(table, ExcludeField) : null;
			for (table.top(); table.eof() == 0 && found == false; table.skip(1))
			{
				if (table.deleted() != 0)
					continue;
				if (field2 != null && field2.getInt() != Value2)
					continue;
				if (exclude != null && exclude.getInt() == ExcludeValue)
					continue;

				found = String.Compare(TrimValue(field.str()), Value, CaseInsensitive) == 0;
			}
			table.close();

			return found;
		}

		/// <summary>
		/// Number of live rows of the table (0 when it cannot be opened).
		/// </summary>
		public static int GetTableRowCount(Code4 cb, string TableName)
		{
			Data4 table = new Data4(cb, TableName);
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return 0;
			}

			int retval = GetTableRowCount(table);
			table.close();

			return retval;
		}

		public static int GetTableRowCount(Data4 Table)
		{
			int retval = 0;
			for (Table.top(); Table.eof() == 0; Table.skip(1))
				if (Table.deleted() == 0)
					retval++;

			return retval;
		}

		#endregion

		#region Delete & duplicate

		/// <summary>
		/// Deletes every row whose key in the tag TagName equals ID.
		/// </summary>
		public static void DeleteFromTable(Code4 cb, string TableName, string TagName, int ID)
		{
			Data4 table = new Data4(cb, TableName);
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return;
			}

			DeleteFromTable(table, TagName, ID);
			table.close();
		}

		public static void DeleteFromTable(Data4 Table, string TagName, int ID)
		{
			Table.lockAll();
			Table.select(TagName);
			if (Table.seek(ID) == 0)
			{
				do
				{
					Table.deleteRec();
				} while (Table.seekNext(ID) == 0);
			}
			Table.pack();
			Table.unlock();
		}

		/// <summary>
		/// Deletes every row of an open table.
		/// </summary>
		public static void DeleteFromTable(Data4 Table)
		{
			Table.lockAll();
			for (Table.top(); Table.eof() == 0; Table.skip(1))
				Table.deleteRec();
			Table.pack();
			Table.unlock();
		}

		/// <summary>
		/// Appends a copy of every live row matching the query. FieldValues holds pairs of field
		/// name and new value that replace the copied values, e.g. "FLT_ID", "1000001". Returns
		/// false when no row was copied.
		/// </summary>
		public static bool DuplicateRecord(Code4 cb, string TableName, string Query, params object[] FieldValues)
		{
			Data4 table = new Data4(cb, TableName);
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return false;
			}

			Field4[] fields = new Field4[table.numFields()];
			for (short fn = 1; fn <= fields.Length; fn++)
				fields[fn - 1] = new Field4(table, fn);

			// Read all matching rows first, the appends would otherwise be found by the query.
			ArrayList rows = new ArrayList();
			Relate4set rel = new Relate4set(table);
			rel.querySet(Query);
			for (rel.top(); rel.eof() == 0; rel.skip(1))
			{
				if (table.deleted() != 0)
					continue;

				Hashtable row = new Hashtable();
				foreach (Field4 field in fields)
					row[field.name().ToUpper()] = field.str();
				rows.Add(row);
			}
			rel.free();

			table.lockAll();
			foreach (Hashtable row in rows)
			{
				for (int i = 0; i + 1 < FieldValues.Length; i += 2)
					row[FieldValues[i].ToString().ToUpper()] = FieldValues[i + 1].ToString();

				table.appendStart();
				table.blank();
				foreach (Field4 field in fields)
					field.assign(row[field.name().ToUpper()].ToString() + '\0');
				table.append();
			}
			table.unlock();
			table.close();

			return rows.Count > 0;
		}

		#endregion

		#region Message fields

		/// <summary>
		/// The message fields of PP4_FIELDS for the field menus of the editors, in five lists by
		/// field type: directory (1), message (2), date (3), counter (4), rule and other (5, 6).
		/// </summary>
		public static void GetFieldLists(Code4 cb, out string[] Fields1, out string[] Fields2, out string[] Fields3, out string[] Fields4, out string[] Fields5)
		{
			ArrayList[] lists = new ArrayList[] { new ArrayList(), new ArrayList(), new ArrayList(), new ArrayList(), new ArrayList() };

			Data4 fields = new Data4(cb, "PP4_FIELDS");
			if (cb.errorCode != 0)
				cb.errorCode = 0;
			else
			{
				Field4 name = new Field4(fields, "NAME");
				Field4 type = new Field4(fields, "TYPE");
				for (fields.top(); fields.eof() == 0; fields.skip(1))
					if (fields.deleted() == 0 && type.getInt() >= 1)
						lists[Math.Min(type.getInt(), 5) - 1].Add(TrimValue(name.str()));
				fields.close();
			}

			Fields1 = (string[])lists[0].ToArray(typeof(string));
			Fields2 = (string[])lists[1].ToArray(typeof(string));
			Fields3 = (string[])lists[2].ToArray(typeof(string));
			Fields4 = (string[])lists[3].ToArray(typeof(string));
			Fields5 = (string[])lists[4].ToArray(typeof(string));
		}

		/// <summary>
		/// The message fields of PP4_FIELDS by category: one category per field type, named as
		/// the fields dialog of the templates names the types.
		/// </summary>
		public static void GetFieldListsEx(Code4 cb, out QuariTo.PolicyPatrol.UI.PP4FieldNamesList FieldNames)
		{
			string[] categories = new string[] { "DIRECTORY", "MESSAGE", "DATE", "COUNTER", "RULE", "OTHER" };
			FieldNames = new QuariTo.PolicyPatrol.UI.PP4FieldNamesList();

			Data4 fields = new Data4(cb, "PP4_FIELDS");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return;
			}
			Field4 name = new Field4(fields, "NAME");
			Field4 type = new Field4(fields, "TYPE");
			for (fields.top(); fields.eof() == 0; fields.skip(1))
				if (fields.deleted() == 0 && type.getInt() >= 1 && type.getInt() <= categories.Length)
					FieldNames.AddCategoryItem(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_" + categories[type.getInt() - 1]), TrimValue(name.str()));
			fields.close();
		}

		#endregion

		#region Users

		/// <summary>
		/// E-mail address of a licensed user given as "domain\account" (PP4_USERS.DOM_NAME, or the
		/// account part alone); "" when the user is not listed.
		/// </summary>
		public static string GetEmailAddressFromDomainName(Code4 cb, string UserName)
		{
			string retval = "";

			Data4 users = new Data4(cb, "PP4_USERS");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return retval;
			}

			Field4 domname = new Field4(users, "DOM_NAME");
			Field4 email = new Field4(users, "EMAIL");
			string account = MiscUtils.StripDomainFromUsername(UserName).ToLower();
			for (users.top(); users.eof() == 0; users.skip(1))
			{
				string thisname = TrimValue(domname.str()).ToLower();
				if (users.deleted() == 0 && thisname.Length > 0 && (thisname.Equals(UserName.ToLower()) || MiscUtils.StripDomainFromUsername(thisname).Equals(account)))
				{
					retval = TrimValue(email.str()).ToLower();
					break;
				}
			}
			users.close();

			return retval;
		}

		/// <summary>
		/// Number of users (TYPE 0) in PP4_USERS: the count the license is checked against.
		/// </summary>
		public static int GetLicensedUsersCount(Code4 cb)
		{
			Data4 users = new Data4(cb, "PP4_USERS");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return 0;
			}

			int retval = GetLicensedUsersCount(users);
			users.close();

			return retval;
		}

		public static int GetLicensedUsersCount(Data4 Users)
		{
			int retval = 0;
			Field4 type = new Field4(Users, "TYPE");
			for (Users.top(); Users.eof() == 0; Users.skip(1))
				if (Users.deleted() == 0 && type.getInt() == (int)PP_UserTypeEnum.User)
					retval++;

			return retval;
		}

		/// <summary>
		/// True when the address belongs to a licensed user: the primary address of a user in
		/// PP4_USERS or one of its proxy addresses in PP4_USERS_PROXY.
		/// </summary>
		public static bool UserIsLicensed(Code4 cb, string EmailAddress)
		{
			string address = EmailAddress.Trim().ToLower();
			Hashtable userids = new Hashtable();

			Data4 users = new Data4(cb, "PP4_USERS");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return false;
			}
			Field4 userid = new Field4(users, "USER_ID");
			Field4 type = new Field4(users, "TYPE");
			Field4 email = new Field4(users, "EMAIL");
			for (users.top(); users.eof() == 0; users.skip(1))
			{
				if (users.deleted() != 0 || type.getInt() != (int)PP_UserTypeEnum.User)
					continue;
				if (TrimValue(email.str()).ToLower().Equals(address))
				{
					users.close();
					return true;
				}
				userids[userid.getInt()] = null;
			}
			users.close();

			Data4 proxies = new Data4(cb, "PP4_USERS_PROXY");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return false;
			}
			Field4 proxyuserid = new Field4(proxies, "USER_ID");
			Field4 proxyemail = new Field4(proxies, "EMAIL");
			bool found = false;
			for (proxies.top(); proxies.eof() == 0 && found == false; proxies.skip(1))
				found = proxies.deleted() == 0 && userids.ContainsKey(proxyuserid.getInt()) && TrimValue(proxyemail.str()).ToLower().Equals(address);
			proxies.close();

			return found;
		}

		/// <summary>
		/// Checks the user against PP4_ADMIN_USERS, whose DESCRIPTOR holds the encrypted name
		/// (first 100 characters) followed by "%ADMIN%" for administrators.
		///  - the user is listed: UserID is its AD_USR_ID, IsAdministrator its admin flag;
		///  - nobody is listed yet: the logon is let through as the security administrator
		///    (UserID 0) and IsAdministrator is set, so only a Windows administrator gets in;
		///  - others are refused.
		/// HasOnlyForTheseUsers is set when the list names no administrator at all, so the listed
		/// users are the only ones who can manage it.
		/// </summary>
		public static bool UserCanLogon(PP_Computer Computer, string Username, out int UserID, out bool IsAdministrator, out bool HasOnlyForTheseUsers)
		{
			UserID = 0;
			IsAdministrator = false;
			HasOnlyForTheseUsers = false;

			Code4 cb = Computer.Codebase;
			Data4 adminusers = new Data4(cb, "PP4_ADMIN_USERS");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return false;
			}

			Field4 userid = new Field4(adminusers, "AD_USR_ID");
			Field4 descriptor = new Field4(adminusers, "DESCRIPTOR");
			bool listed = false;
			bool found = false;
			bool hasadmin = false;
			for (adminusers.top(); adminusers.eof() == 0; adminusers.skip(1))
			{
				if (adminusers.deleted() != 0 || userid.getInt() <= 0)
					continue;

				string desc = Security.DecryptString(descriptor.str());
				bool isadmin = desc.IndexOf("%ADMIN%") != -1;
				listed = true;
				hasadmin |= isadmin;
				if (found == false && desc.Substring(0, Math.Min(100, desc.Length)).Trim().ToLower().Equals(Username.ToLower()))
				{
					found = true;
					UserID = userid.getInt();
					IsAdministrator = isadmin;
				}
			}
			adminusers.close();

			if (listed == false)
			{
				IsAdministrator = true;
				return true;
			}

			HasOnlyForTheseUsers = hasadmin == false;
			return found;
		}

		#endregion

		/// <summary>
		/// Field text without its padding and terminators.
		/// </summary>
		private static string TrimValue(string Value)
		{
			return Value.TrimEnd(' ', '\0');
		}
	}
}
