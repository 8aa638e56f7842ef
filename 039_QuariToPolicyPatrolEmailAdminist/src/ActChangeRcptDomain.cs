/*
 * Defines a rule action, described by resource strings about changing a recipient domain, that
 * carries a single data string edited in ucActChangeRcptDomain. The constructor fills the fields
 * inherited from BaseAction with flags, rule types and localized text. RuleDialog creates the
 * editing control for this action on first read and then reuses it.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// change recipient domain of a primary / blind carbon recipient
    /// </summary>
    public class ActChangeRcptDomain : BaseAction
    {
        public ActChangeRcptDomain(PP_Computer Computer)
            : base()
        {
            this.Primary = false;
            this.Default = false;
            // Flags are OR-ed, so this one action is offered to content, file and general rules
            // alike.
            this.RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
            this.LicenseType = PP_LicenseTypeEnum.Enterprise;
            this.MessageSplit = PP_MessageSplitEnum.No;

            this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
            this.Constant = "ACT_CHGRCPDOM";
            this.ConstantNum = 52;
            this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGERCPTDOMAIN_NAME");
            this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGERCPTDOMAIN_DESC");
            this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGERCPTDOMAIN_UNSELECTED_DESC");
            this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGERCPTDOMAIN_SELECTED_DESC");
            // Marks the action as carrying a data string, which ucActChangeRcptDomain produces
            // through GetData.
            this.NeedData = true;
        }

        /// <summary>
        /// get UserControl for this action
        /// </summary>
        /// <returns>UserControl</returns>
        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                // The control is created once and cached in g_rulepad, so later reads return the
                // same instance and keep whatever text was entered in it.
                if (g_rulepad == null)
                {
                    g_rulepad = new Components.ucActChangeRcptDomain(this);
                }
                return g_rulepad;
            }
            set { base.RuleDialog = value; }
        }
        /// <summary>
        /// Reports that the action uses no condition components.
        /// </summary>
        public override PP_ConditionComponents ComponentsUsed
        {
            get { return PP_ConditionComponents.None; }
        }
    }
}
