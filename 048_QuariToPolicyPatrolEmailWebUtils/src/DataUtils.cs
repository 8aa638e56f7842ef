using System;
using System.DirectoryServices;
using System.IO;
using System.Text;
using System.Security.Principal;
using System.Runtime.Remoting.Channels;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Web.Utils
{

	#region DataUtils

	/// <summary>
	/// Misc. utility function
	/// </summary>
	public class DataUtils
	{

		#region public static functions

		/// <summary>
		/// Connects to the monitoring cache on this machine over remoting, on the port in registry
		/// value LocalMonitorPort (default 8010). Check the return value, not monitoringObj: it
		/// stays assigned when VerifyConnection throws, and ErrorMessage then holds the exception
		/// text.
		/// </summary>
		public static bool GetMonitoringObject(out QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_BaseMonitoringCache monitoringObj, out string ErrorMessage)
		{
			
			monitoringObj = null;
			ErrorMessage = "";

			try
			{
				IChannel chan = null;

				if (!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.
					GetRemoteMonitoringFolderCacheObject("127.0.0.1", RegistryUtils.GetPPInt("LocalMonitorPort", 8010) , out monitoringObj, out chan, out ErrorMessage))
				{
					return false;
				}

				// Any exception from this check is caught below, so a dead endpoint is reported as
				// false here rather than on first real use.
				monitoringObj.VerifyConnection();

			}
			catch(Exception ex)
			{
				LogUtils.LogToFile(ex);
				ErrorMessage = ex.Message;
				return false;
			}

			return true;
		}


		public static string GetADNamingContext()
		{

			string namingContext = "";

			try
			{
				DirectoryEntry rootDSE = new DirectoryEntry("LDAP://rootDSE");

				if (rootDSE.Properties.Contains("defaultNamingContext"))
				{
					namingContext = "LDAP://" + rootDSE.Properties["defaultNamingContext"][0].ToString();
				}

				rootDSE.Close();
				rootDSE.Dispose();

			}
			catch(Exception ex)
			{
				LogUtils.LogToFile(ex);
			}

			return namingContext;
		}


		#region GetEmailAddressFromDomainName

		/// <summary>
		/// Looks up one address, first in PP4_USERS.dbf and then in Active Directory by
		/// samAccountName. A row matches on the full lowered name or on the name after
		/// StripDomainFromUsername. True only for a non-empty address; any exception, including a
		/// null userName, is logged and gives false.
		/// </summary>
		public static bool GetEmailAddressFromDomainName(string userName, out string userEmail)
		{

			userEmail = "";

			try
			{
				userName = userName.ToLower();
				string accountName = StringUtils.StripDomainFromUsername(userName);

				LogUtils.LogToFile("Looking up user email address '{0}'", userName);

				//open license user list
				if (cb == null) 
				{
					// The shared Code4 is created by whichever public method runs first. Every
					// method applies the same settings, so which one runs first does not matter.
					cb = new Code4();
					cb.autoOpen = 1;

					/// <summary>
					/// Code optimization setting for queries regarding file based indexes (i.e. *.mdx or *.ntx). Default 1.
					/// 0 - User chooses to optimize the queries by not automatically updating the indexes in use. 
					/// 1 - Automatic code optimization is on where if any referenced index files are in the incorrect 
					/// order (e.g. due to additions or deletions), the indexes will automatically be updated. 
					/// </summary>
					cb.optimize = 0;

					/// <summary>
					/// Compatibility setting for different file formats (e.g. dbf, ntx). If set to different values, files may 
					/// work differently or not at all. 0 - (dBASE III, dBASE IV or FoxPro) Files can be opened by dBASE, Clipper or 
					/// FoxPro; dBASE locking and unlocking is used for tables and records; FoxPro locking and unlocking is used for 
					/// memo files; FoxPro et. al. ntx index file format. Note that dBASE IV deleted records are not recalled in 
					/// this mode, but are not needed. 
					/// </summary>
					cb.compatibility = 30;

					/// <summary>
					/// 1=supresses code base error display
					/// </summary>
					cb.errOff = 1;
					cb.accessMode = 0;
					cb.readOnly = 0;
					cb.readLock = 0;

					// A locked file or record is retried lockAttempts times, lockDelay apart,
					// before the call fails.
					cb.lockAttempts = 20;
					cb.lockDelay = 100;
					cb.lockEnforce = 1;

					LogUtils.LogToFile("Codebase initalized");
				
				}

				// Every table read goes through the one shared Code4, so access is serialized on
				// it across threads.
				lock(cb)
				{
			
					Data4 dbf = new Data4(cb, StringUtils.CreatePathFilename(RegistryUtils.GetPPString("DataPath"), "PP4_USERS.dbf"));
					Field4 field1 = new Field4(dbf, "DOM_NAME");
					Field4 field2 = new Field4(dbf, "EMAIL");

					dbf.top();

					while (dbf.eof() == 0)
					{
						if (dbf.deleted() == 0)
						{
							// NUL characters are trimmed from both ends, and the name is lowered
							// to match userName as lowered above.
							string thisUsername = field1.str().Trim(new char[]{'\0'}).ToLower();
							string thisAccountName = StringUtils.StripDomainFromUsername(thisUsername);

							// The first undeleted matching row wins; later duplicates are ignored.
							if (thisUsername.Equals(userName) || thisAccountName.Equals(accountName))
							{
								userEmail = field2.str().Trim().ToLower();
								LogUtils.LogToFile("Got user email (licensed users list) '{0}'", userEmail);
								break;
							}

						}

						dbf.skip(1);
					}

					dbf.close();
				}

				// A hit in the licensed list skips Active Directory, even if the directory holds a
				// different address.
				if (userEmail.Length > 0) return true;

				//search AD for email
				string ldapPath = GetADNamingContext();

				LogUtils.LogToFile("Got naming context '{0}'", ldapPath);
				LogUtils.LogToFile("Got account name '{0}'", accountName);

				DirectoryEntry entry = new DirectoryEntry(ldapPath);
				DirectorySearcher ds = new DirectorySearcher(entry);
				// The account name is escaped so that characters such as '*' or ')' cannot change
				// the filter.
				ds.Filter = "(&(objectClass=user)(samAccountName=" + EscapeLdapFilterValue(accountName) + "))";
				ds.PageSize = 10;
				ds.SearchScope = System.DirectoryServices.SearchScope.Subtree;
				ds.PropertiesToLoad.Add("mail");

				// Only the first result that has a mail attribute is used.
				SearchResultCollection results = ds.FindAll();
				foreach (SearchResult thisResult in results)
				{
					if (thisResult.Properties.Contains("mail"))
					{
						userEmail = (thisResult.Properties["mail"][0]).ToString().ToLower();
						LogUtils.LogToFile("Got user email (Active Directory) '{0}'", userEmail);
						break;
					}
				}

				results.Dispose();
				ds.Dispose();
				entry.Dispose();

				if (userEmail.Length > 0) return true;

			}
			catch(Exception ex)
			{
				LogUtils.LogToFile(ex);
			}

			return false;
		}

		#endregion GetEmailAddressFromDomainName


		#region GetEmailAddressesFromDomainName

		/// <summary>
		/// Gathers every address: the primary from PP4_USERS plus any rows in PP4_USERS_PROXY with
		/// the same USER_ID. Active Directory is asked only when those tables give nothing, and
		/// then mail plus every smtp proxy address are taken. The list has no duplicates. Returns
		/// true only if it is non-empty; after an exception it stays empty.
		/// </summary>
		public static bool GetEmailAddressListFromDomainName(string userName, out string[] userEmailList)
		{

			userEmailList = new string[0];

			try
			{
				userName = userName.ToLower();
				string accountName = StringUtils.StripDomainFromUsername(userName);

				System.Collections.ArrayList userEmailAL = new System.Collections.ArrayList();

				LogUtils.LogToFile("Looking up user email address '{0}'", userName);

				//open license user list
				if (cb == null) 
				{
					cb = new Code4();
					cb.autoOpen = 1;

					/// <summary>
					/// Code optimization setting for queries regarding file based indexes (i.e. *.mdx or *.ntx). Default 1.
					/// 0 - User chooses to optimize the queries by not automatically updating the indexes in use. 
					/// 1 - Automatic code optimization is on where if any referenced index files are in the incorrect 
					/// order (e.g. due to additions or deletions), the indexes will automatically be updated. 
					/// </summary>
					cb.optimize = 0;

					/// <summary>
					/// Compatibility setting for different file formats (e.g. dbf, ntx). If set to different values, files may 
					/// work differently or not at all. 0 - (dBASE III, dBASE IV or FoxPro) Files can be opened by dBASE, Clipper or 
					/// FoxPro; dBASE locking and unlocking is used for tables and records; FoxPro locking and unlocking is used for 
					/// memo files; FoxPro et. al. ntx index file format. Note that dBASE IV deleted records are not recalled in 
					/// this mode, but are not needed. 
					/// </summary>
					cb.compatibility = 30;

					/// <summary>
					/// 1=supresses code base error display
					/// </summary>
					cb.errOff = 1;
					cb.accessMode = 0;
					cb.readOnly = 0;
					cb.readLock = 0;

					cb.lockAttempts = 20;
					cb.lockDelay = 100;
					cb.lockEnforce = 1;

					LogUtils.LogToFile("Codebase initalized");
				
				}

				lock(cb)
				{
			
					Data4 dbf = new Data4(cb, StringUtils.CreatePathFilename(RegistryUtils.GetPPString("DataPath"), "PP4_USERS.dbf"));
					Field4 f_user_id = new Field4(dbf, "USER_ID");
					Field4 f_domname = new Field4(dbf, "DOM_NAME");
					Field4 f_email = new Field4(dbf, "EMAIL");

					// user_id stays 0 when no row matches, and the proxy lookup below is then
					// skipped. A matched row whose USER_ID is 0 or less also skips it.
					int user_id = 0;

					dbf.top();

					while (dbf.eof() == 0)
					{
						if (dbf.deleted() == 0)
						{
							string thisUsername = f_domname.str().Trim(new char[]{'\0'}).ToLower();
							string thisAccountName = StringUtils.StripDomainFromUsername(thisUsername);

							if (thisUsername.Equals(userName) || thisAccountName.Equals(accountName))
							{
								user_id = f_user_id.getInt();
								
								userEmailAL.Add(f_email.str().Trim().ToLower());

								LogUtils.LogToFile("Got user email (licensed users list) '{0}'", f_email.str());
								break;
							}

						}

						dbf.skip(1);
					}

					dbf.close();

					//check for any proxy addresses
					
					if (user_id > 0)
					{
						Data4 dbf2 = new Data4(cb, StringUtils.CreatePathFilename(RegistryUtils.GetPPString("DataPath"), "PP4_USERS_PROXY.dbf"));
						Field4 f2_user_id = new Field4(dbf2, "USER_ID");
						Field4 f_email2 = new Field4(dbf2, "EMAIL");

						// seek on TAG_PK positions at the first row for user_id, and the loop runs
						// while seekNext returns 0. USER_ID is still checked on every row.
						dbf2.select("TAG_PK");

						if (dbf2.seek(user_id) == 0)
						{
							do
							{
								if (dbf2.deleted() == 0 && f2_user_id.getInt() == user_id)
								{
									if (!userEmailAL.Contains(f_email2.str().Trim().ToLower()))
									{
										userEmailAL.Add(f_email2.str().Trim().ToLower());
									}
								
									LogUtils.LogToFile("Got user proxy email (licensed users list) '{0}'", f_email2.str());
								}

							} while (dbf2.seekNext(user_id) == 0);
						}

						dbf2.close();

					}

				}

				if (userEmailAL.Count == 0)
				{

					//search AD for email
					string ldapPath = GetADNamingContext();

					LogUtils.LogToFile("Got naming context '{0}'", ldapPath);
					LogUtils.LogToFile("Got account name '{0}'", accountName);

					DirectoryEntry entry = new DirectoryEntry(ldapPath);
					DirectorySearcher ds = new DirectorySearcher(entry);
					ds.Filter = "(&(objectClass=user)(samAccountName=" + EscapeLdapFilterValue(accountName) + "))";
					ds.PageSize = 10;
					ds.SearchScope = System.DirectoryServices.SearchScope.Subtree;
					ds.PropertiesToLoad.Add("mail");
					ds.PropertiesToLoad.Add("proxyAddresses");

					foreach (SearchResult thisResult in ds.FindAll())
					{
						if (thisResult.Properties.Contains("mail"))
						{
							userEmailAL.Add((thisResult.Properties["mail"][0]).ToString().Trim().ToLower());
							LogUtils.LogToFile("Got user email (Active Directory) '{0}'", thisResult.Properties["mail"][0].ToString());
						}

						if (thisResult.Properties.Contains("proxyAddresses"))
						{
							for(int i = 0; i < thisResult.Properties["proxyAddresses"].Count; i++)
							{

								// The prefix test is case-insensitive, so both "SMTP:" and "smtp:"
								// entries are kept and other address types are ignored.
								if (thisResult.Properties["proxyAddresses"][i].ToString().ToLower().StartsWith("smtp"))
								{
									
									string thisEmail = MiscUtils.FormatProxyAddressString(
									thisResult.Properties["proxyAddresses"][i].ToString()).Trim().ToLower();
									
									if (!userEmailAL.Contains(thisEmail))
									{
										userEmailAL.Add(thisEmail);
									}

									LogUtils.LogToFile("Got user proxy email (Active Directory) '{0}'", thisEmail);
								}
							}
						}

						// Stops after the first result that produced any address.
						if (userEmailAL.Count > 0) break;
					}

					ds.Dispose();
				}

				// Type.GetType("System.String") is the string type, so ToArray builds a string[]
				// and the cast holds.
				userEmailList = (string[])userEmailAL.ToArray(Type.GetType("System.String"));
			}
			catch(Exception ex)
			{
				LogUtils.LogToFile(ex);
			}

			if (userEmailList.Length > 0) return true;

			return false;
		}

		#endregion GetEmailAddressFromDomainName


		#region UserIsPolicyPatrolAdministrator

		/// <summary>
		/// Scans PP4_ADMIN_USERS.dbf, skipping rows with AD_USR_ID of 0 or less. A row matches when
		/// the first 100 characters of its decrypted DESCRIPTOR, trimmed, equal userName ignoring
		/// case. The first match decides, and it is admin only if the descriptor contains "%ADMIN".
		/// There is no try here: Substring(0, 100) throws on a descriptor shorter than 100
		/// characters, and that exception reaches the caller.
		/// </summary>
		public static bool UserIsPolicyPatrolAdministrator(string userName)
		{
			bool isAdmin = false;

			LogUtils.LogToFile("Checking if user is admin '{0}'", userName);

			//open admin users list
			if (cb == null) 
			{
				cb = new Code4();
				cb.autoOpen = 1;

				/// <summary>
				/// Code optimization setting for queries regarding file based indexes (i.e. *.mdx or *.ntx). Default 1.
				/// 0 - User chooses to optimize the queries by not automatically updating the indexes in use. 
				/// 1 - Automatic code optimization is on where if any referenced index files are in the incorrect 
				/// order (e.g. due to additions or deletions), the indexes will automatically be updated. 
				/// </summary>
				cb.optimize = 0;

				/// <summary>
				/// Compatibility setting for different file formats (e.g. dbf, ntx). If set to different values, files may 
				/// work differently or not at all. 0 - (dBASE III, dBASE IV or FoxPro) Files can be opened by dBASE, Clipper or 
				/// FoxPro; dBASE locking and unlocking is used for tables and records; FoxPro locking and unlocking is used for 
				/// memo files; FoxPro et. al. ntx index file format. Note that dBASE IV deleted records are not recalled in 
				/// this mode, but are not needed. 
				/// </summary>
				cb.compatibility = 30;

				/// <summary>
				/// 1=supresses code base error display
				/// </summary>
				cb.errOff = 1;
				cb.accessMode = 0;
				cb.readOnly = 0;
				cb.readLock = 0;

				cb.lockAttempts = 20;
				cb.lockDelay = 100;
				cb.lockEnforce = 1;

				LogUtils.LogToFile("Codebase initalized");
				
			}

			lock(cb)
			{
			
				Data4 dbf = new Data4(cb, StringUtils.CreatePathFilename(RegistryUtils.GetPPString("DataPath"), "PP4_ADMIN_USERS.dbf"));
				Field4 field1 = new Field4(dbf, "AD_USR_ID");
				Field4 field2 = new Field4(dbf, "DESCRIPTOR");

				dbf.top();

				while (dbf.eof() == 0)
				{
					if (field1.getInt() > 0)
					{

						string txtDescriptor = Security.DecryptString(field2.str());

						if (txtDescriptor.Substring(0, 100).Trim().ToLower().Equals(userName.ToLower()))
						{
							isAdmin = (txtDescriptor.IndexOf("%ADMIN") != -1);
							break;
						}
					}

					dbf.skip(1);
				}

				dbf.close();
			}

			if (isAdmin)
			{
				LogUtils.LogToFile("User is admin");
			}
			else
			{
				LogUtils.LogToFile("User is not admin");
			}

			return isAdmin;

		}

		public static bool UserIsPolicyPatrolAdministratorEx(System.Security.Principal.IPrincipal User)
		{
			bool isAdmin = false;
			bool isFirstTime = true;


			LogUtils.LogToFile("Checking if user is admin '{0}'", User.Identity.Name.ToLower());

			//open admin users list
			if (cb == null) 
			{
				cb = new Code4();
				cb.autoOpen = 1;

				/// <summary>
				/// Code optimization setting for queries regarding file based indexes (i.e. *.mdx or *.ntx). Default 1.
				/// 0 - User chooses to optimize the queries by not automatically updating the indexes in use. 
				/// 1 - Automatic code optimization is on where if any referenced index files are in the incorrect 
				/// order (e.g. due to additions or deletions), the indexes will automatically be updated. 
				/// </summary>
				cb.optimize = 0;

				/// <summary>
				/// Compatibility setting for different file formats (e.g. dbf, ntx). If set to different values, files may 
				/// work differently or not at all. 0 - (dBASE III, dBASE IV or FoxPro) Files can be opened by dBASE, Clipper or 
				/// FoxPro; dBASE locking and unlocking is used for tables and records; FoxPro locking and unlocking is used for 
				/// memo files; FoxPro et. al. ntx index file format. Note that dBASE IV deleted records are not recalled in 
				/// this mode, but are not needed. 
				/// </summary>
				cb.compatibility = 30;

				/// <summary>
				/// 1=supresses code base error display
				/// </summary>
				cb.errOff = 1;
				cb.accessMode = 0;
				cb.readOnly = 0;
				cb.readLock = 0;

				cb.lockAttempts = 20;
				cb.lockDelay = 100;
				cb.lockEnforce = 1;

				LogUtils.LogToFile("Codebase initalized");
				
			}

			lock(cb)
			{

				//first check whether any administrators have been created
				//if not then we're lenient as this must be the first time opening the interface
			
				Data4 dbf = new Data4(cb, StringUtils.CreatePathFilename(RegistryUtils.GetPPString("DataPath"), "PP4_ADMIN_USERS.dbf"));
				Field4 field1 = new Field4(dbf, "AD_USR_ID");
				Field4 field2 = new Field4(dbf, "DESCRIPTOR");

				dbf.top();

				while (dbf.eof() == 0)
				{
					if (field1.getInt() > 0)
					{
						// Any configured admin row ends the first-time fallback, even when it
						// belongs to another user.
						isFirstTime = false;

						string txtDescriptor = Security.DecryptString(field2.str());

						if (txtDescriptor.Substring(0, 100).Trim().ToLower().Equals(User.Identity.Name.ToLower()))
						{
							isAdmin = (txtDescriptor.IndexOf("%ADMIN") != -1);
							break;
						}
					}

					dbf.skip(1);
				}

				dbf.close();
			}


			//included domain admins automatically
			if (isFirstTime && User.Identity.Name.IndexOf(@"\") != -1)
			{
				// The domain is the text before the first backslash, e.g. "CORP\jo" gives
				// "CORP\Domain Admins". Names without a backslash never get the fallback.
				if (User.IsInRole(User.Identity.Name.Substring(0, User.Identity.Name.IndexOf(@"\")) + @"\Domain Admins") ||
					User.IsInRole(User.Identity.Name.Substring(0, User.Identity.Name.IndexOf(@"\")) + @"\Policy Patrol Admins"))
				{
					isAdmin = true;
				}
			}

			if (isAdmin)
			{
				LogUtils.LogToFile("User is admin");
			}
			else
			{
				LogUtils.LogToFile("User is not admin");
			}

			return isAdmin;
		}

		#endregion isUserAdmin


		#region GetSystemParameter

		/// <summary>
		/// Only "1" reads as true; any other stored text, e.g. "true", reads as false.
		/// </summary>
		public static bool GetSystemParameterBool(string ParamName, bool Default)
		{
			string temp_param = GetSystemParameterString(ParamName, (Default ? "1" : "0"));

			return (temp_param.Equals("1"));
		}

		/// <summary>
		/// Convert.ToInt32 throws FormatException on a non-numeric stored value; Default is not
		/// used in that case.
		/// </summary>
		public static int GetSystemParameterInt(string ParamName, int Default)
		{
			string temp_param = GetSystemParameterString(ParamName, Default.ToString());

			return Convert.ToInt32(temp_param);

		}

		/// <summary>
		/// Returns the trimmed VALUE of the first row in PP4_SYSPARAMS.dbf whose NAME matches
		/// ParamName ignoring case, or Default when no row matches.
		/// </summary>
		public static string GetSystemParameterString(string ParamName, string Default)
		{
			string the_param = Default;

			//open users list
			if (cb == null) 
			{
				cb = new Code4();
				cb.autoOpen = 1;

				/// <summary>
				/// Code optimization setting for queries regarding file based indexes (i.e. *.mdx or *.ntx). Default 1.
				/// 0 - User chooses to optimize the queries by not automatically updating the indexes in use. 
				/// 1 - Automatic code optimization is on where if any referenced index files are in the incorrect 
				/// order (e.g. due to additions or deletions), the indexes will automatically be updated. 
				/// </summary>
				cb.optimize = 0;

				/// <summary>
				/// Compatibility setting for different file formats (e.g. dbf, ntx). If set to different values, files may 
				/// work differently or not at all. 0 - (dBASE III, dBASE IV or FoxPro) Files can be opened by dBASE, Clipper or 
				/// FoxPro; dBASE locking and unlocking is used for tables and records; FoxPro locking and unlocking is used for 
				/// memo files; FoxPro et. al. ntx index file format. Note that dBASE IV deleted records are not recalled in 
				/// this mode, but are not needed. 
				/// </summary>
				cb.compatibility = 30;

				/// <summary>
				/// 1=supresses code base error display
				/// </summary>
				cb.errOff = 1;
				cb.accessMode = 0;
				cb.readOnly = 0;
				cb.readLock = 0;

				cb.lockAttempts = 20;
				cb.lockDelay = 100;
				cb.lockEnforce = 1;

				LogUtils.LogToFile("Codebase initalized");
				
			}

			lock(cb)
			{
			
				Data4 dbf = new Data4(cb, StringUtils.CreatePathFilename(RegistryUtils.GetPPString("DataPath"), "PP4_SYSPARAMS.dbf"));
				Field4 field1 = new Field4(dbf, "NAME");
				Field4 field2 = new Field4(dbf, "VALUE");

				
				Relate4set relset = new Relate4set(dbf);
				// Single quotes are removed so the name cannot end the quoted literal. A ParamName
				// that contains a quote therefore fails the check below and always yields Default.
				relset.querySet("UPPER(NAME)='"+ParamName.ToUpper().Replace("'", "")+"'");
				relset.top();

				while (relset.eof() == 0)
				{
					// Each row the query returns is checked again against the full name, with
					// padding trimmed.
					if (field1.str().Trim().ToUpper() == ParamName.ToUpper())
					{
						the_param = field2.str().Trim();
						break;
					}

					relset.skip(1);
				}

				// The relation is freed before the table it was built on is closed.
				relset.free();

				dbf.close();
			}

			return the_param;
		}

		#endregion GetSystemParameter

		#endregion PublicStaticFunctions

		#region PrivateStaticFunctions

		/// <summary>
		/// Escapes filter special characters as a backslash plus two hex digits, e.g. "a*b" becomes
		/// "a\2ab". A null value gives "".
		/// </summary>
		private static string EscapeLdapFilterValue(string value)
		{
			if (value == null) return "";

			StringBuilder escaped = new StringBuilder();

			foreach (char c in value)
			{
				switch (c)
				{
					// The backslash itself must be escaped, or it would begin an escape sequence
					// in the filter.
					case '\\': escaped.Append(@"\5c"); break;
					case '*': escaped.Append(@"\2a"); break;
					case '(': escaped.Append(@"\28"); break;
					case ')': escaped.Append(@"\29"); break;
					case '\0': escaped.Append(@"\00"); break;
					default: escaped.Append(c); break;
				}
			}

			return escaped.ToString();
		}

		#region class level variables

		/// <summary>
		/// The CodeBase engine shared by all table reads in this class. It is created lazily and is
		/// never closed here.
		/// </summary>
		private static CodeBase.Code4 cb = null;

		#endregion
		
		#endregion
	}
	#endregion DataUtils

}
