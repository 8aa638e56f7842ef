/*
 * Describes a file-filter condition for compression rules and its exception form: the constructor
 * sets the rule type, the allowed license flags, the condition and exception constants, and
 * localized texts. The editing dialog is built on first use and then reused, and the condition
 * reports filters as the only component it uses.
 */
using System.Text;

using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// OptionalFileInFilterCondition: Class containing the related properties and methods
	/// </summary>
	public class CondFileInFilter : BaseCondition
	{
		/// <summary>
		/// OptionalFileInFilterCondition constructor
		/// </summary>
		public CondFileInFilter(PP_Computer Computer) : base()
		{
            RuleType = PP_RuleTypeExEnum.CompressionRule;
            // Both license flags are combined into one value with bitwise OR.
            LicenseType = PP_LicenseTypeEnum.Zip | PP_LicenseTypeEnum.Enterprise;
            Category  = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_FILE");
			CondConstant = "COND_FILEFLT";
			ExceptConstant="EX_FILEFLT";
            // The exception number is the condition number plus 100: 53 becomes 153.
            CondConstantNum = 53;
            ExceptConstantNum = 153;

            Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEINFILTER_NAME");
            Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEINFILTER_DESC");
            UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEINFILTER_UNSELECTED_DESC");
            SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEINFILTER_SELECTED_DESC");
            NeedData = true;
		}

        public override ucBaseRuleDialog RuleDialog {
            get {
                // The dialog is created on the first read and stored in g_rulepad, so later reads
                // return that same instance.
                if (g_rulepad == null)
                    g_rulepad = new ucCondFileInFilter(this);
                return g_rulepad;
            }
            set {
                base.RuleDialog = value;
            }
        }

        public override PP_ConditionComponents ComponentsUsed
        {
            get
            {
                return PP_ConditionComponents.Filters;
            }
        }

	}
}
