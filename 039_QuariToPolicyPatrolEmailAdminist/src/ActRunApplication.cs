/*
 * Defines a rule action, identified by the constant ACT_RUNAPP and number 50, that applies to
 * content, file and general rules, needs per-rule data and is licensed at the enterprise level.
 * Its editing dialog is created on first read and reused after that.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActRunApplication : BaseAction
	{
		public ActRunApplication(PP_Computer Computer)
		{
			//Default settings
			base.Primary=false;
			base.Default=false;

			//Other Settings
			this.RuleType=PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			this.LicenseType=PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit=PP_MessageSplitEnum.No;

			//Identification
			base.Category=ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_OTHER");
			base.Constant="ACT_RUNAPP";
			base.ConstantNum=50;
			base.Name=ResourceUtils.GetString("PP4_RULES_ACTIONS_RUNAPPLICATION_NAME");
			base.Desc=ResourceUtils.GetString("PP4_RULES_ACTIONS_RUNAPPLICATION_DESC");

			//Misc settings
			base.UnselectedDataDesc=ResourceUtils.GetString("PP4_RULES_ACTIONS_RUNAPPLICATION_UNSELECTED_DESC");
			base.SelectedDataDesc=ResourceUtils.GetString("PP4_RULES_ACTIONS_RUNAPPLICATION_SELECTED_DESC");
			base.NeedData=true;
		}

		#region Properties
		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The editor is created only once, on first access, and is given this action, so
				// later reads return the same editor instance.
				if(g_rulepad==null)
				{
					g_rulepad=new ucActRunApplication(this);
				}
				return g_rulepad;
			}
			set
			{
				base.RuleDialog=value;
			}
		}

		public override PP_ConditionComponents ComponentsUsed
		{
			get
			{
				// Templates is reported because the action's data can refer to a template through
				// its P<id> entry.
				return PP_ConditionComponents.Templates;
			}
		}

		#endregion
	}
}
