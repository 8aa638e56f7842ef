/*
 * Handles clicks on linked ranges in an archive rule description. It finds the hosting form,
 * either the wizard or the properties form, takes that form's current step and dispatches on the
 * clicked key. "USERS" switches the properties form to its first tab. Any other key is matched
 * against the archiving conditions in the step's "CONDITIONS" list and opens an options dialog for
 * the condition data or the exception data. On OK, the results are stored and the description is
 * rebuilt.
 */
using System;
using System.Windows.Forms ;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ComponentArchiveRuleDescriptionUtils
    {
        public static void Description_RangeClick(object sender, QuariTo.PolicyPatrol.UI.RangeClickEventArgs e)
        {
            // The sender must sit on a form. Any form that is not a frmWizard is treated as a
            // frmProperties.
            Form frm = (sender as Control).FindForm() ;
            if (frm is frmWizard)
                ShowArchiveRuleDescriptionDialog((frm as frmWizard).GetCurrentStep(), e) ;
            else
                ShowArchiveRuleDescriptionDialog((frm as frmProperties).GetCurrentStep(), e) ;

        }

        public static void ShowArchiveRuleDescriptionDialog(BaseUCWizard parentStep, QuariTo.PolicyPatrol.UI.RangeClickEventArgs e)
        {
            try
            {
                switch (e.Key)
                {
                    case "USERS":
                        (parentStep.FindForm() as frmProperties).SetCurrentTabIndex(0);
                        break;
                    default:
                        if (parentStep.ItemDataList.ValueExists("CONDITIONS"))
                        {
                            foreach (BaseCondition bc in (System.Collections.ArrayList)parentStep.ItemDataList.GetItemValue("CONDITIONS"))
                            {
                                // Conditions without the archiving flag are skipped. A key equal
                                // to both CondConstant and ExceptConstant opens both dialogs, one
                                // after the other.
                                if (bc.ArchivingCondition)
                                {
                                    if (e.Key.Equals(bc.CondConstant))
                                    {
                                        frmRuleOptionsDialog frmConditions = new frmRuleOptionsDialog(parentStep.Folder, bc, bc.ConditionData);

                                        // If the dialog is cancelled, the stored data stays
                                        // unchanged.
                                        if (frmConditions.ShowDialog(parentStep) == DialogResult.OK)
                                        {
                                            bc.ConditionData = frmConditions.Data;
                                            bc.ConditionDataDesc = frmConditions.Description;
                                            // The flag follows the returned data, so an empty
                                            // string clears it.
                                            bc.CondHasData = frmConditions.Data.Length > 0;

                                            // The archiving description is regenerated so that the
                                            // new option text shows in the control.
                                            parentStep.UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule, false);
                                        }
                                    }

                                    if (e.Key.Equals(bc.ExceptConstant))
                                    {
                                        frmRuleOptionsDialog frmExceptions = new frmRuleOptionsDialog(parentStep.Folder, bc, bc.ExceptData);

                                        if (frmExceptions.ShowDialog(parentStep) == DialogResult.OK)
                                        {
                                            bc.ExceptData = frmExceptions.Data;
                                            bc.ExceptDataDesc = frmExceptions.Description;
                                            bc.ExceptHasData = frmExceptions.Data.Length > 0;

                                            parentStep.UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule, false);
                                        }
                                    }

                                }
                            }
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // Any exception raised during dispatch, including a failed form cast, is shown in
                // a modal dialog instead of propagating to the click handler.
                Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
                frm.ShowDialog();
            }
        }


    }
}
