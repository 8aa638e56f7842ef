/*
 * Defines a message action entry for the rule editor. The constructor only fills inherited
 * settings: the localized name, category and descriptions, the rule and license kinds the action
 * is offered for, and its identifiers ACT_REPL and 14. RuleDialog builds a ucActReplaceInSubj
 * editor on the first read and returns that same instance on later reads. ComponentsUsed hands out
 * a new PP_ConditionComponents on each read.
 */
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.UI;
using Microsoft.Win32.SafeHandles;
using System.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActReplaceInSubj : QuariTo.PolicyPatrol.Email.Administration.Components.BaseAction
	{
		public ActReplaceInSubj(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{
			Primary			= false;
			Default			= false;
			// Rule kinds and license kinds are each combined with bitwise OR, so one value carries
			// all five rule kinds here and all five license kinds on the next line.
			RuleType		= QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.ContentRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.FileRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.DisclaimerRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.CompressionRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.GeneralRule;
			LicenseType		= QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Enterprise | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Disclaimers | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Zip | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.DisclaimersAndArchiving | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.DisclaimersAndAntiSpam;
			MessageSplit	= QuariTo.PolicyPatrol.Email.Administration.Utils.PP_MessageSplitEnum.Required;
            Category		= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant		= "ACT_REPL";
			ConstantNum		= 14;
			Name			= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_REPLACEINSUBJECT_NAME");
			Desc			= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_REPLACEINSUBJECT_DESC");
			UnselectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_REPLACEINSUBJECT_UNSELECTED_DESC");
			SelectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_REPLACEINSUBJECT_SELECTED_DESC");
			NeedData		= true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get 
			{
				// Lazy creation: the first read builds the editor and stores it in g_rulepad, and
				// later reads return the stored one, so the editor's state survives repeated
				// reads.
				if (this.g_rulepad == null)
				{
					this.g_rulepad = new ucActReplaceInSubj(this);
				}
				return g_rulepad;
			}
			set
			{
				// Writes go through the base property while reads use g_rulepad, so the getter
				// only sees an assigned value if the base setter stores it there.
				base.RuleDialog = value;
			}	
		}

		public override QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ConditionComponents ComponentsUsed
		{
			get 
			{				
				// A new instance on each read, so callers never share one object.
				return (new QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ConditionComponents());
			}
		}
	}
}
