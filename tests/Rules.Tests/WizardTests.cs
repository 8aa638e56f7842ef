// The new rule wizard of the message rules (039), opened from the rules tasklist: the rule it
// saves, and the checks of its steps.
extern alias rules;
using System;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.UI;
using Shared.Tests;
using Xunit;

namespace Rules.Tests
{
	/// <summary>
	/// Shares the "Rules" collection with the tasklist tests, so the two classes never run in
	/// parallel.
	/// </summary>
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

			// All nine steps are shown once, in order.
			Assert.Equal(new ArrayList { "ucStep0", "ucStep1", "ucStep2", "ucStep3", "ucStep4", "ucStep5", "ucStep6", "ucStep7", "ucStep8" }, shown);
			Assert.Equal(new ArrayList { "Large external mail" }, GridNames(tasklist));

			Hashtable rule = Rule("Large external mail");
			Assert.Equal("1", rule["TYPE"]);
			Assert.Equal("1", rule["ENABLE"]);
			Assert.Equal("1", rule["GLOBAL"]);
			// The rule covers external sent and received mail only.
			Assert.Equal(new[] { "0", "0", "1", "1" }, new[] { rule["INT_SENT"], rule["INT_REC"], rule["EXT_SENT"], rule["EXT_REC"] });
			// The rule is saved in the folder the tasklist shows.
			Assert.Equal(RulesFolder.FolderID.ToString(), rule["FOLDER_ID"]);
			Assert.Equal("1", rule["PRI_ACT"]);
			// The description carries the size given to the condition.
			Assert.Contains("100", (string)rule["RULE_DESC"]);

			ArrayList conditions = Rows("PP4_RULE_CONDITIONS", "RULE_ID", "IS_EXCEPT", "COND", "COND_DATA");
			Assert.Equal(2, conditions.Count);
			// The row with data ">KB100" is a plain condition, and the 119 row is stored as the
			// exception.
			Assert.Contains(conditions.ToArray(), r => ((Hashtable)r)["COND"].Equals("15") && ((Hashtable)r)["IS_EXCEPT"].Equals("0") && ((Hashtable)r)["COND_DATA"].Equals(">KB100"));
			Assert.Contains(conditions.ToArray(), r => ((Hashtable)r)["COND"].Equals("119") && ((Hashtable)r)["IS_EXCEPT"].Equals("1"));
			ArrayList actions = Rows("PP4_RULE_ACTIONS", "RULE_ID", "ACT");
			Assert.Single(actions);
			Assert.Equal("17", ((Hashtable)actions[0])["ACT"]);
		}

		[Fact]
		public void StepsHoldBackIncompleteInput()
		{
			ucBaseTasklist tasklist = OpenTasklist();
			CreateRule(tasklist, "Large external mail");

			// A step that refuses its input is met again, so the next input goes to the same step:
			// 16 inputs for nine steps and seven refusals.
			ArrayList shown = NewRule(tasklist,
				new WizardInput("ucStep0", null),
				new WizardInput("ucStep1", null),
				new WizardInput("ucStep2", delegate(BaseUCWizard s) { ((RadioButton)Field(s, "radioSelUsers")).Checked = true; }),
				new WizardInput("ucStep2", delegate(BaseUCWizard s) { ((RadioButton)Field(s, "radioAllUsers")).Checked = true; }),
				new WizardInput("ucStep3", delegate(BaseUCWizard s) { foreach (string c in new[] { "chkIntSent", "chkIntRec", "chkExtSent", "chkExtRec" }) ((CheckBox)Field(s, c)).Checked = false; }),
				new WizardInput("ucStep3", delegate(BaseUCWizard s) { ((CheckBox)Field(s, "chkIntSent")).Checked = true; }),
				new WizardInput("ucStep4", delegate(BaseUCWizard s) { Check(s, "lstConditions", "COND_MSGSIZE"); }),
				new WizardInput("ucStep5", null),
				new WizardInput("ucStep6", delegate(BaseUCWizard s) { ((ComboBox)Field(s, "cmbPrimary")).SelectedIndex = -1; }),
				new WizardInput("ucStep6", delegate(BaseUCWizard s) { ((ComboBox)Field(s, "cmbPrimary")).SelectedItem = Action("PRI_ACCEPT"); }),
				new WizardInput("ucStep7", delegate(BaseUCWizard s) { ((RadioButton)Field(s, "radioSchedule")).Checked = true; }),
				new WizardInput("ucStep7", delegate(BaseUCWizard s) { ((RadioButton)Field(s, "radioAlways")).Checked = true; }),
				new WizardInput("ucStep8", null),
				new WizardInput("ucStep8", delegate(BaseUCWizard s) { ((Control)Field(s, "txtRuleName")).Text = "Large external mail"; }),
				// the size condition has no settings: refused while the rule is enabled
				new WizardInput("ucStep8", delegate(BaseUCWizard s) { ((Control)Field(s, "txtRuleName")).Text = "Internal mail"; }),
				// a disabled rule is saved once the missing settings are confirmed
				new WizardInput("ucStep8", delegate(BaseUCWizard s) { ((CheckBox)Field(s, "chkEnable")).Checked = false; Modals.Answer(DialogResult.Yes); }));

			Assert.Equal(16, shown.Count);
			// the two wizards and one message for each refusal, none of them an error
			Assert.Equal(10, Modals.Shown.Count);
			// Only the two wizards are not message boxes; the other eight are the seven refusals
			// and the confirmation of the missing settings.
			Assert.Equal(2, Modals.Shown.ToArray().Length - Array.FindAll(Modals.Shown.ToArray(), m => ((string)m).StartsWith("MessageBoxForm")).Length);
			Assert.Equal(new ArrayList { "Large external mail", "Internal mail" }, GridNames(tasklist));
			Hashtable rule = Rule("Internal mail");
			Assert.Equal("0", rule["ENABLE"]);
			// This rule gets TYPE 0, where the fully set rule in the test above gets 1.
			Assert.Equal("0", rule["TYPE"]);
			// Only internal sent is on, as step 3 was left after all four boxes were cleared.
			Assert.Equal(new[] { "1", "0", "0", "0" }, new[] { rule["INT_SENT"], rule["INT_REC"], rule["EXT_SENT"], rule["EXT_REC"] });
		}

		[Fact]
		public void DescriptionLinksOpenTheirStepAndSettings()
		{
			ucBaseTasklist tasklist = OpenTasklist();
			string data = null;
			// The last input is for ucStep2, the step that the users link leads back to.
			NewRule(tasklist,
				new WizardInput("ucStep0", null),
				new WizardInput("ucStep1", null),
				new WizardInput("ucStep2", null),
				new WizardInput("ucStep3", null),
				new WizardInput("ucStep4", delegate(BaseUCWizard s)
				{
					Check(s, "lstConditions", "COND_MSGSIZE");
					// the condition's link opens its settings; they are taken with OK
					Modals.Answer(delegate(Form f) { ((Button)Field(f, "btnOK")).PerformClick(); });
					rules::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(s, new RangeClickEventArgs(0, "COND_MSGSIZE"));
					// This is read after OK closed the settings dialog, so it holds what that
					// dialog stored.
					data = Condition("COND_MSGSIZE").ConditionData;
					// the users link goes back to the users step
					rules::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(s, new RangeClickEventArgs(0, "USERS"));
				}),
				new WizardInput("ucStep2", null));

			// Size data starts with ">", as ">KB100" does in the saved rule.
			Assert.StartsWith(">", data);
			Assert.True(Condition("COND_MSGSIZE").CondHasData);
		}
	}
}
