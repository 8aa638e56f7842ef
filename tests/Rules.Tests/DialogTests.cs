// The settings dialogs of the conditions and actions of 038 and 039: the data a rule stores is
// set into the dialog and read back from it, as a rule's properties load it.
using System.Collections.Generic;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using Shared.Tests;
using Xunit;

namespace Rules.Tests
{
	/// <summary>
	/// Tests in the Rules collection share one RegistryFixture, and xUnit runs them one at a time,
	/// since each rewrites the same registry key.
	/// </summary>
	[Collection("Rules")]
	public class DialogTests : RulesTest
	{
		public DialogTests(RegistryFixture fixture) : base(fixture)
		{
		}

		/// <summary>
		/// Each row is fed to the theory below; the third value need only appear within the shown
		/// description, and an empty one, as for COND_FILEEXIST, matches any description, so those
		/// rows check just the stored data and flags.
		/// </summary>
		public static IEnumerable<object[]> Settings()
		{
			// condition or action, the data a rule stores for it, the description shown for it
			yield return new object[] { "COND_MSGSIZE", "&KB10|MB2", "10 KB" };
			yield return new object[] { "COND_MSGFRMT", "PH", "plain" };
			yield return new object[] { "COND_MSGSCL", "!3|7", "3" };
			yield return new object[] { "COND_RCPTCNT", ">5", "5" };
			yield return new object[] { "COND_FILEEXIST", "N", "" };
			yield return new object[] { "COND_DBTRIG", "SDBSERVER|Cprovider=SQLOLEDB;server=DBSERVER;database=crm;uid=sa;pwd=pw;connect timeout=30|Qselect count(*) from blocked where address='%SENDER%'", "" };
			yield return new object[] { "ACT_PRIO", "L", "" };
			yield return new object[] { "ACT_CHGFROM", "Enoreply@example.com", "noreply@example.com" };
			yield return new object[] { "ACT_SCL", "5", "" };
		}

		[Theory]
		[MemberData(nameof(Settings))]
		public void DialogReadsBackTheDataItIsGiven(string constant, string data, string description)
		{
			// A constant that FindCondition does not know is taken for an action, so rows of both
			// kinds go through one theory.
			BaseCondition condition = Condition(constant);
			if (condition != null)
			{
				Assert.True(condition.UpdateConditionData(RulesFolder, false, data));
				Assert.True(condition.CondSelected);
				Assert.True(condition.CondHasData);
				Assert.Equal(data, condition.ConditionData);
				Assert.Contains(description, condition.ConditionDataDesc);
			}
			else
			{
				BaseAction action = Action(constant);
				Assert.True(action.UpdateActionData(RulesFolder, data));
				Assert.True(action.HasData);
				Assert.Equal(data, action.ActionData);
				Assert.Contains(description, action.ActionDataDesc);
			}
			// Neither path may leave a message box behind in the modal queue.
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void DataThatNamesNoComponentsIsKeptWhenTranslated()
		{
			string data;
			// An empty lookup table gives no component to rename, so the data must come back
			// unchanged.
			Assert.True(Condition("COND_MSGSIZE").RuleDialog.TranslateData(RulesFolder, new System.Collections.Hashtable(), "&KB10|MB2", out data));
			Assert.Equal("&KB10|MB2", data);
		}

		[Fact]
		public void TheNewDomainOfTheRecipientsCanBeTyped()
		{
			// Checked straight from the dialog, with no data loaded into it first.
			Assert.True(((System.Windows.Forms.Control)Field(Action("ACT_CHGRCPDOM").RuleDialog, "txtDomain")).Enabled);
		}
	}
}
