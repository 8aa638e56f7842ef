using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Rule action that unpacks compressed attachments; it modifies the message, so it is not a
	/// primary or default action and needs a licence that carries compression.
	/// </summary>
	public class ActDecompress : BaseAction
	{
		public ActDecompress( PP_Computer Computer )
		{

			Primary = false;
			Default = false;
			RuleType = PP_RuleTypeExEnum.CompressionRule;
			LicenseType = PP_LicenseTypeEnum.Zip | PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.RecommendedWhenNotGlobal;

			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant = "ACT_UNZIP";
			ConstantNum = 20;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_DECOMPRESSFILES_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_DECOMPRESSFILES_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_DECOMPRESSFILES_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_DECOMPRESSFILES_SELECTED_DESC");


			// The action cannot run without administrator-supplied settings from its settings
			// panel.
			NeedData = true;

		}


		/// <summary>
		/// Returns the rule pad control for this action.
		/// Will construct the control on first access
		/// </summary>
		public override ucBaseRuleDialog RuleDialog 
		{ 
			get 
			{ 
				// The panel is built once and reused; the setter writes to the base property
				// instead of this cached field.
				if ( g_rulepad == null )
				{
					g_rulepad = new ucActDecompress( this );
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
				// No message components are consulted by this action.
				return PP_ConditionComponents.None;
			}
		}

	}
}
