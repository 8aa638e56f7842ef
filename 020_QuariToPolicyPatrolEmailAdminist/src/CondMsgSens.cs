/*
 * Defines the condition that tests a message's sensitivity and that takes option data. Its keys
 * are the ones ComponentRuleDescriptionUtils matches against clicked ranges, and its editor is
 * ucCondMsgSens.
 */
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondMsgSens : BaseCondition
	{
		/// <summary>
		/// The Computer argument is not used in this constructor.
		/// </summary>
		public CondMsgSens(PP_Computer Computer) : base()
		{
			// Flag sets: the condition is offered for any of these rule types and under any of
			// these license types.
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.DisclaimerRule | PP_RuleTypeExEnum.CompressionRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.DisclaimersAndArchiving | PP_LicenseTypeEnum.DisclaimersAndAntiSpam | PP_LicenseTypeEnum.Enterprise; 

			Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			// These keys must equal the Key of a description range click, or
			// ComponentRuleDescriptionUtils will not open this condition's dialog.
			CondConstant = "COND_MSGSENS";
			ExceptConstant = "EX_MSGSENS";
			CondConstantNum = 14;
			ExceptConstantNum = 114;
			Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFSENSITIVITY_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFSENSITIVITY_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFSENSITIVITY_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFSENSITIVITY_SELECTED_DESC");
			// The condition takes data, and its editor stores the chosen letters.
			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get 
			{ 
				// The editor is created on first read and cached in g_rulepad, so later reads
				// return the same control.
				if (g_rulepad==null)
					g_rulepad = new ucCondMsgSens(this);
				return g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}

		public override PP_ConditionComponents ComponentsUsed
		{
			// Reports no extra condition components.
			get { return PP_ConditionComponents.None; }
		}
	}
}
