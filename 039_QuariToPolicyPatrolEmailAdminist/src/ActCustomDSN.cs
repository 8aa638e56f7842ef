/*
 * Describes a message-modifying rule action for enterprise licenses whose settings are a data
 * string edited by ucActCustomDSN. The constructor sets the inherited descriptive and
 * applicability fields from localized resources and marks the action as needing data. The
 * overridden properties hand out a cached dialog and declare that the data references templates.
 */
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ActCustomDSN : BaseAction
    {
        #region CONSTRUCTION
        public ActCustomDSN(PP_Computer Computer)
        {
            Primary = false;
            Default = false;
            RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
            LicenseType = PP_LicenseTypeEnum.Enterprise;
            MessageSplit = PP_MessageSplitEnum.No;
            Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
            Constant = "ACT_DSN";
            ConstantNum = 26;
            Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_CUSTOMDSN_NAME");
            Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CUSTOMDSN_DESC");
            UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CUSTOMDSN_UNSELECTED_DESC");
            SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CUSTOMDSN_SELECTED_DESC");
            // NeedData true means the rule stores a data string; its format is written by
            // ucActCustomDSN.GetData and read back by SetData.
            NeedData = true;
        }
        #endregion
        #region PROPERTIES
        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                // The dialog is created on the first read, bound to this action, and reused
                // afterwards; assigning RuleDialog goes to the base setter and does not touch this
                // cache.
                if (g_rulepad == null) g_rulepad = new ucActCustomDSN(this);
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
                // Reports templates as the component type; the dialog's GetComponentIDList returns
                // the template IDs held in the data.
                return PP_ConditionComponents.Templates;
            }
        }
        #endregion
    }
}
