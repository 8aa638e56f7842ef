// The remote manager as these tests run it: a registry (Mono keeps it in files) and a data folder of
// its own in a temp folder, with the tables it reads in the layouts of the parts that create them
// (046 folders and system parameters, 025 monitored folders, 035 report jobs, 036 reports, 045
// users), two quarantine folders with .eml messages and their XML side files, and the service
// started in-process through its own OnStart on a free loopback port.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Text;
using System.Threading;
using CodeBase;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using Xunit;
using Monitor = QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitor;

namespace RemoteManager.Tests
{
	/// <summary>
	/// Every test class in the "Service" collection shares this one ServiceFixture, so the service
	/// starts once for all of them and their tests never run in parallel.
	/// </summary>
	[CollectionDefinition("Service")]
	public class ServiceCollection : ICollectionFixture<ServiceFixture>
	{
	}

	/// <summary>The service's start and stop, as the service control manager calls them.</summary>
	public class TestRemoteManager : PPE_RemoteManager
	{
		/// <summary>
		/// No start arguments are passed, as when the service control manager starts the service
		/// without parameters.
		/// </summary>
		public void Start()
		{
			OnStart(new string[0]);
		}

		public void Stop()
		{
			OnStop();
		}
	}

	public class ServiceFixture : IDisposable
	{
		/// <summary>
		/// These IDs serve as both FOLDER_ID and MONITOR_ID. GoneID has a monitor row but no folder
		/// row. GraceID is the one PP4_USERS row, whose address is m4's recipient.
		/// </summary>
		public const int SpamID = 7, SuspectID = 8, GoneID = 99, GraceID = 12;
		/// <summary>
		/// Every folder lies under Root, which Dispose deletes.
		/// </summary>
		public readonly string Root, Db, Spam, Suspect, Pickup, Pending, Logs, Temp, Reports;
		public readonly int Port;
		private readonly TestRemoteManager g_service = new TestRemoteManager();

		public ServiceFixture()
		{
			// The cache lower-cases folder paths, so the data folder name is lower case.
			Root = Path.Combine(Path.GetTempPath(), "pp-remotemanager-" + Guid.NewGuid().ToString("N"));
			// This must be set before the first Registry call below, so the keys are written under
			// Root.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
			Db = Dir("db");
			Spam = Dir("spam");
			Suspect = Dir("suspect");
			Pickup = Dir("pickup");
			Pending = Dir("pending");
			Logs = Dir("logs");
			Temp = Dir("temp");
			Reports = Dir("reports");

			// Binding to port 0 lets the system pick a free loopback port. The probe is stopped at
			// once so the service can bind that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			// The service reads these paths when it starts, so they are written before Start.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", Db);
				key.SetValue("LogPath", Logs);
				key.SetValue("AuditLogPath", Logs);
				key.SetValue("TempPath", Temp);
				key.SetValue("PickupPath", Pickup);
				key.SetValue("PendingPath", Pending);
				key.SetValue("ReportPath", Reports);
				// The XSLT files are looked for next to the test assembly.
				key.SetValue("XsltPath", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xslt"));
				key.SetValue("LocalMonitorPort", Port.ToString());
			}

			// The tables and messages must exist before Start, because the service reads them when
			// it starts.
			CreateTables();
			WriteMessage(Spam, "m1", "alice@example.com", "bob@example.org", "Quarterly figures");
			WriteMessage(Spam, "m2", "carol@example.net", "dave@example.org", "Cheap watches");
			WriteMessage(Spam, "m3", "frank@example.net", "heidi@example.org", "Meeting notes");
			WriteMessage(Spam, "m4", "ivan@example.net", "grace@example.org", "Invoice 2231");

			// Start returns before the first folder scan ends. The loop waits up to 200 × 50 ms =
			// 10 s for the folder list to be read and Spam's first scan to finish, then goes on
			// either way.
			g_service.Start();
			for (int i = 0; i < 200 && !(Monitor.MonitoringCacheFoldersRead && Monitor.MonitoringCacheFolders.GetByID(SpamID, true).FolderHasInitalized); i++)
				Thread.Sleep(50);
		}

