using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Rule wizard step 6: the primary action (what happens to the message) and the further
	/// actions. Their settings are made through their links in the rule description.
	/// </summary>
	public class ucStep6 : BaseUCWizard
	{
		private System.Windows.Forms.Label lblPrimary;
		private System.Windows.Forms.ComboBox cmbPrimary;
		private System.Windows.Forms.Label lblActions;
		private System.Windows.Forms.CheckedListBox lstActions;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.Container components = null;

		public ucStep6()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				lblPrimary.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP6_LBLPRIMARY");
				lblActions.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP6_LBLACTIONS");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		#region Methods to Implement
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 6;
			StepCount = 8;
			Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP6_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP6_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// Removed again in GetNextStep and GetPrevStep. One removal per subscription keeps
				// a description click from being handled twice.
				if (!PropertiesMode)
					(this.FindForm() as frmWizard).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);

				ItemDataList.UpdateItem("ACTIONS", Folder.Component.Computer.Actions);

				PP_RuleTypeExEnum ruleType = (PP_RuleTypeExEnum)ItemDataList.GetItemValue("TYPE", PP_RuleTypeExEnum.GeneralRule);
				BaseAction primary = ItemDataList.GetItemValue("PRI_ACTION", null) as BaseAction;
				cmbPrimary.Items.Clear();
				lstActions.Items.Clear();
				foreach (BaseAction action in Folder.Component.Computer.Actions)
				{
					// An action is offered only when it shares at least one licence flag with the
					// computer and one type flag with the rule.
					if ((Folder.Component.Computer.LicenseType & action.LicenseType) == 0 || (ruleType & action.RuleType) == 0)
						continue;
					// Primary actions go to the drop-down, where only one can be chosen. All other
					// actions are independent check boxes.
					if (action.Primary)
					{
						cmbPrimary.Items.Add(action);
						// The stored primary action is selected when it is still offered. With
						// none stored, the Default one is selected, and if several are Default the
						// last one wins. If neither applies, nothing is selected and ValidateData
						// refuses to go on.
						if (action == primary || (primary == null && action.Default))
							cmbPrimary.SelectedItem = action;
					}
					else
						lstActions.Items.Add(action, action.Selected);
				}

				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// The chosen primary action is the selected one of its kind.
				foreach (BaseAction action in cmbPrimary.Items)
					action.Selected = (action == cmbPrimary.SelectedItem);
				// Stored even when nothing is chosen, so a null PRI_ACTION is written before the
				// check below returns false.
				ItemDataList.UpdateItem("PRI_ACTION", cmbPrimary.SelectedItem);
				for (int i = 0; i < lstActions.Items.Count; i++)
					((BaseAction)lstActions.Items[i]).Selected = lstActions.GetItemChecked(i);

				if (cmbPrimary.SelectedItem == null)
				{
					if (ShowMessages)
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP6_VALIDATION_NOPRIMARYACTION"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
			return new ucStep7();
		}

		public override BaseUCWizard GetPrevStep()
		{
			(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
			return new ucStep5();
		}
		#endregion

		private void cmbPrimary_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Loading)
				return;
			// Pushes the new choice into the actions and PRI_ACTION without a message. The result
			// is ignored here.
			ValidateData(false);
			UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
		}

		private void lstActions_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// Skipped while Loading is set, so filling the lists neither writes back nor redraws
			// the description.
			if (Loading)
				return;
			// The list takes the new state only after this event, so the action is set here.
			((BaseAction)lstActions.Items[e.Index]).Selected = (e.NewValue == CheckState.Checked);
			UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep6));
			this.lblPrimary = new System.Windows.Forms.Label();
			this.cmbPrimary = new System.Windows.Forms.ComboBox();
			this.lblActions = new System.Windows.Forms.Label();
			this.lstActions = new System.Windows.Forms.CheckedListBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// lblPrimary
			// 
			this.lblPrimary.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPrimary.Name = "lblPrimary";
			this.lblPrimary.Size = new System.Drawing.Size(492, 16);
			this.lblPrimary.Text = "primary action";
			// 
			// cmbPrimary
			// 
			this.cmbPrimary.DisplayMember = "Name";
			this.cmbPrimary.Dock = System.Windows.Forms.DockStyle.Top;
			this.cmbPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPrimary.Name = "cmbPrimary";
			this.cmbPrimary.TabIndex = 0;
			this.cmbPrimary.SelectedIndexChanged += new System.EventHandler(this.cmbPrimary_SelectedIndexChanged);
			// 
			// lblActions
			// 
			this.lblActions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblActions.Name = "lblActions";
			this.lblActions.Size = new System.Drawing.Size(492, 16);
			this.lblActions.Text = "actions";
			// 
			// lstActions
			// 
			this.lstActions.CheckOnClick = true;
			this.lstActions.DisplayMember = "Name";
			this.lstActions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstActions.Name = "lstActions";
			this.lstActions.TabIndex = 1;
			this.lstActions.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstActions_ItemCheck);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.Visible = false;
			// 
			// ucStep6
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lstActions);
			this.Controls.Add(this.lblActions);
			this.Controls.Add(this.cmbPrimary);
			this.Controls.Add(this.lblPrimary);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep6";
			this.Size = new System.Drawing.Size(492, 244);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
