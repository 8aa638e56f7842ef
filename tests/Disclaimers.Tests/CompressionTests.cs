// Compression rules (019): made with the compression rule wizard from the rules tasklist of the
// component's rules folder, edited in their properties and deleted.
extern alias compression;
using System;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.UI;
using Shared.Tests;
using Xunit;
using CompressionUtils = compression::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentRuleDescriptionUtils;

namespace Disclaimers.Tests
{
	[Collection("Disclaimers")]
	public class CompressionTests : RuleTest
	{
		private readonly PP_Folder g_folder;
		private readonly ucBaseTasklist g_tasklist;

		public CompressionTests(RegistryFixture fixture) : base(fixture)
		{
			// the rules folder the component starts with
			g_folder = (PP_Folder)Compression.ParentFolder.FolderNode.Items[0].Tag;
			g_tasklist = Show(Compression.ComponentDescriptor.GetDefaultTasklist(null, g_folder), g_folder);
		}

		/// <summary>Ticks the item of this constant in a step's list and opens its settings from its link.</summary>
		private void TickAndSet(BaseUCWizard step, string list, string constant, ModalAnswer fill)
		{
			CheckedListBox box = (CheckedListBox)Field(step, list);
			for (int i = 0; i < box.Items.Count; i++)
			{
				object item = box.Items[i];
				// The list may hold conditions or actions; both are matched by their constant.
				if ((item is BaseCondition && ((BaseCondition)item).CondConstant == constant) || (item is BaseAction && ((BaseAction)item).Constant == constant))
				{
					box.SetItemChecked(i, true);
					// The answer is queued first, because the link opens a modal dialog that
					// blocks.
					Settings(fill);
					// This imitates a click on the constant's link in the rule description.
					CompressionUtils.ShowRuleDescriptionDialog(step, new RangeClickEventArgs(0, constant));
					return;
				}
			}
			Assert.Fail(constant + " is not offered");
		}

		/// <summary>
		/// Attachments of mail to external users zipped into one password protected archive with
		/// maximum compression, when they are larger than 2 MB together and more than 3 files.
		/// </summary>
		private ArrayList CreateCompression(string name)
		{
			return NewRule(g_tasklist,
				new WizardInput("ucStep0", null),
				new WizardInput("ucStep1", null),
				new WizardInput("ucStep2", null),
				new WizardInput("ucStep3", delegate(BaseUCWizard s) { ((CheckBox)Field(s, "chkIntSent")).Checked = false; ((CheckBox)Field(s, "chkIntRec")).Checked = false; ((CheckBox)Field(s, "chkExtRec")).Checked = false; }),
				new WizardInput("ucStep4", delegate(BaseUCWizard s)
				{
					TickAndSet(s, "lstConditions", "COND_FILESIZE", delegate(Form dialog)
					{
						Control pad = Computer.FindCondition("COND_FILESIZE").RuleDialog;
						((Xceed.Editors.WinComboBox)Field(pad, "comboOperator")).SelectedIndex = 0;
						((Xceed.Editors.WinNumericTextBox)Field(pad, "txtValue1")).Value = 2;
						((Xceed.Editors.WinComboBox)Field(pad, "comboUnit1")).SelectedIndex = 1;
						((CheckBox)Field(pad, "chkSum")).Checked = true;
					});
					TickAndSet(s, "lstConditions", "COND_FILECNT", delegate(Form dialog)
					{
						Control pad = Computer.FindCondition("COND_FILECNT").RuleDialog;
						((Xceed.Editors.WinComboBox)Field(pad, "comboOperator")).SelectedIndex = 1;
						((Xceed.Editors.WinNumericTextBox)Field(pad, "txtValue1")).Value = 3;
					});
				}),
				new WizardInput("ucStep5", null),
				new WizardInput("ucStep6", delegate(BaseUCWizard s)
				{
					TickAndSet(s, "lstActions", "ACT_ZIP", delegate(Form dialog)
					{
						Control pad = Computer.FindAction("ACT_ZIP").RuleDialog;
						((RadioButton)Field(pad, "radioOne")).Checked = true;
						((Control)Field(pad, "txtArchive")).Text = "attachments.zip";
						((RadioButton)Field(pad, "radioMax")).Checked = true;
						((CheckBox)Field(pad, "chkPassword")).Checked = true;
						((Control)Field(pad, "txtPassword")).Text = "s3cret";
						((Control)Field(pad, "txtPassword2")).Text = "s3cret";
					});
				}),
				new WizardInput("ucStep7", null),
				new WizardInput("ucStep8", delegate(BaseUCWizard s) { ((Control)Field(s, "txtRuleName")).Text = name; }));
		}

