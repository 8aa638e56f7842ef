/*
 * Defines a rule condition on message language. The constructor fills the base-class metadata: the
 * rule kinds it applies to, the license tier, localized texts, and the condition and exception
 * identifiers. The rule dialog getter creates its editor control on first use and caches it, and
 * ComponentsUsed reports that the condition relies on the languages component.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    using QuariTo.PolicyPatrol.Email.Administration.Resources;
    using QuariTo.PolicyPatrol.Email.Administration.Utils;
    
    /// <summary>Condition: Message language</summary>
    public class CondMsgLanguage : BaseCondition
    {
        /// <summary>Initializes a new instance of the <see cref="CondMsgLanguage"/> class.</summary>
        /// <param name="Computer">The computer.</param>
        public CondMsgLanguage(PP_Computer Computer)
        {
            // The flags are OR-ed together so this one condition is offered for content, file and
            // general rules alike.
            this.RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
            this.LicenseType = PP_LicenseTypeEnum.Enterprise;
            this.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
            this.CondConstant = "COND_MSGLANG";
            this.ExceptConstant = "EX_MSGLANG";
            this.CondConstantNum = 17;
            // The exception number 117 is 100 above the condition number 17, mirroring the COND_
            // and EX_ string pair.
            this.ExceptConstantNum = 117;
            this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFLANGUAGE_NAME");
            this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFLANGUAGE_DESC");
            this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFLANGUAGE_UNSELECTED_DESC");
            this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFLANGUAGE_SELECTED_DESC");
            // Setting this means the condition carries user-selected data, which the selected and
            // unselected descriptions above refer to.
            this.NeedData = true;
        }

        /// <summary>Gets or sets the rule dialog.</summary>
        /// <value>The rule dialog.</value>
        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                // The editor is built only once; later reads return the same cached control.
                if (this.g_rulepad == null)
                {
                    this.g_rulepad = new ucCondMsgLanguage(this);
                }
                return this.g_rulepad;
            }
            set
            {
                base.RuleDialog = value;
            }
        }

        /// <summary>Gets the components used.</summary>
        /// <value>The components used.</value>
        public override PP_ConditionComponents ComponentsUsed
        {
            get
            {
                return PP_ConditionComponents.Languages;
            }
        }
    }
}
