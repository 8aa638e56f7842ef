/*
 * Defines a general-category rule condition for content, file and general rules under an
 * Enterprise license. Its name and descriptions are localized resource strings. The constructor
 * fixes all of this metadata, and the editing dialog is built lazily on first read and then
 * reused.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondMsgSCL : BaseCondition
	{
		#region Construction

		public CondMsgSCL (PP_Computer Computer) {
			// The flags are combined with bitwise OR, so one condition serves all three rule
			// kinds.
			this.RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			this.LicenseType = PP_LicenseTypeEnum.Enterprise;
			this.Category = ResourceUtils.GetString ("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			this.CondConstant = "COND_MSGSCL";
			this.ExceptConstant = "EX_MSGSCL";
			this.CondConstantNum = 62;
			this.ExceptConstantNum = 162;
			this.Name = ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGSCL_NAME");
			this.Desc = ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGSCL_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGSCL_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGSCL_SELECTED_DESC");
			this.NeedData = true;
		}

		#endregion Construction

		#region Public Properties Overrides

		public override ucBaseRuleDialog RuleDialog
		{
			get {
				// The dialog is created only on the first read and receives this condition, so
				// later reads return the same instance.
				if (this.g_rulepad == null)
					this.g_rulepad = new ucCondMsgSCL (this);
				return this.g_rulepad;
			}
			set {
				base.RuleDialog = value;
			}
		}

		public override PP_ConditionComponents ComponentsUsed 
		{
			// Always reports no condition components, regardless of the data entered in the
			// dialog.
			get {return PP_ConditionComponents.None;}
		}

		#endregion Public Properties Overrides
	}
}
