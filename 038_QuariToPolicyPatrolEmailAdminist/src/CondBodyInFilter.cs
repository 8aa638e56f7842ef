using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondBodyInFilter : BaseCondition
	{
		/// <summary>
		/// Condition that matches the message body against a filter, offered for inbound, outbound
		/// and internal rules under all three license types.
		/// </summary>
		public CondBodyInFilter( QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{			
			this.RuleType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.PP_RULES_INBOUND|QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.PP_RULES_OUTBOUND|QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.PP_RULES_INTERNAL;
			base.LicenseType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.PP_LICENSETYPE_GATEWAY|QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.PP_LICENSETYPE_CORE|QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.PP_LICENSETYPE_AGENT;
			base.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_BODY");
			base.CondConstant = "COND_BODYFLT";
			base.ExceptConstant = "EX_BODYFLT";
			// The exception number is the condition number plus 100: 29 and 129.
			base.CondConstantNum = 29;
			base.ExceptConstantNum = 129;
			base.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_BODYWORDPHRASE_NAME");
			base.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_BODYWORDPHRASE_DESC");
			base.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_BODYWORDPHRASE_UNSELECTED_DESC");
			base.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_BODYWORDPHRASE_SELECTED_DESC");
            // The rule cannot be saved without data chosen in the dialog.
            base.NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The dialog is created on first use and then reused, so it keeps its state
				// between openings.
				if (g_rulepad == null)
				{
					g_rulepad = new ucCondBodyInFilter(this);
				}
				return g_rulepad;
			}

			set
			{
				base.RuleDialog = value;
			}
		}

		/// <summary>
		/// This is the only one of the two conditions that reports a component it uses, here the
		/// body.
		/// </summary>
		public override PP_ConditionComponents ComponentsUsed
		{
			get
			{
				return PP_ConditionComponents.PP_CONDITION_REDEMPTION_BODY;
			}
		}
	}
}
