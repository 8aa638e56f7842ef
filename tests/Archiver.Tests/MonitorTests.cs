// Tests of 013's folder loop (Monitor.Start, run on its own thread as OnStart runs it) over a
// MailBackup folder of its own, with no archive server on this machine: the file is taken up, the
// connection fails and the file stays to be taken up again; a file past its last retry moves to
// Pending\Failed with its side files.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using CodeBase;
using Microsoft.Win32;
using Xunit;
using Monitor = QuariTo.PolicyPatrol.Archiver.Monitor;

namespace Archiver.Tests
{
	[Collection("Archiver")]
	public class MonitorTests : IDisposable
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		private readonly string g_root;
		private readonly string g_pending, g_logs, g_db;

		public MonitorTests(TestRegistry Fixture)
		{
			g_root = Fixture.NewFolder();
			g_pending = Dir("pending");
			g_logs = Dir("logs");
			g_db = Dir("db");
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", g_db);
				key.SetValue("LogPath", g_logs);
				key.SetValue("EnableDebugLogging", "1");
				key.Flush();
			}
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5\MailBackup"))
			{
				key.SetValue("ebpath", g_pending);
				key.Flush();
			}
		}

		public void Dispose()
		{
			Directory.Delete(g_root, true);
		}

		#region Helpers
		private string Dir(string Name)
		{
			string dir = Path.Combine(g_root, Name);
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>A backup file and its message side file, as the mail backup writes them; returns the .ppx.</summary>
		private string WriteBackupFile(string Name)
		{
			string eml = Path.Combine(g_pending, Name + ".eml");
			File.WriteAllText(eml, "From: alice@example.com\r\nSubject: Quarterly figures\r\n\r\nThe figures.\r\n");
			string ppx = Path.Combine(g_pending, Name + ".ppx");
			File.WriteAllText(ppx, "<PPE_ARCHIVE><PPE_MESSAGES><MSGSIZE fieldType=\"int\">68</MSGSIZE>"
				+ "<MESSAGE fieldType=\"image\" fromExtFile=\"1\" passParameter=\"1\" targetCompression=\"zip\">" + eml + "</MESSAGE></PPE_MESSAGES></PPE_ARCHIVE>");
			return ppx;
		}

		/// <summary>PP4_SYSPARAMS in the console's layout, holding the archive connection.</summary>
		private void WriteBackupConnection(string Connection)
		{
			Code4 cb = new Code4();
			Field4info fields = new Field4info(ref cb);
			fields.add("NAME", 'C', 100, 0);
			fields.add("NAME_HASH", 'N', 15, 0);
			fields.add("ALT_HASH", 'C', 41, 0);
			fields.add("VALUE", 'C', 1000, 0);
			Data4 db = new Data4();
			Assert.Equal(0, db.create(ref cb, Path.Combine(g_db, "PP4_SYSPARAMS.DBF"), ref fields));
			db.appendStart();
			db.blank();
			new Field4(db, "NAME").assign("$SYS_BACKUP_CONNECTION");
			new Field4(db, "VALUE").assign(Connection);
			db.append();
			db.close();
		}

		/// <summary>A loopback port that nothing listens on.</summary>
		private static int ClosedPort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		private string Log()
		{
			string text = "";
			foreach (string file in Directory.GetFiles(g_logs, "PPE_ARCH*.log"))
				using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
					text += reader.ReadToEnd();
			return text;
		}

		/// <summary>Runs the loop until Done (at most 30 s), then stops it as OnStop does.</summary>
		private static void RunUntil(Monitor Monitor, Func<bool> Done)
		{
			Thread thread = new Thread(new ThreadStart(Monitor.Start));
			thread.Start();
			for (int i = 0; i < 300 && !Done(); i++)
				Thread.Sleep(100);
			Monitor.Stop();
			Assert.True(thread.Join(30000));
			Assert.True(Monitor.Stopped);
		}

		/// <summary>A retry entry of the monitor's, with the monitor's retry limit and the given interval.</summary>
		private static object NewRetry(Monitor Monitor, TimeSpan Interval)
		{
			Type type = typeof(Monitor).GetNestedType("RetryStruct", BindingFlags.NonPublic);
			return Activator.CreateInstance(type, new object[] { typeof(Monitor).GetField("maxRetryCount", Private).GetValue(Monitor), Interval });
		}

		private static bool Call(object Retry, string Method)
		{
			return (bool)Retry.GetType().GetMethod(Method).Invoke(Retry, null);
		}
		#endregion

		[Fact]
		public void ArchiveServerUnreachable_FileKeptAndTakenUpAgain()
		{
			// The connection is stored for the OLE DB provider; the client connects without its Provider part.
			WriteBackupConnection("Provider=SQLOLEDB.1;Data Source=127.0.0.1," + ClosedPort() + ";Initial Catalog=PPE_Archive;User ID=ppe;Password=ppe;Connect Timeout=1");
			string ppx = WriteBackupFile("PPE0001");
			Monitor monitor = new Monitor();

			RunUntil(monitor, () => Regex.Matches(Log(), @"\[ERROR\]: Failed to connect to SQL server\.\.\.").Count >= 2);

			string log = Log();
			Assert.Equal(2, Regex.Matches(log, Regex.Escape("Processing file '" + ppx + "'...")).Count);
			Assert.Contains("[EXCEPTION/ERROR]: ", log);
			Assert.True(File.Exists(ppx));
			Assert.True(File.Exists(Path.ChangeExtension(ppx, ".eml")));
			Assert.False(Directory.Exists(Path.Combine(g_pending, "Failed")));
			Assert.Empty((Hashtable)typeof(Monitor).GetField("retryList", Private).GetValue(monitor));
		}

		[Fact]
		public void AfterLastRetry_FilesMovedToFailed()
		{
			string ppx = WriteBackupFile("PPE0002");
			Monitor monitor = new Monitor();
			// A file that failed once and then failed each of its retries, due at once.
			object retry = NewRetry(monitor, TimeSpan.FromTicks(-1));
			for (int i = 0; i < 60; i++)
			{
				Assert.False(Call(retry, "PermanentFailure"));
				Assert.True(Call(retry, "RetryNow"));
			}
			Assert.True(Call(retry, "PermanentFailure"));
			Hashtable retryList = (Hashtable)typeof(Monitor).GetField("retryList", Private).GetValue(monitor);
			retryList.Add(ppx.ToLower(), retry);
			string failed = Path.Combine(g_pending, "Failed");

			RunUntil(monitor, () => Directory.Exists(failed) && Directory.GetFiles(failed).Length == 2);

			Assert.Equal(new string[] { "PPE0002.eml", "PPE0002.ppx" }, Array.ConvertAll(Directory.GetFiles(failed), Path.GetFileName));
			Assert.Empty(Directory.GetFiles(g_pending));
			Assert.Contains("[ERROR]: Failed to store file '" + ppx + "'. Reached max Retry count. Moving file to failed folder", Log());
			Assert.Empty(retryList);
		}

		[Fact]
		public void RetryEntry_NotDueBeforeTheMonitorsInterval()
		{
			Monitor monitor = new Monitor();
			object retry = NewRetry(monitor, (TimeSpan)typeof(Monitor).GetField("retryInterval", Private).GetValue(monitor));

			Assert.False(Call(retry, "RetryNow"));
			Assert.Equal(1, (int)retry.GetType().GetProperty("CurrentRetryCount").GetValue(retry));
		}

		[Fact]
		public void RelatedFiles_AreThoseOfTheSameName()
		{
			string ppx = WriteBackupFile("PPE0003");
			File.WriteAllText(Path.Combine(g_pending, "PPE00031.ppx"), "<PPE_ARCHIVE/>");

			typeof(Monitor).GetMethod("DeleteRelatedFiles", Private).Invoke(new Monitor(), new object[] { ppx });

			Assert.Equal(new string[] { "PPE00031.ppx" }, Array.ConvertAll(Directory.GetFiles(g_pending), Path.GetFileName));
		}
	}
}
