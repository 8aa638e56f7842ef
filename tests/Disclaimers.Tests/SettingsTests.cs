// The settings of the conditions and actions of 020 and 019: the data a rule stores is set into
// their dialogs and read back, as a rule's properties load it; settings the dialogs refuse.
using System.Collections.Generic;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using Shared.Tests;
using Xunit;

namespace Disclaimers.Tests
{
	/// <summary>
	/// Shares the RegistryFixture and the collection with DisclaimerTests, so these tests never run
	/// in parallel with them.
	/// </summary>
	[Collection("Disclaimers")]
	public class SettingsTests : RuleTest
	{
		public SettingsTests(RegistryFixture fixture) : base(fixture)
		{
		}

		/// <summary>
		/// Each row is condition or action data that must be taken as given and read back
		/// unchanged. ACT_ZIP has three rows, one with a password containing a pipe.
		/// </summary>
		public static IEnumerable<object[]> Settings()
		{
			// condition or action, the data a rule stores for it, the description shown for it
			yield return new object[] { "COND_MSGENCRYPT", "", "" };
			yield return new object[] { "COND_MSGSIGN", "", "" };
			yield return new object[] { "COND_MSGPRIO", "HL", "high,low" };
			yield return new object[] { "COND_MSGSENS", "PC", "personal,confidential" };
			yield return new object[] { "ACT_BCC", "T|Ecompliance@example.com", "compliance@example.com" };
			yield return new object[] { "ACT_ZIP", "Oattachments.zip|M|Ps3cret", "" };
			yield return new object[] { "ACT_ZIP", "E|S", "" };
			yield return new object[] { "ACT_ZIP", "E|N|Ps3|cret", "" };
			yield return new object[] { "ACT_UNZIP", "Ps3cret", "" };
			yield return new object[] { "COND_FILECNT", "&2|5", "2" };
			yield return new object[] { "COND_FILESIZE", "!KB500|MB2|NON|SUM", "500 kb and 2 mb" };
		}

		[Theory]
		[MemberData(nameof(Settings))]
		public void DialogReadsBackTheDataItIsGiven(string constant, string data, string description)
		{
			// FindCondition returns null for action constants, which sends them to the action
			// branch.
			BaseCondition condition = Computer.FindCondition(constant);
			if (condition != null)
			{
				// UpdateConditionData must accept the data and mark the item selected; the data
				// must then read back exactly.
				Assert.True(condition.UpdateConditionData(Disclaimers.ParentFolder, false, data));
				Assert.True(condition.CondSelected);
				Assert.Equal(data, condition.ConditionData);
				// Conditions are compared lowercased and actions as given; an empty expected
				// description always passes Contains.
				Assert.Contains(description, condition.ConditionDataDesc.ToLower());
			}
			else
			{
				BaseAction action = Computer.FindAction(constant);
				Assert.True(action.UpdateActionData(Disclaimers.ParentFolder, data));
				Assert.True(action.Selected);
				Assert.Equal(data, action.ActionData);
				Assert.Contains(description, action.ActionDataDesc);
			}
			// Nothing may open a dialog, so an item that refused its data by showing a message
			// fails here.
			Assert.Empty(Modals.Shown);
		}

		/// <summary>
		/// Data each dialog must reject; the COND_FILECNT row is the accepted "&amp;2|5" with its
		/// numbers swapped.
		/// </summary>
		public static IEnumerable<object[]> Refused()
		{
			// settings each dialog refuses: no template, no archive name, no password, reversed ranges
			yield return new object[] { "ACT_DISC", "P1" };
			yield return new object[] { "ACT_ZIP", "O|N" };
			yield return new object[] { "ACT_ZIP", "Oattachments.zip|P" };
			yield return new object[] { "ACT_UNZIP", "P" };
			yield return new object[] { "COND_FILECNT", "&5|2" };
			yield return new object[] { "COND_FILEFLT", "" };
			yield return new object[] { "COND_FILESIZE", "&MB2|KB1500|INL" };
		}

		[Theory]
		[MemberData(nameof(Refused))]
		public void DialogRefusesIncompleteSettings(string constant, string data)
		{
			BaseCondition condition = Computer.FindCondition(constant);
			if (condition != null)
			{
				// The return value is not checked; the test checks that no data was kept:
				// CondHasData false and empty ConditionData.
				condition.UpdateConditionData(Disclaimers.ParentFolder, false, data);
				Assert.False(condition.CondHasData);
				Assert.Equal("", condition.ConditionData);
			}
			else
			{
				BaseAction action = Computer.FindAction(constant);
				action.UpdateActionData(Disclaimers.ParentFolder, data);
				Assert.False(action.HasData);
				Assert.Equal("", action.ActionData);
			}
			// Refusals in this path must be silent: no modal may be shown.
			Assert.Empty(Modals.Shown);
		}
	}
}
