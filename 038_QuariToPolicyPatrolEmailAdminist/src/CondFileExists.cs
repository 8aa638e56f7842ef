/*
 * Defines a condition entry for the rule editor. The constructor fills inherited settings with
 * localized texts under the file category, the rule and license kinds the condition is offered
 * for, and separate identifiers for use as a condition or as an exception. RuleDialog lazily
 * builds one ucCondFileExists editor bound to this condition and reuses it. ComponentsUsed returns
 * a new PP_ConditionComponents on each read.
 */
using System.Windows.Forms;
using System.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondFileExists : QuariTo.PolicyPatrol.Email.Administration.Components.BaseCondition
	{
		public CondFileExists(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{		
			RuleType		= QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.ContentRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.FileRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.DisclaimerRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.CompressionRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.GeneralRule;
			LicenseType		= QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Enterprise | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Disclaimers | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Zip | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.DisclaimersAndArchiving | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.DisclaimersAndAntiSpam;
			Category		= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_FILE");
			// The entry has two codes, one for use as a condition and one for use as an exception,
			// and the exception number is the condition number plus 100 (51 and 151).
			CondConstant	= "COND_FILEEXIST";
			ExceptConstant  = "EX_FILEEXIST";
			CondConstantNum	= 51;
			ExceptConstantNum = 151;
			// A fractional SortID such as 49.1 falls between 49 and 50 in any ascending ordering
			// of these values.
			SortID			= 49.1f;
			Name			= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEEXISTS_NAME");
			Desc			= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEEXISTS_DESC");
			UnselectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEEXISTS_UNSELECTED_DESC");
			SelectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEEXISTS_SELECTED_DESC");

			NeedData		= true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get 
			{
				// The editor is created once, on the first read, and is given this condition;
				// later reads return the stored g_rulepad.
				if (this.g_rulepad == null)
				{
					this.g_rulepad = new QuariTo.PolicyPatrol.Email.Administration.Components.ucCondFileExists(this);
				}
				return g_rulepad;
			}
			set
			{
				// Assignment goes to the base property, not to g_rulepad, which the getter reads.
				base.RuleDialog = value;
			}	

		}

		public override QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ConditionComponents ComponentsUsed
		{
			get 
			{				
				// A fresh instance on every read.
				return new QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ConditionComponents();
			}
		}
	}
}
