using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Rule action that changes the Reply-To of a message.
	/// </summary>
	public class ActChangeReplyTo : BaseAction
	{
		/// <summary>
		/// The action applies to both inbound and outbound SMTP rules, and it needs data from its
		/// panel.
		/// </summary>
		public ActChangeReplyTo(PP_Computer Computer)
		{
			Primary = false;
			Default = false;
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.No;

			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant = "ACT_CHGRPLY";
			ConstantNum = 25;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEREPLYTO_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEREPLYTO_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEREPLYTO_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEREPLYTO_SELECTED_DESC");

			NeedData = true;
		}

		#region RuleDialog
		/// <summary>
		/// Gets or sets this action's UI representation as a User Control.
		/// </summary>
		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The panel is built once and then reused for every rule that uses this action,
				// which is why SetData resets all its fields.
				if (g_rulepad == null)
				{
					g_rulepad = new ucActChangeReplyTo(this);
				}

				return (g_rulepad);
			}
			set
			{
				base.RuleDialog = value;
			}
		}
		#endregion

		#region ComponentsUsed
		/// <summary>
		/// Gets the Components used by this action.
		/// </summary>
		public override PP_ConditionComponents ComponentsUsed
		{
			get
			{
				// This action reads no condition components.
				return (PP_ConditionComponents.None);
			}
		}
		#endregion
	}
}
