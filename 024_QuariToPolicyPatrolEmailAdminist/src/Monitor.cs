/*
 * Runs the folder agent polling loop. Each round walks PP4_AGENTS and lists .eml items in each
 * agent's folder with a WebDAV SEARCH. New items are fetched over HTTP into CDO messages, whose
 * sender and recipient addresses feed filters and whose body can feed the Bayesian store; items
 * may also be deleted on the server. Handled item URLs are remembered as hash codes, loaded from
 * PPE_FLDHST.DAT at construction and written back when the loop ends. Another thread sets
 * StopMonitoring and waits for StoppedMonitoring.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml;
using ADODB;
using CDO;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	public class Monitor
{
	/// <summary>
	/// The finalizer closes every table still open on the shared CodeBase handle and releases the
	/// session.
	/// </summary>
	~Monitor() { if (cb != null) { cb.closeAll(); cb.initUndo(); cb = null; } }

	/// <summary>
	/// Opens the tables of DataPath, reads the poll interval (SYS_AGENT_POLLINTERVAL, seconds) and
	/// the items handled before the last stop.
	/// </summary>
	public Monitor()
	{
		DataPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("DataPath", ""));
		// Table helpers test cb.errorCode after each open. Locks are retried 20 times with a
		// lockDelay of 100.
		cb = new CodeBase.Code4(); cb.errOff = 1; cb.autoOpen = 1; cb.lockAttempts = 20; cb.lockDelay = 100;
		// A missing parameter gives 60 seconds between rounds.
		PollInterval = TimeSpan.FromSeconds(DataUtils.GetSystemParameterInt(cb, DataPath, "SYS_AGENT_POLLINTERVAL", 60));
		ProcessedItems = LoadProcessedItemsList(MiscUtils.CreatePathFilename(DataPath, "PPE_FLDHST.DAT"));
	}

	private string DataPath;
	private CodeBase.Code4 cb;
	private Hashtable ProcessedItems;
	private TimeSpan PollInterval;
	/// <summary>
	/// Set by the service thread to end the loop. It is checked after each item, after each agent
	/// and during the wait.
	/// </summary>
	public bool StopMonitoring = false;
	/// <summary>
	/// Set last, after the history file is saved, so the owner knows the save is done.
	/// </summary>
	public bool StoppedMonitoring = false;
	/// <summary>
	/// Credentials of the agent being polled. They carry over from the previous agent when a '$'
	/// GUID does not split into two parts.
	/// </summary>
	private string AccountName;
	private string Password;

	public void MonitorFolderAgents()
	{
		// PP4_AGENTS is reopened each round, so agent edits apply on the next pass. An exception
		// is logged and skips that round's wait, so the next round starts at once.
		do {
			try {
				var table_agents = new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(DataPath, "PP4_AGENTS"));
				var AGENT_ID = new CodeBase.Field4(table_agents, "AGENT_ID");
				var NAME = new CodeBase.Field4(table_agents, "NAME");
				var GUID = new CodeBase.Field4(table_agents, "GUID");
				var PATH = new CodeBase.Field4(table_agents, "PATH");
				var ADD_SENDER = new CodeBase.Field4(table_agents, "ADD_SENDER");
				var SENDER_ID = new CodeBase.Field4(table_agents, "SENDER_ID");
				var ADD_RECIP = new CodeBase.Field4(table_agents, "ADD_RECIP");
				var RECIP_ID = new CodeBase.Field4(table_agents, "RECIP_ID");
				var BAYESIAN = new CodeBase.Field4(table_agents, "BAYESIAN");
				var AUTO_DEL = new CodeBase.Field4(table_agents, "AUTO_DEL");

				table_agents.top();
				while (table_agents.eof() == 0) {
					if (table_agents.deleted() == 0) {
						string s1; bool b;
						// The license is checked per agent row, so without a valid license every
						// agent is skipped while the loop keeps running.
						if (MiscUtils.HasValidLicense(cb, DataPath, out s1, out b)) {
							LogUtils.LogToFile("Polling " + PATH.str());

							// A '$' prefix marks encrypted per-agent credentials. Other rows use
							// the system-wide agent account.
							if (GUID.str().StartsWith("$")) { 
								var authpw = Security.DecryptString(GUID.str().Substring(1)).Split("|".ToCharArray());
								if (authpw.Length > 1) { AccountName = authpw[0]; Password = authpw[1]; } // user|pass
							}
							else { //sys defaults (user/pass for agent)
								AccountName = DataUtils.GetSystemParameter(cb, DataPath, "SYS_AGENT_USERNAME", "");
								Password = DataUtils.GetSystemParameter(cb, DataPath, "SYS_AGENT_PASSWORD", "");
							}
							var FileList = GetMessageList(PATH.str(), AccountName, Password, true);
							foreach (string FilePath in FileList) {
								// Items are keyed by the hash of the lower-cased URL, the same
								// integers stored in the history file. Two URLs with equal hashes
								// count as one item.
								if (!ProcessedItems.ContainsKey(FilePath.ToLower().GetHashCode())) {
									bool bAutoDelete = false; IMessage msg = ReadMessage(FilePath, AccountName, Password, true);
									if (msg != null) { LogUtils.LogToFile("Processing " + FilePath);
										if (ADD_SENDER.getInt() > 0) {
											string strFrom = MiscUtils.GetEmailAddress(msg.From);
											if (strFrom.Length > 0) { 
												LogUtils.LogToFile("Adding From: (" + strFrom + ") to filter id:" + SENDER_ID.getInt());
												FilterUtils.AddEmailToFilter(cb, DataPath, strFrom, SENDER_ID.getInt()); 
											}
										}
										if (ADD_RECIP.getInt() > 0) {
											string strTo = MiscUtils.GetEmailAddress(msg.To);
											if (strTo.Length > 0) { 
												LogUtils.LogToFile("Adding To: (" + strTo + ") to filter id:" + RECIP_ID.getInt());
												FilterUtils.AddEmailToFilter(cb, DataPath, strTo, RECIP_ID.getInt()); 
											}

											strTo = MiscUtils.GetEmailAddress(msg.CC);
											if (strTo.Length > 0) { LogUtils.LogToFile("Adding Cc: (" + strTo + ") to filter id:" + RECIP_ID.getInt()); FilterUtils.AddEmailToFilter(cb, DataPath, strTo, RECIP_ID.getInt()); }
										}
										// A BAYESIAN value of 1 passes true to AddToBayesian and
										// any higher value passes false.
										if (BAYESIAN.getInt() > 0) { LogUtils.LogToFile("Adding to bayesian filter"); BayesianUtils.AddToBayesian(cb, DataPath, msg, (BAYESIAN.getInt() == 1)); }
										if (AUTO_DEL.getInt() > 0) { LogUtils.LogToFile("Deleting message"); bAutoDelete = DeleteMessage(FilePath, AccountName, Password, true); } // delete on server
										if (Marshal.IsComObject(msg)) Marshal.ReleaseComObject(msg); msg = null;
									}
									// An unreadable item is still recorded, so it is not fetched
									// again. An item deleted on the server is not recorded.
									if (!bAutoDelete) ProcessedItems.Add(FilePath.ToLower().GetHashCode(), null);
								}
								if (StopMonitoring) break;
							}
							if (StopMonitoring) break;
						}
					}
					table_agents.skip(1);
				} //while (!eof)
				table_agents.close();

				if (StopMonitoring) break;
				var dt = DateTime.Now;
				// Waits in 500 ms steps until PollInterval has passed since the round ended, so a
				// stop request is noticed within about half a second.
				while (true) {
					Thread.Sleep(500);
					DateTime t = dt.Add(PollInterval);
					if (t.CompareTo(DateTime.Now) < 0 || StopMonitoring) break;
				}
			}
			catch (Exception ex) { LogUtils.LogToFile(ex); } // continue anyway
		} while (!StopMonitoring);

		// The history is saved only when the loop exits through StopMonitoring.
		SaveProcessedItemsList(MiscUtils.CreatePathFilename(DataPath, "PPE_FLDHST.DAT"), ProcessedItems); LogUtils.LogToFile("Saved UID list. (" + ProcessedItems.Count + " items)");
		StoppedMonitoring = true; // signal exit to parent
	} //MonitorFolderAgents

/// <summary>
/// Returns the distinct hrefs ending in .eml for non-folder, non-hidden items directly under Path.
/// On failure it logs and returns what was gathered, which may be nothing.
/// </summary>
private string[] GetMessageList(string Path, string DomainUsername, string Password, bool UseNTLM)
{
	string[] aList = new string[0];
	var htList = new Hashtable();
	string sDomain = "", sUsername = "";
	try {
		if (DomainUsername.IndexOf(@"\") != -1)  {
			sDomain = DomainUsername.Substring(0, DomainUsername.IndexOf(@"\")); 
			sUsername = DomainUsername.Substring(DomainUsername.IndexOf(@"\") + 1);
		}

		HttpWebRequest req = null;
		WebResponse wr = null;
		var cc = new CredentialCache();
		string sRequest = "";
		byte[] b1 = null;
		System.IO.Stream stm1 = null, stm2 = null;
		XmlDocument doc = null;
		XmlNodeList uristxt = null;

		sRequest = "<?xml version='1.0'?><D:searchrequest xmlns:D='DAV:'><D:sql>SELECT \"urn:schemas:httpmail:fromname\" " + 
			" FROM Scope('SHALLOW TRAVERSAL OF \"" + Path + "\"') WHERE \"DAV:isfolder\" = false AND \"DAV:ishidden\" = false " +
	    "   </D:sql> </D:searchrequest>";

		cc = new CredentialCache();
		if (sDomain.Length > 0 && sUsername.Length > 0) {
			cc.Add(new Uri(Path), UseNTLM ? "NTLM" : "Basic", new NetworkCredential(sUsername, Password, sDomain));
		}

		req = (HttpWebRequest)WebRequest.Create(Path);

		// An agent.cer file in the data folder is attached as a client certificate when present.
		string certFile = MiscUtils.CreatePathFilename(DataPath, "agent.cer"); 
		if (File.Exists(certFile)) req.ClientCertificates.Add(X509Certificate.CreateFromCertFile(certFile));
		if (DomainUsername.IndexOf(@"\")!=-1) req.Credentials = cc; else req.Credentials = CredentialCache.DefaultCredentials;

		req.Timeout = 60000;
		req.Method = "SEARCH";

		b1 = Encoding.UTF8.GetBytes(sRequest);
		req.ContentLength = b1.Length;
		req.Proxy = WebProxy.GetDefaultProxy();
		req.ContentType = "text/xml";
		req.Headers.Add("Translate", "F");
		stm1 = req.GetRequestStream();
		stm1.Write(b1, 0, b1.Length);
		stm1.Close();
		wr = (HttpWebResponse)req.GetResponse();
		stm2 = wr.GetResponseStream();
		doc = new XmlDocument();
		doc.Load(stm2);
		// Only elements whose qualified name is literally a:href are read, so the response must
		// use the prefix a.
		uristxt = doc.GetElementsByTagName("a:href");

		for (var i = 0; i < uristxt.Count; i++) {
			try {
				var uri = uristxt[i].InnerText;
				// Duplicate hrefs are dropped, and the extension test ignores case.
				if (!htList.ContainsKey(uri) && uri.ToLower().EndsWith(".eml")) htList.Add(uri, null);
			}
			catch {}
		}
		stm2.Close();
		wr.Close();

	}
	catch (Exception ex) { LogUtils.LogToFile(ex); }

	aList = new string[htList.Count];
	htList.Keys.CopyTo(aList, 0); return aList;
}

/// <summary>
/// Downloads the item as text, copies it into an ADODB text stream and opens a CDO message on that
/// stream. If a step throws before the message exists, null is returned.
/// </summary>
private IMessage ReadMessage(string MessagePath, string DomainUsername, string Password, bool UseNTLM)
{
	IMessage msg = null;
	IDataSource ds = null;
	ADODB.Stream stm = null;

	try {
		HttpWebRequest req = null;
		WebResponse wr = null;
		var cc = new CredentialCache();
		string sDomain = "", sUsername = "";

		if (DomainUsername.IndexOf(@"\") != -1) {
			sDomain = DomainUsername.Substring(0, DomainUsername.IndexOf(@"\"));
			sUsername = DomainUsername.Substring(DomainUsername.IndexOf(@"\") + 1);
			cc.Add(new Uri(MessagePath), UseNTLM ? "NTLM" : "Basic", new NetworkCredential(sUsername, Password, sDomain));
		}

		req = (HttpWebRequest)WebRequest.Create(MessagePath);

		if (DomainUsername.IndexOf(@"\") != -1) req.Credentials = cc; else req.Credentials = CredentialCache.DefaultCredentials;

		req.Method = "GET";
		req.Timeout = 60000;
		req.Headers.Add("Translate", "f");

		wr = (HttpWebResponse)req.GetResponse();
		var stm1 = wr.GetResponseStream();  var strmRdr1 = new StreamReader(stm1, Encoding.UTF8);
		stm = new ADODB.StreamClass();
		stm.Open(Type.Missing, ADODB.ConnectModeEnum.adModeUnknown, ADODB.StreamOpenOptionsEnum.adOpenStreamUnspecified, "", "");
		stm.Type = ADODB.StreamTypeEnum.adTypeText;
		// The body was decoded as UTF-8 and is stored in the stream under the Windows-1252
		// charset.
		stm.Charset = "Windows-1252";
		var sBuf = strmRdr1.ReadToEnd();
		stm.WriteText(sBuf, StreamWriteEnum.adWriteChar);
		stm.Flush();
		// Rewinding lets OpenObject parse from the start of the stream.
		stm.Position = 0;
		msg = new MessageClass();
		ds = msg.DataSource;
		ds.OpenObject(stm, "_Stream");
		ds = null;

		msg.AutoGenerateTextBody = true;
		// With AutoGenerateTextBody on, assigning HTMLBody makes CDO regenerate TextBody from it.
		msg.HTMLBody = msg.HTMLBody;
		stm.Close(); if (Marshal.IsComObject(stm)) Marshal.ReleaseComObject(stm); stm = null; // stream cleanup: important
		wr.Close(); stm1.Close(); strmRdr1.Close();
	}
	catch (Exception ex) { LogUtils.LogToFile(ex); }
	return msg;
}

/// <summary>
/// Returns true once the DELETE gets a response. Any exception, including an HTTP error status
/// raised by GetResponse, gives false.
/// </summary>
private bool DeleteMessage(string MessagePath, string DomainUsername, string Password, bool UseNTLM)
{
	try {
		HttpWebRequest req = null;
		WebResponse wr = null;
		var cc = new CredentialCache();
		if (DomainUsername.IndexOf(@"\") != -1) {
			string sDomain = DomainUsername.Substring(0, DomainUsername.IndexOf(@"\"));
			string sUsername = DomainUsername.Substring(DomainUsername.IndexOf(@"\") + 1);
			cc.Add(new Uri(MessagePath), UseNTLM ? "NTLM" : "Basic", new NetworkCredential(sUsername, Password, sDomain));
		}

		req = (HttpWebRequest)WebRequest.Create(MessagePath);

		if (DomainUsername.IndexOf(@"\") != -1) req.Credentials = cc;
		else req.Credentials = CredentialCache.DefaultCredentials;

		req.Method = "DELETE";
		wr = (HttpWebResponse)req.GetResponse();
		wr.Close();
	}
	catch (Exception ex) { LogUtils.LogToFile(ex); return false; }

	return true;
}

#region read/write history
/// <summary>
/// Reads four-byte integers until a read returns fewer than four bytes, dropping duplicates. A
/// missing file gives an empty set.
/// </summary>
private Hashtable LoadProcessedItemsList(string Filename)
{
	var htItems = new Hashtable();
	try {
		if (File.Exists(Filename)) {
			var fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			var b = new byte[4];
			int c = fs.Read(b, 0, 4);
			while(c == 4) {
				int v = BitConverter.ToInt32(b, 0);
				if (!htItems.ContainsKey(v)) htItems.Add(v, null);
				c = fs.Read(b, 0, 4);
			}
			fs.Close();
		}
	}
	catch(Exception ex) { LogUtils.LogToFile(ex); }
	return htItems;
}

private void SaveProcessedItemsList(string Filename, Hashtable list)
{
	try {
		// FileMode.Create replaces the file, writing each key as four bytes in the layout
		// LoadProcessedItemsList reads.
		var fs = new FileStream(Filename, FileMode.Create, FileAccess.Write, FileShare.None);
		foreach (DictionaryEntry Entry in list) {
			fs.Write(BitConverter.GetBytes((int)Entry.Key), 0, 4);
		}
		fs.Close();
	}
	catch(Exception ex) { LogUtils.LogToFile(ex); }
}
#endregion
}
}
