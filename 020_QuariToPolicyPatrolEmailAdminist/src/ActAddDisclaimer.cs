/*
 * Describes the add-disclaimer rule action: the constructor sets its flags, rule type, licences,
 * message-split advice, constant identifiers and localized texts, and the rule dialog is built
 * lazily on first read and then reused.
 */
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActAddDisclaimer : BaseAction
	{
		public ActAddDisclaimer(PP_Computer Computer)
			: base()
		{
			this.Primary = false;
			this.Default = false;

			this.RuleType = PP_RuleTypeExEnum.DisclaimerRule;

			// The four licence kinds are joined with bitwise OR into one flag value rather than
			// naming a single licence.
			this.LicenseType = PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.DisclaimersAndArchiving | PP_LicenseTypeEnum.DisclaimersAndAntiSpam | PP_LicenseTypeEnum.Enterprise;

			this.MessageSplit = PP_MessageSplitEnum.RecommendedWhenNotGlobal;
			
			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			this.Constant = "ACT_DISC";
			this.ConstantNum = 10;
			this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDDISCLAIMER_NAME"); 
			this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDDISCLAIMER_DESC"); 
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDDISCLAIMER_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDDISCLAIMER_SELECTED_DESC");
			this.NeedData = true;
		}

		public override QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog RuleDialog
		{
			get
			{
				// Builds the disclaimer editor, bound to this action, only on first access; later
				// reads return that same instance, so edits made in it are kept.
				if (g_rulepad == null)
				{
					g_rulepad = new ucActAddDisclaimer(this);
				}
				return g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}

		public override PP_ConditionComponents ComponentsUsed
		{
			get 
			{ 
				// The disclaimer's template (D item) is exported and imported with the rule.
				return PP_ConditionComponents.Templates; 
			}
		}
	}
}
