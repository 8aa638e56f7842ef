// The quarantine site as a browser reaches it: a registry (Mono keeps it in files) and a data folder
// of its own in a temp folder, with the tables that the site and the remote manager read in the
// layouts of the parts that create them (046 folders, admins and system parameters, 025 monitored
// folders and rights, 045 users, 012 filters and IP ranges), two quarantine folders of held messages,
// the remote manager (033) under mono-service as on a server, and the site folder of 008 served by
// lighttpd and Mono's ASP.NET host, as its lighttpd.conf does, both on free loopback ports.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CodeBase;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Web.Utils;
using Xunit;

namespace WebManager.Tests
{
	[CollectionDefinition("Site")]
	public class SiteCollection : ICollectionFixture<SiteFixture>
	{
	}

	public class SiteFixture : IDisposable
	{
		public const int SpamID = 7, SuspectID = 8, BobID = 12;
		public const int Whitelist = 1000003, Blacklist = 1000001, IPBlacklist = 1000003;
		public readonly string Root, Db, Spam, Suspect, Pickup, Pending, Url;
		/// <summary>The Windows-style account the IIS stand-in gives every request of this machine.</summary>
		public readonly string Account = Environment.UserDomainName + @"\" + Environment.UserName;
		/// <summary>The site folder of 008 (pages, Web.config, bin/).</summary>
		public static readonly string Site = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SiteFixture).Assembly.Location), "..", "..", "008_PolicyPatrolWebManager", "src"));
		private readonly List<Process> g_processes = new List<Process>();

		public SiteFixture()
		{
			// The cache lower-cases folder paths, so the data folder name is lower case.
			Root = Path.Combine(Path.GetTempPath(), "pp-webmanager-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
			Db = Dir("db");
			Spam = Dir("spam");
			Suspect = Dir("suspect");
			Pickup = Dir("pickup");
			Pending = Dir("pending");
			int monitorPort = FreePort(), webPort = FreePort();
			Url = "http://127.0.0.1:" + webPort + "/";

			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", Db);
				key.SetValue("LogPath", Dir("logs"));
				key.SetValue("AuditLogPath", Path.Combine(Root, "logs"));
				key.SetValue("TempPath", Dir("temp"));
				key.SetValue("ReportPath", Path.Combine(Root, "temp"));
				key.SetValue("XsltPath", Path.Combine(Root, "temp"));
				key.SetValue("PickupPath", Pickup);
				key.SetValue("PendingPath", Pending);
				key.SetValue("LocalMonitorPort", monitorPort.ToString());
			}

			try
			{
				CreateTables();
				WriteMessages();

				// The service in the foreground (--debug), so that it is this process's child.
				string bin = Path.GetDirectoryName(typeof(SiteFixture).Assembly.Location);
				Start("mono-service", "--debug -l:" + Path.Combine(Root, "rm.lock") + " PPE_RemoteManager.exe", bin);
				WaitForPort(monitorPort);
				WaitForFolders();

				// lighttpd with the site's own configuration, on this fixture's port and socket.
				string conf = File.ReadAllText(Path.Combine(Site, "..", "lighttpd.conf"))
					.Replace("server.port = 8082", "server.port = " + webPort)
					.Replace("/tmp/pp-wm-web.socket", Path.Combine(Root, "web.socket"));
				File.WriteAllText(Path.Combine(Root, "lighttpd.conf"), conf);
				Start("/usr/sbin/lighttpd", "-D -f " + Path.Combine(Root, "lighttpd.conf"), Root);
				WaitForPort(webPort);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// Ends the children with SIGTERM, on which lighttpd also ends the ASP.NET host it started.
		/// </summary>
		public void Dispose()
		{
			foreach (Process p in g_processes)
			{
				if (!p.HasExited)
				{
					Process.Start("kill", "-TERM " + p.Id).WaitForExit();
					if (!p.WaitForExit(10000))
						p.Kill();
					p.WaitForExit();
				}
			}
			try
			{
				Directory.Delete(Root, true);
			}
			catch (IOException)
			{
			}
		}

		#region Processes
		/// <summary>
		/// A child process, its output in a log file of the data folder (so that no process it
		/// starts holds the test runner's output); SITE names the site folder for lighttpd.conf.
		/// </summary>
		private Process Start(string program, string arguments, string dir)
		{
			string log = Path.Combine(Root, "logs", Path.GetFileName(program) + ".out");
			ProcessStartInfo info = new ProcessStartInfo("/bin/sh", "-c \"exec " + program + " " + arguments + " > '" + log + "' 2>&1\"");
			info.WorkingDirectory = dir;
			info.UseShellExecute = false;
			info.EnvironmentVariables["SITE"] = Site;
			Process p = Process.Start(info);
			g_processes.Add(p);
			return p;
		}

		private static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		private static void WaitForPort(int port)
		{
			for (int i = 0; i < 1200; i++)
			{
				try
				{
					new TcpClient("127.0.0.1", port).Close();
					return;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			throw new TimeoutException("nothing listens on " + port);
		}

		/// <summary>
		/// Until the remote manager has read both folders; while it reads its folder list, the
		/// cache may refuse calls (the list it locks is replaced under the lock).
		/// </summary>
		private void WaitForFolders()
		{
			PPE_BaseMonitoringCache cache = Cache();
			for (int i = 0; i < 1200; i++)
			{
				try
				{
					if (cache.GetMessageCount(SpamID) > 0 && cache.GetMessageCount(SuspectID) > 0)
						return;
				}
				catch (Exception)
				{
				}
				Thread.Sleep(100);
			}
			throw new TimeoutException("the remote manager has not read its folders");
		}

		/// <summary>The remote manager's monitoring cache, as the site reaches it.</summary>
		public PPE_BaseMonitoringCache Cache()
		{
			PPE_BaseMonitoringCache cache;
			string error;
			Assert.True(DataUtils.GetMonitoringObject(out cache, out error), error);
			return cache;
		}
		#endregion

		#region Messages
		private string Dir(string name)
		{
			string dir = Path.Combine(Root, name);
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>
		/// Bob's messages in Spam: 30 newsletters and the messages the action tests use up, one
		/// message for Grace; in Suspect, where Bob has no rights, one more for Bob.
		/// </summary>
		private void WriteMessages()
		{
			for (int i = 1; i <= 30; i++)
				WriteMessage(Spam, "news" + i.ToString("00"), "news@example.net", "bob@example.org", "Newsletter " + i.ToString("00"), "198.51.100.20", i);
			WriteMessage(Spam, "alice1", "alice@example.com", "bob@example.org", "Quarterly figures", "203.0.113.5", 35);
			string[] used = { "deliver1", "deliverwl1", "deleteBl1", "qsdelete1", "pair1", "pair2", "other1" };
			for (int i = 0; i < used.Length; i++)
				WriteMessage(Spam, used[i].ToLower(), used[i].ToLower() + "@example.net", "bob@example.org", "Offer " + used[i], "192.0.2." + (10 + i), 40 + i);
			WriteMessage(Spam, "grace1", "dave@example.net", "grace@example.org", "Invoice 2231", "203.0.113.9", 50);
			WriteMessage(Suspect, "erin1", "erin@example.net", "bob@example.org", "Suspect offer", "203.0.113.7", 51);
		}

		public static void WriteMessage(string folder, string name, string sender, string recipient, string subject, string ip, int minute)
		{
			string date = "2024010203" + minute.ToString("00") + "00";
			File.WriteAllText(Path.Combine(folder, name + ".eml"),
				"x-sender:" + sender + "\r\nx-receiver:" + recipient + "\r\nMessage-ID: <" + name + "@example.com>\r\n" +
				"Date: Tue, 02 Jan 2024 03:" + minute.ToString("00") + ":00 +0000\r\nFrom: <" + sender + ">\r\nTo: <" + recipient + ">\r\n" +
				"Subject: " + subject + "\r\n\r\nHello from " + sender + ".\r\n");
			File.WriteAllText(Path.Combine(folder, name + ".pp"),
				"<MESSAGE hasAttachments=\"false\" dateSent=\"" + date + "\" date=\"" + date + "\" sizeKB=\"1\" isRead=\"false\"" +
				" ip=\"" + ip + "\" subject=\"\" subjectBase64=\"" + Convert.ToBase64String(Encoding.Unicode.GetBytes(subject)) + "\">" +
				"<SENDER email=\"" + sender + "\"/><RECIPIENT email=\"" + recipient + "\"><RULES/></RECIPIENT></MESSAGE>");
		}
		#endregion

		#region Tables
		private static Code4 NewCode4()
		{
			Code4 cb = new Code4();
			cb.errOff = 1;
			return cb;
		}

		/// <summary>Creates a table anew: fields as "NAME TYPE LEN", tags as "TAG EXPRESSION".</summary>
		private void Create(string table, string[] fields, params string[] tags)
		{
			foreach (string file in Directory.GetFiles(Db, table + ".*"))
				File.Delete(file);
			Code4 cb = NewCode4();
			Field4info info = new Field4info(ref cb);
			foreach (string field in fields)
			{
				string[] f = field.Split(' ');
				info.add(f[0], f[1][0], Convert.ToInt32(f[2]), 0, 1);
			}
			Tag4info tagInfo = new Tag4info(cb);
			foreach (string tag in tags)
				tagInfo.add(tag.Split(' ')[0], tag.Split(' ')[1], "", 0, 0);
			Data4 data = new Data4();
			data.create(ref cb, Path.Combine(Db, table), ref info, ref tagInfo);
			data.close();
		}

		/// <summary>Appends a row: values by field name, numbers as int, texts as the product writes them (ending in a null).</summary>
		public void AddRow(string table, params object[] namesAndValues)
		{
			Code4 cb = NewCode4();
			Data4 data = new Data4(cb, Path.Combine(Db, table));
			data.lockAll();
			data.appendStart();
			data.blank();
			for (int i = 0; i < namesAndValues.Length; i += 2)
			{
				Field4 field = new Field4(data, (string)namesAndValues[i]);
				if (namesAndValues[i + 1] is int)
					field.assignInt((int)namesAndValues[i + 1]);
				else
					field.assign((string)namesAndValues[i + 1] + "\0");
			}
			data.append();
			data.unlock();
			data.close();
		}

		/// <summary>The live rows' values of a field where another field holds a number.</summary>
		public List<string> Values(string table, string keyField, int key, string field)
		{
			Code4 cb = NewCode4();
			Data4 data = new Data4(cb, Path.Combine(Db, table));
			Field4 k = new Field4(data, keyField);
			Field4 f = new Field4(data, field);
			List<string> values = new List<string>();
			for (int rc = data.top(); rc == 0; rc = data.skip())
			{
				if (data.deleted() == 0 && k.getInt() == key)
					values.Add(f.str().Trim());
			}
			data.close();
			return values;
		}

		/// <summary>Makes this machine's account a Policy Patrol administrator or a plain user (another account stays admin).</summary>
		public void SetAdmin(bool admin)
		{
			Create("PP4_ADMIN_USERS", new string[] { "AD_USR_ID I 4", "DESCRIPTOR C 255" }, "PK_TAG AD_USR_ID");
			AddRow("PP4_ADMIN_USERS", "AD_USR_ID", 1, "DESCRIPTOR", Security.EncryptString((@"EXAMPLE\root-admin").PadRight(100) + "%ADMIN%".PadRight(20)));
			if (admin)
				AddRow("PP4_ADMIN_USERS", "AD_USR_ID", 2, "DESCRIPTOR", Security.EncryptString(Account.PadRight(100) + "%ADMIN%".PadRight(20)));
		}

		public void SetSystemParameter(string name, string value)
		{
			Create("PP4_SYSPARAMS", new string[] { "NAME C 100", "NAME_HASH N 15", "ALT_HASH C 41", "VALUE C 1000" }, "PK_NAME NAME");
			AddRow("PP4_SYSPARAMS", "NAME", name, "VALUE", value);
		}

		private void CreateTables()
		{
			Create("PP4_FOLDERS", new string[] { "FOLDER_ID I 4", "PARENT_ID I 4", "CMP_ID I 4", "TYPE C 20", "NAME W 100", "DESC W 200" },
				"PK_TAG FOLDER_ID", "PK_PARENT PARENT_ID");
			Create("PP4_MONITOR_FOLDERS", new string[] { "MONITOR_ID N 10", "NAME W 200", "DESC W 400", "TYPE N 1", "PATH C 500",
				"AUTOCLEAN N 1", "AUTO_SPAN C 15", "ACTION N 1", "MOVETO_ID N 10", "NOT_FROM C 100", "NOT_SND N 1", "SND_ID N 10",
				"NOT_SNM N 1", "SNM_ID N 10", "NOT_ADM N 1", "ADM_ID N 10", "NOT_OTH N 1", "OTH_ID N 10", "OTH_EMAIL C 100",
				"NOT_RCP N 1", "RCP_ID N 10", "NOT_RCM N 1", "RCM_ID N 10", "DELIV_CONF N 1", "DELIV_MSG W 1000", "MOVE_CONF N 1",
				"MOVE_MSG W 1000", "DEL_CONF N 1", "DEL_MSG W 1000", "FOLDER_ID N 10" },
				"TAG_PK MONITOR_ID", "TAG_FOLDER FOLDER_ID");
			Create("PP4_SYSPARAMS", new string[] { "NAME C 100", "NAME_HASH N 15", "ALT_HASH C 41", "VALUE C 1000" }, "PK_NAME NAME");
			Create("PP4_USERS", new string[] { "USER_ID N 10", "NAME W 200", "TYPE N 1", "DOM_NAME C 100", "EMAIL C 500", "HAS_WLDCRD I 1", "PATH W 1000" },
				"TAG_PK USER_ID", "TAG_EMAIL EMAIL");
			Create("PP4_USERS_PROXY", new string[] { "USER_ID N 10", "EMAIL_TYPE N 1", "EMAIL C 200" }, "TAG_PK USER_ID", "TAG_EMAIL EMAIL");
			Create("PP4_MONITOR_RIGHTS", new string[] { "RIGHT_ID N 10", "FOLDER_ID N 10", "USER_ID N 10", "USER_TYPE N 1", "RIGHTS C 50" },
				"TAG_PK RIGHT_ID", "TAG_FOLDER FOLDER_ID");
			Create("PP4_ADMIN_USER_RIGHTS", new string[] { "AD_RGHT_ID I 4", "AD_USR_ID I 4", "FOLDER_ID I 4", "RIGHTS C 50" },
				"PK_TAG AD_RGHT_ID", "FOLDER_TAG FOLDER_ID");
			Create("PP4_FILTER_ELEMS", new string[] { "FLT_ID N 10", "DATA W 200", "DATA2 C 100", "DATA_HASH N 15", "DATA_HASH2 N 15",
				"ALT_HASH C 41", "ALT_HASH2 C 41", "DATA_REGEX W 250", "IS_REGEX N 1", "HAS_WLDCRD N 1", "CASE_SENS N 1", "MULTI_CNT N 1", "SCORE N 10" },
				"TAG_PK FLT_ID", "TAG_DATA2 DATA2");
			Create("PP4_IP_RANGES", new string[] { "IPACT_ID N 10", "START C 20", "START_HELP N 20", "END C 20", "END_HELP N 20", "IS_RANGE N 1" },
				"TAG_PK IPACT_ID", "TAG_START START_HELP", "TAG_END END_HELP");
			Create("PP4_MSGHISTORY", new string[] { "SORT_ID N 10", "DATE N 14", "DATEYEAR N 4", "DATEMONTH N 2", "DATEDAY N 2", "DATEHOUR N 2",
				"DATEMIN N 2", "DATESEC N 2", "SENDER C 200", "RECIPIENTS C 1000", "SUBJECT W 400", "MSGSIZE N 10", "FROMACTION N 2",
				"FROMACTDA1 C 200", "FROMACTDA2 C 200", "TOACTION N 2", "TOACTDA1 C 200", "TOACTDA2 C 200", "XML M 10" });
			Create("PP4_MSGEVENTS", new string[] { "SORT_ID N 10", "DATE N 14", "DATEYEAR N 4", "DATEMONTH N 2", "DATEDAY N 2", "DATEHOUR N 2",
				"DATEMIN N 2", "DATESEC N 2", "EVENTCODE N 3", "EVENTTYPE N 3", "EVENTDA1 C 200", "EVENTDA2 C 200", "ISERROR N 1" });

			// Spam with Suspect under it; Bob may view, deliver and delete in Spam, nothing in Suspect.
			AddRow("PP4_FOLDERS", "FOLDER_ID", SpamID, "PARENT_ID", 0, "TYPE", "MONITOR", "NAME", "Spam");
			AddRow("PP4_FOLDERS", "FOLDER_ID", SuspectID, "PARENT_ID", SpamID, "TYPE", "MONITOR", "NAME", "Suspect");
			AddRow("PP4_MONITOR_FOLDERS", "MONITOR_ID", SpamID, "FOLDER_ID", SpamID, "NAME", "Spam", "DESC", "Spam messages", "PATH", Spam, "AUTOCLEAN", 0);
			AddRow("PP4_MONITOR_FOLDERS", "MONITOR_ID", SuspectID, "FOLDER_ID", SuspectID, "NAME", "Suspect", "DESC", "Suspect messages", "PATH", Suspect, "AUTOCLEAN", 0);
			AddRow("PP4_USERS", "USER_ID", BobID, "NAME", "Bob", "TYPE", 0, "DOM_NAME", Account, "EMAIL", "bob@example.org", "HAS_WLDCRD", 0);
			AddRow("PP4_MONITOR_RIGHTS", "RIGHT_ID", 1, "FOLDER_ID", SpamID, "USER_ID", BobID, "USER_TYPE", 0, "RIGHTS", Security.EncryptString("abcdefghij" + "11010" + "11111"));
			SetAdmin(false);

			// Two processed messages and two events, one with the IP address of a sender.
			AddRow("PP4_MSGHISTORY", "DATE", 1, "DATEYEAR", 2024, "DATEMONTH", 3, "DATEDAY", 4, "DATEHOUR", 10, "DATEMIN", 0, "DATESEC", 0,
				"SENDER", "carol@example.net", "RECIPIENTS", "dave@example.org", "SUBJECT", "Cheap watches", "MSGSIZE", 2, "FROMACTION", 1, "TOACTION", 3,
				"XML", "<MESSAGE ip=\"192.0.2.77\"/>");
			AddRow("PP4_MSGHISTORY", "DATE", 1, "DATEYEAR", 2024, "DATEMONTH", 3, "DATEDAY", 5, "DATEHOUR", 11, "DATEMIN", 0, "DATESEC", 0,
				"SENDER", "alice@example.com", "RECIPIENTS", "bob@example.org", "SUBJECT", "Quarterly figures", "MSGSIZE", 3, "FROMACTION", 2, "TOACTION", 0);
			AddRow("PP4_MSGEVENTS", "DATE", 1, "DATEYEAR", 2024, "DATEMONTH", 3, "DATEDAY", 4, "DATEHOUR", 9, "DATEMIN", 0, "DATESEC", 0,
				"EVENTCODE", 9, "EVENTTYPE", 0);
			AddRow("PP4_MSGEVENTS", "DATE", 1, "DATEYEAR", 2024, "DATEMONTH", 3, "DATEDAY", 6, "DATEHOUR", 9, "DATEMIN", 0, "DATESEC", 0,
				"EVENTCODE", 6, "EVENTTYPE", 0, "EVENTDA1", "203.0.113.66");
		}
		#endregion
	}
}
