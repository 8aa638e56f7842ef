/*
 * Defines a notification rule action for content, file and general rules under the enterprise
 * license, neither primary nor default, that needs data entered through its dialog. The dialog is
 * built on first access and reused, and the action reports templates as the components its data
 * refers to.
 */
using System;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActNetMsgNotification : BaseAction
	{
		public ActNetMsgNotification(PP_Computer Computer)
			:base()
		{
			Primary = false;
			Default = false;
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.No;
			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_NOTIFICATIONS");
			Constant = "ACT_NTNOT";
			ConstantNum = 31;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNETWORKMESSAGE_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNETWORKMESSAGE_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNETWORKMESSAGE_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNETWORKMESSAGE_SELECTED_DESC");
			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The dialog is created once and cached in g_rulepad, so later reads return the
				// same instance with the values already entered.
				if (g_rulepad == null)
				{
					g_rulepad = new QuariTo.PolicyPatrol.Email.Administration.Components.ucActNetMsgNotification(this);
				}
				return g_rulepad;
			}
			set { base.RuleDialog = value; }
		}

		public override PP_ConditionComponents ComponentsUsed
		{
			get
			{
				// Templates matches the T entries that the dialog's GetComponentIDList pulls out
				// of the data string.
				return PP_ConditionComponents.Templates;
			}
		}
	}
}
