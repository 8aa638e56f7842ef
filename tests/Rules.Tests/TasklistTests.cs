// The rules tasklist of a rules folder (020's tasklist, built into 039): a rule's properties,
// enable/disable, rename, delete and duplicate, each through the tasklist's own handlers.
using System;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using Shared.Tests;
using Xceed.Grid;
using Xunit;

namespace Rules.Tests
{
	/// <summary>
	/// Tests in the "Rules" collection run one after another rather than in parallel, so they do
	/// not meet each other's rows in the shared fixture.
	/// </summary>
	[Collection("Rules")]
	public class TasklistTests : RulesTest
	{
		private readonly ucBaseTasklist g_tasklist;

		/// <summary>
		/// Every test starts from a fresh tasklist holding exactly one rule made through the
		/// wizard, and the constructor fails early if the grid shows anything else.
		/// </summary>
		public TasklistTests(RegistryFixture fixture) : base(fixture)
		{
			g_tasklist = OpenTasklist();
			CreateRule(g_tasklist, "Large external mail");
			Assert.Equal(new ArrayList { "Large external mail" }, GridNames(g_tasklist));
		}

		private void Click(string handler)
		{
			// Menu handlers get the tasklist as sender and null arguments, while the button
			// handlers below are given EventArgs.Empty.
			Call(g_tasklist, handler, g_tasklist, null);
		}

		[Fact]
		public void PropertiesShowTheRuleAndSaveItsPages()
		{
			SelectRow(g_tasklist, "Large external mail");
			bool[] loaded = null;
			Modals.Answer(delegate(Form form)
			{
				// the pages of the rule, loaded from it: the directions page, then OK
				foreach (Control page in ((Control)Field(form, "panelData")).Controls)
				{
					if (page.Name == "ucStep3")
					{
						// These are read before the page is changed, so they show what was loaded:
						// internal sent off and external sent on, as the wizard saved the rule.
						loaded = new bool[] { ((CheckBox)Field(page, "chkIntSent")).Checked, ((CheckBox)Field(page, "chkExtSent")).Checked };
						((CheckBox)Field(page, "chkIntSent")).Checked = true;
						((CheckBox)Field(page, "chkExtRec")).Checked = false;
					}
				}
				((Button)Field(form, "btnOK")).PerformClick();
			});
			Call(g_tasklist, "btnProperties_Click", g_tasklist, EventArgs.Empty);

			// This also fails if no ucStep3 page was found, since loaded then stays null.
			Assert.Equal(new bool[] { false, true }, loaded);
			Hashtable rule = Rule("Large external mail");
			// Internal sent is now on, internal received stays off, external sent is kept and
			// external received is switched off.
			Assert.Equal(new[] { "1", "0", "1", "0" }, new[] { rule["INT_SENT"], rule["INT_REC"], rule["EXT_SENT"], rule["EXT_REC"] });
			// conditions, exception and action are written back as they were
			Assert.Equal(2, Rows("PP4_RULE_CONDITIONS", "RULE_ID").Count);
			Assert.Single(Rows("PP4_RULE_ACTIONS", "RULE_ID").ToArray());
			Assert.Equal("1", rule["HAS_COND"]);
			Assert.Equal("1", rule["HAS_EXCEPT"]);
			Assert.Equal("1", rule["HAS_SECACT"]);
		}

		[Fact]
		public void EnableSwitchesTheRuleOffAndOn()
		{
			DataRow row = SelectRow(g_tasklist, "Large external mail");
			Click("contextMenuItemEnable_Click");
			Assert.Equal("0", Rule("Large external mail")["ENABLE"]);
			// The same row object is read again, so the image is updated in place: 2 while the
			// rule is disabled, 0 once it is enabled.
			Assert.Equal(2, Convert.ToInt32(row.Cells["IMAGE"].Value));

			Click("contextMenuItemEnable_Click");
			Assert.Equal("1", Rule("Large external mail")["ENABLE"]);
			Assert.Equal(0, Convert.ToInt32(row.Cells["IMAGE"].Value));
		}

