/*
 * Routes a click on a linked part of a folder-report rule description to the place where that part
 * is edited. Description_RangeClick finds the hosting form and its current step, then passes the
 * clicked key to ShowFolderReportDescriptionDialog. That method moves a wizard to the matching
 * step, switches a properties form to the matching tab, or opens an options dialog for a matching
 * condition. Condition edits are written back into the ArrayList stored under CONDITIONS in the
 * step's ItemDataList, and the description is then rebuilt.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentFolderReportDescriptionUtils
	{
		/// <summary>
		/// Any form that is not a frmWizard is treated as a frmProperties, so one handler serves
		/// both views through their GetCurrentStep.
		/// </summary>
		public static void Description_RangeClick(object sender, RangeClickEventArgs e)
		{
			Form form = (sender as Control).FindForm();

			if (form is frmWizard)
			{
				ComponentFolderReportDescriptionUtils.ShowFolderReportDescriptionDialog((form as frmWizard).GetCurrentStep(), e);
			}
			else
			{
				ComponentFolderReportDescriptionUtils.ShowFolderReportDescriptionDialog((form as frmProperties).GetCurrentStep(), e);
			}
		}

		/// <summary>
		/// USERS and EXCLUDEDUSERS map to wizard step 2 or tab 0, FOLDERS to step 3 or tab 1,
		/// RECIPIENT to step 4 or tab 2, and INTERVAL and SCHEDULE to step 5 or tab 3. Any other
		/// key is looked up among the conditions, and any exception is shown in frmException
		/// instead of being rethrown.
		/// </summary>
		public static void ShowFolderReportDescriptionDialog(BaseUCWizard parentStep, RangeClickEventArgs e)
        {
            try
            {
                switch (e.Key)
                {
					case "USERS":
					case "EXCLUDEDUSERS":
						if ((parentStep as Control).FindForm() is frmWizard)
						{
                            // Leaving the switch here keeps the wizard on the step it already
                            // shows instead of replacing it with a fresh instance.
                            if (((Control)parentStep).Name.StartsWith("ucStep2"))
							{
                                break;
							}

							// TYPE defaults to 1 when it is absent, so a missing value opens the
							// admin variant; values other than 0 and 1 leave the step unchanged.
							switch(parentStep.ItemDataList.GetItemValueInt("TYPE", 1))
							{
								case 0: // user
									(((Control)parentStep).FindForm() as frmWizard).SetCurrentStep(new ucStep2_user(), true);
									break;
								case 1: // admin
									(((Control)parentStep).FindForm() as frmWizard).SetCurrentStep(new ucStep2_admin(), true);
									break;
							}
						}
						else
						{
							(((Control)parentStep).FindForm() as frmProperties).SetCurrentTabIndex(0);
						}
						break;
					case "FOLDERS":
						if ((parentStep as Control).FindForm() is frmWizard)
						{
							if (((Control)parentStep).Name.StartsWith("ucStep3"))
							{
								break;
							}
							(((Control)parentStep).FindForm() as frmWizard).SetCurrentStep(new ucStep3(), true);
						}
						else
						{
							(((Control)parentStep).FindForm() as frmProperties).SetCurrentTabIndex(1);
						}
						break;
					case "RECIPIENT":
						if ((parentStep as Control).FindForm() is frmWizard)
						{
							if (((Control)parentStep).Name.StartsWith("ucStep4"))
							{
								break;
							}

							switch (parentStep.ItemDataList.GetItemValueInt("TYPE", 1))
							{
								case 0: // user
									(((Control)parentStep).FindForm() as frmWizard).SetCurrentStep(new ucStep4_user(), true);
									break;
								case 1: // admin
									(((Control)parentStep).FindForm() as frmWizard).SetCurrentStep(new ucStep4_admin(), true);
									break;
							}
						}
						else
						{
							(((Control)parentStep).FindForm() as frmProperties).SetCurrentTabIndex(2);
						}
						break;
					case "INTERVAL":
					case "SCHEDULE":
						if ((parentStep as Control).FindForm() is frmWizard)
						{
							if (((Control)parentStep).Name.StartsWith("ucStep5"))
							{
								break;
							}
							(((Control)parentStep).FindForm() as frmWizard).SetCurrentStep(new ucStep5(), true);
						}
						else
						{
							(((Control)parentStep).FindForm() as frmProperties).SetCurrentTabIndex(3);
						}
						break;
					default:
						if ((parentStep as BaseUCWizard).ItemDataList.ValueExists("CONDITIONS"))
						{
							ArrayList conditions = (ArrayList)(parentStep as BaseUCWizard).ItemDataList.GetItemValue("CONDITIONS");
							// Each condition is checked against both its condition constant and
							// its exception constant, and the loop does not stop at the first
							// match.
							foreach (BaseCondition condition in conditions)
							{
                                if (e.Key.Equals(condition.CondConstant))
								{
                                    frmRuleOptionsDialog frm = new frmRuleOptionsDialog(parentStep.Folder, condition, condition.ConditionData);
                                    if (frm.ShowDialog(parentStep) == DialogResult.OK)
									{
										condition.ConditionData = frm.Data;
										condition.ConditionDataDesc = frm.Description;
										// For example, an empty Data of length 0 sets CondHasData
										// to false.
										condition.CondHasData = frm.Data.Length > 0;
										// Rebuilding the description after each accepted edit
										// makes the new values appear in the clickable text.
										parentStep.UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, false);
									}
                                }

								if (e.Key.Equals(condition.ExceptConstant))
								{
                                    frmRuleOptionsDialog frm = new frmRuleOptionsDialog(parentStep.Folder, condition, condition.ExceptData);
                                    if (frm.ShowDialog(parentStep) == DialogResult.OK)
									{
										condition.ExceptData = frm.Data;
										condition.ExceptDataDesc = frm.Description;
										condition.ExceptHasData = frm.Data.Length > 0;
										parentStep.UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, false);
									}
                                }
							}
						}
						break;
                }
            }
            catch(Exception ex)
            {
				frmException newFrm = new frmException(ex);
				newFrm.ShowDialog();
            }
        }        
	}
}
