/*
 * Registers a condition whose settings are edited in ucCondDBTrigger. The constructor fills the
 * base class with rule and licence flags, General category texts and the codes 65 and 165.
 * RuleDialog lazily creates one editor bound to this instance, and ComponentsUsed reports None.
 */
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondDBTrigger : BaseCondition
	{
		public CondDBTrigger( QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{			
			this.RuleType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.ContentRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.FileRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.DisclaimerRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.CompressionRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.GeneralRule;
			base.LicenseType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Enterprise | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Disclaimers | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Zip | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.DisclaimersAndArchiving | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.DisclaimersAndAntiSpam;
			base.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			base.CondConstant = "COND_DBTRIG";
			base.ExceptConstant = "EX_DBTRIG";
			// These follow the same numbering as the body filter condition, where the exception
			// number equals the condition number plus 100.
			base.CondConstantNum = 65;
			base.ExceptConstantNum = 165;
			base.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_DBTRIGGER_NAME");
			base.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_DBTRIGGER_DESC");
			base.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_DBTRIGGER_UNSELECTED_DESC");
			base.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_DBTRIGGER_SELECTED_DESC");
            base.NeedData = true;
		}


		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The editor is created once, on first read, and receives this condition through
				// its constructor, so it stays tied to this instance for as long as it is cached.
				if (g_rulepad == null)
				{
					g_rulepad = new ucCondDBTrigger(this);
				}
				return g_rulepad;
			}

			set
			{
				base.RuleDialog = value;
			}
		}

		public override PP_ConditionComponents ComponentsUsed
		{
			get
			{
				// This reports None, unlike the body filter condition, which reports Filters; its
				// settings live in the data string that the editor builds.
				return PP_ConditionComponents.None;
			}
		}
	}
}
