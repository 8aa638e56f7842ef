/*
 * Defines the PRI_MOVE primary action, number 2, for rules. The constructor fills the inherited
 * metadata: the enterprise licence, the content, file and general rule types, the localized name
 * and descriptions, and NeedData. The action opens a ucActPriMove dialog bound to itself. It also
 * reports that it uses folder components.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActPriMove:BaseAction
	{
		public ActPriMove(PP_Computer Computer):base()
		{
			Primary = true;
			Default = false;
			// The flags are ORed, so one action value covers all three rule types.
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			Category = "";
			Constant = "PRI_MOVE";
			ConstantNum = 2;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIMOVE_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIMOVE_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIMOVE_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIMOVE_SELECTED_DESC");
			NeedData = true;
		}
        public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The dialog is built on the first read, and later reads return that same instance
				// while g_rulepad stays set.
				if(g_rulepad==null)
				{
					g_rulepad = new ucActPriMove(this);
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
				return (PP_ConditionComponents.Folders);
			}
		}
	}
}
