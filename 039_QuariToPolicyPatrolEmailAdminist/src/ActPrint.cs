/*
 * Defines the print action for the rule editor. The constructor fills the BaseAction fields:
 * flags, rule and license types, localized category, name and descriptions. It also marks that the
 * action carries data. RuleDialog supplies a ucActPrint bound to this action, and that dialog
 * edits the data.
 */
using System;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Description of ActPrint.
    /// </summary>
    public class ActPrint : BaseAction
    {
        public ActPrint(PP_Computer Computer)
            : base()
        {
            Primary = false;
            Default = false;
            RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
            LicenseType = PP_LicenseTypeEnum.Enterprise;
            MessageSplit = PP_MessageSplitEnum.No;
            Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_DUPLICATION");
            Constant = "ACT_PRINT";
            ConstantNum = 28;
            Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRINT_NAME");
            Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRINT_DESC");
            UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRINT_UNSELECTED_DESC");
            SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRINT_SELECTED_DESC");
            // True because the action's settings are kept in a data string, which the ucActPrint
            // dialog reads and writes.
            NeedData = true;
        }

        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                // Built on first read and then reused, so later reads get the same dialog with its
                // current control state.
                if (g_rulepad == null)
                {
                    g_rulepad = new ucActPrint(this);
                }
                return g_rulepad;
            }
            set
            {
                base.RuleDialog = value;
            }
        }

        public override Utils.PP_ConditionComponents ComponentsUsed
        {
            get { return PP_ConditionComponents.None; }
        }
    }
}
