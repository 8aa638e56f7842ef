/*
 * Describes the message date condition to the administration UI. The constructor fills in its
 * category, its localized texts, and the constant names and numbers used when it acts as a
 * condition or as an exception. RuleDialog hands out the matching ucCondMsgDate editor. The
 * condition reports that it needs data and uses no condition components.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  /// <summary>
  /// Summary description for CondMsgDate.
  /// </summary>
  public class CondMsgDate:BaseCondition
  {

    public CondMsgDate(PP_Computer Computer)
    {
      // The flags are combined, so this condition is offered for content, file and general rules
      // alike.
      RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule; 
      LicenseType = PP_LicenseTypeEnum.Enterprise;
 
      this.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
      this.CondConstant = "COND_MSGDATE";
      this.ExceptConstant = "EX_MSGDATE";
      // The exception number is the condition number plus 100: 16 and 116.
      this.CondConstantNum = 16;
      this.ExceptConstantNum = 116;
      this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFDATE_NAME");
      this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFDATE_DESC");
      this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFDATE_UNSELECTED_DESC");
      this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFDATE_SELECTED_DESC");
      this.NeedData = true;
    }
    
    public override ucBaseRuleDialog RuleDialog
    {
      get
      {
        // The editor is created on first read and kept in the inherited g_rulepad, so later reads
        // return the same control.
        if (g_rulepad == null)
        {
          g_rulepad = new ucCondMsgDate(this);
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
      get{return PP_ConditionComponents.None;}
    }
  }
}
