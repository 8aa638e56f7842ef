/*
 * Declares a rule action for content, file and general rules under an Enterprise license that
 * picks a high, normal or low setting, with MessageSplit set to No. RuleDialog builds a
 * ucActSetPriority on first read and reuses it, and its radio buttons produce the action's data.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	public class ActSetPriority : BaseAction {
		public ActSetPriority(PP_Computer Computer) {
			Primary = false;
			Default = false;
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.No;
			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant = "ACT_PRIO";	
			ConstantNum = 23;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_SETPRIORITY_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SETPRIORITY_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SETPRIORITY_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SETPRIORITY_SELECTED_DESC");
			// Data is one letter, "H", "N" or "L". SetData leaves every radio button clear for any
			// other value, and ValidateSelection then rejects that empty choice.
			NeedData = true;
		}

		
		#region Ruledialog
		public override ucBaseRuleDialog RuleDialog {
			get {
				if (g_rulepad == null) {
					g_rulepad = new ucActSetPriority(this);
				}
				return g_rulepad;
			}
			set {
				base.RuleDialog = value;
			}
		}
		#endregion

		public override PP_ConditionComponents ComponentsUsed {
			get {
				return PP_ConditionComponents.None;
			}
		}
	}
}
