// Shared set-up of the folder agent tests: a registry (Mono keeps it in files) of their own, and
// per test a data folder as the console leaves it after a valid licence (PP4_AGENTS as the agents
// component creates it, PP4_FILTER_ELEMS as the filters component, PP4_BAYESIAN as the anti-spam
// component, PP4_SYSPARAMS, PP4_LICENSES) and an Exchange folder served by the WebDAV stand-in.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CodeBase;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;

namespace FldAgent.Tests
{
	[CollectionDefinition("FldAgent")]
	public class AgentCollection : ICollectionFixture<RegistryFixture>
	{
	}

	public abstract class AgentTest : IDisposable
	{
		protected readonly string Root, DataPath, LogPath;
		/// <summary>The Exchange folder of the agents (public/Spam of the stand-in) and its URL.</summary>
		protected readonly string Folder, FolderUrl;
		protected readonly int Port;
		private readonly ExchangeWebDAV.Server g_exchange;

		protected AgentTest(RegistryFixture fixture)
		{
			Root = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
			DataPath = Path.Combine(Root, "db");
			LogPath = Path.Combine(Root, "logs");
			Folder = Path.Combine(Root, "exchange/public/Spam");
			Directory.CreateDirectory(DataPath);
			Directory.CreateDirectory(Folder);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", DataPath);
				key.SetValue("LogPath", LogPath);
				key.SetValue("EnableDebugLogging", "1");
			}
			MakeTables();

			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			Port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			g_exchange = new ExchangeWebDAV.Server(Path.Combine(Root, "exchange"), Port);
			// the folder's href as the console's folder browser stores it as the agent's PATH
			FolderUrl = "http://127.0.0.1:" + Port + "/public/Spam/";
		}

		public virtual void Dispose()
		{
			g_exchange.Dispose();
			Directory.Delete(Root, true);
		}

		#region Helpers
		protected static Code4 Open()
		{
			Code4 cb = new Code4();
			cb.errOff = 1;
			cb.autoOpen = 1;
			return cb;
		}

		private void Create(Code4 cb, string Table, string[] Fields, string[] Tags)
		{
			Field4info f = new Field4info(ref cb);
			foreach (string field in Fields)
			{
				string[] p = field.Split(' ');
				f.add(p[0], p[1][0], int.Parse(p[2]), 0, 1);
			}
			Tag4info t = new Tag4info(cb);
			foreach (string tag in Tags)
				t.add(tag.Split(' ')[0], tag.Split(' ')[1], "", 0, 0);
			Data4 data = new Data4();
			Assert.Equal(0, data.create(ref cb, Path.Combine(DataPath, Table), ref f, ref t));
			data.close();
		}

		private void MakeTables()
		{
			Code4 cb = Open();
			Create(cb, "PP4_AGENTS", new string[] { "AGENT_ID N 10", "NAME W 200", "DESC W 400", "TYPE N 1", "ENABLE N 1", "GUID C 100", "PATH C 200", "DISP_PATH C 200",
				"ADD_SENDER N 1", "SENDER_ID N 10", "ADD_RECIP N 1", "RECIP_ID N 10", "BAYESIAN N 1", "AUTO_DEL N 1", "ARCHIVE N 1", "ARCHIVE_ID N 10",
				"OPT_1 N 10", "OPT_2 N 10", "FOLDER_ID N 10", "C_DATE C 15", "C_USER W 100", "LM_DATE C 15", "LM_USER W 100" },
				new string[] { "TAG_PK AGENT_ID", "TAG_GUID GUID", "TAG_TYPE TYPE", "TAG_FOLDER FOLDER_ID" });
			Create(cb, "PP4_FILTER_ELEMS", new string[] { "FLT_ID N 10", "DATA W 200", "DATA2 C 100", "DATA_HASH N 15", "DATA_HASH2 N 15", "ALT_HASH C 41", "ALT_HASH2 C 41",
				"DATA_REGEX W 250", "IS_REGEX N 1", "HAS_WLDCRD N 1", "CASE_SENS N 1", "MULTI_CNT N 1", "SCORE N 10" },
				new string[] { "TAG_PK FLT_ID", "TAG_DATA DATA", "TAG_DATA2 DATA2", "TAG_HSH DATA_HASH", "TAG_HSH2 DATA_HASH2", "TAG_AHSH ALT_HASH", "TAG_AHSH2 ALT_HASH2", "TAG_REGX IS_REGEX", "TAG_WLDC HAS_WLDCRD" });
			Create(cb, "PP4_BAYESIAN", new string[] { "WORD C 30", "WORD_HASH N 15", "LEG_CNT N 10", "LEG_AGE N 10", "NON_CNT N 10", "NON_AGE N 10" },
				new string[] { "TAG_WORD WORD", "TAG_HASH WORD_HASH" });
			Create(cb, "PP4_SYSPARAMS", new string[] { "NAME C 100", "VALUE C 1000" }, new string[0]);
			Create(cb, "PP4_LICENSES", new string[] { "SERIAL C 100" }, new string[0]);
			cb.initUndo();
		}

