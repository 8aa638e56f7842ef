/*
 * Describes the message format condition to the administration UI, with the same structure as the
 * date condition. Only the resource keys, the constants and the ucCondMsgFormat editor it creates
 * differ. Its texts come from localized resources, and it is flagged as needing data.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  /// <summary>
  /// Summary description for CondMsgFormat.
  /// </summary>
  public class CondMsgFormat:BaseCondition
  {

    public CondMsgFormat(PP_Computer Computer)
    {
      // This condition is offered to the same three rule kinds as the date condition.
      RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule; 
      LicenseType = PP_LicenseTypeEnum.Enterprise;
 
      this.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
      this.CondConstant = "COND_MSGFRMT";
      this.ExceptConstant = "EX_MSGFRMT";
      // The numbering again pairs the condition with an exception 100 higher: 12 and 112.
      this.CondConstantNum = 12;
      this.ExceptConstantNum = 112;
      this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFFORMAT_NAME");
      this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFFORMAT_DESC");
      this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFFORMAT_UNSELECTED_DESC");
      this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFFORMAT_SELECTED_DESC");
      this.NeedData = true;
    }
    
    public override ucBaseRuleDialog RuleDialog
    {
      get
      {
        // The editor is built once, on demand, and receives this condition so it can refer back to
        // it.
        if (g_rulepad == null)
        {
          g_rulepad = new ucCondMsgFormat(this);
        }
        return g_rulepad;
      }
      set
      {
        // Assignments are handed to the base implementation. The getter reads g_rulepad directly.
        base.RuleDialog = value;
      }
    }
    public override PP_ConditionComponents ComponentsUsed
    {
      get{return PP_ConditionComponents.None;}
    }
  }
}
