/*
 * Defines a file-count condition for compression rules: the constructor fills in the identifying
 * constants, license flags and localized texts, and the dialog property lazily builds one editor
 * bound to this condition.
 */
using System.Text;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class CondFileCount : BaseCondition
    {
        public CondFileCount(PP_Computer Computer)
        {
            this.RuleType = PP_RuleTypeExEnum.CompressionRule;
            // Bitwise OR stores both license flags in a single value.
            this.LicenseType = PP_LicenseTypeEnum.Zip | PP_LicenseTypeEnum.Enterprise;

            // The category and the text below are looked up from resource strings by key, so their
            // wording depends on the loaded resources.
            this.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_FILE");
            this.CondConstant = "COND_FILECNT";
            this.ExceptConstant = "EX_FILECNT";
            this.CondConstantNum = 55;
            this.ExceptConstantNum = 155;

            this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILECOUNT_NAME");
            this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILECOUNT_DESC");
            this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILECOUNT_UNSELECTED_DESC");
            this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILECOUNT_SELECTED_DESC");
            this.NeedData = true;
        }

        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                // The editor is built on first read and cached in g_rulepad, so later reads return
                // the same instance.
                if (g_rulepad == null)
                {
                    g_rulepad = new ucCondFileCount(this);
                }
                return g_rulepad;
            }
            set
            {
                // Assignment is handed to the base class property unchanged.
                base.RuleDialog = value;
            }
        }

        public override PP_ConditionComponents ComponentsUsed
        {
            get { return PP_ConditionComponents.None; }
        }
    }
}
