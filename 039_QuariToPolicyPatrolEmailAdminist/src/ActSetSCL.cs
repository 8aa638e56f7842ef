/*
 * Defines the metadata of a rule action identified by ACT_SCL and number 13. Its data is edited in
 * a ucActSetSCL panel, which RuleDialog creates on first read and reuses after that.
 */
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActSetSCL : BaseAction
	{
		public ActSetSCL( PP_Computer Computer )
		{
			Primary = false;
			Default = false;

			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.No;
			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant = "ACT_SCL"; ConstantNum = 13;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_SETSCL_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SETSCL_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SETSCL_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SETSCL_SELECTED_DESC");
			// NeedData is set because the action carries a value. The panel's GetData produces
			// that value as the selected list index.
			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get 
			{
				if (g_rulepad == null) g_rulepad = new ucActSetSCL(this);
				return g_rulepad;
			}
			set 
			{
				// The setter passes the value to the base property, but the getter reads g_rulepad
				// directly.
				base.RuleDialog = value;
			}
		}

		public override PP_ConditionComponents ComponentsUsed
		{ get { return PP_ConditionComponents.None; } }
	}
}
