/*
 * Defines a rule action that removes attachments from a message; it can be used in content, file
 * and general rules and sits under the modify-message category. The constructor fills in the fixed
 * metadata, and the action takes its settings from an editor panel. That panel is created the
 * first time it is asked for and then reused.
 */
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActRemoveAttach : BaseAction
	{
		#region Constructors
		public ActRemoveAttach(PP_Computer Computer)
		{
			this.Primary			= false;
			this.Default			= false;
			this.RuleType			= PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			this.LicenseType		= PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit		= PP_MessageSplitEnum.No;
			this.Category			= ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE"); 
			this.Constant			= "ACT_DELATT";
			this.ConstantNum		= 22;
			this.Name				= ResourceUtils.GetString("PP4_RULES_ACTIONS_DELATTACHMENTS_NAME"); 
			this.Desc				= ResourceUtils.GetString("PP4_RULES_ACTIONS_DELATTACHMENTS_DESC"); 
			this.UnselectedDataDesc	= ResourceUtils.GetString("PP4_RULES_ACTIONS_DELATTACHMENTS_UNSELECTED_DESC"); 
			this.SelectedDataDesc	= ResourceUtils.GetString("PP4_RULES_ACTIONS_DELATTACHMENTS_SELECTED_DESC"); 
			this.NeedData		    = true;			
		}
		#endregion

		#region Properties
		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The panel is built once and cached in the inherited field; later reads return
				// the same instance, so its control state persists between uses.
				if(g_rulepad == null)
					g_rulepad		= new ucActRemoveAttach(this);
				return g_rulepad;
			}
			set
			{
				base.RuleDialog		= value;
			}
		}

		/// <summary>
		/// Tells callers that this action refers to filters, which are the only IDs its data string
		/// can hold.
		/// </summary>
		public override PP_ConditionComponents ComponentsUsed
		{
			get{return PP_ConditionComponents.Filters; }
		}
		#endregion
	}
}