		[Fact]
		public void RenameInTheGridKeepsNamesUnique()
		{
			CreateRule(g_tasklist, "Second rule");
			DataCell cell = (DataCell)SelectRow(g_tasklist, "Second rule").Cells["NAME"];

			// This name differs from the existing rule only in case, and the next one is only a
			// space; both are refused.
			LeavingEditEventArgs taken = new LeavingEditEventArgs("large EXTERNAL mail", true);
			Call(g_tasklist, "DataCellName_LeavingEdit", cell, taken);
			LeavingEditEventArgs empty = new LeavingEditEventArgs(" ", true);
			Call(g_tasklist, "DataCellName_LeavingEdit", cell, empty);
			Assert.True(taken.Cancel);
			Assert.True(empty.Cancel);
			// After both refusals the rule keeps its old name.
			Assert.NotNull(Rule("Second rule"));

			LeavingEditEventArgs renamed = new LeavingEditEventArgs("Attachments", true);
			Call(g_tasklist, "DataCellName_LeavingEdit", cell, renamed);
			Assert.False(renamed.Cancel);
			// An accepted edit renames the stored rule instead of adding a new one.
			Assert.Null(Rule("Second rule"));
			Assert.NotNull(Rule("Attachments"));
		}

		[Fact]
		public void DeleteRemovesTheRuleAndItsPartsOnlyWhenConfirmed()
		{
			SelectRow(g_tasklist, "Large external mail");
			// Answering No leaves the rule in place; only Yes deletes it.
			Modals.Answer(DialogResult.No);
			Call(g_tasklist, "btnDel_Click", g_tasklist, EventArgs.Empty);
			Assert.NotNull(Rule("Large external mail"));

			Modals.Answer(DialogResult.Yes);
			Call(g_tasklist, "btnDel_Click", g_tasklist, EventArgs.Empty);
			Assert.Empty(GridNames(g_tasklist));
			// The rule's conditions and actions go with it, leaving all three tables empty.
			Assert.Empty(Rows("PP4_RULES", "RULE_ID"));
			Assert.Empty(Rows("PP4_RULE_CONDITIONS", "RULE_ID"));
			Assert.Empty(Rows("PP4_RULE_ACTIONS", "RULE_ID"));
		}

		[Fact]
		public void DuplicateCopiesTheRuleDisabledWithItsParts()
		{
			SelectRow(g_tasklist, "Large external mail");
			Click("contextMenuItemDuplicate_Click");

			Assert.Equal(2, GridNames(g_tasklist).Count);
			Hashtable original = Rule("Large external mail");
			Hashtable copy = null;
			// The copy is the one row whose RULE_ID differs from the original's.
			foreach (Hashtable r in Rows("PP4_RULES", "RULE_ID", "NAME", "ENABLE", "ORDER_ID", "TYPE"))
				if (r["RULE_ID"].ToString() != original["RULE_ID"].ToString())
					copy = r;
			Assert.Contains("Large external mail", (string)copy["NAME"]);
			Assert.Equal("0", copy["ENABLE"]);
			Assert.Equal("1", copy["TYPE"]);
			// The copy starts disabled and is ordered after the original.
			Assert.True(Convert.ToInt32(copy["ORDER_ID"]) > Convert.ToInt32(original["ORDER_ID"]));
			// There are four condition rows: the original's two, plus two under the copy's
			// RULE_ID.
			Assert.Equal(4, Rows("PP4_RULE_CONDITIONS", "RULE_ID").Count);
			int copied = 0;
			foreach (Hashtable r in Rows("PP4_RULE_CONDITIONS", "RULE_ID"))
				if (r["RULE_ID"].ToString() == copy["RULE_ID"].ToString())
					copied++;
			Assert.Equal(2, copied);
		}
	}
}