		[Fact]
		public void WizardSavesACompressionRule()
		{
			ArrayList shown = CreateCompression("Zip large attachments");

			Assert.Equal(new ArrayList { "ucStep0", "ucStep1", "ucStep2", "ucStep3", "ucStep4", "ucStep5", "ucStep6", "ucStep7", "ucStep8" }, shown);
			Assert.Equal(new ArrayList { "Zip large attachments" }, GridNames(g_tasklist));
			Hashtable rule = Rule("Zip large attachments");
			// TYPE "4" marks a compression rule.
			Assert.Equal("4", rule["TYPE"]);
			Assert.Equal(g_folder.FolderID.ToString(), rule["FOLDER_ID"]);
			Assert.Equal(new[] { "0", "0", "1", "0" }, new[] { rule["INT_SENT"], rule["INT_REC"], rule["EXT_SENT"], rule["EXT_REC"] });
			Assert.Equal("1", rule["PRI_ACT"]);
			Assert.Equal(new ArrayList { "50=>MB2|INL|NON|SUM", "55=>3" }, Parts("PP4_RULE_CONDITIONS", rule));
			Assert.Equal(new ArrayList { "19=Oattachments.zip|M|Ps3cret" }, Parts("PP4_RULE_ACTIONS", rule));
		}

		[Fact]
		public void PropertiesEditTheRuleAsACompressionRule()
		{
			CreateCompression("Zip large attachments");
			SelectRow(g_tasklist, "Zip large attachments");
			ArrayList offered = new ArrayList();
			Modals.Answer(delegate(Form form)
			{
				foreach (Control page in ((Control)Field(form, "panelData")).Controls)
				{
					// the conditions page lists the compression rule's conditions, ticked as saved
					if (page.Name == "ucStep4")
					{
						CheckedListBox box = (CheckedListBox)Field(page, "lstConditions");
						foreach (object item in box.CheckedItems)
							offered.Add(((BaseCondition)item).CondConstant);
					}
					if (page.Name == "ucStep3")
						((CheckBox)Field(page, "chkIntSent")).Checked = true;
				}
				((Button)Field(form, "btnOK")).PerformClick();
			});
			Call(g_tasklist, "btnProperties_Click", g_tasklist, EventArgs.Empty);

			// Sorted, because CheckedItems follows the list's order.
			offered.Sort();
			Assert.Equal(new ArrayList { "COND_FILECNT", "COND_FILESIZE" }, offered);
			Hashtable rule = Rule("Zip large attachments");
			Assert.Equal("4", rule["TYPE"]);
			Assert.Equal(new[] { "1", "1" }, new[] { rule["INT_SENT"], rule["EXT_SENT"] });
			Assert.Equal(new ArrayList { "50=>MB2|INL|NON|SUM", "55=>3" }, Parts("PP4_RULE_CONDITIONS", rule));
			Assert.Equal(new ArrayList { "19=Oattachments.zip|M|Ps3cret" }, Parts("PP4_RULE_ACTIONS", rule));
		}

		[Fact]
		public void DeleteRemovesTheRuleAndItsParts()
		{
			CreateCompression("Zip large attachments");
			SelectRow(g_tasklist, "Zip large attachments");
			// The delete confirmation is answered Yes.
			Modals.Answer(DialogResult.Yes);
			Call(g_tasklist, "btnDel_Click", g_tasklist, EventArgs.Empty);

			Assert.Empty(GridNames(g_tasklist));
			Assert.Null(Rule("Zip large attachments"));
			// No condition or action rows remain: the rule's parts are deleted with it.
			Assert.Empty(Rows("PP4_RULE_CONDITIONS", "RULE_ID"));
			Assert.Empty(Rows("PP4_RULE_ACTIONS", "RULE_ID"));
		}
	}
}
