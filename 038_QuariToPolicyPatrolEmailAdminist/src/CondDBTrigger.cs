using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Condition that runs a database query per message. It is offered for inbound and outbound
	/// rules but not internal ones.
	/// </summary>
	public class CondDBTrigger : BaseCondition
	{
		public CondDBTrigger( QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{			
			this.RuleType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.PP_RULES_INBOUND|QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.PP_RULES_OUTBOUND;
			base.LicenseType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.PP_LICENSETYPE_GATEWAY|QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.PP_LICENSETYPE_CORE|QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.PP_LICENSETYPE_AGENT;
			base.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			base.CondConstant = "COND_DBTRIG";
			base.ExceptConstant = "EX_DBTRIG";
			// The exception number is the condition number plus 100: 65 and 165.
			base.CondConstantNum = 65;
			base.ExceptConstantNum = 165;
			base.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_DBTRIGGER_NAME");
			base.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_DBTRIGGER_DESC");
			base.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_DBTRIGGER_UNSELECTED_DESC");
			base.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_DBTRIGGER_SELECTED_DESC");
            // The rule cannot be saved without a connection and a query from the dialog.
            base.NeedData = true;
		}


		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				if (g_rulepad == null)
				{
					g_rulepad = new ucCondDBTrigger(this);
				}
				return g_rulepad;
			}

			set
			{
				base.RuleDialog = value;
			}
		}

		/// <summary>
		/// This condition reports no components used.
		/// </summary>
		public override PP_ConditionComponents ComponentsUsed
		{
			get
			{
				return PP_ConditionComponents.PP_CONDITION_NONE;
			}
		}
	}
}
