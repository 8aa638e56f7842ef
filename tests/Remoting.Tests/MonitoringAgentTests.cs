// Tests of 034's monitoring agent (Monitoring) on its Exchange jobs, against the stand-ins of this
// machine: the junk mail folder and rule of a mailbox (MAPI and the rule component), and the store
// sink registration sent by WebDAV to an HTTP listener on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using Xunit;

namespace Remoting.Tests
{
	[Collection("Registry")]
	public class MonitoringAgentTests
	{
		private static MSExchange.RuleClass[] InboxRules(string Mailbox)
		{
			MAPI.Session session = new MAPI.SessionClass();
			session.Logon("", "", false, true, true, true, Mailbox);
			MSExchange.Rules rules = new MSExchange.RulesClass();
			rules.Folder = session.Inbox;
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			foreach (MSExchange.RuleClass rule in rules)
				list.Add(rule);
			session.Logoff();
			return (MSExchange.RuleClass[])list.ToArray(typeof(MSExchange.RuleClass));
		}

		[Fact]
		public void JunkMailFolderRuleIsEnabledAndDeleted()
		{
			Monitoring agent = new Monitoring();
			string error;

			Assert.True(agent.EnableJunkMailFolder("mail1", "", "", "bob@example.org", "Junk E-mail", "Policy Patrol Anti-Spam", "X-PPSPAM", out error), error);

			MSExchange.RuleClass[] rules = InboxRules("mail1\nbob@example.org");
			Assert.Single(rules);
			Assert.Equal("Policy Patrol Anti-Spam", rules[0].Name);
			Assert.Equal("X-PPSPAM", ((MSExchange.ContentCondition)rules[0].Condition).Value);
			foreach (MSExchange.Action action in rules[0].Actions)
				Assert.Equal("Junk E-mail", ((MAPI.Folder)action.Arg).Name);

			Assert.True(agent.DeleteJunkMailFolder("mail1", "", "", "bob@example.org", "Policy Patrol Anti-Spam", out error), error);
			Assert.Empty(InboxRules("mail1\nbob@example.org"));
		}

		[Fact]
		public void StoreSinkIsRegisteredByWebDav()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			string method = "", url = "", body = "";
			Thread server = new Thread(delegate ()
			{
				HttpListenerContext context = listener.GetContext();
				method = context.Request.HttpMethod;
				url = context.Request.Url.AbsolutePath;
				body = new StreamReader(context.Request.InputStream).ReadToEnd();
				context.Response.StatusCode = 207;
				context.Response.Close();
			});
			server.Start();
			try
			{
				string error;
				Assert.True(new Monitoring().RegisterStoreSinkWebDav("PPSink", "http://127.0.0.1:" + port + "/public/Spam/", false, "admin", "EXAMPLE", "secret", false, false, out error), error);
				server.Join(10000);
			}
			finally
			{
				listener.Close();
			}

			Assert.Equal("PROPPATCH", method);
			Assert.Equal("/public/Spam/PPSink", url);
			Assert.Contains("urn:content-class:storeeventreg", body);
			Assert.Contains("<e:Scope>http://127.0.0.1:" + port + "/public/Spam/PPSink</e:Scope>", body);
			Assert.Contains("PP4_PubFolder.Async", body);
		}
	}
}
