/*
 * Defines a rule condition that can be used in content, file, disclaimer, compression and general
 * rules under five license types, with localized name, category and description texts and paired
 * condition and exception constants. The condition requires data, and its editor is a
 * ucCondMsgReport that is created on first access to RuleDialog and then reused.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;




namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class CondMsgReport : BaseCondition
    {
        public CondMsgReport(PP_Computer Computer) : base()
        {
            // RuleType and LicenseType are bit-flag combinations, so each added member widens
            // where the condition is offered rather than replacing the others.
            RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.DisclaimerRule | PP_RuleTypeExEnum.CompressionRule | PP_RuleTypeExEnum.GeneralRule;
            LicenseType = PP_LicenseTypeEnum.Enterprise | PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.Zip | PP_LicenseTypeEnum.DisclaimersAndArchiving | PP_LicenseTypeEnum.DisclaimersAndAntiSpam;

            this.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
            this.CondConstant = "COND_MSGREPORT";
            this.ExceptConstant = "EX_MSGREPORT";
            this.CondConstantNum = 21;
            this.ExceptConstantNum = 121;
            this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGREPORT_NAME");
            this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGREPORT_DESC");
            this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGREPORT_UNSELECTED_DESC");
            this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGREPORT_SELECTED_DESC");
            this.NeedData = true;
        }
        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                // Creating the editor lazily means every later get returns the same control, so
                // the check states it holds survive between reads.
                if (g_rulepad == null)
                {
                    g_rulepad = new ucCondMsgReport(this);
                }

                return g_rulepad;
            }
            set
            {
                base.RuleDialog = value;
            }

        }
    }
}
