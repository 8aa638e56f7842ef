// The DNSBL and SURBL folders of 012: servers made with their wizards (welcome, host and scope,
// return values each with a spam category, name), edited in their property pages, put in order,
// enabled and disabled, deleted with their return values.
extern alias antispam;
using System;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Microsoft.Win32;
using Shared.Tests;
using Xunit;
using AS = antispam::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace AntiSpam.Tests
{
	/// <summary>
	/// this is the same collection as the other anti-spam tests, so these never run in parallel
	/// with them.
	/// </summary>
	[Collection("AntiSpam")]
	public class ServersTests : AntiSpamTest
	{
		public ServersTests(RegistryFixture fixture) : base(fixture)
		{
		}

		/// <summary>
		/// The tasklist's New: welcome (unless skipped), host and scope, return values added with the
		/// return value dialog ("*" for any value), name. Returns the new server's key.
		/// </summary>
		private int NewServer(ucBaseTasklist tasklist, string kind, string name, string host, int scope, params object[] returnValues)
		{
			Modals.On<frmWizard>(w =>
			{
				// the welcome is missing once it has been skipped, so it is passed only when
				// shown.
				if (w.GetCurrentStep().GetType().Name == "ucStep0_" + kind)
					Next(w);
				BaseUCWizard step1 = w.GetCurrentStep();
				Assert.Equal("ucStep1_" + kind, step1.GetType().Name);
				// only the DNSBL step has a scope; the scope argument is ignored for SURBL.
				if (kind == "DNSBL")
					((Xceed.Editors.WinComboBox)Private(step1, "comboScope")).SelectedIndex = scope;
				((Control)Private(step1, "txtHost")).Text = host;
				for (int i = 0; i < returnValues.Length; i += 2)
				{
					// values are read into locals declared in the loop so each handler keeps its
					// own pair; returnValues must hold value and category pairs, and an odd count
					// throws.
					string value = (string)returnValues[i];
					int category = (int)returnValues[i + 1];
					// one handler per Add, set before it, since each Add opens the dialog once.
					Modals.On<AS.frmDNSBLReturnValue>(f =>
					{
						f.ReturnValue = value;
						f.CategoryID = category;
						Invoke(f, "btnOK_Click");
					});
					Invoke(step1, "btnAdd_Click");
				}
				Next(w);
				BaseUCWizard step2 = w.GetCurrentStep();
				((Control)Private(step2, "txt" + kind + "Name")).Text = name;
				Next(w);
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Click(tasklist, "btnNew_Click", null);
			return (int)Listed(tasklist)[name];
		}

		/// <summary>Return values of a server: RET to the category in RET_HASH.</summary>
		private Hashtable Returns(string kind, int id)
		{
			Hashtable returns = new Hashtable();
			// keyed by RET, so a repeated return value keeps only its last category.
			foreach (Hashtable row in Rows("PP4_" + kind + "_RETURNS", kind + "_ID", "RET", "RET_HASH"))
				if ((string)row[kind + "_ID"] == id.ToString())
					returns[row["RET"]] = Convert.ToInt32(row["RET_HASH"]);
			return returns;
		}

		[Fact]
		public void ANewDnsblServerKeepsItsHostScopeAndTheCategoryOfEachReturnValue()
		{
			int bulk = Category("Bulk");
			int open = Category("Open relay");
			ucBaseTasklist tasklist = Tasklist("DNSBL");

			int id = NewServer(tasklist, "DNSBL", "Spamhaus", "zen.example.org", 1, "127.0.0.2", bulk, "*", open);

			Hashtable server = Row("PP4_DNSBL", "DNSBL_ID", id, "NAME", "HOST", "TYPE", "ENABLE", "FOLDER_ID", "C_USER");
			Assert.Equal("Spamhaus", server["NAME"]);
			Assert.Equal("zen.example.org", server["HOST"]);
			// sender IP only: the second scope, stored one up
			Assert.Equal("2", server["TYPE"]);
			Assert.Equal("1", server["ENABLE"]);
			Assert.Equal(Folder("DNSBL").FolderID.ToString(), server["FOLDER_ID"]);
			Assert.Equal(@"DOMAIN\admin", server["C_USER"]);
			Hashtable returns = Returns("DNSBL", id);
			Assert.Equal(2, returns.Count);
			Assert.Equal(bulk, returns["127.0.0.2"]);
			Assert.Equal(open, returns["*"]);
			// no message is shown for a valid server.
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void EditingADnsblServerReplacesItsReturnValues()
		{
			int bulk = Category("Bulk");
			int open = Category("Open relay");
			ucBaseTasklist tasklist = Tasklist("DNSBL");
			int id = NewServer(tasklist, "DNSBL", "Spamhaus", "zen.example.org", 0, "127.0.0.2", bulk, "127.0.0.4", bulk);

			Modals.On<frmProperties>(p =>
			{
				AS.ucStep1_DNSBL step1 = Find<AS.ucStep1_DNSBL>(p);
				((Control)Private(step1, "txtHost")).Text = "xbl.example.org";
				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Private(step1, "gridItems");
				Assert.Equal(2, grid.DataRows.Count);
				grid.SelectedRows.Add(grid.DataRows[1]);
				Modals.On<AS.frmDNSBLReturnValue>(f =>
				{
					Assert.Equal("127.0.0.4", f.ReturnValue);
					f.CategoryID = open;
					Invoke(f, "btnOK_Click");
				});
				Invoke(step1, "btnProperties_Click");
				((CheckBox)Private(Find<AS.ucStep2_DNSBL>(p), "chkEnable")).Checked = false;
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Click(tasklist, "btnProperties_Click", "Spamhaus");

			Hashtable server = Row("PP4_DNSBL", "DNSBL_ID", id, "NAME", "HOST", "TYPE", "ENABLE");
			Assert.Equal("Spamhaus", server["NAME"]);
			Assert.Equal("xbl.example.org", server["HOST"]);
			// scope index 0 is stored as TYPE 1.
			Assert.Equal("1", server["TYPE"]);
			Assert.Equal("0", server["ENABLE"]);
			Hashtable returns = Returns("DNSBL", id);
			// the edit rewrites the return values rather than adding to them, so there are still
			// two and the first keeps Bulk.
			Assert.Equal(2, returns.Count);
			Assert.Equal(bulk, returns["127.0.0.2"]);
			Assert.Equal(open, returns["127.0.0.4"]);
		}

		[Fact]
		public void DnsblServersArePutInOrderEnabledAndDeletedWithTheirReturnValues()
		{
			int bulk = Category("Bulk");
			ucBaseTasklist tasklist = Tasklist("DNSBL");
			int first = NewServer(tasklist, "DNSBL", "First", "one.example.org", 0, "*", bulk);
			int second = NewServer(tasklist, "DNSBL", "Second", "two.example.org", 0, "*", bulk);
			int third = NewServer(tasklist, "DNSBL", "Third", "three.example.org", 0, "*", bulk);

			// the third to the top, then the first one down
			Modals.On<AS.frmDNSBLOrder>(f =>
			{
				Select(f, "Third");
				Invoke(f, "btnTop_Click");
				Select(f, "First");
				Invoke(f, "btnDown_Click");
				Invoke(f, "btnOK_Click");
			});
			Click(tasklist, "btnOrdering_Click", null);
			// Top gives Third, First, Second, and moving First down then swaps it with Second.
			Assert.Equal(new[] { third, second, first }, Order("DNSBL"));

			Select(tasklist, "Second");
			// the same menu item toggles: the first click disables the server and the second
			// enables it.
			Invoke(tasklist, "contextMenuItemEnable_Click");
			Assert.Equal("0", Row("PP4_DNSBL", "DNSBL_ID", second, "ENABLE")["ENABLE"]);
			Invoke(tasklist, "contextMenuItemEnable_Click");
			Assert.Equal("1", Row("PP4_DNSBL", "DNSBL_ID", second, "ENABLE")["ENABLE"]);

			Modals.Answer(DialogResult.Yes);
			Click(tasklist, "btnDel_Click", "Second");
			Assert.Null(Row("PP4_DNSBL", "DNSBL_ID", second));
			// only the deleted server's return values are removed, and First keeps its one.
			Assert.Empty(Returns("DNSBL", second));
			Assert.Single(Returns("DNSBL", first));
			Assert.False(Listed(tasklist).ContainsKey("Second"));
		}

		/// <summary>Server keys by their order value.</summary>
		private int[] Order(string kind)
		{
			SortedList order = new SortedList();
			// SortedList.Add throws on a repeated ORDER_ID, so two servers with one order value
			// fail the test.
			foreach (Hashtable row in Rows("PP4_" + kind, kind + "_ID", "ORDER_ID"))
				order.Add(Convert.ToInt32(row["ORDER_ID"]), Convert.ToInt32(row[kind + "_ID"]));
			int[] ids = new int[order.Count];
			order.Values.CopyTo(ids, 0);
			return ids;
		}

		[Fact]
		public void ANewSurblServerIsSavedWithItsReturnValuesAndPutInOrder()
		{
			int phishing = Category("Phishing");
			ucBaseTasklist tasklist = Tasklist("SURBL");
			int first = NewServer(tasklist, "SURBL", "Multi", "multi.example.org", 0, "127.0.0.8", phishing);
			int second = NewServer(tasklist, "SURBL", "Black", "black.example.org", 0, "*", phishing);

			Assert.Equal("multi.example.org", Row("PP4_SURBL", "SURBL_ID", first, "HOST")["HOST"]);
			Assert.Equal(phishing, Returns("SURBL", first)["127.0.0.8"]);
			Assert.Equal(phishing, Returns("SURBL", second)["*"]);

			Modals.On<AS.frmSURBLOrder>(f =>
			{
				Select(f, "Black");
				// Up moves Black above Multi.
				Invoke(f, "btnUp_Click");
				Invoke(f, "btnOK_Click");
			});
			Click(tasklist, "btnOrdering_Click", null);
			Assert.Equal(new[] { second, first }, Order("SURBL"));
			// the DNSBL order is another table
			Assert.Empty(Rows("PP4_DNSBL", "DNSBL_ID"));
		}

		[Fact]
		public void TheServerWizardNeedsAHostAReturnValueAndAFreeName()
		{
			int bulk = Category("Bulk");
			ucBaseTasklist tasklist = Tasklist("DNSBL");
			NewServer(tasklist, "DNSBL", "Spamhaus", "zen.example.org", 0, "*", bulk);

			AS.ucStep1_DNSBL step1 = new AS.ucStep1_DNSBL();
			step1.Folder = Folder("DNSBL");
			step1.ItemDataList = new PP_ItemDataList();
			((Xceed.Editors.WinComboBox)Private(step1, "comboScope")).SelectedIndex = 0;
			Assert.False(step1.ValidateData(false));
			((Control)Private(step1, "txtHost")).Text = "zen.example.org";
			// no return value yet
			Assert.False(step1.ValidateData(false));

			AS.ucStep2_DNSBL step2 = new AS.ucStep2_DNSBL();
			step2.Folder = Folder("DNSBL");
			step2.ItemDataList = new PP_ItemDataList();
			((Control)Private(step2, "txtDNSBLName")).Text = "SPAMHAUS";
			// the name is refused as taken even though it differs only in case.
			Assert.False(step2.ValidateData(false));
			((Control)Private(step2, "txtDNSBLName")).Text = "Spamhaus 2";
			Assert.True(step2.ValidateData(false));
		}

		[Fact]
		public void AReturnValueNeedsACategoryAndAnAddressUnlessConfirmed()
		{
			int bulk = Category("Bulk");
			AS.frmDNSBLReturnValue dialog = new AS.frmDNSBLReturnValue(Folder("DNSBL"), false);
			dialog.ReturnValue = "127.0.0.2";
			// OK to the message about the missing category.
			Modals.Answer(DialogResult.OK);
			Invoke(dialog, "btnOK_Click");
			Modals.Check();
			Assert.NotEqual(DialogResult.OK, dialog.DialogResult);

			dialog.CategoryID = bulk;
			Assert.Equal("Bulk", dialog.CategoryName);
			// this is not an address, so the dialog asks before taking it: No refuses it, and Yes
			// keeps the text as typed.
			dialog.ReturnValue = "127.0.0.x";
			Modals.Answer(DialogResult.No);
			Invoke(dialog, "btnOK_Click");
			Modals.Check();
			Assert.NotEqual(DialogResult.OK, dialog.DialogResult);

			Modals.Answer(DialogResult.Yes);
			Invoke(dialog, "btnOK_Click");
			Modals.Check();
			Assert.Equal(DialogResult.OK, dialog.DialogResult);
			Assert.Equal("127.0.0.x", dialog.ReturnValue);
			// the dialog is made here rather than by a tasklist, so the test disposes it.
			dialog.Dispose();
		}

		[Fact]
		public void AWelcomeStepTickedToBeSkippedIsSkippedForItsWizardOnly()
		{
			Category("Bulk");
			ucBaseTasklist tasklist = Tasklist("DNSBL");
			Modals.On<frmWizard>(w =>
			{
				AS.ucStep0_DNSBL welcome = (AS.ucStep0_DNSBL)w.GetCurrentStep();
				((CheckBox)Private(welcome, "chkSkip")).Checked = true;
				Next(w);
				Assert.IsType<AS.ucStep1_DNSBL>(w.GetCurrentStep());
			});
			Click(tasklist, "btnNew_Click", null);
			// the skip is stored per wizard, under a value name ending in DNSBL, so the SURBL
			// wizard below still starts at its welcome.
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\QuariTo\Policy Patrol\5\Wizards"))
				Assert.Equal("1", key.GetValue("skipwelcome_PPE_ANTISPAM.DLL_DNSBL"));

			// only the first step is checked here.
			Modals.On<frmWizard>(w => Assert.IsType<AS.ucStep1_DNSBL>(w.GetCurrentStep()));
			Click(tasklist, "btnNew_Click", null);
			Modals.On<frmWizard>(w => Assert.IsType<AS.ucStep0_SURBL>(w.GetCurrentStep()));
			Click(Tasklist("SURBL"), "btnNew_Click", null);
		}
	}
}
