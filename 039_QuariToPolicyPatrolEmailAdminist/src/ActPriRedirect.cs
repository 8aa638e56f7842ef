/*
 * Defines the PRI_REDIR primary action, number 3, for rules. It carries the same enterprise
 * licence, the same three rule types and NeedData as the move action, but uses its own localized
 * texts. Its dialog is a lazily created ucActPriRedirect that receives this action. Unlike the
 * move action, it reports no condition components.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActPriRedirect:BaseAction
	{
		public ActPriRedirect(PP_Computer Computer):base()
		{
			Primary = true;
			Default = false;
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			Category = "";
			Constant = "PRI_REDIR";
			ConstantNum = 3;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIREDIRECT_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIREDIRECT_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIREDIRECT_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIREDIRECT_SELECTED_DESC");
			NeedData = true;
		}
        public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The first read creates the dialog, and later reads reuse it as long as g_rulepad
				// is non-null.
				if(g_rulepad==null)
				{
					g_rulepad = new ucActPriRedirect(this);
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
				return (PP_ConditionComponents.None);
			}
		}
	}
}
