// The tools of the entries steps: the regular expression author of the word step, and the import of
// contact addresses from an Exchange mailbox over WebDAV into the e-mail step (a listener on this
// machine stands in for Exchange's WebDAV).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Console.Tests;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xunit;

namespace Filters.Tests
{
	[Collection("Console")]
	public class WordAndContactToolsTests : FiltersTest
	{
		public WordAndContactToolsTests(RegistryFixture fixture) : base(fixture)
		{
		}

		[Fact]
		public void TheRegexAuthorTriesAnExpressionOnSampleText()
		{
			string[] results = new string[2];
			Dialogs.Handlers.Add(delegate (Form form)
			{
				if (!(form is frmRegexAuthor) || !form.Visible)
					return false;
				TextBox pattern = (TextBox)Field(form, "txtPattern");
				((TextBox)Field(form, "txtText")).Text = "Get free  money now! Free money, freemoney.";
				pattern.Text = @"\bfree\s+money\b";
				((Button)Field(form, "btnTest")).PerformClick();
				results[0] = ((Label)Field(form, "lblResult")).Text;
				// The unbalanced parenthesis must be reported in the label, not thrown.
				pattern.Text = @"free(money";
				((Button)Field(form, "btnTest")).PerformClick();
				results[1] = ((Label)Field(form, "lblResult")).Text;
				form.Close();
				return true;
			});

			BaseUCWizard step = EntriesStep(Folder, "radioWord");
			Click(step, "tolRegex_Click");
			Assert.Equal("1 match(es): free  money", results[0]);
			Assert.StartsWith("Invalid regular expression: ", results[1]);
		}

		[Fact]
		public void ContactsOfAnExchangeMailboxBecomeEntriesOnceEach()
		{
			// Port 0 makes the system pick a free port. The probe is stopped again so that
			// HttpListener can take that port, since its prefix needs a fixed number.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			// Basic authentication lets the listener read the user name and password that the
			// import sends.
			listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
			listener.Start();
			string request = "";
			Thread exchange = new Thread(delegate ()
			{
				// The listener answers exactly one request, which is the SEARCH of the contacts
				// folder.
				HttpListenerContext context = listener.GetContext();
				HttpListenerBasicIdentity user = (HttpListenerBasicIdentity)context.User.Identity;
				request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + user.Name + ":" + user.Password + " " + new StreamReader(context.Request.InputStream).ReadToEnd();
				// Jane appears twice, once with a display name and mixed case. email3 holds no
				// address. The expected result is two entries, each in lower case and each only
				// once.
				byte[] body = System.Text.Encoding.UTF8.GetBytes(
					"<?xml version=\"1.0\"?><a:multistatus xmlns:a=\"DAV:\" xmlns:d=\"urn:schemas:contacts:\">" +
					"<a:response><a:propstat><a:prop><d:email1>\"Jane Doe\" &lt;Jane@Example.com&gt;</d:email1><d:email2>jd@example.org</d:email2></a:prop></a:propstat></a:response>" +
					"<a:response><a:propstat><a:prop><d:email1>jane@example.com</d:email1><d:email3>no address</d:email3></a:prop></a:propstat></a:response>" +
					"</a:multistatus>");
				// 207 is Multi-Status, the WebDAV answer to SEARCH.
				context.Response.StatusCode = 207;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			});
			exchange.Start();
			// the administrator logs on to the mailbox
			Dialogs.Handlers.Add(delegate (Form form)
			{
				if (!(form is frmMailBoxLoginEx) || !form.Visible)
					return false;
				((frmMailBoxLoginEx)form).Server = "127.0.0.1:" + port;
				((Control)Field(form, "txtMailbox")).Text = "jane";
				((Control)Field(form, "txtUser")).Text = @"EXAMPLE\admin";
				((Control)Field(form, "txtPwd")).Text = "secret";
				((RadioButton)Field(form, "radioBasic")).Checked = true;
				PressOK(form);
				return true;
			});

			BaseUCWizard step = EntriesStep(Folder, "radioEmail");
			try
			{
				Click(step, "toolImportMailbox_Click");
				// The wait is bounded so the test cannot hang. The finally block closes the
				// listener even if the import fails.
				exchange.Join(10000);
			}
			finally
			{
				listener.Close();
			}

			Assert.StartsWith("SEARCH /Exchange/jane/contacts ", request);
			Assert.Contains(@"admin:secret ", request);
			Assert.Contains("urn:content-classes:person", request);
			string listed = "";
			foreach (Xceed.Grid.DataRow row in ((GridControl)Field(step, "gridItems")).DataRows)
				listed += row.Cells["EMAIL"].Value + ";";
			Assert.Equal("jane@example.com;jd@example.org;", listed);
		}
	}
}
