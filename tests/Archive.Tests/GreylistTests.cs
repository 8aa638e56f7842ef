// Tests of the greylisting taskpad (027): its intervals saved on leaving, its database chosen or
// created through the SQL Server dialog, and the greylisted triplets listed by state and exported.
extern alias greylist;

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lists.Tests;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;
using Greylist = greylist::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Archive.Tests
{
	[Collection("Archive")]
	public class GreylistTests : ArchiveTest
	{
		/// <summary>
		/// The tests share the collection's fixtures and do not run in parallel with the archive
		/// tests.
		/// </summary>
		public GreylistTests(RegistryFixture fixture, PostgresFixture server) : base(fixture)
		{
		}

		private string Parameter(string Name)
		{
			// An unset parameter reads as "".
			return DataUtils.GetSystemParameter(Computer.Codebase, Name, "");
		}

		/// <summary>Lists the triplets in one of the states of the filter; returns their senders.</summary>
		private string[] Show(int Filter)
		{
			((Xceed.Editors.WinComboBox)Private(Taskpad, "comboFilter")).SelectedIndex = Filter;
			Invoke(Taskpad, "btnFind_Click");
			Modals.Check();
			// Every listed row must be visible, so the filter's result is the rows themselves and
			// not rows hidden in the grid.
			Assert.All(Grid.DataRows.Cast<Xceed.Grid.DataRow>(), r => Assert.True(r.Visible));
			return Grid.DataRows.Cast<Xceed.Grid.DataRow>().Select(r => r.Cells["SENDER"].Value.ToString()).OrderBy(s => s).ToArray();
		}

		[Fact]
		public void GreylistIntervalsAreSavedOnLeaving()
		{
			ShowTaskpad(new Greylist.ComponentDescriptor(Computer));
			// The accept interval starts at 60.
			Assert.Equal(60m, Convert.ToDecimal(((Xceed.Editors.WinNumericTextBox)Private(Taskpad, "txtAccept")).Value));
			((Xceed.Editors.WinNumericTextBox)Private(Taskpad, "txtBlock")).Value = 5;
			((Xceed.Editors.WinNumericTextBox)Private(Taskpad, "txtAccept")).Value = 240;
			((Xceed.Editors.WinNumericTextBox)Private(Taskpad, "txtStore")).Value = 10;
			// The intervals are stored only on leaving.
			Taskpad.Leaving();
			Modals.Check();

			Assert.Equal("5", Parameter("SYS_GREYLIST_BLOCKMIN"));
			Assert.Equal("240", Parameter("SYS_GREYLIST_ACCEPTMIN"));
			Assert.Equal("10", Parameter("SYS_GREYLIST_EXPIREDAYS"));
		}

		[Fact]
		public void GreylistingWithoutDatabaseIsTurnedOffOnLeaving()
		{
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_GREYLIST_ENABLE", "1");
			ShowTaskpad(new Greylist.ComponentDescriptor(Computer));
			// OK answers the message about the missing database.
			Modals.Answer(DialogResult.OK);
			Taskpad.Leaving();
			Modals.Check();

			Assert.Equal("0", Parameter("SYS_GREYLIST_ENABLE"));
		}

		[Fact]
		public void GreylistDatabaseIsCreatedAndItsTripletsListedByState()
		{
			ShowTaskpad(new Greylist.ComponentDescriptor(Computer));
			string name = NewName("Greylist");
			Modals.On<frmSQLServer>(f =>
			{
				// under the greylist's own title
				Assert.Equal(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_GREYLIST_FRMNEWSQLSERVER_CAPTION"), f.Text);
				Enter(f, "txtServer", "SQLSRV02");
				Enter(f, "txtDB", name);
				Enter(f, "txtUser", "postgres");
				Enter(f, "txtPassword", "secret");
				Modals.Answer(DialogResult.Yes);	// create the database?
				Modals.Within(() => Invoke(f, "btnOK_Click"));
			});
			Invoke(Taskpad, "btnServer_Click");
			Modals.Check();

			Assert.Equal("SQLSRV02", ((Control)Private(Taskpad, "txtDatabase")).Text);
			Assert.Equal("SQLSRV02", Parameter("$SYS_GREYLIST_SERVER"));
			Assert.Equal("1", Parameter("SYS_GREYLIST_ENABLE"));
			string connection = Parameter("$SYS_GREYLIST_CONNECTION");
			Assert.Contains("database=" + name + ";", connection);

			DateTime now = new DateTime(2026, 12, 13, 10, 0, 0);
			// This sender was blocked twice and never passed, so only filter 1 lists it.
			Execute(connection, "INSERT INTO greylistm (ip, from_adr, to_adr, block_time, accept_period, blocked_count, passed_count) VALUES (?, ?, ?, ?, ?, ?, ?)", "192.0.2.10", "news@shop.example", "bob@example.org", now, now.AddDays(36), 2, 0);
			// This sender passed three times, so only filter 2 lists it.
			Execute(connection, "INSERT INTO greylistm (ip, from_adr, to_adr, block_time, accept_period, blocked_count, passed_count) VALUES (?, ?, ?, ?, ?, ?, ?)", "198.51.100.7", "carol@example.com", "bob@example.org", now, now.AddDays(36), 1, 3);

			Assert.Equal(new string[] { "carol@example.com", "news@shop.example" }, Show(0));
			Assert.Equal(new string[] { "news@shop.example" }, Show(1));
			Assert.Equal(new string[] { "carol@example.com" }, Show(2));
			// After Show(2) the single row is carol's: ACCEPT_COUNT holds passed_count 3, and
			// IMAGE is 1.
			Assert.Equal(3, Convert.ToInt32(Grid.DataRows[0].Cells["ACCEPT_COUNT"].Value));
			Assert.Equal(1, Convert.ToInt32(Grid.DataRows[0].Cells["IMAGE"].Value));

			// the list exported
			Show(0);
			Select("SENDER", "news@shop.example");
			string file = Path.Combine(Root, "greylist.csv");
			SaveAs(file);
			MenuClick("contextMenuItemExport_Click");
			Modals.Check();
			string[] lines = File.ReadAllLines(file);
			// Only the selected row is exported, so the count is 1 although two rows are listed.
			Assert.Equal(";Number of entries:1", lines[1]);
			// From column 2 on: IP, sender, receiver, times blocked, times passed.
			Assert.Equal(new string[] { "192.0.2.10", "news@shop.example", "bob@example.org", "2", "0" }, lines[4].Split('\t').Skip(2).ToArray());
			Assert.Equal(";End of file", lines[5]);
		}

		[Fact]
		public void NoGreylistDatabaseIsReported()
		{
			ShowTaskpad(new Greylist.ComponentDescriptor(Computer));
			Modals.Answer(DialogResult.OK);
			Assert.Empty(Show(0));
			// One message about the missing database, and nothing listed.
			Assert.Single(Modals.Shown);
		}
	}
}