		public void Dispose()
		{
			// The service is stopped first so it lets go of the table and message files. An
			// IOException from a file still held leaves the temp folder behind instead of failing
			// the run.
			g_service.Stop();
			try
			{
				Directory.Delete(Root, true);
			}
			catch (IOException)
			{
			}
		}

		private string Dir(string Name)
		{
			string dir = Path.Combine(Root, Name);
			Directory.CreateDirectory(dir);
			return dir;
		}

		#region Remoting clients
		/// <summary>The monitoring cache of the service, as the console and the web sites reach it.</summary>
		public PPE_BaseMonitoringCache Cache(out IChannel Channel)
		{
			PPE_BaseMonitoringCache cache;
			string error;
			// If the remoting object can't be reached, the assert fails with the error text. The
			// caller must hand Channel to Close when done.
			Assert.True(RemotingUtils.GetRemoteMonitoringFolderCacheObject("127.0.0.1", Port, out cache, out Channel, out error), error);
			return cache;
		}

		public static void Close(IChannel Channel)
		{
			string error;
			// An error from closing is ignored.
			RemotingUtils.CloseMonitoringObject(Channel, out error);
		}
		#endregion

		#region Messages
		public static void WriteMessage(string Folder, string Name, string Sender, string Recipient, string Subject)
		{
			// The x-sender and x-receiver lines carry the envelope addresses ahead of the headers.
			// The body follows the blank line.
			File.WriteAllText(Path.Combine(Folder, Name + ".eml"),
				"x-sender:" + Sender + "\r\nx-receiver:" + Recipient + "\r\nMessage-ID: <" + Name + "@example.com>\r\n" +
				"From: <" + Sender + ">\r\nTo: <" + Recipient + ">\r\nSubject: " + Subject + "\r\n\r\nHello.\r\n");
			// The side file shares the .eml's base name. The subject attribute is left empty, and
			// the subject goes in subjectBase64 as the Base64 of its UTF-16 bytes.
			File.WriteAllText(Path.Combine(Folder, Name + ".pp"),
				"<MESSAGE hasAttachments=\"false\" dateSent=\"20240102030405\" date=\"20240102040506\" sizeKB=\"1\" isRead=\"false\"" +
				" ip=\"203.0.113.5\" subject=\"\" subjectBase64=\"" + Convert.ToBase64String(Encoding.Unicode.GetBytes(Subject)) + "\">" +
				"<SENDER email=\"" + Sender + "\"/><RECIPIENT email=\"" + Recipient + "\"><RULES><RULE name=\"Spam words\" ruleTriggered=\"true\"/></RULES></RECIPIENT></MESSAGE>");
		}
		#endregion

		#region Tables
		public static Code4 NewCode4()
		{
			// With errOff set, CodeBase reports errors through return codes instead of showing
			// them.
			Code4 cb = new Code4();
			cb.errOff = 1;
			return cb;
		}

		/// <summary>Creates a table: fields as "NAME TYPE LEN", tags as "TAG EXPRESSION".</summary>
		private void Create(string Table, string[] Fields, params string[] Tags)
		{
			Code4 cb = NewCode4();
			Field4info fields = new Field4info(ref cb);
			foreach (string field in Fields)
			{
				string[] f = field.Split(' ');
				fields.add(f[0], f[1][0], Convert.ToInt32(f[2]), 0, 1);
			}
			Tag4info tags = new Tag4info(cb);
			foreach (string tag in Tags)
				tags.add(tag.Split(' ')[0], tag.Split(' ')[1], "", 0, 0);
			Data4 data = new Data4();
			data.create(ref cb, Path.Combine(Db, Table), ref fields, ref tags);
			// The table is closed straight away so that the service and later AddRow calls can
			// open it.
			data.close();
		}

