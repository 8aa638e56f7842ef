/*
 * Defines the compress-files rule action. The constructor fills its fixed metadata and looks up
 * its texts in localized resources, and the RuleDialog getter builds a ucActCompress editor on
 * first read and caches it for later reads.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region class ActCompress
	public class ActCompress : BaseAction
	{
		#region function ActCompress
		/// <summary>
		/// Only fixed values are set here; the four texts are looked up by resource key when the
		/// action is constructed.
		/// </summary>
		public ActCompress(PP_Computer Computer)
		{
			this.Primary = false;
			this.Default = false;
			this.RuleType = PP_RuleTypeExEnum.CompressionRule;
			// Combines two license flags into one value with bitwise OR.
			this.LicenseType = PP_LicenseTypeEnum.Zip | PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit = PP_MessageSplitEnum.RecommendedWhenNotGlobal;
			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			this.Constant = "ACT_ZIP";
			this.ConstantNum = 19;
			this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_COMPRESSFILES_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_COMPRESSFILES_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_COMPRESSFILES_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_COMPRESSFILES_SELECTED_DESC");
			this.NeedData = true;
		} //function ActCompress
		#endregion function ActCompress

   #region function RuleDialog
   public override ucBaseRuleDialog RuleDialog
   {
      get
      {
         // Reads after the first return the same editor instance, so its state carries over
         // between reads.
         if (g_rulepad == null)
         {
            g_rulepad = new ucActCompress(this);
         } //if (g_rulepad == null)

         return g_rulepad;
      }
      set
      {
         // Assignment goes through the base property rather than setting g_rulepad here.
         base.RuleDialog = value;
      }
   } //function RuleDialog
   #endregion function RuleDialog

   #region function ComponentsUsed
   public override PP_ConditionComponents ComponentsUsed
   {
      get
      {
         // This action reports no condition components.
         return PP_ConditionComponents.None;
      }
   } //function ComponentsUsed
   #endregion function ComponentsUsed
	} //class ActCompress
	#endregion class ActCompress
} //namespace QuariTo.PolicyPatrol.Email.Administration.Components
