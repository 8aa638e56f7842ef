// 022 events: the server's events written to the PP4_MSGEVENTS ring, listed newest first with their
// type and text, and the sender or IP of an event added to the blacklist.
extern alias events;
extern alias antispam;
using System;
using System.Collections;
using System.Text.RegularExpressions;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Shared.Tests;
using Xceed.Grid;
using Xunit;
using Ev = events::QuariTo.PolicyPatrol.Email.Administration.Components;
using AntiSpam = antispam::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace History.Tests
{
	[Collection("History")]
	public class EventsTests : HistoryTest
	{
		public EventsTests(RegistryFixture fixture) : base(fixture)
		{
			ShowTaskpad(new Ev.ComponentDescriptor(Computer));
		}

		private ArrayList Grid()
		{
			ArrayList rows = new ArrayList();
			foreach (DataRow row in ((GridControl)Private(Taskpad, "gridEvents")).DataRows)
				rows.Add(row);
			return rows;
		}

		/// <summary>A cell's text without the padding of the table's text fields it was built from.</summary>
		private static string Text(DataRow row, string cell)
		{
			return Regex.Replace(row.Cells[cell].Value.ToString(), " {2,}", "");
		}

		[Fact]
		public void ServerEventsAreListedNewestFirstWithTheirTypeAndText()
		{
			DateTime day = new DateTime(2026, 3, 2, 10, 0, 0);
			Write("PP4_MSGEVENTS", 2, day, "EVENTCODE", 6, "EVENTDA1", "dnsbl.example.org", "EVENTDA2", "203.0.113.9");
			Write("PP4_MSGEVENTS", 3, day.AddHours(2), "EVENTCODE", 14, "EVENTTYPE", 1, "EVENTDA1", "mail from a@example.com", "EVENTDA2", "EICAR-Test");
			Write("PP4_MSGEVENTS", 4, day.AddHours(1), "EVENTCODE", 7, "EVENTDA1", "Office range", "EVENTDA2", "198.51.100.7");
			Taskpad.UpdateInformation();

			ArrayList rows = Grid();
			Assert.Equal(3, rows.Count);
			DataRow virus = (DataRow)rows[0], range = (DataRow)rows[1], dnsbl = (DataRow)rows[2];
			Assert.Equal(day.AddHours(2), virus.Cells["DATE"].Value);
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_KAV"), virus.Cells["TYPE"].Value);
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_VIRUSFOUND", "EICAR-Test", "mail from a@example.com"), Text(virus, "TEXT"));
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPRANGE"), range.Cells["TYPE"].Value);
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPRANGE", "Office range", "198.51.100.7"), Text(range, "TEXT"));
			Assert.Equal("198.51.100.7", Text(range, "IP"));
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_DNSBL"), dnsbl.Cells["TYPE"].Value);
			Assert.Equal("203.0.113.9", Text(dnsbl, "IP"));
		}

		[Fact]
		public void IPOfAnEventIsBlacklistedThroughTheRemoteManagerButAnInternalOneIsNot()
		{
			// the anti-spam component keeps the IP ranges the blacklist goes to
			Register(new AntiSpam.ComponentDescriptor(Computer));
			StartRemoteManager();
			DateTime day = new DateTime(2026, 3, 2, 10, 0, 0);
			Write("PP4_MSGEVENTS", 2, day, "EVENTCODE", 6, "EVENTDA1", "dnsbl.example.org", "EVENTDA2", "203.0.113.9");
			Write("PP4_MSGEVENTS", 3, day.AddHours(1), "EVENTCODE", 7, "EVENTDA1", "Office range", "EVENTDA2", "192.168.1.20");
			Taskpad.UpdateInformation();
			GridControl grid = (GridControl)Private(Taskpad, "gridEvents");

			grid.SelectedRows.Clear();
			grid.SelectedRows.Add((DataRow)Grid()[1]);
			Invoke(Taskpad, "contextMenuBlacklistIP_Click", null, null);
			Modals.Check();
			Assert.Empty(Modals.Shown);
			Assert.Equal("203.0.113.9;", Blacklisted());

			// an address of the internal network is left out and said so
			grid.SelectedRows.Clear();
			grid.SelectedRows.Add((DataRow)Grid()[0]);
			Modals.Answer(System.Windows.Forms.DialogResult.OK);
			Invoke(Taskpad, "contextMenuBlacklistIP_Click", null, null);
			Modals.Check();
			Assert.Contains("192.168.1.20", (string)Modals.Shown[0]);
			Assert.Equal("203.0.113.9;", Blacklisted());
		}

		/// <summary>The single addresses of the IP blacklist.</summary>
		private string Blacklisted()
		{
			string s = "";
			foreach (Hashtable row in Rows("PP4_IP_RANGES", "IPACT_ID", "START"))
				if ((string)row["IPACT_ID"] == "1000003")
					s += row["START"] + ";";
			return s;
		}

		/// <summary>Moves the ring's write pointer (record 1's SORT_ID) as the server does after writing.</summary>
		private void Pointer(int recNo)
		{
			CodeBase.Data4 data = new CodeBase.Data4(Computer.Codebase, "PP4_MSGEVENTS");
			data.go(1);
			new CodeBase.Field4(data, "SORT_ID").assignInt(recNo);
			data.close();
		}

		[Fact]
		public void EventsWrittenAfterTheLoadAreAddedByTheTimerAcrossTheEndOfTheRing()
		{
			// the server's pointer near the end of the ring when the list is loaded
			Pointer(1999);
			Taskpad.UpdateInformation();
			Assert.Empty(Grid());

			// three events written, the last one after the ring wrapped to its first event record
			DateTime day = new DateTime(2026, 3, 2, 10, 0, 0);
			Write("PP4_MSGEVENTS", 1999, day, "EVENTCODE", 6, "EVENTDA1", "dnsbl.example.org", "EVENTDA2", "203.0.113.9");
			Write("PP4_MSGEVENTS", 2000, day.AddMinutes(1), "EVENTCODE", 7, "EVENTDA1", "Office range", "EVENTDA2", "198.51.100.7");
			Write("PP4_MSGEVENTS", 2, day.AddMinutes(2), "EVENTCODE", 14, "EVENTTYPE", 0);
			Pointer(3);
			Invoke(Taskpad, "refreshTimer_Tick");

			ArrayList rows = Grid();
			Assert.Equal(3, rows.Count);
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_DNSBL"), ((DataRow)rows[0]).Cells["TYPE"].Value);
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPRANGE"), ((DataRow)rows[1]).Cells["TYPE"].Value);
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITSUCCESS"), ((DataRow)rows[2]).Cells["TEXT"].Value);

			// nothing new: the next tick adds nothing
			Invoke(Taskpad, "refreshTimer_Tick");
			Assert.Equal(3, Grid().Count);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void TheTimerLeavesOutTheOldestEventsBeyondTheChosenCount()
		{
			// the list full with the last 100 events (the count shown unless chosen otherwise)
			DateTime day = new DateTime(2026, 3, 2, 10, 0, 0);
			for (int i = 2; i < 102; i++)
				Write("PP4_MSGEVENTS", i, day.AddMinutes(i), "EVENTCODE", 6);
			Pointer(102);
			Taskpad.UpdateInformation();
			Assert.Equal(100, Grid().Count);

			// three more written: the three oldest leave the list, once
			for (int i = 102; i < 105; i++)
				Write("PP4_MSGEVENTS", i, day.AddMinutes(i), "EVENTCODE", 7);
			Pointer(105);
			Invoke(Taskpad, "refreshTimer_Tick");
			Invoke(Taskpad, "refreshTimer_Tick");
			ArrayList rows = Grid();
			Assert.Equal(100, rows.Count);
			foreach (DataRow row in rows)
				Assert.True((DateTime)row.Cells["DATE"].Value >= day.AddMinutes(5));
		}

		[Fact]
		public void BlankRingRecordsAreNotEvents()
		{
			// the 2000 blank records the component creates have no date: nothing to list
			Assert.Equal(2000, Rows("PP4_MSGEVENTS", "SORT_ID").Count);
			Assert.Empty(Grid());
			Assert.Empty(Modals.Shown);
		}
	}
}
