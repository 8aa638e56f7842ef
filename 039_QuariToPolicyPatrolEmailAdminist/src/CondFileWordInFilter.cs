/*
 * A file condition that matches words or phrases and requires user data. The constructor fills in
 * its rule types, license level, file category, constants and localized texts. RuleDialog builds a
 * ucCondFileWordInFilter editor once and then reuses it, and ComponentsUsed reports filters as the
 * component it relies on.
 */
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for CondFileWordInFilter.
	/// </summary>
	public class CondFileWordInFilter: BaseCondition
	{
		public CondFileWordInFilter( PP_Computer Computer )
		{
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;	

			Category		= ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_FILE");
			CondConstant	= "COND_FILEWRD";
			ExceptConstant	= "EX_FILEWRD";	
			// The exception number, 154, is this condition number plus 100, the same offset as 20
			// and 120 in CondDelivReq.
			CondConstantNum = 54;
			ExceptConstantNum = 154;
			Name		    = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEWORDPHRASE_NAME");				
			Desc			= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEWORDPHRASE_DESC");				
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEWORDPHRASE_UNSELECTED_DESC");
			SelectedDataDesc   = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEWORDPHRASE_SELECTED_DESC");
			// Unlike CondDelivReq, this condition needs data entered through its dialog before it
			// can be used.
			NeedData		   = true;
		}
		
		public override ucBaseRuleDialog RuleDialog 
		{
			get 
			{
				if (g_rulepad == null)
				{
					// The dialog receives this condition so it can read its settings while
					// editing.
					g_rulepad = new ucCondFileWordInFilter(this);
				}

				return g_rulepad;
			}
			set
			{
				// Assigning the dialog hands the value to the base property, and the getter
				// returns g_rulepad.
				base.RuleDialog = value;
			}
		}

		public override PP_ConditionComponents ComponentsUsed
		{
			get
			{
				return PP_ConditionComponents.Filters;
			}
		}
	}

	
}
