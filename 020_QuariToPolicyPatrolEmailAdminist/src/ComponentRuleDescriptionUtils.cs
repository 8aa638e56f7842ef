/*
 * Routes a click on a linked range in a rule description to the place where that part of the rule
 * is edited. Description_RangeClick finds the form hosting the clicked control and passes that
 * form's current step to ShowRuleDescriptionDialog. Fixed keys for users, traffic and schedule
 * move a frmWizard to a step page or a frmProperties to a tab. Any other key is matched against
 * the condition and action objects that the step keeps in its ItemDataList under "CONDITIONS" and
 * "ACTIONS". A match opens frmRuleOptionsDialog, writes its result back into that object on OK,
 * and redraws the rule description.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentRuleDescriptionUtils
	{
		/// <summary>
		/// The sender must be a Control placed on a form. Any form that is not a frmWizard is cast
		/// to frmProperties.
		/// </summary>
		public static void Description_RangeClick(object sender, RangeClickEventArgs e)
		{
            Form fm = (sender as Control).FindForm();

            if (fm is frmWizard)
                ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog((fm as frmWizard).GetCurrentStep(), e);
            else
                ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog((fm as frmProperties).GetCurrentStep(), e);
		}
		#region ShowRuleDescriptionDialog
		public static void ShowRuleDescriptionDialog(BaseUCWizard parentStep, RangeClickEventArgs e)
		{
			try 
			{
				switch (e.Key)
				{
						//check general users
					case "USERS":
					// USERS and EXCLUDEDUSERS both lead to the first page: ucStep1 in the wizard,
					// or tab index 0 in the properties form.
					case "EXCLUDEDUSERS":
						if (parentStep.FindForm() is frmWizard)
						{
							// The step is replaced only when the wizard is not already on ucStep1,
							// so a click from that page keeps the current instance and its state.
							if (parentStep.Name != "ucStep1")
								(parentStep.FindForm() as frmWizard).SetCurrentStep(new ucStep1(),true);
						}
						else 
							(parentStep.FindForm() as frmProperties).SetCurrentTabIndex(0);
						// Navigation keys return here so they never reach the condition and action
						// search below.
						return;
						//check protocols, receivers and senders
					case "PROTOCOL":
					// PROTOCOL and TRAFFIC lead to ucStep2 in the wizard, or tab index 1 in the
					// properties form.
					case "TRAFFIC":
						if (parentStep.FindForm() is frmWizard)
						{
							if (parentStep.Name != "ucStep2")
								(parentStep.FindForm() as frmWizard).SetCurrentStep(new ucStep2(),true);
						}
						else 
							(parentStep.FindForm() as frmProperties).SetCurrentTabIndex(1);
						return;
						//check schedule
					case "SCHEDULE":
						// SCHEDULE leads to ucStep6 in the wizard, or tab index 5 in the
						// properties form.
						if (parentStep.FindForm() is frmWizard)
						{
							if (parentStep.Name != "ucStep6")
								(parentStep.FindForm() as frmWizard).SetCurrentStep(new ucStep6(),true);
						}
						else 
							(parentStep.FindForm() as frmProperties).SetCurrentTabIndex(5);
						return;
				}

				//check standard condition checkboxes
				if (parentStep.ItemDataList.ValueExists("CONDITIONS"))
				{
					// The stored value is cast straight to an ArrayList whose items are cast to
					// BaseCondition.
					ArrayList alTempChecked = (ArrayList)parentStep.ItemDataList.GetItemValue("CONDITIONS");
					foreach (BaseCondition cond in alTempChecked)
					{
						// Each checked condition is tested against both its condition key and its
						// exception key. This loop has no break, so it keeps scanning after a
						// match.
						if (e.Key.Equals(cond.CondConstant))
						{
							frmRuleOptionsDialog ruleOptDialog = new frmRuleOptionsDialog(parentStep.Folder,cond,cond.ConditionData);
							// The dialog is modal and owned by the step. Nothing is written back
							// unless it returns OK.
							if (ruleOptDialog.ShowDialog(parentStep) == System.Windows.Forms.DialogResult.OK)
							{
								cond.ConditionData = ruleOptDialog.Data;
								cond.ConditionDataDesc = ruleOptDialog.Description;
								// The has-data flag follows the returned Data: an empty string
								// gives false, and any character gives true.
								cond.CondHasData = ruleOptDialog.Data.Length > 0;
								// Redraws the description text so the new data description shows
								// in the link.
								parentStep.UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule,false);
							}
						}

						// Same flow for the exception side of the condition, using ExceptData and
						// its own description and flag.
						if (e.Key.Equals(cond.ExceptConstant))
						{
							frmRuleOptionsDialog ruleOptDialog = new frmRuleOptionsDialog(parentStep.Folder,cond,cond.ExceptData);
							if (ruleOptDialog.ShowDialog(parentStep) == System.Windows.Forms.DialogResult.OK)
							{
								cond.ExceptData = ruleOptDialog.Data;
								cond.ExceptDataDesc = ruleOptDialog.Description;
								cond.ExceptHasData = ruleOptDialog.Data.Length > 0;
								parentStep.UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule,false);
							}
						}
					}
				}

				//check standard action checkboxes
				if (parentStep.ItemDataList.ValueExists("ACTIONS"))
				{
					ArrayList alTempActionsChecked = (ArrayList)parentStep.ItemDataList.GetItemValue("ACTIONS");
					foreach (BaseAction act in alTempActionsChecked)
					{
						// An action carries a single key. The first match is handled and the loop
						// then stops.
						if (e.Key.Equals(act.Constant))
						{
							frmRuleOptionsDialog ruleOptDialog = new frmRuleOptionsDialog(parentStep.Folder,act,act.ActionData);
							if (ruleOptDialog.ShowDialog(parentStep) == System.Windows.Forms.DialogResult.OK)
							{
								act.ActionData = ruleOptDialog.Data;
								act.ActionDataDesc = ruleOptDialog.Description;
								act.HasData = ruleOptDialog.Data.Length > 0;
								parentStep.UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule,false);
							}
							break;
						}
					}
				}
				
			}
			catch(Exception ex)
			{
				// Any exception is shown in a modal frmException instead of leaving the click
				// handler.
				frmException frm = new frmException(ex);
				frm.ShowDialog();
				
			}

		}
		#endregion
	}
}
