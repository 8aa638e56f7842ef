/*
 * Sets up a rule condition, with a paired exception form, which requires selected data. The
 * constructor fills in the metadata the base class carries: applicable rule kinds, licenses,
 * identifiers and localized texts. The dialog getter lazily builds an editor control tied to this
 * instance, and the components property reports filter use.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondRecipientInFilter : BaseCondition
	{
		public CondRecipientInFilter(PP_Computer Computer)
		{
			// Flags are OR-ed together, so this condition can be offered in any of these five rule
			// types.
			this.RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.DisclaimerRule | PP_RuleTypeExEnum.CompressionRule | PP_RuleTypeExEnum.GeneralRule;
			// Likewise OR-ed, so any one of these license types enables the condition.
			LicenseType = PP_LicenseTypeEnum.Enterprise | PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.Zip | PP_LicenseTypeEnum.DisclaimersAndArchiving | PP_LicenseTypeEnum.DisclaimersAndAntiSpam;

			Category =  QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_HEADERS");
			// The condition and its exception each get a string and a numeric identifier.
			CondConstant = "COND_RCPTFLT";
			ExceptConstant = "EX_RCPTFLT";
			CondConstantNum = 23;
			ExceptConstantNum = 123;
			Name = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTINFILTER_NAME");
			Desc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTINFILTER_DESC");
			UnselectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTINFILTER_UNSELECTED_DESC");
			SelectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTINFILTER_SELECTED_DESC");
			NeedData = true;

		}

		public override ucBaseRuleDialog RuleDialog
		{
			set
			{
				base.RuleDialog = value;
			}
			get
			{
				// The first read creates the editor once and caches it in g_rulepad, so later
				// reads return that same control.
				if (g_rulepad == null)
					g_rulepad = new ucCondRecipientInFilter(this);

				return g_rulepad;
			}

		}


		public override PP_ConditionComponents ComponentsUsed
		{
			get
			{
				// Always returns Filters, regardless of instance state.
				return PP_ConditionComponents.Filters;
			}
		}
	
	}
}
