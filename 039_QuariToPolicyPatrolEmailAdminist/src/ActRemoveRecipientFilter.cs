/*
 * Defines the rule action that removes a recipient by filter, and supplies its fixed settings,
 * localized texts and editing dialog. The action is offered for content, file and general rules.
 * It requires the Enterprise license and a split message, and it carries a data string. The dialog
 * is created on the first read of RuleDialog and kept in g_rulepad, so later reads return the same
 * instance. ComponentsUsed reports Filters, which matches the filter IDs that the dialog stores in
 * the action's data.
 */
using System.Data;
using System.Windows.Forms;
using System.Text;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ActRemoveRecipientFilter.
	/// </summary>
	public class ActRemoveRecipientFilter : BaseAction
	{
		

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ActRemoveRecipientFilter"/> class.
		/// </summary>
		/// <param name="Computer">The computer.</param>
		public ActRemoveRecipientFilter(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{
			base.Primary = false;
			base.Default = false;
			// The rule types are combined flags, so one action instance serves all three kinds of
			// rule.
			base.RuleType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.ContentRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.FileRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.GeneralRule;
			base.LicenseType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Enterprise;
			base.MessageSplit = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_MessageSplitEnum.Required;

			base.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_FILTERS");
			base.Constant = "ACT_DELRCPFLT";
			base.ConstantNum = 43;
			base.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVERECIPIENTFILTER_NAME");
			base.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVERECIPIENTFILTER_DESC");
			base.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVERECIPIENTFILTER_UNSELECTED_DESC");
			base.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVERECIPIENTFILTER_SELECTED_DESC");
			// The data string is built by the dialog's GetData and read back by its SetData,
			// GetComponentIDList and TranslateData.
			base.NeedData = true;
		}
		#endregion

		#region Dialog
		/// <summary>
		/// Gets or sets the rule dialog.
		/// </summary>
		/// <value>The rule dialog.</value>
		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The dialog is created lazily and bound to this action, so it is built only once
				// per action object.
				if(g_rulepad == null)
					g_rulepad = new ucActRemoveRecipientFilter(this);
				return g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}
		#endregion

		/// <summary>
		/// Gets the components used.
		/// </summary>
		/// <value>The components used.</value>
		public override PP_ConditionComponents ComponentsUsed
		{
			// Filters matches the filter IDs that the data string holds.
			get{ return PP_ConditionComponents.Filters; }
		}
	}
}
