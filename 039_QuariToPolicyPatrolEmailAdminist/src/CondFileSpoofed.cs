/*
 * Describes a rule condition that flags spoofed file attachments. Its constructor sets the rule
 * types, the Enterprise license level, the category, the condition and exception constants and the
 * localized texts. Its RuleDialog property builds, on demand, the ucCondFileSpoofed editor that
 * produces the option letters this condition stores as data.
 */
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Condition that matches spoofed file attachments.
    /// </summary>
    public class CondFileSpoofed : BaseCondition
    {
        public override QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog RuleDialog
        {
            get
            {
                // The editor is created on the first read only and reused afterwards, so every
                // later read returns the same editor bound to this condition.
                if (g_rulepad == null)
                {
                    g_rulepad = new ucCondFileSpoofed(this);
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
                // No extra condition components are reported for this condition.
                return (PP_ConditionComponents.None);
            }
        }

        public CondFileSpoofed(PP_Computer Computer)
        {
            RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
            LicenseType = PP_LicenseTypeEnum.Enterprise;
            Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_FILE");
            CondConstant = "COND_FILESPOOF";
            ExceptConstant = "EX_FILESPOOF";
            // The numeric codes pair with the string constants above. The exception code is the
            // condition code plus 100 (52 and 152).
            CondConstantNum = 52;
            ExceptConstantNum = 152;
            Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEISSPOOFED_NAME");
            Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEISSPOOFED_DESC");
            UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEISSPOOFED_UNSELECTED_DESC");
            SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEISSPOOFED_SELECTED_DESC");
            // Marks that the condition carries data, which its editor's GetData produces as a
            // letter string.
            NeedData = true;
        }
    }
}
