// Shared set-up of the update tests: a registry (Mono keeps it in files) of their own, and per test
// a fresh install folder as the update manager finds it after a valid licence: the registry paths,
// PP4_SYSPARAMS and the PP4_MSGEVENTS ring as the events component creates it, and the update
// site (PPUpdatePath) served by an HTTP server on 127.0.0.1.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CodeBase;
using Microsoft.Win32;
using Shared.Tests;
using Xunit;

namespace Update.Tests
{
	[CollectionDefinition("Update")]
	public class UpdateCollection : ICollectionFixture<RegistryFixture>
	{
	}

	public abstract class UpdateTest : IDisposable
	{
		protected const string PPKey = @"Software\QuariTo\Policy Patrol\5";
		protected readonly string Root;
		protected readonly string DataPath;
		/// <summary>The folder the HTTP server serves as PPUpdatePath.</summary>
		protected readonly string Site;
		private HttpListener g_listener;

		protected UpdateTest(RegistryFixture fixture)
		{
			Root = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
			DataPath = Path.Combine(Root, "db");
			Site = Path.Combine(Root, "site");
			foreach (string dir in new string[] { "db", "site", "temp", "logs", "pickup", "components", "updates", "xslt", "cr/images" })
				Directory.CreateDirectory(Path.Combine(Root, dir));

			int port = FreePort();
			Registry.LocalMachine.DeleteSubKeyTree(PPKey, false);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(PPKey))
			{
				key.SetValue("DataPath", DataPath);
				key.SetValue("ProgramPath", Root);
				key.SetValue("TempPath", Path.Combine(Root, "temp"));
				key.SetValue("LogPath", Path.Combine(Root, "logs"));
				key.SetValue("PickupPath", Path.Combine(Root, "pickup"));
				key.SetValue("ComponentPath", Path.Combine(Root, "components"));
				key.SetValue("ComponentUpdatePath", Path.Combine(Root, "updates"));
				key.SetValue("XsltPath", Path.Combine(Root, "xslt"));
				key.SetValue("CRPath", Path.Combine(Root, "cr"));
				key.SetValue("PPUpdatePath", "http://127.0.0.1:" + port + "/");
			}
			MakeTables();

			g_listener = new HttpListener();
			g_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			g_listener.Start();
			Thread server = new Thread(Serve);
			server.IsBackground = true;
			server.Start();
		}

		public virtual void Dispose()
		{
			g_listener.Close();
			Directory.Delete(Root, true);
		}

		#region Helpers
		private static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		/// <summary>Answers each request with the file of the site folder, or 404.</summary>
		private void Serve()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = g_listener.GetContext();
				}
				catch
				{
					return;
				}
				string file = Path.Combine(Site, ctx.Request.Url.AbsolutePath.TrimStart('/'));
				if (File.Exists(file))
				{
					byte[] body = File.ReadAllBytes(file);
					ctx.Response.ContentLength64 = body.Length;
					ctx.Response.OutputStream.Write(body, 0, body.Length);
				}
				else
				{
					ctx.Response.StatusCode = 404;
				}
				ctx.Response.Close();
			}
		}

		protected static Code4 Open()
		{
			Code4 cb = new Code4();
			cb.errOff = 1;
			cb.autoOpen = 1;
			return cb;
		}

		/// <summary>
		/// PP4_SYSPARAMS with the notification addresses, and a PP4_MSGEVENTS ring of 20 blank rows
		/// whose first row points at row 2, laid out as the events component creates them.
		/// </summary>
		private void MakeTables()
		{
			Code4 cb = Open();
			Field4info f = new Field4info(ref cb);
			f.add("NAME", 'C', 100, 0, 1);
			f.add("VALUE", 'C', 1000, 0, 0);
			Data4 data = new Data4();
			Assert.Equal(0, data.create(ref cb, Path.Combine(DataPath, "PP4_SYSPARAMS"), ref f));
			data.close();
			SetSystemParameter("SYS_EMAIL_FROM", "policypatrol@example.com");
			SetSystemParameter("SYS_EMAIL_TO", "admin@example.com");

			f = new Field4info(ref cb);
			f.add("SORT_ID", 'N', 10, 0, 1);
			f.add("DATE", 'B', 8, 0, 1);
			foreach (string n in new string[] { "DATEYEAR", "DATEMONTH", "DATEDAY", "DATEHOUR", "DATEMIN", "DATESEC" })
				f.add(n, 'N', 4, 0, 1);
			f.add("EVENTCODE", 'N', 5, 0, 1);
			f.add("EVENTTYPE", 'N', 5, 0, 1);
			foreach (string n in new string[] { "EVENTDA1", "EVENTDA2", "EVENTDA3" })
				f.add(n, 'C', 100, 0, 1);
			foreach (string n in new string[] { "EVENTDN1", "EVENTDN2", "EVENTDN3" })
				f.add(n, 'N', 10, 0, 1);
			f.add("ISERROR", 'N', 1, 0, 1);
			f.add("ERROR", 'C', 100, 0, 1);
			data = new Data4();
			Assert.Equal(0, data.create(ref cb, Path.Combine(DataPath, "PP4_MSGEVENTS"), ref f));
			Field4 sortId = new Field4(data, "SORT_ID");
			for (int i = 0; i < 20; i++)
			{
				data.appendStart();
				data.blank();
				sortId.assignInt(i == 0 ? 2 : 0);
				data.append();
			}
			data.close();
			cb.initUndo();
		}

		protected void SetSystemParameter(string Name, string Value)
		{
			Code4 cb = Open();
			Data4 data = new Data4(cb, Path.Combine(DataPath, "PP4_SYSPARAMS"));
			data.appendStart();
			data.blank();
			new Field4(data, "NAME").assign(Name);
			new Field4(data, "VALUE").assign(Value);
			data.append();
			data.close();
			cb.initUndo();
		}

		/// <summary>The events written to the ring, oldest first, as "code|data1|data2".</summary>
		protected ArrayList Events()
		{
			ArrayList events = new ArrayList();
			Code4 cb = Open();
			Data4 data = new Data4(cb, Path.Combine(DataPath, "PP4_MSGEVENTS"));
			Field4 code = new Field4(data, "EVENTCODE");
			Field4 da1 = new Field4(data, "EVENTDA1");
			Field4 da2 = new Field4(data, "EVENTDA2");
			for (data.go(2); data.eof() == 0; data.skip(1))
			{
				if (code.getInt() != 0)
					events.Add(code.getInt() + "|" + da1.str().TrimEnd(' ', '\0') + "|" + da2.str().TrimEnd(' ', '\0'));
			}
			data.close();
			cb.initUndo();
			return events;
		}

		protected static string GetPPRegValue(string Name)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PPKey))
				return (string)key.GetValue(Name);
		}

		protected static void SetPPRegValue(string Name, string Value)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PPKey, true))
				key.SetValue(Name, Value);
		}

		/// <summary>A file of the update site with the given text.</summary>
		protected void Serve(string Name, string Text)
		{
			File.WriteAllText(Path.Combine(Site, Name), Text);
		}
		#endregion
	}
}
