// The new rule wizard of the message rules (039), opened from the rules tasklist: the rule it
// saves, and the checks of its steps.
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using Xunit;

namespace Rules.Tests
{
	[Collection("Rules")]
	public class WizardTests : RulesTest
	{
		public WizardTests(RegistryFixture fixture) : base(fixture)
		{
		}

		[Fact]
		public void NewRuleIsSavedWithItsStepsAndListed()
		{
			ucBaseTasklist tasklist = OpenTasklist();
			ArrayList shown = CreateRule(tasklist, "Large external mail");

			Assert.Equal(new ArrayList { "ucStep0", "ucStep1", "ucStep2", "ucStep3", "ucStep4", "ucStep5", "ucStep6", "ucStep7", "ucStep8" }, shown);
			Assert.Equal(new ArrayList { "Large external mail" }, GridNames(tasklist));

			Hashtable rule = Rule("Large external mail");
			Assert.Equal("1", rule["TYPE"]);
			Assert.Equal("1", rule["ENABLE"]);
			Assert.Equal("1", rule["GLOBAL"]);
			Assert.Equal(new[] { "0", "0", "1", "1" }, new[] { rule["INT_SENT"], rule["INT_REC"], rule["EXT_SENT"], rule["EXT_REC"] });
			Assert.Equal(RulesFolder.FolderID.ToString(), rule["FOLDER_ID"]);
			Assert.Equal("1", rule["PRI_ACT"]);
			Assert.Contains("100", (string)rule["RULE_DESC"]);

			ArrayList conditions = Rows("PP4_RULE_CONDITIONS", "RULE_ID", "IS_EXCEPT", "COND", "COND_DATA");
			Assert.Equal(2, conditions.Count);
			Assert.Contains(conditions.ToArray(), r => ((Hashtable)r)["COND"].Equals("15") && ((Hashtable)r)["IS_EXCEPT"].Equals("0") && ((Hashtable)r)["COND_DATA"].Equals(">KB100"));
			Assert.Contains(conditions.ToArray(), r => ((Hashtable)r)["COND"].Equals("119") && ((Hashtable)r)["IS_EXCEPT"].Equals("1"));
			ArrayList actions = Rows("PP4_RULE_ACTIONS", "RULE_ID", "ACT");
			Assert.Single(actions);
			Assert.Equal("17", ((Hashtable)actions[0])["ACT"]);
		}
	}
}