		protected void Append(string Table, params string[] NameValues)
		{
			Code4 cb = Open();
			Data4 data = new Data4(cb, Path.Combine(DataPath, Table));
			data.appendStart();
			data.blank();
			for (int i = 0; i < NameValues.Length; i += 2)
				new Field4(data, NameValues[i]).assign(NameValues[i + 1]);
			data.append();
			data.close();
			cb.initUndo();
		}

		protected void SetSystemParameter(string Name, string Value)
		{
			Append("PP4_SYSPARAMS", "NAME", Name, "VALUE", Value);
		}

		/// <summary>
		/// An agent on the test folder, written as the agents wizard (011 ucStep3) writes it: type 3
		/// (WebDAV folder), the login "domain\user|password" encrypted behind "$", BAYESIAN the
		/// chosen database plus one (1 legitimate, 2 spam).
		/// </summary>
		protected void AddAgent(int SenderId, int RecipId, int Bayesian, bool AutoDelete)
		{
			Append("PP4_AGENTS", "AGENT_ID", "1", "NAME", "Spam folder", "TYPE", "3", "ENABLE", "1",
				"GUID", "$" + Security.EncryptString("CORP\\agent|s3cret"), "PATH", FolderUrl, "DISP_PATH", "Spam",
				"ADD_SENDER", SenderId > 0 ? "1" : "0", "SENDER_ID", SenderId.ToString(), "ADD_RECIP", RecipId > 0 ? "1" : "0", "RECIP_ID", RecipId.ToString(),
				"BAYESIAN", Bayesian.ToString(), "AUTO_DEL", AutoDelete ? "1" : "0", "FOLDER_ID", "1");
		}

		/// <summary>A message dropped in the agent's folder; returns its file.</summary>
		protected string Drop(string Name, string Headers, string Body)
		{
			string file = Path.Combine(Folder, Name);
			File.WriteAllText(file, Headers + "\r\n\r\n" + Body + "\r\n");
			return file;
		}

		/// <summary>The rows of a table, each field's text by its name.</summary>
		protected ArrayList Rows(string Table, params string[] Fields)
		{
			ArrayList rows = new ArrayList();
			Code4 cb = Open();
			Data4 data = new Data4(cb, Path.Combine(DataPath, Table));
			for (data.top(); data.eof() == 0; data.skip(1))
			{
				Hashtable row = new Hashtable();
				foreach (string field in Fields)
					row[field] = new Field4(data, field).str().Trim(' ', '\0');
				rows.Add(row);
			}
			data.close();
			cb.initUndo();
			return rows;
		}

		/// <summary>The service's log of today, empty when none was written.</summary>
		protected string Log()
		{
			string file = Path.Combine(LogPath, "PPE_AGENT" + DateTime.Now.ToString("yyyyMMdd") + ".log");
			return File.Exists(file) ? File.ReadAllText(file) : "";
		}
		#endregion
	}
}
