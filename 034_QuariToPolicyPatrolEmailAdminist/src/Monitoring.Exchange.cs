using System;
using System.IO;
using System.Net;
using System.Text;
using System.Security;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public partial class Monitoring : MarshalByRefObject
	{
		#region RegisterStoreSinkWebDav
		/// <summary>
		/// Registers the public folder store sink through WebDAV: a PROPPATCH creates the
		/// storeeventreg item SinkPath/SinkName with the same event properties as RegisterStoreSink.
		/// Authentication is the current Windows identity, or the given account by Basic, NTLM or
		/// the OWA form logon.
		/// </summary>
		public bool RegisterStoreSinkWebDav(string SinkName, string SinkPath, bool UseCurrentCredentials, string Username, string Userdomain, string Password, bool UseNTLM, bool UseSSL, bool UseFormAuthentication, out string ErrorMessage)
		{
			ErrorMessage = "";
			try 
			{
				if(SinkPath.EndsWith("/")) SinkPath = SinkPath.Substring(0, SinkPath.Length - 1);
				if(UseSSL && SinkPath.ToLower().StartsWith("http://")) SinkPath = "https://" + SinkPath.Substring(7);
				string Url = SinkPath + "/" + SinkName;

				CookieContainer cookies = new CookieContainer();
				// The OWA form logon posts to owaauth.dll on the same scheme and host. Its session
				// cookies land in cookies, which the PROPPATCH below reuses.
				if(UseFormAuthentication)
				{
					Uri uri = new Uri(Url);
					HttpWebRequest logon = (HttpWebRequest)WebRequest.Create(uri.Scheme + "://" + uri.Authority + "/exchweb/bin/auth/owaauth.dll");
					logon.CookieContainer = cookies;
					// The logon reply is not followed, because only the cookies it sets are
					// needed.
					logon.AllowAutoRedirect = false;
					logon.Method = "POST";
					logon.ContentType = "application/x-www-form-urlencoded";
					byte[] logondata = Encoding.ASCII.GetBytes("destination=" + Uri.EscapeDataString(Url) + "&username=" + Uri.EscapeDataString(Userdomain + "\\" + Username) + "&password=" + Uri.EscapeDataString(Password) + "&SubmitCreds=Log+On&forcedownlevel=0&trusted=0");
					logon.ContentLength = logondata.Length;
					Stream logonstm = logon.GetRequestStream();
					logonstm.Write(logondata, 0, logondata.Length);
					logonstm.Close();
					logon.GetResponse().Close();
				}

				// The criteria and the scope go inside XML elements, so quotes, apostrophes and
				// ampersands must be escaped.
				string criteria = SecurityElement.Escape("WHERE \"DAV:ishidden\" = FALSE and \"DAV:contentclass\" = 'urn:content-classes:message'");
				string body = "<?xml version=\"1.0\"?>" +
					"<a:propertyupdate xmlns:a=\"DAV:\" xmlns:e=\"http://schemas.microsoft.com/exchange/events/\"><a:set><a:prop>" +
					"<a:contentclass>urn:content-class:storeeventreg</a:contentclass>" +
					"<e:EventMethod>onsave</e:EventMethod>" +
					"<e:SinkClass>PP4_PubFolder.Async</e:SinkClass>" +
					"<e:Scope>" + SecurityElement.Escape(Url) + "</e:Scope>" +
					"<e:Criteria>" + criteria + "</e:Criteria>" +
					"</a:prop></a:set></a:propertyupdate>";

				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
				// Current credentials win. Otherwise Basic or NTLM is used, unless the form logon
				// ran, in which case the cookies alone authenticate.
				if(UseCurrentCredentials)
				{
					request.Credentials = CredentialCache.DefaultCredentials;
				}
				else if(!UseFormAuthentication)
				{
					CredentialCache credentials = new CredentialCache();
					credentials.Add(new Uri(Url), UseNTLM ? "NTLM" : "Basic", new NetworkCredential(Username, Password, Userdomain));
					request.Credentials = credentials;
				}
				request.CookieContainer = cookies;
				request.Method = "PROPPATCH";
				request.ContentType = "text/xml";
				byte[] buff = Encoding.UTF8.GetBytes(body);
				request.ContentLength = buff.Length;
				Stream stm = request.GetRequestStream();
				stm.Write(buff, 0, buff.Length);
				stm.Close();
				// HttpWebRequest throws on an error status, which ends in the catch with
				// ex.Message and a false result.
				request.GetResponse().Close();
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion

		#region EnableJunkMailFolder
		/// <summary>
		/// Gives a mailbox its junk mail folder (created at the top of the mailbox when missing) and
		/// an inbox rule RuleName that moves messages whose headers contain RuleCondition into it.
		/// </summary>
		public bool EnableJunkMailFolder(string MailServer, string logonusername, string logonpassword, string Username, string FolderName, string RuleName, string RuleCondition, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				MAPI.Session session = new MAPI.SessionClass();
				// The profile string is the server and the mailbox name joined by a newline.
				session.Logon(logonusername, logonpassword, false, true, true, true, MailServer + "\n" + Username);
				MAPI.Folder inbox = (MAPI.Folder)session.Inbox;
				MAPI.InfoStore store = (MAPI.InfoStore)session.GetInfoStore(inbox.StoreID);
				MAPI.Folders folders = (MAPI.Folders)((MAPI.Folder)store.RootFolder).Folders;
				MAPI.Folder junkfolder = null;
				// Only direct children of the mailbox root are searched, by exact, case-sensitive
				// name. The first match is used.
				foreach(MAPI.Folder folder in folders)
				{
					if(folder.Name.Equals(FolderName))
					{
						junkfolder = folder;
						break;
					}
				}
				if(junkfolder == null)
				{
					junkfolder = (MAPI.Folder)folders.Add(FolderName);
				}

				MSExchange.ContentCondition condition = new MSExchange.ContentConditionClass();
				condition.PropertyType = MSExchange.CdoPropTags.CdoPR_TRANSPORT_MESSAGE_HEADERS;
				// The condition matches RuleCondition anywhere in the transport headers, ignoring
				// case.
				condition.Operator = (int)(MSExchange.FUZZYLEVEL.FL_SUBSTRING | MSExchange.FUZZYLEVEL.FL_IGNORECASE);
				condition.Value = RuleCondition;

				MSExchange.Action action = new MSExchange.ActionClass();
				action.ActionType = MSExchange.ACTION_TYPE.ACTION_MOVE;
				action.Arg = junkfolder;

				MSExchange.Rule rule = new MSExchange.RuleClass();
				rule.Name = RuleName;
				rule.Condition = condition;
				rule.Actions.Add(Type.Missing, action);

				MSExchange.Rules rules = new MSExchange.RulesClass();
				rules.Folder = inbox;
				rules.Add(Type.Missing, rule);
				// Nothing is saved on the server until Update commits the inbox rules.
				rules.Update();
				session.Logoff();
				return true;
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
	}
}
