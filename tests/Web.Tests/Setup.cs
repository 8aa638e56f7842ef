// Shared set-up of the web tests: a registry (Mono keeps it in files) and a data folder of their
// own per test, with the tables of the licensed users, admins and system parameters that the web
// utilities read, and held messages as the processor leaves them (.eml with its .pp XML).
using System;
using System.IO;
using System.Text;
using CodeBase;
using Microsoft.Win32;
using Shared.Tests;
using Xunit;

namespace Web.Tests
{
	[CollectionDefinition("Web")]
	public class WebCollection : ICollectionFixture<RegistryFixture>
	{
	}

	/// <summary>A fresh data folder per test; the registry's paths point into it.</summary>
	public abstract class WebTest
	{
		protected readonly string DataPath, LogPath, Quarantine, PickupPath, PendingPath;

		protected WebTest(RegistryFixture fixture)
		{
			// The monitoring cache lower-cases folder paths, so the folder names are lower case.
			string root = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
			DataPath = Path.Combine(root, "db");
			LogPath = Path.Combine(root, "logs");
			Quarantine = Path.Combine(root, "quarantine");
			PickupPath = Path.Combine(root, "pickup");
			PendingPath = Path.Combine(root, "pending");
			foreach (string dir in new string[] { DataPath, LogPath, Quarantine, PickupPath, PendingPath })
				Directory.CreateDirectory(dir);

			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", DataPath);
				key.SetValue("LogPath", LogPath);
				key.SetValue("AuditLogPath", LogPath);
				key.SetValue("PickupPath", PickupPath);
				key.SetValue("PendingPath", PendingPath);
			}
		}

		protected void CreateTable(string name, string[] fields, params object[][] rows)
		{
			TestData.CreateTable(DataPath, name, fields, null, rows);
		}

		protected void WriteHeldMessage(string id, string sender, string recipient, string cc, string subject)
		{
			TestData.WriteHeldMessage(Quarantine, id, sender, recipient, cc, subject);
		}
	}

	/// <summary>Tables and held messages as the product writes them.</summary>
	public static class TestData
	{
		public static Code4 NewCode4()
		{
			Code4 cb = new Code4();
			cb.errOff = 1;
			return cb;
		}

		/// <summary>Creates a table with the given fields ("NAME:type:length") and rows of values in field order.</summary>
		public static void CreateTable(string dataPath, string name, string[] fields, Tag4info tags, params object[][] rows)
		{
			Code4 cb = NewCode4();
			Field4info info = new Field4info(ref cb);
			foreach (string field in fields)
			{
				string[] f = field.Split(':');
				info.add(f[0], f[1][0], Convert.ToInt32(f[2]), 0, 1);
			}
			Data4 data = new Data4();
			if (tags != null)
				data.create(ref cb, Path.Combine(dataPath, name), ref info, ref tags);
			else
				data.create(ref cb, Path.Combine(dataPath, name), ref info);
			foreach (object[] row in rows)
			{
				data.appendStart();
				data.blank();
				for (int i = 0; i < row.Length; i++)
				{
					Field4 field = new Field4(data, fields[i].Split(':')[0]);
					if (row[i] is int)
						field.assignInt((int)row[i]);
					else
						field.assign((string)row[i]);
				}
				data.append();
			}
			data.close();
		}

		/// <summary>A held message: its .eml and the .pp XML of the processor, named id.</summary>
		public static void WriteHeldMessage(string quarantine, string id, string sender, string recipient, string cc, string subject)
		{
			File.WriteAllText(Path.Combine(quarantine, id + ".eml"),
				"x-sender:" + sender + "\r\nx-receiver:" + recipient + "\r\nMessage-ID: <" + id + "@example.com>\r\n" +
				"Date: Tue, 02 Jan 2024 03:04:05 +0000\r\nFrom: \"Alice\" <" + sender + ">\r\nTo: <" + recipient + ">\r\n" +
				"Cc: <" + cc + ">\r\nSubject: " + subject + "\r\n\r\nHello.\r\n");
			File.WriteAllText(Path.Combine(quarantine, id + ".pp"),
				"<MESSAGE hasAttachments=\"false\" dateSent=\"20240102030405\" date=\"20240102040506\" sizeKB=\"1\" isRead=\"false\"" +
				" ip=\"203.0.113.5\" subject=\"\" subjectBase64=\"" + Convert.ToBase64String(Encoding.Unicode.GetBytes(subject)) + "\">" +
				"<SENDER email=\"" + sender + "\"/><RECIPIENT email=\"" + recipient + "\"><RULES/></RECIPIENT></MESSAGE>");
		}
	}
}
