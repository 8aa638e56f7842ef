/*
 * Describes a rule action for the administration screens. The constructor fills in its flags, rule
 * types, license level, constant and localized texts. The properties create a ucActAddTag editor
 * on first use and report that the action depends on templates.
 */
using System.Data;
using System.Windows.Forms;

//Client dependencies
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ActAddTag.
	/// </summary>
	public class ActAddTag : BaseAction
	{
		public ActAddTag(PP_Computer Computer) : base()
		{
			Primary = false;
			Default = false;
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.No;
			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant = "ACT_TAG";
			ConstantNum = 11;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDTAG_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDTAG_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDTAG_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDTAG_SELECTED_DESC");
			NeedData = true;
		}

#region Properties (overrides)
		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The editor is built on first read and reused afterwards, so later reads return
				// the same instance, with its state, for as long as g_rulepad stays set.
				if(g_rulepad == null)
				{
					g_rulepad = new ucActAddTag(this); 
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
				// Matches the data the editor produces, whose entries carry template IDs.
				return PP_ConditionComponents.Templates;
			}
		}
#endregion
	}
}
