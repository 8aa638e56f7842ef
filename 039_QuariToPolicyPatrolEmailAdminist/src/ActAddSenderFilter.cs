/*
 * Describes the rule action that adds a message's sender to a filter, and supplies its metadata
 * and editor. The constructor sets the rule kinds it applies to, the license tier, no message
 * split, localized category, name and descriptions, the code "ACT_SNDFLT" with number 40, and that
 * it needs data. RuleDialog hands out a ucActAddSenderFilter bound to this action, which builds
 * and parses that data. ComponentsUsed reports the Filters component.
 */
using System.Text;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ActAddSenderFilter : BaseAction
    {
        #region Constructor...
        public ActAddSenderFilter(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{
			base.Primary = false;
			base.Default = false;
            
            // The three flags are OR-combined, so the action is offered for content, file and
            // general rules alike.
            this.RuleType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.ContentRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.FileRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.GeneralRule;
            this.LicenseType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Enterprise;
            this.MessageSplit = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_MessageSplitEnum.No;

            base.Category = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_FILTERS");
            base.Constant = "ACT_SNDFLT";
            base.ConstantNum = 40;
            base.Name = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDSENDERTOFILTER_NAME");
			base.Desc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDSENDERTOFILTER_DESC");
            base.UnselectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDSENDERTOFILTER_UNSELECTED_DESC");
            base.SelectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDSENDERTOFILTER_SELECTED_DESC");
			// The data string is produced by the dialog's GetData, in the "E"/"D" plus filter ID
			// form.
			base.NeedData = true;
		}
		#endregion

        #region Properties and Methods...
        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                // The editor is created on the first read and then reused, so it keeps its state
                // for the life of this action.
                if (g_rulepad == null)
                    g_rulepad = new ucActAddSenderFilter(this);

                return g_rulepad;
            }
            set
            {
                base.RuleDialog = value;
            }
        }

        public override QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ConditionComponents ComponentsUsed
        {
            get
            {
                // Matches the dialog, whose GetComponentIDList returns the filter IDs held in the
                // data string.
                return QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ConditionComponents.Filters; // filter component
            }
        }
        #endregion
    }
}
