// The rules root (038): rule order from its taskpad, and rules exported by the message rules
// (039) to a password file and imported back by the root; the licence rules of both descriptors.
extern alias ruleparent;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.Grid;
using Xunit;

namespace Rules.Tests
{
	/// <summary>
	/// Tests in this collection never run in parallel with each other, so they do not share rule
	/// tables mid-test.
	/// </summary>
	[Collection("Rules")]
	public class ParentTests : RulesTest
	{
		private readonly ucBaseTasklist g_tasklist;

		/// <summary>
		/// Every test starts with the one rule "Large external mail" in the message rules folder.
		/// </summary>
		public ParentTests(RegistryFixture fixture) : base(fixture)
		{
			g_tasklist = OpenTasklist();
			CreateRule(g_tasklist, "Large external mail");
		}

		[Fact]
		public void RuleOrderMovesARuleUp()
		{
			CreateRule(g_tasklist, "Second rule");
			// A new rule takes an ORDER_ID above the existing one.
			Assert.True(Convert.ToInt32(Rule("Second rule")["ORDER_ID"]) > Convert.ToInt32(Rule("Large external mail")["ORDER_ID"]));

			ucBaseTaskpad taskpad = new ruleparent::QuariTo.PolicyPatrol.Email.Administration.Components.ucDefTaskpad(null);
			// The taskpad sits in a shown form so its controls have window handles when the order
			// button runs.
			Form host = new Form();
			host.Controls.Add(taskpad);
			host.Show();
			taskpad.Folder = RuleParent.ParentFolder;
			taskpad.UpdateSecurity();
			Modals.Answer(delegate(Form form)
			{
				GridControl grid = (GridControl)Field(form, "gridItems");
				foreach (DataRow row in grid.DataRows)
					if (row.Cells["NAME"].Value.ToString() == "Second rule")
					{
						// Clearing the selection first means only "Second rule" moves up.
						grid.SelectedRows.Clear();
						grid.SelectedRows.Add(row);
					}
				Call(form, "btnUp_Click", form, EventArgs.Empty);
				((Button)Field(form, "btnOK")).PerformClick();
			});
			Call(taskpad, "btnOrder_Click", taskpad, EventArgs.Empty);
			host.Dispose();

			Assert.True(Convert.ToInt32(Rule("Second rule")["ORDER_ID"]) < Convert.ToInt32(Rule("Large external mail")["ORDER_ID"]));
		}

		[Fact]
		public void ExportedRulesImportBackWithTheirPassword()
		{
			string file = Path.Combine(Root, "rules.ppe");
			int ruleID = Convert.ToInt32(Rule("Large external mail")["RULE_ID"]);
			Assert.True(Rules.ComponentDescriptor.ExportItem(RulesFolder, new int[] { ruleID }, file, "s3cret"));
			Assert.True(File.Exists(file));

			// the import asks the filters and templates components first
			Computer.Components.Add(new PP_Component(Computer, GetType().Assembly, new ItemsDescriptor("PPE_FILTERS.DLL")));
			Computer.Components.Add(new PP_Component(Computer, GetType().Assembly, new ItemsDescriptor("PPE_TEMPLATES.DLL")));

			bool invalidPassword;
			// A wrong password fails the import and sets invalidPassword; the count of 2 below
			// shows it added no rule.
			Assert.False(RuleParent.ComponentDescriptor.ImportItem(RuleParent.ParentFolder, file, "guess", out invalidPassword));
			Assert.True(invalidPassword);

			Assert.True(RuleParent.ComponentDescriptor.ImportItem(RuleParent.ParentFolder, file, "s3cret", out invalidPassword));
			Assert.False(invalidPassword);
			ArrayList rules = Rows("PP4_RULES", "RULE_ID", "NAME", "ENABLE", "TYPE", "FOLDER_ID", "EXT_REC", "INT_SENT");
			Assert.Equal(2, rules.Count);
			// The imported rule is taken as the second row, after the one made in the constructor.
			Hashtable imported = (Hashtable)rules[1];
			Assert.Equal("Large external mail", imported["NAME"]);
			// The imported rule arrives disabled, goes into the root's folder and gets a new
			// RULE_ID.
			Assert.Equal("0", imported["ENABLE"]);
			Assert.Equal("1", imported["TYPE"]);
			Assert.Equal(new[] { "1", "0" }, new[] { imported["EXT_REC"], imported["INT_SENT"] });
			Assert.NotEqual(RulesFolder.FolderID.ToString(), imported["FOLDER_ID"]);
			Assert.NotEqual(ruleID.ToString(), imported["RULE_ID"]);
			int conditions = 0;
			foreach (Hashtable row in Rows("PP4_RULE_CONDITIONS", "RULE_ID", "COND_DATA"))
				if (row["RULE_ID"].Equals(imported["RULE_ID"]))
					conditions++;
			// Two conditions and one action come across with the rule.
			Assert.Equal(2, conditions);
			Assert.Single(Rows("PP4_RULE_ACTIONS", "RULE_ID").ToArray(), r => ((Hashtable)r)["RULE_ID"].Equals(imported["RULE_ID"]));

			// imported again into the same folder, the rule takes the next free name once confirmed
			Modals.Answer(DialogResult.OK);
			Assert.True(RuleParent.ComponentDescriptor.ImportItem(RuleParent.ParentFolder, file, "s3cret", out invalidPassword));
			Assert.NotNull(Rule("Large external mail(1)"));
		}

