/*
 * Declares a rule action for content, file and general rules under an Enterprise license, with its
 * category, names and descriptions loaded from resource keys. Its editor is a ucActSaveAddAttach
 * whose folder path becomes the action's data.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	public class ActSaveAttach : BaseAction {
		public ActSaveAttach(PP_Computer Computer) {
			Primary = false;
			Default = false;
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_DUPLICATION");
			Constant = "ACT_SAVEATT";
			ConstantNum = 29;	
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_SAVEATTACHMENTS_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SAVEATTACHMENTS_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SAVEATTACHMENTS_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SAVEATTACHMENTS_SELECTED_DESC");
			// The dialog returns the typed or browsed folder path unchanged as both data and
			// description.
			NeedData = true;
		}

		
		#region Ruledialog
		public override ucBaseRuleDialog RuleDialog {
			get {
				// The dialog is built on first read and cached in g_rulepad, so later reads return
				// the same instance.
				if (g_rulepad == null) {
					g_rulepad = new ucActSaveAddAttach(this);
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
