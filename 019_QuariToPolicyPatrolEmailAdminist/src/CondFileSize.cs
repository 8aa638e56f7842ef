using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Attachment size condition and its exception; the size range and the attachments it looks at
	/// are set in ucCondFileSize.
	/// </summary>
	public class CondFileSize : BaseCondition
	{
		public CondFileSize(PP_Computer Computer)
		{
			this.RuleType = PP_RuleTypeExEnum.CompressionRule;
			this.LicenseType = PP_LicenseTypeEnum.Zip | PP_LicenseTypeEnum.Enterprise;
			this.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_FILE");
			this.CondConstant = "COND_FILESIZE";
			this.ExceptConstant = "EX_FILESIZE";
			this.CondConstantNum = 50;
			this.ExceptConstantNum = 150;
			this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEISOFSIZE_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEISOFSIZE_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEISOFSIZE_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEISOFSIZE_SELECTED_DESC");
			this.NeedData = true;
		}

		/// <summary>
		/// Built on first read and kept in g_rulepad, so every later read returns the same
		/// ucCondFileSize instance. The setter only forwards to the base property.
		/// </summary>
		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				if (g_rulepad == null)
				{
					g_rulepad = new ucCondFileSize(this);
				}
				return g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}

		/// <summary>
		/// The size condition reports no used components, unlike conditions that point at other
		/// stored items.
		/// </summary>
		public override PP_ConditionComponents ComponentsUsed
		{
			get
			{
				return PP_ConditionComponents.None;
			}
		}
	}
}
