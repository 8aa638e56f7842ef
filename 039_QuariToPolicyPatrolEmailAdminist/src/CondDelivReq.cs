/*
 * A rule condition that needs no user data. The constructor sets the rule types, license level,
 * category, condition and exception constants, and localized texts. RuleDialog lazily creates a
 * ucCondDelivReq editor, and ComponentsUsed reports that no condition components are used.
 */
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for CondDelivReq.
	/// </summary>
	public class CondDelivReq: BaseCondition
	{
		public CondDelivReq( PP_Computer Computer )
		{
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;	

			Category		= ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			CondConstant	= "COND_MSGDELIVREQ";
			ExceptConstant	= "EX_MSGDELIVREQ";	
			// The exception number is the condition number plus 100, the same pairing as 54 and
			// 154 in CondFileWordInFilter.
			CondConstantNum = 20;
			ExceptConstantNum = 120;
			Name		    = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGDELIVREQ_NAME");				
			Desc			= ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGDELIVREQ_DESC");				
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGDELIVREQ_UNSELECTED_DESC");
			SelectedDataDesc   = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGDELIVREQ_SELECTED_DESC");
			// The dialog's GetData always returns empty Data and Description, so there is nothing
			// for the user to supply.
			NeedData		   = false;
		}
		
		public override ucBaseRuleDialog RuleDialog 
		{
			get 
			{
				// The editor is created on the first read and reused by later reads.
				if (g_rulepad == null)
				{
					g_rulepad = new ucCondDelivReq(this);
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
				return PP_ConditionComponents.None;
			}
		}
	}
}
