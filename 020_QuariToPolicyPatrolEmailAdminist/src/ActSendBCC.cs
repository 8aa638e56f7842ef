/*
 * Defines a rule action, listed under the duplication category, that is offered for content, file,
 * disclaimer, compression and general rules under four license types and needs data entered by the
 * user. The constructor fills in the identifiers and the localized texts from resources.
 * RuleDialog builds one ucActSendBCC editor the first time it is read and then returns that same
 * instance. ComponentsUsed reports filters as the part of a condition set that the action relies
 * on.
 */
using System;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ActSendBCC : BaseAction
    {
		public ActSendBCC(PP_Computer Computer) : base()
		{
			Primary = false;
			Default = false;

			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.DisclaimerRule | PP_RuleTypeExEnum.CompressionRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.DisclaimersAndArchiving | PP_LicenseTypeEnum.DisclaimersAndAntiSpam | PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.RecommendedWhenNotGlobal;

			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_DUPLICATION");
			Constant = "ACT_BCC";
			ConstantNum = 27;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDBCC_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDBCC_DESC");
            UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDBCC_UNSELECTED_DESC");
            SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDBCC_SELECTED_DESC");
			NeedData = true;
		}


        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                // The editor is created lazily and cached in g_rulepad, so every later read
                // returns the same control while that field stays non-null.
                if (g_rulepad == null)
                {

                    g_rulepad = new ucActSendBCC(this);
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
            // The filter (F item) is exported and imported with the rule.
            get { return PP_ConditionComponents.Filters; }
        }
    }
}
