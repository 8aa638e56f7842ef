/*
 * Sets up one rule condition whose localized name and texts use the SENDERINFILTER resource keys.
 * Its constructor fills in everything the base class holds: rule and license flags, category,
 * condition and exception constants, and descriptions. Its editor dialog is built on first request
 * and then reused, and it reports using filter components.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Microsoft.Win32;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class CondSenderInFilter : BaseCondition
    {
        public CondSenderInFilter(PP_Computer Computer)
            : base()
        {
            // Each enum value is ORed in, so one field carries every rule kind listed; LicenseType
            // below is combined the same way.
            this.RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.DisclaimerRule | PP_RuleTypeExEnum.CompressionRule | PP_RuleTypeExEnum.GeneralRule;
            this.LicenseType = PP_LicenseTypeEnum.Enterprise | PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.Zip | PP_LicenseTypeEnum.DisclaimersAndArchiving | PP_LicenseTypeEnum.DisclaimersAndAntiSpam;
            this.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_HEADERS");
            this.CondConstant = "COND_SENDERFLT";
            this.ExceptConstant = "EX_SENDERFLT";
            this.CondConstantNum = 22;
            this.ExceptConstantNum = 122;
            this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_SENDERINFILTER_NAME");
            this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_SENDERINFILTER_DESC");
            this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_SENDERINFILTER_UNSELECTED_DESC");
            this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_SENDERINFILTER_SELECTED_DESC");
            // The condition needs data, so both the selected and unselected descriptions above are
            // set.
            this.NeedData = true;
        }

        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                // The first get creates the dialog bound to this condition, and later gets return
                // that same instance from g_rulepad.
                if (g_rulepad == null)
                {
                    g_rulepad = new ucCondSenderInFilter(this);
                }
                return g_rulepad;
            }
            set
            {
                // A set goes to the base property, not to g_rulepad, so what get returns
                // afterwards depends on how the base stores the value.
                base.RuleDialog = value;
            }
        }

        public override PP_ConditionComponents ComponentsUsed
        {
            get
            {
                // Filters is the only component reported.
                return (PP_ConditionComponents.Filters);
            }
        }
    }
}