		/// <summary>Appends a row: values by field name, numbers as int, texts as string.</summary>
		public void AddRow(string Table, params object[] NamesAndValues)
		{
			Code4 cb = NewCode4();
			Data4 data = new Data4(cb, Path.Combine(Db, Table));
			// The table is locked for the append, because tests may add rows while the running
			// service has the table open.
			data.lockAll();
			data.appendStart();
			data.blank();
			for (int i = 0; i < NamesAndValues.Length; i += 2)
			{
				Field4 field = new Field4(data, (string)NamesAndValues[i]);
				if (NamesAndValues[i + 1] is int)
					field.assignInt((int)NamesAndValues[i + 1]);
				else
					field.assign((string)NamesAndValues[i + 1]);
			}
			data.append();
			data.unlock();
			data.close();
		}

		/// <summary>A field of the first live row whose key field holds Key.</summary>
		public string Value(string Table, string KeyField, int Key, string Field)
		{
			Code4 cb = NewCode4();
			Data4 data = new Data4(cb, Path.Combine(Db, Table));
			Field4 key = new Field4(data, KeyField);
			Field4 field = new Field4(data, Field);
			string value = null;
			// top and skip return nonzero at the end, so the loop stops there or at the first
			// match.
			for (int rc = data.top(); rc == 0 && value == null; rc = data.skip())
				if (data.deleted() == 0 && key.getInt() == Key)
					value = field.str().Trim();
			data.close();
			return value;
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
			Create("PP4_LICENSES", new string[] { "SERIAL C 30" });
			Create("PP4_REPORT_JOBS", new string[] { "JOB_ID N 10", "NAME W 200", "DESC W 400", "TYPE N 1", "ENABLE N 1", "ALL_USERS N 1",
				"HAS_EXLUDE N 1", "ALL_FLD N 1", "GEN_IVAL N 1", "GEN_TIME C 4", "GEN_END C 4", "GEN_RPT N 2", "GEN_DAYS C 7",
				"GEN_LAST C 15", "SND_TYPE N 1", "SND_FROM C 100", "SND_TO C 1000", "SUBJECT W 400", "BODY W 2000", "NOPT_1 N 1",
				"SOPT_2 C 100", "FOLDER_ID N 10" },
				"TAG_PK JOB_ID");
			Create("PP4_REPORT_JOB_USERS", new string[] { "JOB_ID N 10", "USER_TYPE N 1", "USER_PATH W 1000", "USER_ID N 10" }, "TAG_PK JOB_ID");
			Create("PP4_REPORT_JOB_EXCLUDE", new string[] { "JOB_ID N 10", "USER_TYPE N 1", "USER_PATH W 1000", "USER_ID N 10" }, "TAG_PK JOB_ID");
			Create("PP4_REPORT_JOB_FOLDERS", new string[] { "JOB_ID N 10", "FOLDER_ID N 10" }, "TAG_PK JOB_ID");
			Create("PP4_USERS", new string[] { "USER_ID N 10", "NAME W 200", "TYPE N 1", "EMAIL C 500", "HAS_WLDCRD I 1", "PATH W 1000" },
				"TAG_PK USER_ID", "TAG_EMAIL EMAIL");
			Create("PP4_USERS_PROXY", new string[] { "USER_ID N 10", "EMAIL_TYPE N 1", "EMAIL C 200" }, "TAG_PK USER_ID");
			Create("PP4_REPORTS", new string[] { "REPORT_ID N 10", "NAME W 200", "TYPE N 1", "LICTYPE N 1", "AUTOGEN N 1", "AG_IVAL N 5",
				"AG_TO C 100", "FILENAME C 200" },
				"TAG_PK REPORT_ID");
			Create("PP4_REPORTS_AG_OPTIONS", new string[] { "AG_OPT_ID N 10", "REPORT_ID N 10", "FORMAT N 1", "START N 4", "END N 4",
				"DAYS C 7", "WEK_DAY N 1", "MTH_TYPE N 1", "MTH_DAY N 2", "MTH_WS N 1", "MTH_WD N 1", "MONTHS C 12", "LAST_GEN C 14" },
				"TAG_REPORT REPORT_ID");
			Create("PP4_MSGHISTORY", new string[] { "SORT_ID N 10", "DATE N 14", "DATEYEAR N 4", "DATEMONTH N 2", "DATEDAY N 2", "DATEHOUR N 2",
				"DATEMIN N 2", "DATESEC N 2", "SENDER C 200", "RECIPIENTS C 1000", "SUBJECT W 400", "MSGSIZE N 10", "FROMACTION N 2",
				"FROMACTDA1 C 200", "FROMACTDA2 C 200", "TOACTION N 2", "TOACTDA1 C 200", "TOACTDA2 C 200", "XML M 10" });
			Create("PP4_MSGEVENTS", new string[] { "SORT_ID N 10", "DATE N 14", "DATEYEAR N 4", "DATEMONTH N 2", "DATEDAY N 2", "DATEHOUR N 2",
				"DATEMIN N 2", "DATESEC N 2", "EVENTCODE N 3", "EVENTTYPE N 3", "EVENTDA1 C 200", "EVENTDA2 C 200", "ISERROR N 1" });

			// Two quarantine folders, the second under the first, and a monitored folder whose
			// folder row is gone.
			AddRow("PP4_FOLDERS", "FOLDER_ID", SpamID, "PARENT_ID", 0, "TYPE", "MONITOR", "NAME", "Spam");
			AddRow("PP4_FOLDERS", "FOLDER_ID", SuspectID, "PARENT_ID", SpamID, "TYPE", "MONITOR", "NAME", "Suspect");
			AddMonitorFolder(SpamID, "Spam", Spam);
			AddMonitorFolder(SuspectID, "Suspect", Suspect);
			// The path of this folder is never created.
			AddMonitorFolder(GoneID, "Gone", Path.Combine(Root, "gone"));

			AddRow("PP4_USERS", "USER_ID", GraceID, "NAME", "Grace", "TYPE", 0, "EMAIL", "grace@example.org", "HAS_WLDCRD", 0);

			// History rows fall on 4 and 5 March 2024. Action codes 1 and 3 give the "deleted from
			// folder" text tested in DescriptionTests.
			AddRow("PP4_MSGHISTORY", "DATE", 1, "DATEYEAR", 2024, "DATEMONTH", 3, "DATEDAY", 4, "DATEHOUR", 10, "DATEMIN", 0, "DATESEC", 0,
				"SENDER", "carol@example.net", "RECIPIENTS", "dave@example.org", "SUBJECT", "Cheap watches", "MSGSIZE", 2, "FROMACTION", 1, "TOACTION", 3);
			AddRow("PP4_MSGHISTORY", "DATE", 1, "DATEYEAR", 2024, "DATEMONTH", 3, "DATEDAY", 5, "DATEHOUR", 11, "DATEMIN", 0, "DATESEC", 0,
				"SENDER", "alice@example.com", "RECIPIENTS", "bob@example.org", "SUBJECT", "Quarterly figures", "MSGSIZE", 3, "FROMACTION", 2, "TOACTION", 0);
			// Event code 9 with type 0 gives the agent-triggered text. The second event carries an
			// IP in EVENTDA1.
			AddRow("PP4_MSGEVENTS", "DATE", 1, "DATEYEAR", 2024, "DATEMONTH", 3, "DATEDAY", 4, "DATEHOUR", 9, "DATEMIN", 0, "DATESEC", 0,
				"EVENTCODE", 9, "EVENTTYPE", 0);
			AddRow("PP4_MSGEVENTS", "DATE", 1, "DATEYEAR", 2024, "DATEMONTH", 3, "DATEDAY", 6, "DATEHOUR", 9, "DATEMIN", 0, "DATESEC", 0,
				"EVENTCODE", 6, "EVENTTYPE", 0, "EVENTDA1", "203.0.113.5");
		}

		private void AddMonitorFolder(int ID, string Name, string FolderPath)
		{
			// MONITOR_ID and FOLDER_ID take the same ID. Every field not named stays blank.
			AddRow("PP4_MONITOR_FOLDERS", "MONITOR_ID", ID, "FOLDER_ID", ID, "NAME", Name, "DESC", Name + " messages", "PATH", FolderPath, "AUTOCLEAN", 0);
		}
		#endregion
	}
}
