/*
 * Describes one rule condition to the rule editor. The constructor fills the base class with its
 * flags, localized texts and codes. RuleDialog hands out a single cached ucCondBodyInFilter editor
 * bound to this instance. ComponentsUsed reports Filters.
 */
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondBodyInFilter : BaseCondition
	{
		public CondBodyInFilter( QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{			
			// Both enums are flags values built with bitwise OR, so RuleType holds all five rule
			// kinds at once, and LicenseType on the next line holds all five licence kinds.
			this.RuleType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.ContentRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.FileRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.DisclaimerRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.CompressionRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.GeneralRule;
			base.LicenseType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Enterprise | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Disclaimers | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Zip | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.DisclaimersAndArchiving | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.DisclaimersAndAntiSpam;
			base.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_BODY");
			base.CondConstant = "COND_BODYFLT";
			base.ExceptConstant = "EX_BODYFLT";
			// The exception number is the condition number plus 100 (29 and 129), matching the
			// COND_ and EX_ string pair above.
			base.CondConstantNum = 29;
			base.ExceptConstantNum = 129;
			base.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_BODYWORDPHRASE_NAME");
			base.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_BODYWORDPHRASE_DESC");
			base.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_BODYWORDPHRASE_UNSELECTED_DESC");
			base.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_BODYWORDPHRASE_SELECTED_DESC");
            base.NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The editor is built on first read and kept in g_rulepad, so later reads return
				// the same editor with whatever state it holds. The setter writes through
				// base.RuleDialog instead of g_rulepad.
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

		public override PP_ConditionComponents ComponentsUsed
		{
			get
			{
				// Filters is the only component this condition reports.
				return PP_ConditionComponents.Filters;
			}
		}
	}
}
