using System;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Link clicks in the rule description of the rule wizard and the rule properties: users,
	/// traffic and schedule go to their step (or page), a condition, exception or action opens
	/// its settings dialog.
	/// </summary>
	public class ComponentRuleDescriptionUtils
	{
		public static void Description_RangeClick(object sender, RangeClickEventArgs e)
		{
			// The rule description sits either in the wizard or in the properties window; any
			// other form is not expected here.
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
				// The property pages start with ucStep2, so page n is step n + 2.
				switch (e.Key)
				{
					case "USERS":
					case "EXCLUDEDUSERS":
						ShowStep(parentStep, "ucStep2", 0);
						return;
					case "PROTOCOL":
					case "TRAFFIC":
						ShowStep(parentStep, "ucStep3", 1);
						return;
					case "SCHEDULE":
						ShowStep(parentStep, "ucStep7", 5);
						return;
				}

				// One condition can match as condition or as exception, so the key is checked
				// against both constants.
				if (parentStep.ItemDataList.ValueExists("CONDITIONS"))
				{
					foreach (BaseCondition cond in (ArrayList)parentStep.ItemDataList.GetItemValue("CONDITIONS"))
					{
						if (e.Key.Equals(cond.CondConstant))
						{
							frmRuleOptionsDialog ruleOptDialog = new frmRuleOptionsDialog(parentStep.Folder, cond, cond.ConditionData);
							if (ruleOptDialog.ShowDialog(parentStep) == DialogResult.OK)
							{
								cond.ConditionData = ruleOptDialog.Data;
								cond.ConditionDataDesc = ruleOptDialog.Description;
								// HasData is true only when the dialog gives back non-empty data.
								cond.CondHasData = ruleOptDialog.Data.Length > 0;
								parentStep.UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
							}
						}

						if (e.Key.Equals(cond.ExceptConstant))
						{
							frmRuleOptionsDialog ruleOptDialog = new frmRuleOptionsDialog(parentStep.Folder, cond, cond.ExceptData);
							if (ruleOptDialog.ShowDialog(parentStep) == DialogResult.OK)
							{
								cond.ExceptData = ruleOptDialog.Data;
								cond.ExceptDataDesc = ruleOptDialog.Description;
								cond.ExceptHasData = ruleOptDialog.Data.Length > 0;
								parentStep.UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
							}
						}
					}
				}

				if (parentStep.ItemDataList.ValueExists("ACTIONS"))
				{
					foreach (BaseAction act in (ArrayList)parentStep.ItemDataList.GetItemValue("ACTIONS"))
					{
						if (e.Key.Equals(act.Constant))
						{
							frmRuleOptionsDialog ruleOptDialog = new frmRuleOptionsDialog(parentStep.Folder, act, act.ActionData);
							if (ruleOptDialog.ShowDialog(parentStep) == DialogResult.OK)
							{
								act.ActionData = ruleOptDialog.Data;
								act.ActionDataDesc = ruleOptDialog.Description;
								act.HasData = ruleOptDialog.Data.Length > 0;
								parentStep.UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
							}
							// Actions stop at the first match, while the condition loop goes
							// through every condition.
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}
		#endregion

		private static void ShowStep(BaseUCWizard parentStep, string StepName, int TabIndex)
		{
			if (parentStep.FindForm() is frmWizard)
			{
				// The wizard changes pages only when another step is showing; clicking a link for
				// the current step does nothing.
				if (parentStep.Name != StepName)
				{
					// Any name other than ucStep2 or ucStep3 yields ucStep7.
					BaseUCWizard step = (StepName == "ucStep2" ? new ucStep2() : StepName == "ucStep3" ? (BaseUCWizard)new ucStep3() : new ucStep7());
					(parentStep.FindForm() as frmWizard).SetCurrentStep(step, true);
				}
			}
			else
				(parentStep.FindForm() as frmProperties).SetCurrentTabIndex(TabIndex);
		}
	}
}
