// Tests of 024, the folder agent service, on agents written as the agents wizard (011) writes them
// and a folder of the Exchange WebDAV stand-in: a dropped message adds its sender to the agent's
// filter (with the console's alternate hash) and is removed; recipients are added once, not where
// the filter holds them or their domain; messages teach the Bayesian filter as spam or legitimate;
// the folder is searched with an XML query for its raw items; a folder or item that cannot be
// reached gives nothing; the service started and stopped with no valid licence leaves the messages
// and keeps the history of handled items.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using CDO;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Agent;
using Shared.Tests;
using Xunit;
using AgentMiscUtils = QuariTo.PolicyPatrol.Email.Administration.Agent.MiscUtils;
using ConsoleMiscUtils = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils;
using Monitor = QuariTo.PolicyPatrol.Email.Administration.Agent.Monitor;
using Security = QuariTo.PolicyPatrol.Email.Administration.Utils.Security;

namespace FldAgent.Tests
{
	[Collection("FldAgent")]
	public class AgentTests : AgentTest
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		public AgentTests(RegistryFixture fixture) : base(fixture)
		{
		}

		#region Helpers
		private static object Call(object Owner, string Method, params object[] Args)
		{
			return Owner.GetType().GetMethod(Method, Private).Invoke(Owner, Args);
		}

		/// <summary>
		/// One pass of Monitor.MonitorFolderAgents over PP4_AGENTS from behind its licence check (the
		/// licence validator stand-in refuses every serial): its steps for each agent and item,
		/// through the monitor's own methods.
		/// </summary>
		private void Pass(Monitor monitor)
		{
			Code4 cb = (Code4)typeof(Monitor).GetField("cb", Private).GetValue(monitor);
			foreach (Hashtable agent in Rows("PP4_AGENTS", "GUID", "PATH", "ADD_SENDER", "SENDER_ID", "ADD_RECIP", "RECIP_ID", "BAYESIAN", "AUTO_DEL"))
			{
				string[] login = Security.DecryptString(((string)agent["GUID"]).Substring(1)).Split('|');
				foreach (string item in (string[])Call(monitor, "GetMessageList", agent["PATH"], login[0], login[1], true))
				{
					IMessage msg = (IMessage)Call(monitor, "ReadMessage", item, login[0], login[1], true);
					if ((string)agent["ADD_SENDER"] == "1")
						FilterUtils.AddEmailToFilter(cb, DataPath, AgentMiscUtils.GetEmailAddress(msg.From), int.Parse((string)agent["SENDER_ID"]));
					if ((string)agent["ADD_RECIP"] == "1")
					{
						FilterUtils.AddEmailToFilter(cb, DataPath, AgentMiscUtils.GetEmailAddress(msg.To), int.Parse((string)agent["RECIP_ID"]));
						FilterUtils.AddEmailToFilter(cb, DataPath, AgentMiscUtils.GetEmailAddress(msg.CC), int.Parse((string)agent["RECIP_ID"]));
					}
					if ((string)agent["BAYESIAN"] != "0")
						BayesianUtils.AddToBayesian(cb, DataPath, msg, (string)agent["BAYESIAN"] == "1");
					if ((string)agent["AUTO_DEL"] == "1")
						Assert.True((bool)Call(monitor, "DeleteMessage", item, login[0], login[1], true));
				}
			}
		}

		/// <summary>A count of a new row, blank where it was never set.</summary>
		private static string Count(object Value)
		{
			return (string)Value == "" ? "0" : (string)Value;
		}

		/// <summary>The filter rows as "FLT_ID data".</summary>
		private ArrayList Filter()
		{
			ArrayList list = new ArrayList();
			foreach (Hashtable row in Rows("PP4_FILTER_ELEMS", "FLT_ID", "DATA2"))
				list.Add(row["FLT_ID"] + " " + row["DATA2"]);
			return list;
		}
		#endregion

