/*
 * Describes a message-modifying rule action for enterprise licenses that needs no extra data. The
 * constructor fills the inherited descriptive and applicability fields from localized resources.
 * The overridden properties supply a lazily built settings dialog and report that no rule
 * components are referenced.
 */
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActConvertToPlain : BaseAction
	{
		#region CONSTRUCTION
		public ActConvertToPlain(PP_Computer Computer) {
			this.Primary = false;
			this.Default = false;
			this.RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			this.LicenseType = PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit = PP_MessageSplitEnum.No;
			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			this.Constant = "ACT_PLAIN";
			this.ConstantNum = 15;
			this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_CONVERTTOPLAIN_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CONVERTTOPLAIN_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CONVERTTOPLAIN_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CONVERTTOPLAIN_SELECTED_DESC");
			// With NeedData false the action carries no data string, which agrees with
			// ComponentsUsed returning None below.
			this.NeedData = false;
		}
		#endregion
		#region PROPERTIES
		public override ucBaseRuleDialog RuleDialog {
			get {
				// The dialog is built once and cached in the inherited g_rulepad field, so later
				// reads return the same instance; assigning the property goes to the base setter
				// instead.
				if (g_rulepad == null) g_rulepad = new ucActConvertToPlain(this);
				return g_rulepad;
			} set {
				base.RuleDialog = value;
			}
		}
		public override PP_ConditionComponents ComponentsUsed {
			get {
				return PP_ConditionComponents.None;
			}
		}
		#endregion
	}
}
