// The held message of the confirmation page: its .eml read for the date, from, to, cc and subject
// (048 MsgUtils), and the monitoring cache of the remote manager that holds it (048 DataUtils).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using PP4_RedoLib;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Web.Utils;
using Shared.Tests;
using Xunit;

namespace Web.Tests
{
	[Collection("Web")]
	public class MessageTests : WebTest
	{
		public MessageTests(RegistryFixture fixture) : base(fixture)
		{
		}

		[Fact]
		public void LoadRedoMessage_GivesTheHeadersTheConfirmPageShows()
		{
			WriteHeldMessage("held1", "alice@example.com", "bob@example.org", "carol@example.org", "Quarterly figures");

			IRedoMessage4 redoMsg;
			string error;
			Assert.True(MsgUtils.LoadRedoMessage(Path.Combine(Quarantine, "held1.eml"), out redoMsg, out error), error);

			CDO.IMessage cdo = (CDO.IMessage)redoMsg.CdoMessage;
			Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc), cdo.SentOn.ToUniversalTime());
			Assert.Contains("alice@example.com", cdo.From);
			Assert.Contains("bob@example.org", cdo.To);
			Assert.Contains("carol@example.org", cdo.CC);
			Assert.Equal("Quarterly figures", cdo.Subject);
		}

		[Fact]
		public void LoadRedoMessage_FailsWithTheError_WhenTheFileIsGone()
		{
			IRedoMessage4 redoMsg;
			string error;
			Assert.False(MsgUtils.LoadRedoMessage(Path.Combine(Quarantine, "gone.eml"), out redoMsg, out error));
			Assert.NotEqual("", error);
		}

		[Fact]
		public void GetMonitoringObject_FailsWithTheError_WhenNoRemoteManagerListens()
		{
			// A port of this machine that nobody listens on.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
				key.SetValue("LocalMonitorPort", port.ToString());

			PPE_BaseMonitoringCache monitoringObj;
			string error;
			Assert.False(DataUtils.GetMonitoringObject(out monitoringObj, out error));
			Assert.NotEqual("", error);
		}
	}
}