		[Fact]
		public void ADroppedMessageAddsItsSenderToTheAgentsFilterAndIsRemoved()
		{
			AddAgent(7, 0, 0, true);
			Drop("m1.eml", "From: Alice Smith <Alice@Example.org>\r\nTo: bob@corp.example\r\nSubject: Cheap watches", "Buy now");

			// the monitor as the service's start makes it
			Pass(new Monitor());

			Hashtable row = (Hashtable)Assert.Single(Rows("PP4_FILTER_ELEMS", "FLT_ID", "DATA", "DATA2", "ALT_HASH", "ALT_HASH2"));
			Assert.Equal("7", row["FLT_ID"]);
			Assert.Equal("alice@example.org", row["DATA"]);
			Assert.Equal("alice@example.org", row["DATA2"]);
			// the alternate hashes as the console's filter pages write them
			Assert.Equal(ConsoleMiscUtils.GetAltHashCode("Alice@Example.org"), row["ALT_HASH"]);
			Assert.Equal(ConsoleMiscUtils.GetAltHashCode("alice@example.org"), row["ALT_HASH2"]);
			Assert.Empty(Directory.GetFiles(Folder));
			Assert.DoesNotContain("ERROR", Log());
		}

		[Fact]
		public void RecipientsAreAddedOnceAndNotWhereTheFilterHoldsThemOrTheirDomain()
		{
			Append("PP4_FILTER_ELEMS", "FLT_ID", "8", "DATA2", "partner.example");
			Append("PP4_FILTER_ELEMS", "FLT_ID", "5", "DATA2", "dave@corp.example");
			AddAgent(0, 8, 0, false);
			Drop("m1.eml", "From: alice@example.org\r\nTo: \"Bob, Jr.\" <bob@corp.example>, <carol@partner.example>\r\nCc: Dave <dave@corp.example>\r\nSubject: one", "Hello");
			Drop("m2.eml", "From: alice@example.org\r\nTo: Bob@Corp.example\r\nSubject: two", "Hello");

			Pass(new Monitor());

			ArrayList filter = Filter();
			filter.Sort();
			Assert.Equal(new object[] { "5 dave@corp.example", "8 bob@corp.example", "8 dave@corp.example", "8 partner.example" }, filter.ToArray());
			// kept where the agent does not delete
			Assert.Equal(2, Directory.GetFiles(Folder).Length);
		}

		[Fact]
		public void MessagesTeachTheBayesianFilterAsSpamOrLegitimate()
		{
			SetSystemParameter("SYS_BAYESIAN_NOLEGMESSAGES", "0");
			SetSystemParameter("SYS_BAYESIAN_NOSPAMMESSAGES", "4");
			AddAgent(0, 0, 2, true);
			Drop("m1.eml", "From: x@example.org\r\nSubject: Cheap watches", "Cheap watches, at 99.");

			Pass(new Monitor());

			Hashtable words = new Hashtable();
			foreach (Hashtable row in Rows("PP4_BAYESIAN", "WORD", "LEG_CNT", "NON_CNT"))
				words[row["WORD"]] = Count(row["LEG_CNT"]) + "/" + Count(row["NON_CNT"]);
			Assert.Equal(4, words.Count);
			Assert.Equal("0/1", words["sub*Cheap"]);
			Assert.Equal("0/1", words["sub*watches"]);
			Assert.Equal("0/1", words["Cheap"]);
			Assert.Equal("0/1", words["watches"]);
			Hashtable counters = new Hashtable();
			foreach (Hashtable row in Rows("PP4_SYSPARAMS", "NAME", "VALUE"))
				counters[row["NAME"]] = row["VALUE"];
			Assert.Equal("5", counters["SYS_BAYESIAN_NOSPAMMESSAGES"]);
			Assert.Equal("0", counters["SYS_BAYESIAN_NOLEGMESSAGES"]);

			// the same words from an agent that teaches legitimate mail
			Code4 cb = Open();
			Data4 agents = new Data4(cb, Path.Combine(DataPath, "PP4_AGENTS"));
			agents.top();
			new Field4(agents, "BAYESIAN").assignInt(1);
			agents.close();
			cb.initUndo();
			Drop("m2.eml", "From: x@example.org\r\nSubject: Re", "Watches, cheap watches");

			Pass(new Monitor());

			words.Clear();
			foreach (Hashtable row in Rows("PP4_BAYESIAN", "WORD", "LEG_CNT", "NON_CNT"))
				words[row["WORD"]] = Count(row["LEG_CNT"]) + "/" + Count(row["NON_CNT"]);
			Assert.Equal("1/1", words["watches"]);
			Assert.Equal("1/0", words["Watches"]);
			Assert.Equal("0/1", words["Cheap"]);
			Assert.Equal("1/0", words["cheap"]);
			Assert.False(words.ContainsKey("sub*Re"));
			foreach (Hashtable row in Rows("PP4_SYSPARAMS", "NAME", "VALUE"))
				counters[row["NAME"]] = row["VALUE"];
			Assert.Equal("1", counters["SYS_BAYESIAN_NOLEGMESSAGES"]);
		}

