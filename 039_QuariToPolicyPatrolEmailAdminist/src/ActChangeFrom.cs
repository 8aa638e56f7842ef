/*
 * Sets up the metadata for a rule action that is neither primary nor default and that needs data
 * entered by the user. It supplies the editing dialog for that data, an ucActChangeFrom control
 * that is created on first use and then kept. The action declares that it uses no condition
 * components, and its name and description texts come from localized resources.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActChangeFrom : BaseAction
	{
		//--------------------------------------------------------------------
		#region Register
        public ActChangeFrom(PP_Computer Computer)
			: base()
		{
            this.Primary = false;
            this.Default = false;
			// The flags are combined with bitwise OR, so the action is offered for content, file
			// and general rules alike.
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
            LicenseType = PP_LicenseTypeEnum.Enterprise;
            MessageSplit = PP_MessageSplitEnum.No;
			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant = "ACT_CHGFROM";
			ConstantNum = 24;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEFROM_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEFROM_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEFROM_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEFROM_SELECTED_DESC");
			NeedData = true;

		}
		#endregion Register

		//--------------------------------------------------------------------
		#region Base Overloads
		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The dialog is built lazily and cached in g_rulepad, so every later get returns
				// the same control instance.
				if (g_rulepad == null)
				{
					g_rulepad = new ucActChangeFrom(this);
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
				// No condition components are used.
				return PP_ConditionComponents.None;
			}
		}
		#endregion Base Overloads
	}
}
