/*
 * Defines the condition that tests whether a message is signed. It has the same rule-type and
 * license flags as the sensitivity condition but needs no data. Its keys match description range
 * clicks, and its editor, ucCondSigned, holds no options.
 */
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondSigned : BaseCondition
	{
		/// <summary>
		/// The Computer argument is not used in this constructor.
		/// </summary>
		public CondSigned(PP_Computer Computer) : base()
		{
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.DisclaimerRule | PP_RuleTypeExEnum.CompressionRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.DisclaimersAndArchiving | PP_LicenseTypeEnum.DisclaimersAndAntiSpam | PP_LicenseTypeEnum.Enterprise; 

			Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			// These keys must equal the Key of a clicked description range for
			// ComponentRuleDescriptionUtils to find this condition.
			CondConstant = "COND_MSGSIGN";
			ExceptConstant = "EX_MSGSIGN";
			CondConstantNum = 11;
			ExceptConstantNum = 111;
			Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGSIGNED_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGSIGNED_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGSIGNED_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGSIGNED_SELECTED_DESC");
			// No option data is required, which matches an editor that returns empty data.
			NeedData = false;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get 
			{ 
				// The ucCondSigned editor is created on first read and cached in g_rulepad.
				if (g_rulepad==null)
					g_rulepad = new ucCondSigned(this);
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
