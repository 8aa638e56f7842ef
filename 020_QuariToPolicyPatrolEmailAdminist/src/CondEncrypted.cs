/*
 * Defines the message-encrypted condition and its matching exception for the rule editor, usable
 * in the same five rule types and four license types. The constructor sets the localized name and
 * descriptions and the paired identifiers, and RuleDialog lazily builds and caches one
 * ucCondEncrypted editor. Because NeedData is false and ComponentsUsed is None, the condition
 * carries no user data and no filter components.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class CondEncrypted : BaseCondition
    {
		public CondEncrypted(PP_Computer Computer) : base()
		{
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.DisclaimerRule | PP_RuleTypeExEnum.CompressionRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.DisclaimersAndArchiving | PP_LicenseTypeEnum.DisclaimersAndAntiSpam | PP_LicenseTypeEnum.Enterprise;

			Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			CondConstant = "COND_MSGENCRYPT";
			ExceptConstant = "EX_MSGENCRYPT";
			// The exception number is the condition number plus 100 (10 and 110), the same offset
			// used by the priority condition (13 and 113).
			CondConstantNum = 10;
			ExceptConstantNum = 110;
			Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGENCRYPTED_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGENCRYPTED_DESC");
            UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGENCRYPTED_UNSELECTED_DESC");
            SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGENCRYPTED_SELECTED_DESC");
			NeedData = false;
		}


        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                if (g_rulepad == null)
                {

                    g_rulepad = new ucCondEncrypted(this);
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
