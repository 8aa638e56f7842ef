/*
 * Declares a rule condition with a paired exception, valid for content, file and general rules
 * under the enterprise license, whose text comes from the MSGISOFSIZE resource strings. The
 * constructor fills this metadata and marks that the condition needs user data, and RuleDialog
 * builds its editing control lazily.
 */
#region Using directives

using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondMsgSize : BaseCondition
	{
		public CondMsgSize( PP_Computer Computer)
		{
            this.RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
            this.LicenseType = PP_LicenseTypeEnum.Enterprise;
			this.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			this.CondConstant = "COND_MSGSIZE";
			this.ExceptConstant = "EX_MSGSIZE";
			// Condition number 15 and exception number 115 differ by 100 here.
			this.CondConstantNum = 15;
            this.ExceptConstantNum = 115;
            this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFSIZE_NAME");
            this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFSIZE_DESC");
            this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFSIZE_UNSELECTED_DESC");
            this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFSIZE_SELECTED_DESC");
			this.NeedData = true;
		}
	
		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The control is created on the first read and cached in g_rulepad, so later reads
				// return the same instance.
				if( g_rulepad == null )
				{
					g_rulepad = new ucCondMsgSize(this);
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
				return PP_ConditionComponents.None;
			}
		}
	}
}
