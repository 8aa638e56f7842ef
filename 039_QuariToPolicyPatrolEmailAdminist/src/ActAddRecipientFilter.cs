/*
 * Describes a rule action whose data is a recipient-filter selection. The constructor fills in the
 * action's fixed metadata from resource strings and enum flags. The RuleDialog property creates
 * one ucActAddRecipientFilter editor bound to this action and reuses it. ComponentsUsed reports
 * Filters as the kind of component the action's data points at.
 */
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActAddRecipientFilter : QuariTo.PolicyPatrol.Email.Administration.Components.BaseAction
	{
		public ActAddRecipientFilter(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{
			Primary = false;
			Default = false;
			// The rule-type flags are OR-ed together, so the action is offered for content, file
			// and general rules alike.
			RuleType	= QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.ContentRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.FileRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.GeneralRule;
			LicenseType   = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Enterprise;
            MessageSplit = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_MessageSplitEnum.No;
			Category = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_FILTERS");
			Constant = "ACT_RCPFLT";
			ConstantNum = 41;
			Name		= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDRECIPIENTTOFILTER_NAME");
			Desc		= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDRECIPIENTTOFILTER_DESC");
			UnselectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDRECIPIENTTOFILTER_UNSELECTED_DESC");
			SelectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDRECIPIENTTOFILTER_SELECTED_DESC");			
			NeedData    = true;		
		}

		public override QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The editor is built on first access and kept in g_rulepad, so later reads return
				// the same control and whatever state was set on it.
				if(g_rulepad == null)
				{
					g_rulepad = new QuariTo.PolicyPatrol.Email.Administration.Components.ucActAddRecipientFilter(this);
				}
				return(g_rulepad);
			}
			set
			{
				// Assignments are passed to the base property rather than stored here.
				base.RuleDialog = value;
			}
		}

		public override QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ConditionComponents ComponentsUsed
		{
			get
			{
				// The reported kind, Filters, matches the filter IDs that the dialog's
				// GetComponentIDList extracts from this action's data.
				return(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ConditionComponents.Filters);
			}
		}
	}
}
