// 011 folder agents: an agent watches an Exchange public folder or mailbox (here a folder of this
// machine served by the Exchange WebDAV stand-in) and tells the agent service what to do with the
// messages dropped there: add the sender or the recipients to a filter, teach the Bayesian filter,
// delete the message. Made with the taskpad's wizard, edited in its properties, deleted; the
// folder browser's search; then the agent types and paths, and the checks of the folder, action
// and name steps.
extern alias agents;
extern alias filters;
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Lists.Tests;
using Options.Tests;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;
using Ag = agents::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Agents.Tests
{
	[Collection("Lists")]
	public class AgentsTests : ListTest
	{
		private readonly int g_filter;
		private readonly string g_store;
		private readonly int g_port;
		private readonly ExchangeWebDAV.Server g_server;

		public AgentsTests(RegistryFixture fixture) : base(fixture)
		{
			// the e-mail filters the agents add senders and recipients to
			PP_Folder folder;
			Register(new filters::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer)).CreateSubFolderEx("Senders", "", out folder);
			g_filter = folder.FolderID * 100;
			Options.Tests.Options.Append(Computer, "PP4_FILTERS", "FLT_ID", g_filter, "NAME", "Spammers", "TYPE", 3, "FOLDER_ID", folder.FolderID);
			Options.Tests.Options.Append(Computer, "PP4_FILTERS", "FLT_ID", g_filter + 1, "NAME", "Customers", "TYPE", 3, "FOLDER_ID", folder.FolderID);

			// the Exchange store: public folders and a mailbox, folders of this machine
			g_store = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(g_store, "Public", "Spam"));
			Directory.CreateDirectory(Path.Combine(g_store, "Public", "Not spam"));
			Directory.CreateDirectory(Path.Combine(g_store, "Exchange", "jdoe", "Inbox"));
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			g_port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			g_server = new ExchangeWebDAV.Server(g_store, g_port);
			// the Windows domain of this machine, which the Exchange admin addresses name
			Environment.SetEnvironmentVariable("USERDNSDOMAIN", "corp.example");

			ShowTaskpad(new Ag.ComponentDescriptor(Computer));
		}

		public override void Dispose()
		{
			g_server.Dispose();
			Environment.SetEnvironmentVariable("USERDNSDOMAIN", null);
			base.Dispose();
		}

		private string Server
		{
			get { return "127.0.0.1:" + g_port; }
		}

		/// <summary>
		/// The taskpad's New: welcome, a public folder picked in the folder browser after the login,
		/// the sender to the Spammers filter and the message taught as spam and deleted, the name.
		/// The stand-in grants no rights, so the wizard says that the rights failed and goes on.
		/// </summary>
		private void CreateAgent(string name, string folder)
		{
			Modals.On<frmWizard>(w =>
			{
				Assert.IsType<Ag.ucStep0>(w.GetCurrentStep());
				Dialogs.Within(() => Next(w));
				Ag.ucStep1 step1 = (Ag.ucStep1)w.GetCurrentStep();
				Dialogs.Within(() => Invoke(step1, "btnPath_Click"),
					Dialogs.On("frmMailBoxLoginEx", f =>
					{
						((Control)Private(f, "txtServer")).Text = Server;
						((Control)Private(f, "txtUser")).Text = @"CORP\agent";
						((Control)Private(f, "txtPwd")).Text = "secret";
						Invoke(f, "btnOK_Click");
					}),
					Dialogs.On("frmBrowseForPublicFolderWebDav", f =>
					{
						Options.Tests.Options.SelectFolder(f, folder);
						// OK is offered for a folder only, and closes the browser
						Assert.True(((Button)Private(f, "btnOK")).Enabled);
						f.DialogResult = DialogResult.OK;
					}));
				Dialogs.Within(() => Next(w));
				Ag.ucStep2 step2 = (Ag.ucStep2)w.GetCurrentStep();
				((CheckBox)Private(step2, "chkFrom")).Checked = true;
				Dialogs.Within(() => Invoke(step2, "btnFrom_Click"),
					Dialogs.On("frmSelectFilter", f =>
					{
						Options.Tests.Options.SelectFolder(f, "Senders");
						Options.Tests.Options.Pick(f, "Spammers");
					}));
				((CheckBox)Private(step2, "chkBayesian")).Checked = true;
				((RadioButton)Private(step2, "radioSpam")).Checked = true;
				((CheckBox)Private(step2, "chkDelete")).Checked = true;
				Dialogs.Within(() => Next(w));
				Ag.ucStep3 step3 = (Ag.ucStep3)w.GetCurrentStep();
				((Control)Private(step3, "txtAgentName")).Text = name;
				((Control)Private(step3, "txtAgentDesc")).Text = "Dropped spam of " + folder;
				Dialogs.Within(() => Next(w), Dialogs.On("MessageBoxForm", f => f.Close()));
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Click("btnNew_Click", null);
		}

		private Hashtable Agent(string name)
		{
			foreach (Hashtable row in Rows("PP4_AGENTS", "AGENT_ID", "NAME", "DESC", "TYPE", "ENABLE", "GUID", "PATH", "DISP_PATH", "ADD_SENDER", "SENDER_ID", "ADD_RECIP", "RECIP_ID", "BAYESIAN", "AUTO_DEL", "FOLDER_ID", "C_USER", "LM_USER"))
				if ((string)row["NAME"] == name)
					return row;
			return null;
		}

		/// <summary>A step on its own, as the wizard or the property dialog holds it.</summary>
		private T Step<T>(PP_ItemDataList data) where T : BaseUCWizard, new()
		{
			T step = new T();
			step.Folder = Folder;
			step.ItemDataList = data;
			MainForm.Controls.Add(step);
			return step;
		}

		/// <summary>The folders the console asked the service account's rights for (its log).</summary>
		private ArrayList RightsAsked()
		{
			ArrayList paths = new ArrayList();
			string log = Path.Combine(RegUtils.GetPPString("LogPath"), "PPE_ADMIN" + DateTime.Now.ToString("yyyyMMdd") + ".log");
			if (File.Exists(log))
				foreach (string line in File.ReadAllLines(log))
					if (line.Contains("Agent: Assigning service account rights to folder:"))
						paths.Add(line.Substring(line.IndexOf("folder:") + 7));
			return paths;
		}

		[Fact]
		public void NewAgentWatchesThePickedFolderAndKeepsItsActions()
		{
			CreateAgent("Spam drop", "Spam");

			Hashtable row = Agent("Spam drop");
			Assert.Equal("Dropped spam of Spam", row["DESC"]);
			// the folder's WebDAV address, as the agent service searches it for messages
			Assert.Equal("http://" + Server + "/Public/Spam/", row["PATH"]);
			Assert.Equal("Spam/", row["DISP_PATH"]);
			Assert.Equal("3", row["TYPE"]);
			Assert.Equal("1", row["ENABLE"]);
			// the login the service uses for the folder, kept encrypted
			Assert.StartsWith("$", (string)row["GUID"]);
			Assert.Equal(@"CORP\agent|secret", Security.DecryptString(((string)row["GUID"]).Substring(1)));
			Assert.Equal("1", row["ADD_SENDER"]);
			Assert.Equal(g_filter.ToString(), row["SENDER_ID"]);
			Assert.Equal("0", row["ADD_RECIP"]);
			Assert.Equal("0", row["RECIP_ID"]);
			// taught as spam: the second Bayesian choice plus one
			Assert.Equal("2", row["BAYESIAN"]);
			Assert.Equal("1", row["AUTO_DEL"]);
			Assert.Equal(Folder.FolderID.ToString(), row["FOLDER_ID"]);
			Assert.Equal(@"DOMAIN\admin", row["C_USER"]);
			Assert.Equal(Convert.ToInt32(row["AGENT_ID"]), Listed()["Spam drop"]);
			// the service account's rights were asked for on the folder's admin address
			Assert.Single(RightsAsked());
			Assert.Equal("http://" + Server + "/exadmin/admin/corp.example/public%20folders/spam/", RightsAsked()[0]);
		}

		[Fact]
		public void PropertiesShowTheAgentAndSaveTheChanges()
		{
			CreateAgent("Spam drop", "Spam");

			Modals.On<frmProperties>(p =>
			{
				Ag.ucStep1 step1 = Find<Ag.ucStep1>(p);
				// the folder stays as made
				Assert.Equal("Spam/", ((Control)Private(step1, "txtPubFolder")).Text);
				Assert.False(((Control)Private(step1, "radioFolder")).Enabled);
				Ag.ucStep2 step2 = Find<Ag.ucStep2>(p);
				Assert.Equal("Spammers", ((Control)Private(step2, "txtFrom")).Text);
				Assert.True(((RadioButton)Private(step2, "radioSpam")).Checked);
				((CheckBox)Private(step2, "chkTo")).Checked = true;
				Dialogs.Within(() => Invoke(step2, "btnTo_Click"),
					Dialogs.On("frmSelectFilter", f =>
					{
						Options.Tests.Options.SelectFolder(f, "Senders");
						Options.Tests.Options.Pick(f, "Customers");
					}));
				((CheckBox)Private(step2, "chkFrom")).Checked = false;
				((RadioButton)Private(step2, "radioLegitimate")).Checked = true;
				((CheckBox)Private(step2, "chkDelete")).Checked = false;
				((Control)Private(Find<Ag.ucStep3>(p), "txtAgentDesc")).Text = "Customers' mail";
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Click("btnProperties_Click", "Spam drop");

			Hashtable row = Agent("Spam drop");
			Assert.Equal("Customers' mail", row["DESC"]);
			Assert.Equal("0", row["ADD_SENDER"]);
			Assert.Equal("0", row["SENDER_ID"]);
			Assert.Equal("1", row["ADD_RECIP"]);
			Assert.Equal((g_filter + 1).ToString(), row["RECIP_ID"]);
			Assert.Equal("1", row["BAYESIAN"]);
			Assert.Equal("0", row["AUTO_DEL"]);
			Assert.Equal("http://" + Server + "/Public/Spam/", row["PATH"]);
			Assert.Equal("3", row["TYPE"]);
			Assert.Equal(@"DOMAIN\admin", row["LM_USER"]);
		}

		[Fact]
		public void FolderBrowserSearchesWithAnXmlQueryForTheRawFolders()
		{
			// a server that keeps the search's content type and Translate header and lists no folder
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string server = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://" + server + "/");
			listener.Start();
			string headers = null;
			listener.BeginGetContext(r =>
			{
				HttpListenerContext ctx = listener.EndGetContext(r);
				headers = ctx.Request.ContentType + " " + ctx.Request.Headers["Translate"];
				byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><a:multistatus xmlns:a=\"DAV:\"></a:multistatus>");
				ctx.Response.StatusCode = 207;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}, null);
			try
			{
				string error;
				using (frmBrowseForPublicFolderWebDav browser = new frmBrowseForPublicFolderWebDav(Computer, "", ""))
					Assert.True(browser.FillList(server, "", "", "", "", true, false, false, out error), error);
				Assert.Equal("text/xml F", headers);
			}
			finally
			{
				listener.Close();
			}
		}

		[Fact]
		public void DeleteRemovesTheAgentOnlyWhenConfirmed()
		{
			CreateAgent("Spam drop", "Spam");
			CreateAgent("Not spam drop", "Not spam");

			Modals.Answer(DialogResult.No);
			Click("btnDel_Click", "Spam drop");
			Assert.NotNull(Agent("Spam drop"));

			Modals.Answer(DialogResult.Yes);
			Click("btnDel_Click", "Spam drop");
			Assert.Null(Agent("Spam drop"));
			Assert.NotNull(Agent("Not spam drop"));
			Assert.Equal(new string[] { "Not spam drop" }, new ArrayList(Listed().Keys).ToArray(typeof(string)));
		}

		[Fact]
		public void AgentTypeAndRightsFollowHowTheFolderIsReached()
		{
			// without WebDAV the folder step builds the Exchange store path itself
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_AGENT_REGISTER_USE_WEBDAV", "0");
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_AGENT_REG_OVERRIDE_EMAILDOMAIN", "Corp.Example");
			PP_ItemDataList folder = new PP_ItemDataList();
			Ag.ucStep1 step1 = Step<Ag.ucStep1>(folder);
			((RadioButton)Private(step1, "radioFolder")).Checked = true;
			((Control)Private(step1, "txtPubFolder")).Text = "Spam";
			Assert.True(step1.ValidateData(false));
			Assert.Equal("file://./backofficestorage/admin/corp.example/public folders/Spam/", folder.GetItemValueStr("PATH", ""));
			Assert.Equal(1, folder.GetItemValueInt("AGENT_TYPE", 0));

			PP_ItemDataList mailbox = new PP_ItemDataList();
			step1 = Step<Ag.ucStep1>(mailbox);
			((RadioButton)Private(step1, "radioMailbox")).Checked = true;
			((Control)Private(step1, "txtMailbox")).Text = "jdoe/Inbox";
			Assert.True(step1.ValidateData(false));
			Assert.Equal("file://./backofficestorage/admin/corp.example/mbx/jdoe/Inbox/", mailbox.GetItemValueStr("PATH", ""));
			Assert.Equal(2, mailbox.GetItemValueInt("AGENT_TYPE", 0));

			// the name step asks rights for a public folder (on its store path as it is, on its
			// WebDAV address in the admin form), none for a mailbox
			PP_ItemDataList webdav = new PP_ItemDataList();
			webdav.UpdateItem("PATH", "http://" + Server + "/Public/Spam/");
			webdav.UpdateItem("AGENT_TYPE", 3);
			PP_ItemDataList webdavMailbox = new PP_ItemDataList();
			webdavMailbox.UpdateItem("PATH", "http://" + Server + "/Exchange/jdoe/Inbox/");
			webdavMailbox.UpdateItem("AGENT_TYPE", 4);
			int n = 0;
			foreach (PP_ItemDataList data in new PP_ItemDataList[] { folder, mailbox, webdav, webdavMailbox })
			{
				Ag.ucStep3 step3 = Step<Ag.ucStep3>(data);
				((Control)Private(step3, "txtAgentName")).Text = "Agent " + n++;
				if (data.GetItemValueInt("AGENT_TYPE", 0) % 2 == 1)
					Modals.Answer(DialogResult.OK);
				Assert.True(step3.ValidateData(true));
				Modals.Check();
			}
			ArrayList asked = RightsAsked();
			Assert.Equal(2, asked.Count);
			Assert.Equal("file://./backofficestorage/admin/corp.example/public folders/Spam/", asked[0]);
			Assert.Equal("http://" + Server + "/exadmin/admin/corp.example/public%20folders/spam/", asked[1]);
			// each failure was said with the folder it was for
			Assert.Contains("public folders/Spam/", (string)Modals.Shown[0]);
			Assert.Contains("/Public/Spam/", (string)Modals.Shown[1]);
		}

		[Fact]
		public void FolderStepRefusesAMissingFolderOrAMailboxWithoutFolder()
		{
			PP_ItemDataList data = new PP_ItemDataList();
			Ag.ucStep1 step1 = Step<Ag.ucStep1>(data);
			((RadioButton)Private(step1, "radioFolder")).Checked = true;
			Modals.Answer(DialogResult.OK);
			Assert.False(step1.ValidateData(true));
			Modals.Check();

			((RadioButton)Private(step1, "radioMailbox")).Checked = true;
			((Control)Private(step1, "txtMailbox")).Text = "jdoe";
			Assert.False(step1.ValidateData(false));
			Assert.False(data.ValueExists("PATH"));
		}

		[Fact]
		public void ActionStepNeedsAnActionAndTheFilterOfEachAddition()
		{
			PP_ItemDataList data = new PP_ItemDataList();
			Ag.ucStep2 step2 = Step<Ag.ucStep2>(data);
			// deleting alone is no action
			((CheckBox)Private(step2, "chkDelete")).Checked = true;
			Modals.Answer(DialogResult.OK);
			Assert.False(step2.ValidateData(true));
			Modals.Check();

			((CheckBox)Private(step2, "chkFrom")).Checked = true;
			Assert.False(step2.ValidateData(false));
			((Control)Private(step2, "txtFrom")).Tag = g_filter;
			((CheckBox)Private(step2, "chkTo")).Checked = true;
			Assert.False(step2.ValidateData(false));
			((Control)Private(step2, "txtTo")).Tag = g_filter + 1;
			Assert.True(step2.ValidateData(false));
			Assert.Equal(g_filter, data.GetItemValueInt("FROM_ID", 0));
			Assert.Equal(g_filter + 1, data.GetItemValueInt("TO_ID", 0));
			Assert.False(data.GetItemValueBool("ADD_BAYESIAN", true));
		}

		[Fact]
		public void NameStepRefusesAnEmptyOrTakenName()
		{
			CreateAgent("Spam drop", "Spam");

			Ag.ucStep3 step3 = Step<Ag.ucStep3>(new PP_ItemDataList());
			Control name = (Control)Private(step3, "txtAgentName");
			name.Text = "  ";
			Modals.Answer(DialogResult.OK);
			Assert.False(step3.ValidateData(true));
			Modals.Check();
			name.Text = "Spam drop";
			Assert.False(step3.ValidateData(false));
			name.Text = "Ham drop";
			Assert.True(step3.ValidateData(false));
		}
	}

	/// <summary>
	/// Answers the modal dialogs that an action run from a dialog handler opens (the driver of the
	/// set-up does not tick while its handler runs): each goes to the first waiting handler of its
	/// form class name ("MessageBoxForm" for a message box); any other is cancelled.
	/// </summary>
	public static class Dialogs
	{
		public static object[] On(string form, Action<Form> handler)
		{
			return new object[] { form, handler };
		}

		public static void Within(Action opener, params object[][] handlers)
		{
			ArrayList waiting = new ArrayList(handlers);
			// the dialog whose handler runs this, and any under it, are not ours
			ArrayList seen = new ArrayList(Application.OpenForms);
			ArrayList other = new ArrayList();
			Exception error = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (!form.Modal || seen.Contains(form))
						continue;
					seen.Add(form);
					object[] handler = null;
					foreach (object[] h in waiting)
						if ((string)h[0] == form.GetType().Name)
						{
							handler = h;
							break;
						}
					if (handler == null)
						other.Add(form.GetType().Name + " " + form.Text + " " + Modals.Texts(form));
					else
					{
						waiting.Remove(handler);
						try
						{
							((Action<Form>)handler[1])(form);
						}
						catch (Exception ex)
						{
							if (error == null)
								error = ex is TargetInvocationException ? ex.InnerException : ex;
						}
					}
					// a dialog its handler answered keeps the answer until its loop ends
					if (form.Visible && form.DialogResult == DialogResult.None)
					{
						form.DialogResult = DialogResult.Cancel;
						form.Close();
					}
				}
			};
			timer.Start();
			try
			{
				opener();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			if (error != null)
				throw new Exception("dialog handler failed", error);
			Assert.True(other.Count == 0, "unexpected dialog: " + string.Join(", ", (string[])other.ToArray(typeof(string))));
			Assert.True(waiting.Count == 0, "a dialog that was expected did not open");
		}
	}
}
