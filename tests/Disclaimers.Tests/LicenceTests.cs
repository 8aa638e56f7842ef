// The licence rules of the disclaimer (020) and compression (019) descriptors, and the conditions
// and actions their wizards offer by licence and rule type.
extern alias disclaimers;
extern alias compression;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;

namespace Disclaimers.Tests
{
	[Collection("Disclaimers")]
	public class LicenceTests : RuleTest
	{
		public LicenceTests(RegistryFixture fixture) : base(fixture)
		{
		}

		[Fact]
		public void DescriptorsFollowTheComputersLicence()
		{
			// connected without a licence check: the disclaimers keep their licence flag, compression
			// follows the computer's
			Assert.False(Computer.HasValidLicense);
			Assert.True(Disclaimers.ComponentDescriptor.LicenseIsValid);
			Assert.False(Compression.ComponentDescriptor.LicenseIsValid);

			// The icon follows the licence type. DisclaimersAndAntiSpam shows the disclaimers
			// only, and Zip shows compression only.
			Computer.LicenseType = PP_LicenseTypeEnum.DisclaimersAndAntiSpam;
			Assert.True(Disclaimers.ComponentDescriptor.ShowComponentIcon());
			Assert.False(Compression.ComponentDescriptor.ShowComponentIcon());
			Computer.LicenseType = PP_LicenseTypeEnum.Zip;
			Assert.False(Disclaimers.ComponentDescriptor.ShowComponentIcon());
			Assert.True(Compression.ComponentDescriptor.ShowComponentIcon());
		}

		/// <summary>Names offered by a disclaimer wizard step's option list.</summary>
		private static List<string> Offered(BaseUCWizard step, string list)
		{
			List<string> names = new List<string>();
			// There are two levels, categories and then their items. Only the item texts are
			// collected, not the category captions.
			foreach (Xceed.SmartUI.SmartItem category in ((Xceed.SmartUI.Controls.OptionList.SmartOptionList)Field(step, list)).Items)
				foreach (Xceed.SmartUI.SmartItem item in category.Items)
					names.Add(item.Text);
			return names;
		}

		[Fact]
		public void WizardsOfferTheItemsOfTheirRuleTypeAndLicence()
		{
			// a disclaimer licence: the disclaimer wizard offers the disclaimer's items, not the
			// compression's; compression rules with the zip licence offer the file conditions, not the disclaimer's
			Computer.LicenseType = PP_LicenseTypeEnum.Disclaimers;
			Computer.FindAction("ACT_DISC").Selected = false;
			PP_Folder disclaimerFolder;
			Disclaimers.ParentFolder.CreateSubFolderEx("Company", "", out disclaimerFolder);
			ucBaseTasklist disclaimerList = Show(Disclaimers.ComponentDescriptor.GetDefaultTasklist(null, disclaimerFolder), disclaimerFolder);
			List<string> conditions = null, actions = null;
			// The wizard is walked only as far as ucStep5, and the lists are read on the way.
			NewRule(disclaimerList,
				new WizardInput("ucStep0", null),
				new WizardInput("ucStep1", null),
				new WizardInput("ucStep2", null),
				new WizardInput("ucStep3", delegate(BaseUCWizard s) { conditions = Offered(s, "optionlistConditions"); }),
				new WizardInput("ucStep4", null),
				new WizardInput("ucStep5", delegate(BaseUCWizard s) { actions = Offered(s, "optionlistActions"); }));
			// Conditions are compared by display name, found through FindCondition.
			Assert.Contains(Computer.FindCondition("COND_MSGSENS").Name, conditions);
			Assert.DoesNotContain(Computer.FindCondition("COND_FILESIZE").Name, conditions);
			Assert.Contains(Computer.FindAction("ACT_DISC").Name, actions);
			Assert.Contains(Computer.FindAction("ACT_BCC").Name, actions);
			Assert.DoesNotContain(Computer.FindAction("ACT_ZIP").Name, actions);

			Computer.LicenseType = PP_LicenseTypeEnum.Zip;
			// The first folder under the compression parent is taken.
			PP_Folder compressionFolder = (PP_Folder)Compression.ParentFolder.FolderNode.Items[0].Tag;
			ucBaseTasklist compressionList = Show(Compression.ComponentDescriptor.GetDefaultTasklist(null, compressionFolder), compressionFolder);
			ArrayList offered = new ArrayList();
			NewRule(compressionList,
				new WizardInput("ucStep0", null),
				new WizardInput("ucStep1", null),
				new WizardInput("ucStep2", null),
				new WizardInput("ucStep3", null),
				new WizardInput("ucStep4", delegate(BaseUCWizard s)
				{
					// The compression step lists BaseCondition objects in a CheckedListBox, so
					// they are compared by CondConstant rather than by name.
					foreach (BaseCondition c in ((CheckedListBox)Field(s, "lstConditions")).Items)
						offered.Add(c.CondConstant);
				}));
			foreach (string c in new[] { "COND_FILECNT", "COND_FILEFLT", "COND_FILESIZE" })
				Assert.Contains(c, offered.ToArray());
			// Conditions the disclaimer wizard offers are absent from the compression wizard under
			// the zip licence.
			Assert.DoesNotContain("COND_MSGENCRYPT", offered.ToArray());
			Assert.DoesNotContain("COND_MSGSENS", offered.ToArray());
		}
	}
}
