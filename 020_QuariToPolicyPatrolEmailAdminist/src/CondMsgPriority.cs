/*
 * Defines the message-priority condition and its exception for the rule editor, usable in five
 * rule types and four license types. The constructor sets localized texts and the identifier pair
 * 13 and 113, and NeedData is true because the user must pick priority levels. RuleDialog lazily
 * creates one ucCondMsgPriority editor, which encodes the chosen levels as a letter string, and
 * caches it in g_rulepad for later reads.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class CondMsgPriority : BaseCondition
    {
		public CondMsgPriority(PP_Computer Computer) : base()
		{
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.DisclaimerRule | PP_RuleTypeExEnum.CompressionRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.DisclaimersAndArchiving | PP_LicenseTypeEnum.DisclaimersAndAntiSpam | PP_LicenseTypeEnum.Enterprise;

			Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			CondConstant = "COND_MSGPRIO";
			ExceptConstant = "EX_MSGPRIO";
			CondConstantNum = 13;
			ExceptConstantNum = 113;
			Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFPRIORITY_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFPRIORITY_DESC");
            UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFPRIORITY_UNSELECTED_DESC");
            SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFPRIORITY_SELECTED_DESC");
			NeedData = true;
		}


        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                if (g_rulepad == null)
                {

                    g_rulepad = new ucCondMsgPriority(this);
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
            get { return PP_ConditionComponents.None; }
        }
    }
}
