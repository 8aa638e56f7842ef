namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region CondMsgTagSpamOld
	/// <summary>
	/// Uses the same constants and numbers as CondMsgTagSpam, but takes no Computer, leaves
	/// ArchivingCondition unset, sets NeedData false and reports None.
	/// </summary>
	public class CondMsgTagSpamOld : BaseCondition
	{

		// ****************************************************************
		public CondMsgTagSpamOld():base()
		{
			// Always call the base class constr or else ...
			RuleType = Utils.PP_RuleTypeExEnum.ContentRule | Utils.PP_RuleTypeExEnum.FileRule | Utils.PP_RuleTypeExEnum.GeneralRule;
			LicenseType = Utils.PP_LicenseTypeEnum.Enterprise;
			Category = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			CondConstant = "COND_MSGSPAM";
			ExceptConstant = "EX_MSGSPAM";
			CondConstantNum = 63;
			ExceptConstantNum = 163;
			Name = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGTAGSPAM_NAME");
			Desc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGTAGSPAM_DESC");
			UnselectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGTAGSPAM_UNSELECTED_DESC");
			SelectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGTAGSPAM_SELECTED_DESC");
			NeedData = false;
		}

		// ****************************************************************
		public override ucBaseRuleDialog RuleDialog 
		{	
			// Built on the first get and cached in g_rulepad for later gets.
			get {return (g_rulepad != null) ? g_rulepad : g_rulepad = new ucCondMsgTagSpam(this);} 
			set {base.RuleDialog=value; }
		}

		public override Utils.PP_ConditionComponents ComponentsUsed{get{return Utils.PP_ConditionComponents.None;}}
	}
	#endregion
}
