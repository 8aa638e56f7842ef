/*
 * Read-request condition. The constructor sets the rule types, the Enterprise license, the general
 * category, the localized texts and the COND_MSGREADREQ and EX_MSGREADREQ constants, and marks the
 * condition as needing no data. RuleDialog builds one ucCondReadReq page on first use and then
 * caches it.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for CondReadReq.
	/// </summary>
	public class CondReadReq : BaseCondition
	{
		// ****************************************************************
		public CondReadReq(Utils.PP_Computer Computer):base()
		{
			// Always call the base class constr or else ...
			RuleType = Utils.PP_RuleTypeExEnum.ContentRule | Utils.PP_RuleTypeExEnum.FileRule | Utils.PP_RuleTypeExEnum.GeneralRule;
			LicenseType = Utils.PP_LicenseTypeEnum.Enterprise;
			Category = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			CondConstant = "COND_MSGREADREQ";
			ExceptConstant = "EX_MSGREADREQ";
			CondConstantNum = 19;
			// The exception number is the condition number plus 100, as in 19 and 119.
			ExceptConstantNum = 119;
			Name = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGREADREQ_NAME");
			Desc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGREADREQ_DESC");
			UnselectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGREADREQ_UNSELECTED_DESC");
			SelectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGREADREQ_SELECTED_DESC");
			NeedData = false;
		}

		// ****************************************************************
		public override ucBaseRuleDialog RuleDialog 
		{	
			get {return (g_rulepad != null) ? g_rulepad : g_rulepad = new ucCondReadReq(this);} 
			set {base.RuleDialog=value; }
		}

		/// <summary>
		/// Reports that the condition relies on no extra component.
		/// </summary>
		public override Utils.PP_ConditionComponents ComponentsUsed{get{return Utils.PP_ConditionComponents.None;}}
	}
}
