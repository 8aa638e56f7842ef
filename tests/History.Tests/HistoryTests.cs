// 028 message history: the messages the server processed, written to the PP4_MSGHISTORY ring, listed
// newest first with their action, searched through the filter row (sender, recipient, subject,
// action), a message's details shown through its XSL sheets.
extern alias history;
extern alias filters;
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Shared.Tests;
using Xceed.Grid;
using Xunit;
using Hi = history::QuariTo.PolicyPatrol.Email.Administration.Components;
using Filters = filters::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace History.Tests
{
	[Collection("History")]
	public class HistoryTests : HistoryTest
	{
		private static readonly DateTime Day = new DateTime(2026, 3, 2, 9, 0, 0);

		public HistoryTests(RegistryFixture fixture) : base(fixture)
		{
			ShowTaskpad(new Hi.ComponentDescriptor(Computer));
			Write("PP4_MSGHISTORY", 2, Day, "SENDER", "anna@example.com", "RECIPIENTS", "bob@example.org", "SUBJECT", "Quarterly report", "MSGSIZE", 2048, "FROMACTION", 0, "TOACTION", 0,
				"XML", "<MESSAGE rulesProcessed=\"false\"><SENDER isLicensed=\"false\">anna@example.com</SENDER><RECIPIENT isLicensed=\"true\">bob@example.org</RECIPIENT></MESSAGE>");
			Write("PP4_MSGHISTORY", 3, Day.AddMinutes(5), "SENDER", "spam@bulk.example.net", "RECIPIENTS", "bob@example.org,carol@example.org", "SUBJECT", "{B64" + Convert.ToBase64String(Encoding.Unicode.GetBytes("Cheap offer")), "MSGSIZE", 512, "FROMACTION", 0, "TOACTION", 3,
				"XML", "<MESSAGE><SENDER>spam@bulk.example.net</SENDER><ANTISPAM checked=\"true\" score=\"97\" /></MESSAGE>");
			Write("PP4_MSGHISTORY", 4, Day.AddMinutes(10), "SENDER", "anna@example.com", "RECIPIENTS", "dave@example.org", "SUBJECT", "Lunch", "MSGSIZE", 300, "FROMACTION", 0, "TOACTION", 1, "TOACTDA1", "Quarantine");
			Taskpad.UpdateInformation();
		}

		private GridControl Grid
		{
			get { return (GridControl)Private(Taskpad, "gridItems"); }
		}

		/// <summary>The subjects of the rows the list shows, top to bottom.</summary>
		private string Shown()
		{
			string s = "";
			foreach (DataRow row in Grid.DataRows)
				if (row.Visible)
					s += row.Cells["SUBJECT"].Value.ToString().Trim() + ";";
			return s;
		}

		/// <summary>Types a value into a cell of the filter row, as the user does.</summary>
		private void Search(string cell, object value)
		{
			Xceed.Grid.ValueCell filter = (Xceed.Grid.ValueCell)Private(Taskpad, "cellvalueRow1" + cell);
			filter.Value = value;
			Invoke(Taskpad, "cellvalueRow1SENDER_ValueChanged", filter, EventArgs.Empty);
		}

		[Fact]
		public void ProcessedMessagesAreListedNewestFirstWithTheirAction()
		{
			Assert.Equal("Lunch;Cheap offer;Quarterly report;", Shown());
			DataRow lunch = Grid.DataRows[0], offer = Grid.DataRows[1], report = Grid.DataRows[2];
			Assert.Equal(Day.AddMinutes(10), lunch.Cells["DATE_SENT"].Value);
			Assert.Equal(ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDTOFOLDER", "Quarantine"), Regex.Replace(lunch.Cells["ACTION"].Value.ToString(), " {2,}", ""));
			Assert.Equal(ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELETED"), offer.Cells["ACTION"].Value);
			Assert.Equal(ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELIVERED"), report.Cells["ACTION"].Value);
			Assert.Equal(2048, report.Cells["SIZE"].Value);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void SearchBySenderRecipientSubjectAndAction()
		{
			// sender: address or domain prefix, case aside
			Search("SENDER", "ANNA@");
			Assert.Equal("Lunch;Quarterly report;", Shown());
			Search("SENDER", "bulk.example");
			Assert.Equal("Cheap offer;", Shown());
			Search("SENDER", "");
			// recipient: any one of the recipients
			Search("RECIPIENTS", "carol");
			Assert.Equal("Cheap offer;", Shown());
			Search("RECIPIENTS", "example.org");
			Assert.Equal("Lunch;Cheap offer;Quarterly report;", Shown());
			Search("RECIPIENTS", "");
			// subject: the decoded subject, from its start
			Search("SUBJECT", "cheap");
			Assert.Equal("Cheap offer;", Shown());
			Search("SUBJECT", "offer");
			Assert.Equal("", Shown());
			Search("SUBJECT", "");
			// action: exactly the action text
			Search("ACTION", ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELETED"));
			Assert.Equal("Cheap offer;", Shown());
			// the filter row's image clears every filter: all messages again
			Invoke(Taskpad, "cellvalueRow1IMAGE_Click");
			Assert.Equal("Lunch;Cheap offer;Quarterly report;", Shown());
		}

		[Fact]
		public void DetailsOfAMessageAreShownThroughItsXslSheets()
		{
			Xceed.SmartUI.Controls.TabStrip.SmartTabStrip tabs = (Xceed.SmartUI.Controls.TabStrip.SmartTabStrip)Private(Taskpad, "tsDetails");
			Grid.SelectedRows.Clear();
			Grid.SelectedRows.Add(Grid.DataRows[1]);
			// the message details and, as its anti-spam element was checked, the anti-spam report
			Assert.Equal(2, tabs.Items.Count);
			string details = (string)((Xceed.SmartUI.Controls.TabStrip.Tab)tabs.Items[0]).Tag;
			Assert.Contains("spam@bulk.example.net", details);
			Assert.Contains("<h3>Message details</h3>", details);
			string antispam = (string)((Xceed.SmartUI.Controls.TabStrip.Tab)tabs.Items[1]).Tag;
			Assert.Contains("score", antispam);
			Assert.Contains("97", antispam);

			// a message without an anti-spam check: its details only
			Grid.SelectedRows.Clear();
			Grid.SelectedRows.Add(Grid.DataRows[2]);
			Assert.Equal(1, tabs.Items.Count);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void DetailsOfAMessageAreReadAsTextOnEachTab()
		{
			Xceed.SmartUI.Controls.TabStrip.SmartTabStrip tabs = (Xceed.SmartUI.Controls.TabStrip.SmartTabStrip)Private(Taskpad, "tsDetails");
			System.Windows.Forms.Control details = (System.Windows.Forms.Control)Private(Taskpad, "txtHTML");
			Grid.SelectedRows.Clear();
			Grid.SelectedRows.Add(Grid.DataRows[1]);
			Assert.True(details.Visible);
			// what the details pane shows: the text of the HTML, a line a row
			Assert.StartsWith("Message details\r\n", details.Controls[0].Text);
			Assert.Contains("SENDER spam@bulk.example.net", details.Controls[0].Text);
			tabs.SelectedItem = tabs.Items[1];
			Assert.Equal("Anti-spam report\r\nchecked\ttrue\r\nscore\t97\r\n", details.Controls[0].Text);
		}

		/// <summary>The entries of a filter (e-mail whitelist 1000003, blacklist 1000001).</summary>
		private string Filter(int id)
		{
			string s = "";
			foreach (Hashtable row in Rows("PP4_FILTER_ELEMS", "FLT_ID", "DATA"))
				if ((string)row["FLT_ID"] == id.ToString())
					s += row["DATA"] + ";";
			return s;
		}

		[Fact]
		public void SenderAndDomainOfAMessageAreWhiteAndBlacklistedThroughTheRemoteManager()
		{
			// the filters component keeps the lists the remote manager adds to
			Register(new Filters.ComponentDescriptor(Computer));
			StartRemoteManager();
			string whitelist = Filter(1000003), blacklist = Filter(1000001);

			Grid.SelectedRows.Clear();
			Grid.SelectedRows.Add(Grid.DataRows[0]);
			Invoke(Taskpad, "contextMenuItemWhitelistEmail_Click", null, null);
			Modals.Check();
			Assert.Empty(Modals.Shown);
			Assert.Equal(whitelist + "anna@example.com;", Filter(1000003));

			// the same sender again: not added twice, and said so
			Modals.Answer(System.Windows.Forms.DialogResult.OK);
			Invoke(Taskpad, "contextMenuItemWhitelistEmail_Click", null, null);
			Modals.Check();
			Assert.Contains("anna@example.com", (string)Modals.Shown[0]);
			Assert.Equal(whitelist + "anna@example.com;", Filter(1000003));

			// the spam sender's domain to the blacklist
			Grid.SelectedRows.Clear();
			Grid.SelectedRows.Add(Grid.DataRows[1]);
			Invoke(Taskpad, "contextMenuItemBlacklistDomain_Click", null, null);
			Modals.Check();
			Assert.Equal(blacklist + "bulk.example.net;", Filter(1000001));
		}

		[Fact]
		public void TheTimerLeavesOutTheOldestMessagesBeyondTheChosenCount()
		{
			// the list full with the last 100 messages, the second oldest one to two recipients
			for (int i = 5; i < 105; i++)
			{
				if (i == 102)
				{
					Pointer(i);
					Taskpad.UpdateInformation();
					Assert.Equal(100, Grid.DataRows.Count);
				}
				Write("PP4_MSGHISTORY", i, Day.AddMinutes(10 + i), "SUBJECT", "m" + i);
			}
			// three more: the three oldest leave the list, once
			Pointer(105);
			Invoke(Taskpad, "refreshTimer_Tick");
			Invoke(Taskpad, "refreshTimer_Tick");
			Assert.Equal(100, Grid.DataRows.Count);
			Assert.DoesNotContain("Lunch;", Shown());
			Assert.Contains("m5;", Shown());
		}

		/// <summary>Moves the ring's write pointer (record 1's SORT_ID) as the server does after writing.</summary>
		private void Pointer(int recNo)
		{
			CodeBase.Data4 data = new CodeBase.Data4(Computer.Codebase, "PP4_MSGHISTORY");
			data.go(1);
			new CodeBase.Field4(data, "SORT_ID").assignInt(recNo);
			data.close();
		}
	}
}
