// Tests of 034's monitoring agent (Monitoring) on its Exchange jobs, against the stand-ins of this
// machine: the junk mail folder and rule of a mailbox (MAPI and the rule component), the store
// sink registration and the public folder rights sent by WebDAV to an HTTP listener on 127.0.0.1,
// and a message restored through the pickup folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using Xunit;

namespace Remoting.Tests
{
	[Collection("Registry")]
	public class MonitoringAgentTests
	{
		private readonly string g_root;

		public MonitoringAgentTests(RegistryFixture fixture)
		{
			g_root = fixture.Root;
		}

		/// <summary>
		/// The mailbox string is the first and fourth arguments given to EnableJunkMailFolder,
		/// joined by a newline. The rules are copied out before Logoff.
		/// </summary>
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
			// Exactly one rule is expected, so a rule left behind by an earlier run fails the test
			// here.
			Assert.Single(rules);
			Assert.Equal("Policy Patrol Anti-Spam", rules[0].Name);
			Assert.Equal("X-PPSPAM", ((MSExchange.ContentCondition)rules[0].Condition).Value);
			// Every action of the rule must point at the junk folder.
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
			// The thread answers a single request, so only one PROPPATCH is expected. 207
			// Multi-Status is the WebDAV success answer.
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
				// The wait is limited to 10 s so that a call that never reaches the listener can't
				// hang the test. The asserts on the empty strings then fail.
				server.Join(10000);
			}
			finally
			{
				// Closed in finally so the port is freed even when an assert throws.
				listener.Close();
			}

			Assert.Equal("PROPPATCH", method);
			// The sink name is appended to the folder URL.
			Assert.Equal("/public/Spam/PPSink", url);
			Assert.Contains("urn:content-class:storeeventreg", body);
			Assert.Contains("<e:Scope>http://127.0.0.1:" + port + "/public/Spam/PPSink</e:Scope>", body);
			Assert.Contains("PP4_PubFolder.Async", body);
		}

		[Fact]
		public void PublicFolderRightsAreGivenToTheServiceAccountByWebDav()
		{
			// The folder's security descriptor as Exchange answers PROPFIND: an ACE of another account only.
			const string Descriptor = "<?xml version=\"1.0\"?><a:multistatus xmlns:a=\"DAV:\" xmlns:e=\"http://schemas.microsoft.com/exchange/security/\" " +
				"xmlns:S=\"http://schemas.microsoft.com/security/\"><a:response><a:propstat><a:prop><e:descriptor><S:security_descriptor><S:dacl>" +
				"<S:effective_aces><S:access_allowed_ace S:inherited=\"0\"><S:access_mask>1fc9bf</S:access_mask><S:sid><S:nt4_compatible_name>EXAMPLE\\admin" +
				"</S:nt4_compatible_name></S:sid></S:access_allowed_ace></S:effective_aces><S:subcontainer_inheritable_aces/><S:subitem_inheritable_aces/>" +
				"</S:dacl></S:security_descriptor></e:descriptor></a:prop></a:propstat></a:response></a:multistatus>";
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			// The first PROPPATCH is taken (207 Multi-Status), the second refused.
			Queue<int> answers = new Queue<int>(new int[] { 207, 403 });
			List<string> patches = new List<string>();
			Thread server = new Thread(delegate ()
			{
				try
				{
					// The loop runs until listener.Close makes GetContext throw.
					while (true)
					{
						HttpListenerContext context = listener.GetContext();
						string body = new StreamReader(context.Request.InputStream).ReadToEnd();
						byte[] answer = new byte[0];
						// Any other method, the PROPFIND read, gets the descriptor back.
						if (context.Request.HttpMethod == "PROPPATCH")
						{
							patches.Add(body);
							context.Response.StatusCode = answers.Dequeue();
						}
						else
						{
							context.Response.StatusCode = 207;
							answer = Encoding.UTF8.GetBytes(Descriptor);
						}
						context.Response.OutputStream.Write(answer, 0, answer.Length);
						context.Response.Close();
					}
				}
				catch (Exception)
				{
					// the listener was closed
				}
			});
			server.Start();
			string url = "http://127.0.0.1:" + port + "/public/Spam/", error;
			try
			{
				Assert.True(new Monitoring().AssignPublicFolderRights(url, "EXAMPLE\\ppservice", "EXAMPLE\\admin", "secret", out error), error);
				// The second call gets 403, and the error text begins with that status.
				Assert.False(new Monitoring().AssignPublicFolderRights(url, "EXAMPLE\\ppservice", "EXAMPLE\\admin", "secret", out error));
				Assert.StartsWith("403", error);
			}
			finally
			{
				listener.Close();
			}
			// Joined after Close so the thread has left its loop before patches is read.
			server.Join(10000);

			// Each call sends exactly one PROPPATCH.
			Assert.Equal(2, patches.Count);
			Assert.Contains("<S:nt4_compatible_name>EXAMPLE\\ppservice</S:nt4_compatible_name>", patches[0]);
			Assert.Contains("<S:access_mask>1F0FBF</S:access_mask>", patches[0]);
		}

		[Fact]
		public void RestoreThroughThePickupFolderSaysWhetherTheMessageWasWritten()
		{
			// A pickup folder unique to this test, not created yet.
			string pickup = Path.Combine(g_root, Guid.NewGuid().ToString("N"));
			// This rewrites the shared PickupPath. The collection keeps other registry tests from
			// running meanwhile.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
				key.SetValue("PickupPath", pickup);
			byte[] message = Encoding.ASCII.GetBytes("From: <alice@example.com>\r\nSubject: Restored\r\n\r\nHello.\r\n");
			string error;

			// The pickup folder is not there yet.
			Assert.False(new Monitoring().RestoreEmailPickupEx("bob@example.org", message, false, out error));
			Assert.NotEqual("", error);

			Directory.CreateDirectory(pickup);
			Assert.True(new Monitoring().RestoreEmailPickupEx("bob@example.org", message, false, out error), error);
			// The file is the message with an x-receiver line in front. Single fails if more than
			// one file was written.
			Assert.Equal("x-receiver:bob@example.org\r\n" + Encoding.ASCII.GetString(message), File.ReadAllText(Directory.GetFiles(pickup).Single()));
		}
	}
}
