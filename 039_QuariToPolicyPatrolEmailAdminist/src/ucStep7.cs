using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Rule wizard step 7: whether the rule always applies or only within a schedule.
	/// </summary>
	public class ucStep7 : BaseUCWizard
	{
		private System.Windows.Forms.RadioButton radioAlways;
		private System.Windows.Forms.RadioButton radioSchedule;
		private System.Windows.Forms.Panel panelSchedule;
		private Xceed.Editors.WinTextBox txtSchedule;
		private Xceed.Editors.WinButton btnSchedule;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.Container components = null;

		public ucStep7()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				radioAlways.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP7_RADIOALWAYS");
				radioSchedule.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP7_RADIOSCHEDULE");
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
			StepIndex = 7;
			StepCount = 8;
			Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP7_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP7_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// Removed again in GetNextStep and GetPrevStep, one removal per subscription.
				if (!PropertiesMode)
					(this.FindForm() as frmWizard).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);

				radioSchedule.Checked = ItemDataList.GetItemValueBool("USE_SCHEDULE", false);
				radioAlways.Checked = !radioSchedule.Checked;
				// Without a stored SCHEDULE_ID the Tag stays null, which ValidateData treats as no
				// schedule chosen.
				if (ItemDataList.ValueExists("SCHEDULE_ID"))
				{
					txtSchedule.Tag = ItemDataList.GetItemValueInt("SCHEDULE_ID", 0);
					txtSchedule.Text = ItemDataList.GetItemValueStr("SCHEDULE_NAME", "");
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
				ItemDataList.UpdateItem("USE_SCHEDULE", radioSchedule.Checked);
				// The chosen schedule is stored even when Always is selected, so switching back to
				// Schedule keeps it.
				if (txtSchedule.Tag != null)
				{
					ItemDataList.UpdateItem("SCHEDULE_ID", txtSchedule.Tag);
					ItemDataList.UpdateItem("SCHEDULE_NAME", txtSchedule.Text);
				}

				// A schedule is required only when Schedule is selected.
				if (radioSchedule.Checked && txtSchedule.Tag == null)
				{
					if (ShowMessages)
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP7_VALIDATION_NOSCHEDULESELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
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
			return new ucStep8();
		}

		public override BaseUCWizard GetPrevStep()
		{
			(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
			return new ucStep6();
		}
		#endregion

		#region Event Handling
		private void radioSchedule_CheckedChanged(object sender, EventArgs e)
		{
			// Runs even while loading, so the panel, disabled in the designer, follows the value
			// set in Init.
			panelSchedule.Enabled = radioSchedule.Checked;
			if (!Loading)
			{
				// Writes the choice without messages so the description drawn next reflects it.
				// The result is ignored.
				ValidateData(false);
				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
			}
		}

		private void btnSchedule_Click(object sender, EventArgs e)
		{
			try
			{
				frmSelectSchedule frm = new frmSelectSchedule();
				frm.FillList(Folder);
				// Cancel or an empty selection leaves the previous schedule in place.
				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK && frm.SelectedItem != null)
				{
					// The Tag holds the schedule ID and the text holds its name. ValidateData
					// copies both into SCHEDULE_ID and SCHEDULE_NAME.
					txtSchedule.Tag = frm.SelectedItem.ID;
					txtSchedule.Text = frm.SelectedItem.Name;
					ValidateData(false);
					UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
				}
				frm.Dispose();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep7));
			this.radioAlways = new System.Windows.Forms.RadioButton();
			this.radioSchedule = new System.Windows.Forms.RadioButton();
			this.panelSchedule = new System.Windows.Forms.Panel();
			this.txtSchedule = new Xceed.Editors.WinTextBox();
			this.btnSchedule = new Xceed.Editors.WinButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelSchedule.SuspendLayout();
			this.txtSchedule.BeginInit();
			this.SuspendLayout();
			// 
			// radioAlways
			// 
			this.radioAlways.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAlways.Name = "radioAlways";
			this.radioAlways.Size = new System.Drawing.Size(492, 20);
			this.radioAlways.TabIndex = 0;
			this.radioAlways.Text = "always";
			// 
			// radioSchedule
			// 
			this.radioSchedule.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSchedule.Name = "radioSchedule";
			this.radioSchedule.Size = new System.Drawing.Size(492, 20);
			this.radioSchedule.TabIndex = 1;
			this.radioSchedule.Text = "schedule";
			this.radioSchedule.CheckedChanged += new System.EventHandler(this.radioSchedule_CheckedChanged);
			// 
			// panelSchedule
			// 
			this.panelSchedule.Controls.Add(this.txtSchedule);
			this.panelSchedule.Controls.Add(this.btnSchedule);
			this.panelSchedule.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSchedule.Enabled = false;
			this.panelSchedule.Name = "panelSchedule";
			this.panelSchedule.Size = new System.Drawing.Size(492, 24);
			this.panelSchedule.TabIndex = 2;
			// 
			// txtSchedule
			// 
			this.txtSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSchedule.Name = "txtSchedule";
			this.txtSchedule.ReadOnly = true;
			this.txtSchedule.TabIndex = 0;
			// 
			// btnSchedule
			// 
			this.btnSchedule.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSchedule.Name = "btnSchedule";
			this.btnSchedule.Size = new System.Drawing.Size(24, 24);
			this.btnSchedule.TabIndex = 1;
			this.btnSchedule.Text = "...";
			this.btnSchedule.Click += new System.EventHandler(this.btnSchedule_Click);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.Visible = false;
			// 
			// ucStep7
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelSchedule);
			this.Controls.Add(this.radioSchedule);
			this.Controls.Add(this.radioAlways);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep7";
			this.Size = new System.Drawing.Size(492, 244);
			this.panelSchedule.ResumeLayout(false);
			this.txtSchedule.EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
