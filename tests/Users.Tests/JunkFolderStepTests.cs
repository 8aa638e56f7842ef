// 045 the import wizard's junk e-mail step (ucImportStep3_notused) on a remote computer: the picked
// users saved with their junk e-mail folders enabled through the computer's remote manager, which
// is served here on a port of its own.
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xunit;

namespace Users.Tests
{
	/// <summary>
	/// The remote manager's monitoring object, made for each call; the calls after the first
	/// Answered fail, as they do once the remote manager has stopped.
	/// </summary>
	public class RemoteMonitor : Monitoring
	{
		public static int Answered;

		public RemoteMonitor()
		{
			if (Answered-- <= 0)
				throw new RemotingException("The remote manager has stopped.");
		}
	}

	[Collection("Users")]
	public class JunkFolderStepTests : UsersTest
	{
		private static bool g_served;
		private readonly int g_port;
		private IChannel g_server;

		public JunkFolderStepTests(RegistryFixture fixture) : base(fixture)
		{
			// the console's computer is a remote one, logged on to the mailboxes from its remote manager
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			g_port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			typeof(PP_Computer).GetField("g_islocal", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Computer, false);
			typeof(PP_Computer).GetField("g_remoteport", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Computer, g_port);
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_JUNKEMAIL_LOGON_REMOTLEY", 0);
		}

		public override void Dispose()
		{
			if (g_server != null)
				ChannelServices.UnregisterChannel(g_server);
			base.Dispose();
		}

		/// <summary>Starts the remote manager: it answers this many calls.</summary>
		private void StartRemoteManager(int answered)
		{
			RemoteMonitor.Answered = answered;
			if (!g_served)
				RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteMonitor), "QuariTo.PolicyPatrol.Email.Administration.Remoting", WellKnownObjectMode.SingleCall);
			g_served = true;
			g_server = new TcpServerChannel("users-tests", g_port);
			ChannelServices.RegisterChannel(g_server);
		}

		/// <summary>
		/// The step as the wizard shows it after a source step, with one picked user who asks for a
		/// junk e-mail folder, junk folders switched on; then Next.
		/// </summary>
		private void SaveWithJunkFolder()
		{
			GridControl grid = new GridControl();
			foreach (string column in new[] { "MBX_SERVER", "MBX_PATH", "ACC_NAME", "OTHER_MAILBOX", "COMPUTER" })
				grid.Columns.Add(new Column(column, typeof(string)));
			grid.Columns.Add(new Column("JUNKENABLE", typeof(bool)));
			Xceed.Grid.DataRow row = grid.DataRows.AddNew();
			row.Cells["MBX_SERVER"].Value = "mail1";
			row.Cells["MBX_PATH"].Value = "";
			row.Cells["ACC_NAME"].Value = "aberg";
			row.Cells["OTHER_MAILBOX"].Value = "";
			row.Cells["COMPUTER"].Value = "";
			row.Cells["JUNKENABLE"].Value = true;
			row.EndEdit();
			PP_SelectedUserItems users = new PP_SelectedUserItems();
			users.Add(1, PP_UserTypeEnum.User, "Anna Berg", "anna.berg@corp.example", @"CORP\aberg", "").AddParam("DATAROW", row);
			PP_ItemDataList data = new PP_ItemDataList();
			data.UpdateItem("TYPE", "MANUAL");
			data.UpdateItem("USERS", users);
			data.UpdateItem("JUNKMAIL_ENABLE", true);

			// the step's form resources are not shipped: its constructor reports the missing image
			Modals.On<frmException>(e => { });
			ucImportStep3_notused step = new ucImportStep3_notused();
			step.Folder = Folder;
			step.ItemDataList = data;
			string title, desc, info;
			System.Drawing.Image image, properties;
			int index, count;
			bool back, next;
			step.Init(out title, out desc, out info, out image, out properties, out index, out count, out back, out next);
			Assert.True(step.ValidateData(true));
			step.GetNextStep();
			Modals.Check();
		}

		[Fact]
		public void RetryConnectsAgainToTheRemoteManager()
		{
			// still stopped at the first Retry, started before the second
			Modals.Answer(DialogResult.Retry);
			Modals.On("MessageBoxForm", f =>
			{
				StartRemoteManager(int.MaxValue);
				f.DialogResult = DialogResult.Retry;
				f.Close();
			});
			SaveWithJunkFolder();

			Assert.Equal(new[] { "Anna Berg" }, Column("PP4_USERS", "NAME"));
			Assert.Equal(new[] { "1" }, Column("PP4_USERS", "JUNKENABLE"));
			Assert.Single(Modals.Shown);
		}

		[Fact]
		public void ASaveThatFailsUnlocksTheTablesAndClosesTheChannelAndTheProgressForm()
		{
			// the remote manager stops once the connection is checked
			StartRemoteManager(1);
			int channels = ChannelServices.RegisteredChannels.Length;
			SaveWithJunkFolder();

			Assert.Contains("The remote manager has stopped.", (string)Assert.Single(Modals.Shown));
			Code4 other = new Code4();
			other.connect("", "", "", "", "");
			other.lockAttempts = 1;
			foreach (string table in new[] { "PP4_USERS", "PP4_USERS_PROXY" })
			{
				Data4 data = new Data4(other, table);
				Assert.Equal(0, data.lockAll());
				data.close();
			}
			other.initUndo();
			Assert.Equal(channels, ChannelServices.RegisteredChannels.Length);
			foreach (Form form in Application.OpenForms)
				Assert.IsNotType<ProgressFormEx>(form);
		}
	}
}
