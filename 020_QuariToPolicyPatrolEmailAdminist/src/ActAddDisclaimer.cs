using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Errors;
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

			this.RuleType = PP_RuleTypeExEnum.Filter;

			this.LicenseType = PP_LicenseTypeEnum.GroupLicensed;

			this.MessageSplit = PP_MessageSplitEnum.KnownProcessed;
			
			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			this.Constant = "ACT_DISC";
			this.ConstantNum = 10;
			this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDDISCLAIMER_NAME"); 
			this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDDISCLAIMER_DESC"); 
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDDISCLAIMER_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDDISCLAIMER_SELECTED_DESC");
			// The action requires configured data, which is why both the unselected and the
			// selected data descriptions are set.
			this.NeedData = true;
		}

		public override QuariTo.PolicyPatrol.Email.Administration.Utils.ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The settings panel is built on first access and the same instance is returned
				// afterwards, so edits made in it persist while this action object lives.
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
				// Flags are OR-ed, so the action reports using both the sender and the rule
				// recipient.
				return PP_ConditionComponents.Sender |
					   PP_ConditionComponents.RuleRecipient; 
			}
		}
	}
}
