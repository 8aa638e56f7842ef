// The confirmation page's way to the held message: the remote manager (033, run by mono-service as
// on a server) serves its monitoring cache over .NET remoting; the web utilities (048) reach it on
// LocalMonitorPort, load the message the link names, and the message's folder delivers it.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CodeBase;
using Microsoft.Win32;
using PP4_RedoLib;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Web.Utils;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// A data folder with one monitored quarantine folder (id 10) holding two messages, and the
	/// remote manager serving it on a free port of this machine; ended and removed at the end.
	/// </summary>
	public class RemoteManagerFixture : IDisposable
	{
		public const int FolderID = 10;
		/// <summary>
		/// A new folder for each fixture, so runs do not share data.
		/// </summary>
		public readonly string Root = Path.Combine(Path.GetTempPath(), "pp-web-rm-" + Guid.NewGuid().ToString("N"));
		public readonly string Quarantine, PickupPath;
		private readonly Process g_service;

		public RemoteManagerFixture()
		{
			string db = Path.Combine(Root, "db");
			Quarantine = Path.Combine(Root, "quarantine");
			PickupPath = Path.Combine(Root, "pickup");
			foreach (string dir in new string[] { db, Quarantine, PickupPath, Path.Combine(Root, "pending"), Path.Combine(Root, "logs"), Path.Combine(Root, "temp") })
				Directory.CreateDirectory(dir);

			// Port 0 lets the system pick a free port; the listener stops so that the service can
			// bind to it.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();

			// The service and DataUtils find the paths and the port here; the port is stored as a
			// string.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", db);
				key.SetValue("LogPath", Path.Combine(Root, "logs"));
				key.SetValue("AuditLogPath", Path.Combine(Root, "logs"));
				key.SetValue("PickupPath", PickupPath);
				key.SetValue("PendingPath", Path.Combine(Root, "pending"));
				key.SetValue("TempPath", Path.Combine(Root, "temp"));
				key.SetValue("ReportPath", Path.Combine(Root, "temp"));
				key.SetValue("XsltPath", Path.Combine(Root, "temp"));
				key.SetValue("LocalMonitorPort", port.ToString());
			}

			// The monitored folders: PP4_FOLDERS (the folder tree) and PP4_MONITOR_FOLDERS (name,
			// path, no folder action), as the console stores them.
			Code4 cb = TestData.NewCode4();
			Tag4info tags = new Tag4info(cb);
			tags.add("PK_TAG", "FOLDER_ID", "", 0, 0);
			// The primary key tag is on FOLDER_ID. The folder has parent 0.
			TestData.CreateTable(db, "PP4_FOLDERS", new string[] { "FOLDER_ID:N:10", "PARENT_ID:N:10" }, tags, new object[] { FolderID, 0 });
			string[] numbers = { "AUTOCLEAN", "ACTION", "MOVETO_ID", "NOT_SND", "SND_ID", "NOT_SNM", "SNM_ID", "NOT_ADM", "ADM_ID", "NOT_OTH", "OTH_ID", "NOT_RCP", "RCP_ID", "NOT_RCM", "RCM_ID", "DELIV_CONF", "MOVE_CONF", "DEL_CONF" };
			string[] texts = { "AUTO_SPAN", "NOT_FROM", "OTH_EMAIL", "DELIV_MSG", "MOVE_MSG", "DEL_MSG" };
			// Each field is name:type:width, giving 4 + 18 + 6 = 28 fields. The row sets only ID,
			// name, description and path.
			string[] fields = new string[4 + numbers.Length + texts.Length];
			fields[0] = "MONITOR_ID:N:10";
			fields[1] = "NAME:C:100";
			fields[2] = "DESC:C:250";
			fields[3] = "PATH:C:250";
			for (int i = 0; i < numbers.Length; i++)
				fields[4 + i] = numbers[i] + ":N:10";
			for (int i = 0; i < texts.Length; i++)
				fields[4 + numbers.Length + i] = texts[i] + ":C:250";
			TestData.CreateTable(db, "PP4_MONITOR_FOLDERS", fields, null, new object[] { FolderID, "Challenge-response", "Held until the sender answers", Quarantine });

			TestData.WriteHeldMessage(Quarantine, "held1", "alice@example.com", "bob@example.org", "carol@example.org", "Quarterly figures");
			TestData.WriteHeldMessage(Quarantine, "held2", "dave@example.net", "bob@example.org", "carol@example.org", "Meeting notes");

			// The service in the foreground (--debug), so that it is this process's child.
			ProcessStartInfo info = new ProcessStartInfo("mono-service", "--debug -l:" + Path.Combine(Root, "rm.lock") + " PPE_RemoteManager.exe");
			// The test assembly's folder, where mono-service is to find PPE_RemoteManager.exe.
			info.WorkingDirectory = Path.GetDirectoryName(typeof(RemoteManagerFixture).Assembly.Location);
			info.UseShellExecute = false;
			g_service = Process.Start(info);

			// Up to 300 tries 100 ms apart, about 30 s, until the port accepts a connection.
			for (int i = 0; i < 300; i++)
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
			// A constructor that throws leaves no fixture to dispose, so the service is ended and
			// Root removed here.
			Dispose();
			throw new TimeoutException("the remote manager does not listen on " + port);
		}

		public void Dispose()
		{
			// The service may already have ended by itself.
			if (!g_service.HasExited)
			{
				g_service.Kill();
				g_service.WaitForExit();
			}
			if (Directory.Exists(Root))
				Directory.Delete(Root, true);
		}
	}

	[Collection("Web")]
	public class RemoteManagerTests : IClassFixture<RemoteManagerFixture>
	{
		private readonly RemoteManagerFixture g_rm;

		public RemoteManagerTests(RemoteManagerFixture rm)
		{
			g_rm = rm;
		}

		private static PPE_BaseMonitoringCache Connect()
		{
			PPE_BaseMonitoringCache monitoringObj;
			string error;
			Assert.True(DataUtils.GetMonitoringObject(out monitoringObj, out error), error);
			return monitoringObj;
		}

		/// <summary>The message once the remote manager has read the folder (its first scan runs after its start).</summary>
		private static PPE_MonitoringCacheMessage LoadHeldMessage(PPE_BaseMonitoringCache cache, string id)
		{
			PPE_MonitoringCacheMessage monMsg = null;
			string error = "";
			// Up to 200 tries 100 ms apart, about 20 s, for the first scan to pick up the message.
			for (int i = 0; i < 200 && !MsgUtils.LoadMessage(cache, RemoteManagerFixture.FolderID, id, out monMsg, out error); i++)
				Thread.Sleep(100);
			Assert.True(monMsg != null, error);
			return monMsg;
		}

		[Fact]
		public void HeldMessage_IsLoadedFromTheRemoteManager_WithTheHeadersOfItsFile()
		{
			PPE_MonitoringCacheMessage monMsg = LoadHeldMessage(Connect(), "held1");
			Assert.Equal("held1", monMsg.PPID);

			IRedoMessage4 redoMsg;
			string error;
			Assert.True(MsgUtils.LoadRedoMessage(monMsg.EmailContentPathFilename, out redoMsg, out error), error);
			CDO.IMessage cdo = (CDO.IMessage)redoMsg.CdoMessage;
			Assert.Contains("alice@example.com", cdo.From);
			Assert.Equal("Quarterly figures", cdo.Subject);
		}

		[Fact]
		public void Deliver_ReleasesTheMessageToThePickupFolder_ThenItIsNotFound()
		{
			PPE_BaseMonitoringCache cache = Connect();
			PPE_MonitoringCacheMessage monMsg = LoadHeldMessage(cache, "held2");

			// Released to the message's own sender, through 127.0.0.1.
			Assert.True(monMsg.ParentList.ParentFolder.Deliver(monMsg, "127.0.0.1", monMsg.MessageSenderEmail, false));

			// Delivery writes _PPXML_ plus the id in pickup and removes the file from quarantine.
			Assert.True(File.Exists(Path.Combine(g_rm.PickupPath, "_PPXML_held2.eml")));
			Assert.False(File.Exists(Path.Combine(g_rm.Quarantine, "held2.eml")));
			string error;
			// Once delivered, the cache no longer holds the message and gives an error text.
			Assert.False(MsgUtils.LoadMessage(cache, RemoteManagerFixture.FolderID, "held2", out monMsg, out error));
			Assert.NotEqual("", error);
		}

		[Fact]
		public void UnknownMessageOrFolder_IsNotFound()
		{
			PPE_BaseMonitoringCache cache = Connect();
			// Wait for the first scan, so that "not found" below is not just a folder not read
			// yet.
			LoadHeldMessage(cache, "held1");

			PPE_MonitoringCacheMessage monMsg;
			string error;
			Assert.False(MsgUtils.LoadMessage(cache, RemoteManagerFixture.FolderID, "nosuch", out monMsg, out error));
			Assert.Equal("Message not found", error);
			// A known id under another folder id is not found either: the lookup needs both.
			Assert.False(MsgUtils.LoadMessage(cache, RemoteManagerFixture.FolderID + 1, "held1", out monMsg, out error));
			Assert.Equal("Message not found", error);
		}
	}
}