		[Fact]
		public void TheFolderIsSearchedWithAnXmlQueryForItsRawItems()
		{
			// a folder server that keeps the search's content type and Translate header
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/public/Spam/";
			probe.Stop();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(url);
			listener.Start();
			string headers = null;
			listener.BeginGetContext(r =>
			{
				HttpListenerContext ctx = listener.EndGetContext(r);
				headers = ctx.Request.ContentType + " " + ctx.Request.Headers["Translate"];
				byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><a:multistatus xmlns:a=\"DAV:\"><a:response><a:href>" + url + "m1.eml</a:href></a:response></a:multistatus>");
				ctx.Response.StatusCode = 207;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}, null);
			try
			{
				Assert.Equal(new string[] { url + "m1.eml" }, (string[])Call(new Monitor(), "GetMessageList", url, "CORP\\agent", "s3cret", true));
				Assert.Equal("text/xml F", headers);
			}
			finally
			{
				listener.Close();
			}
		}

		[Fact]
		public void AFolderOrItemThatCannotBeReachedGivesNothing()
		{
			Monitor monitor = new Monitor();
			string item = FolderUrl + "gone.eml";

			Assert.Empty((string[])Call(monitor, "GetMessageList", FolderUrl + "Missing/", "CORP\\agent", "s3cret", true));
			Assert.Null(Call(monitor, "ReadMessage", item, "CORP\\agent", "s3cret", true));
			Assert.False((bool)Call(monitor, "DeleteMessage", item, "CORP\\agent", "s3cret", true));
			// no server on the port
			Assert.Empty((string[])Call(monitor, "GetMessageList", "http://127.0.0.1:1/public/Spam/", "", "", true));
			Assert.Contains("ERROR:", Log());
		}

		[Fact]
		public void TheServiceWithNoValidLicenceLeavesTheMessagesAndKeepsItsHistory()
		{
			AddAgent(7, 0, 0, true);
			Append("PP4_LICENSES", "SERIAL", "PPE-1234-5678-9012");
			SetSystemParameter("SYS_AGENT_POLLINTERVAL", "1");
			string file = Drop("m1.eml", "From: alice@example.org\r\nSubject: Cheap watches", "Buy now");
			// the items handled before the last stop (one twice, and a partial entry at the end)
			string history = Path.Combine(DataPath, "PPE_FLDHST.DAT");
			MemoryStream ms = new MemoryStream();
			foreach (int hash in new int[] { 17, -5, 17 })
				ms.Write(BitConverter.GetBytes(hash), 0, 4);
			ms.Write(new byte[] { 1, 2 }, 0, 2);
			File.WriteAllBytes(history, ms.ToArray());

			PPE_FldAgent service = new PPE_FldAgent();
			typeof(PPE_FldAgent).GetMethod("OnStart", Private).Invoke(service, new object[] { new string[0] });
			Thread.Sleep(2500);
			typeof(PPE_FldAgent).GetMethod("OnStop", Private).Invoke(service, null);

			Assert.True(File.Exists(file));
			Assert.Empty(Rows("PP4_FILTER_ELEMS", "DATA2"));
			string log = Log();
			Assert.Contains("Policy Patrol Email Agent Manager service started", log);
			Assert.Contains("Saved UID list. (2 items)", log);
			Assert.Contains("Policy Patrol Email Agent Manager service stopped", log);
			Assert.DoesNotContain("Polling", log);
			Assert.DoesNotContain("ERROR", log);
			byte[] saved = File.ReadAllBytes(history);
			Assert.Equal(8, saved.Length);
			int[] hashes = { BitConverter.ToInt32(saved, 0), BitConverter.ToInt32(saved, 4) };
			Array.Sort(hashes);
			Assert.Equal(new int[] { -5, 17 }, hashes);
		}
	}
}
