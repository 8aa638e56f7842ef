/*
 * Builds a rule condition that tests the message subject: the constructor fills the base
 * condition's rule types, license types, resource-based texts and codes, the dialog property
 * creates its editor once on first use, and the condition always reports filters as its component.
 */
using System.ComponentModel;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondSubjectInFilter : BaseCondition
	{
		/// <summary>
		/// The Computer argument is not used in this constructor.
		/// </summary>
		public CondSubjectInFilter(PP_Computer Computer) : base()
		{
            // Flags are OR-ed together, so RuleType carries all five rule kinds at once;
            // LicenseType does the same for licenses.
            this.RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.DisclaimerRule | PP_RuleTypeExEnum.CompressionRule | PP_RuleTypeExEnum.GeneralRule;
            this.LicenseType = PP_LicenseTypeEnum.Enterprise | PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.Zip | PP_LicenseTypeEnum.DisclaimersAndArchiving | PP_LicenseTypeEnum.DisclaimersAndAntiSpam;

            this.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_SUBJECT");
            // Condition and exception each get a string code and a number; the exception number is
            // the condition number plus 100, so 28 gives 128.
            this.CondConstant = "COND_SUBJFLT";
            this.ExceptConstant = "EX_SUBJFLT";
		    this.CondConstantNum = 28;
            this.ExceptConstantNum = 128;
            this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_SUBJECTWORDPHRASE_NAME");
            this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_SUBJECTWORDPHRASE_DESC");
            this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_SUBJECTWORDPHRASE_UNSELECTED_DESC");
            this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_SUBJECTWORDPHRASE_SELECTED_DESC");
			this.NeedData = true;
		}

        override public ucBaseRuleDialog RuleDialog
        {
            get
            {
                // The editor is created on the first get and kept in g_rulepad, so every later get
                // returns that same instance bound to this condition.
                if (g_rulepad == null)
                {
                    g_rulepad = new ucCondSubjectInFilter(this);
                }

                return g_rulepad;
            }

            set
            {
                // Assignment goes through the base property rather than writing g_rulepad here.
                base.RuleDialog = value;
            }
        }

        public override PP_ConditionComponents ComponentsUsed
        {
            get                
            {
                // Fixed value with no dependence on the condition's state.
                return (PP_ConditionComponents.Filters);
            }
        }
	}
}
