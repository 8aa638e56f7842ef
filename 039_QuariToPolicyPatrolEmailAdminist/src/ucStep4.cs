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
	/// Rule wizard step 4: the conditions of the rule, joined by OR or AND. The settings of a
	/// checked condition are made through its link in the rule description. ucStep5 shows the
	/// same list for the exceptions.
	/// </summary>
	public class ucStep4 : BaseUCWizard
	{
		private System.Windows.Forms.CheckedListBox lstConditions;
		private System.Windows.Forms.RadioButton radioOr;
		private System.Windows.Forms.RadioButton radioAnd;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.Container components = null;
		private bool g_exceptions = false;

		public ucStep4() : this(false)
		{
		}

		/// <summary>
		/// Exceptions picks which selection flag, resource keys, step index and neighbouring steps
		/// are used. It is set before anything reads it.
		/// </summary>
		protected ucStep4(bool Exceptions)
		{
			try
			{
				g_exceptions = Exceptions;
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				radioOr.Text = ResourceUtils.GetString(g_exceptions ? "PP4_RULES_WIZARD_STEP5_RADIOOR" : "PP4_RULES_WIZARD_STEP4_RADIOOR");
				radioAnd.Text = ResourceUtils.GetString(g_exceptions ? "PP4_RULES_WIZARD_STEP5_RADIOAND" : "PP4_RULES_WIZARD_STEP4_RADIOAND");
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
			StepIndex = g_exceptions ? 5 : 4;
			StepCount = 8;
			Title = ResourceUtils.GetString(g_exceptions ? "PP4_RULES_WIZARD_STEP5_TITLE" : "PP4_RULES_WIZARD_STEP4_TITLE");
			TitleDesc = ResourceUtils.GetString(g_exceptions ? "PP4_RULES_WIZARD_STEP5_TITLEDESC" : "PP4_RULES_WIZARD_STEP4_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// Subscribed only outside properties mode. GetNextStep and GetPrevStep remove it
				// again, and each subscription needs exactly one removal, or a click in the
				// description is handled twice.
				if (!PropertiesMode)
					(this.FindForm() as frmWizard).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);

				ItemDataList.UpdateItem("CONDITIONS", Folder.Component.Computer.Conditions);

				// Only the conditions of this licence and rule type are offered.
				PP_RuleTypeExEnum ruleType = (PP_RuleTypeExEnum)ItemDataList.GetItemValue("TYPE", PP_RuleTypeExEnum.GeneralRule);
				// The items are the condition objects themselves, so DisplayMember shows their
				// Name and check changes write straight to them.
				lstConditions.Items.Clear();
				foreach (BaseCondition condition in Folder.Component.Computer.Conditions)
				{
					// A condition is offered when it shares at least one licence flag with the
					// computer and one type flag with the rule. A rule type carrying two flags
					// matches a condition carrying either of them.
					if ((Folder.Component.Computer.LicenseType & condition.LicenseType) != 0 && (ruleType & condition.RuleType) != 0)
						lstConditions.Items.Add(condition, g_exceptions ? condition.ExceptSelected : condition.CondSelected);
				}

				// A missing value defaults to OR. Only radioOr has a handler, but the two buttons
				// share a container, so switching either way changes radioOr and redraws the
				// description.
				radioOr.Checked = ItemDataList.GetItemValueBool(g_exceptions ? "EXCEPTIONS_OR" : "CONDITIONS_OR", true);
				radioAnd.Checked = !radioOr.Checked;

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
				// Writes every check state back, so the conditions match the list even where
				// ItemCheck returned early while loading.
				for (int i = 0; i < lstConditions.Items.Count; i++)
				{
					BaseCondition condition = (BaseCondition)lstConditions.Items[i];
					if (g_exceptions)
						condition.ExceptSelected = lstConditions.GetItemChecked(i);
					else
						condition.CondSelected = lstConditions.GetItemChecked(i);
				}
				ItemDataList.UpdateItem(g_exceptions ? "EXCEPTIONS_OR" : "CONDITIONS_OR", radioOr.Checked);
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
			return g_exceptions ? (BaseUCWizard)new ucStep6() : new ucStep5();
		}

		public override BaseUCWizard GetPrevStep()
		{
			(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
			// Back from the exceptions leads to the conditions, a plain ucStep4. Back from the
			// conditions leads to step 3.
			return g_exceptions ? (BaseUCWizard)new ucStep4() : new ucStep3();
		}
		#endregion

		/// <summary>
		/// Does nothing while Loading is set, so checks made during setup neither write back nor
		/// redraw.
		/// </summary>
		private void lstConditions_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (Loading)
				return;
			// The list takes the new state only after this event, so the item is set here.
			BaseCondition condition = (BaseCondition)lstConditions.Items[e.Index];
			if (g_exceptions)
				condition.ExceptSelected = (e.NewValue == CheckState.Checked);
			else
				condition.CondSelected = (e.NewValue == CheckState.Checked);
			UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
		}

		private void radioOr_CheckedChanged(object sender, EventArgs e)
		{
			if (!Loading)
				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep4));
			this.lstConditions = new System.Windows.Forms.CheckedListBox();
			this.radioOr = new System.Windows.Forms.RadioButton();
			this.radioAnd = new System.Windows.Forms.RadioButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// lstConditions
			// 
			this.lstConditions.CheckOnClick = true;
			this.lstConditions.DisplayMember = "Name";
			this.lstConditions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstConditions.Name = "lstConditions";
			this.lstConditions.TabIndex = 0;
			this.lstConditions.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstConditions_ItemCheck);
			// 
			// radioOr
			// 
			this.radioOr.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.radioOr.Name = "radioOr";
			this.radioOr.Size = new System.Drawing.Size(492, 20);
			this.radioOr.TabIndex = 1;
			this.radioOr.Text = "any";
			this.radioOr.CheckedChanged += new System.EventHandler(this.radioOr_CheckedChanged);
			// 
			// radioAnd
			// 
			this.radioAnd.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.radioAnd.Name = "radioAnd";
			this.radioAnd.Size = new System.Drawing.Size(492, 20);
			this.radioAnd.TabIndex = 2;
			this.radioAnd.Text = "all";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.Visible = false;
			// 
			// ucStep4
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lstConditions);
			this.Controls.Add(this.radioOr);
			this.Controls.Add(this.radioAnd);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep4";
			this.Size = new System.Drawing.Size(492, 244);
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// Rule wizard step 5: the exceptions of the rule, the conditions' list of step 4 with their
	/// exception settings.
	/// </summary>
	public class ucStep5 : ucStep4
	{
		public ucStep5() : base(true)
		{
			// The base constructor has already run InitializeComponent, which named the control
			// ucStep4.
			this.Name = "ucStep5";
		}
	}
}