		[Fact]
		public void ImportRefusesContentRulesWithoutTheEnterpriseLicence()
		{
			string file = Path.Combine(Root, "rules.ppe");
			Assert.True(Rules.ComponentDescriptor.ExportItem(RulesFolder, new int[] { Convert.ToInt32(Rule("Large external mail")["RULE_ID"]) }, file, "s3cret"));
			Computer.Components.Add(new PP_Component(Computer, GetType().Assembly, new ItemsDescriptor("PPE_FILTERS.DLL")));
			Computer.Components.Add(new PP_Component(Computer, GetType().Assembly, new ItemsDescriptor("PPE_TEMPLATES.DLL")));

			// Under the Disclaimers licence the import adds nothing, keeps only the constructor's
			// rule and names the refused rule in a message.
			Computer.LicenseType = PP_LicenseTypeEnum.Disclaimers;
			bool invalidPassword;
			RuleParent.ComponentDescriptor.ImportItem(RuleParent.ParentFolder, file, "s3cret", out invalidPassword);
			Assert.Single(Rows("PP4_RULES", "RULE_ID").ToArray());
			Assert.Contains(Modals.Shown.ToArray(), s => ((string)s).Contains("Large external mail"));
		}

		[Fact]
		public void DescriptorsFollowTheComputersLicence()
		{
			// connected without a licence check: no valid licence, so LoadComponents keeps neither
			Assert.False(Computer.HasValidLicense);
			Assert.False(RuleParent.ComponentDescriptor.LicenseIsValid);
			Assert.False(Rules.ComponentDescriptor.LicenseIsValid);

			// the rules root shows for the editions with rules, message rules for enterprise only
			Assert.True(RuleParent.ComponentDescriptor.ShowComponentIcon());
			Assert.True(Rules.ComponentDescriptor.ShowComponentIcon());
			// Disclaimers keeps the rules root but hides message rules, while AntiSpam hides the
			// root too.
			Computer.LicenseType = PP_LicenseTypeEnum.Disclaimers;
			Assert.True(RuleParent.ComponentDescriptor.ShowComponentIcon());
			Assert.False(Rules.ComponentDescriptor.ShowComponentIcon());
			Computer.LicenseType = PP_LicenseTypeEnum.AntiSpam;
			Assert.False(RuleParent.ComponentDescriptor.ShowComponentIcon());
		}

		/// <summary>A component with items of its own that a rule file may carry, here none.</summary>
		private class ItemsDescriptor : BaseComponentDescriptor
		{
			private readonly string g_filename;

			public ItemsDescriptor(string filename)
			{
				g_filename = filename;
			}

			public override string Filename { get { return g_filename; } }
			public override Image ComponentIcon { get { return new Bitmap(16, 16); } }
		}
	}
}
