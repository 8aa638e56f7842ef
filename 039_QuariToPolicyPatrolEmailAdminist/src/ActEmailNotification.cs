using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region ActEmailNotification
	/// <summary>
	/// Create the Email Notification action.
	/// </summary>
	public class ActEmailNotification : BaseAction
	{
		/// <summary>
		/// Built on first read and kept in g_rulepad, so later reads return the same dialog
		/// instance.
		/// </summary>
		public ActEmailNotification(PP_Computer Computer)
		{
			this.Primary		= false;
			this.Default		= false;
			this.RuleType		= PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			this.LicenseType	= PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit	= PP_MessageSplitEnum.No;
			this.Category		= ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_NOTIFICATIONS"); 
			this.Constant		= "ACT_EMAILNOT";
			this.ConstantNum	= 30;
			this.Name			= ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNOTIFICATION_NAME"); 
			this.Desc			= ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNOTIFICATION_DESC"); 
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNOTIFICATION_UNSELECTED_DESC"); 
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNOTIFICATION_SELECTED_DESC"); 
			// The action requires data, which is set and read through its rule dialog.
			this.NeedData		= true;
		}

	
		/// <summary>
		/// Retrieves/sets the rule pad object used to configure
		/// the selected rule.
		/// </summary>
		/// 
		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				if(this.g_rulepad == null)
				{
					// The dialog is created once per action and reused on every later read.
					this.g_rulepad = new ucActEmailNotification(this);
				}
				return this.g_rulepad;
			}

			set
			{
				base.RuleDialog = value;
			}
		}

		/// <summary>
		/// Used to retrieve the components that this
		/// action depends on for performing its operation.
		/// </summary>

		#region ComponentsUsed
		public override PP_ConditionComponents ComponentsUsed 
		{
			get 
			{
				// Templates is the only component reported, so templates are what this action
				// depends on to run.
				return PP_ConditionComponents.Templates;
			}
		}
		#endregion
	}
	#endregion
}
