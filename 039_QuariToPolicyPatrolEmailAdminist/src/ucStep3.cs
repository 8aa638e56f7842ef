using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Rule wizard step 3: the mail directions the rule applies to (internal or external, sent or
	/// received).
	/// </summary>
	public class ucStep3 : BaseUCWizard
	{
		private Xceed.Editors.WinCheckBox chkIntSent;
		private Xceed.Editors.WinCheckBox chkIntRec;
		private Xceed.Editors.WinCheckBox chkExtSent;
		private Xceed.Editors.WinCheckBox chkExtRec;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.Container components = null;

		public ucStep3()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				chkIntSent.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_CHKINTSENT");
				chkIntRec.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_CHKINTREC");
				chkExtSent.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_CHKEXTSENT");
				chkExtRec.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_CHKEXTREC");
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
			StepIndex = 3;
			StepCount = 8;
			Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// In properties mode ucStep2 subscribes the handler once for the whole form, so it
				// is added here only in the wizard.
				if (!PropertiesMode)
					(this.FindForm() as frmWizard).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);

				// Each direction defaults to checked when the item is absent, the same default
				// SavePropertyData uses.
				chkIntSent.Checked = ItemDataList.GetItemValueBool("TRAFFIC_INTSENT", true);
				chkIntRec.Checked = ItemDataList.GetItemValueBool("TRAFFIC_INTREC", true);
				chkExtSent.Checked = ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT", true);
				chkExtRec.Checked = ItemDataList.GetItemValueBool("TRAFFIC_EXTREC", true);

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
				// The flags are stored before the check, so the item list matches the boxes even
				// when validation fails.
				ItemDataList.UpdateItem("TRAFFIC_INTSENT", chkIntSent.Checked);
				ItemDataList.UpdateItem("TRAFFIC_INTREC", chkIntRec.Checked);
				ItemDataList.UpdateItem("TRAFFIC_EXTSENT", chkExtSent.Checked);
				ItemDataList.UpdateItem("TRAFFIC_EXTREC", chkExtRec.Checked);

				// At least one mail direction must stay checked.
				if (!chkIntSent.Checked && !chkIntRec.Checked && !chkExtSent.Checked && !chkExtRec.Checked)
				{
					if (ShowMessages)
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_VALIDATION_NOTRAFFICSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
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

		/// <summary>
		/// The handler is removed because the next page's Init adds it again, and double
		/// subscription would handle clicks twice.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
			return new ucStep4();
		}

		public override BaseUCWizard GetPrevStep()
		{
			(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
			return new ucStep2();
		}
		#endregion

		private void chkTraffic_CheckedChanged(object sender, EventArgs e)
		{
			// While Loading is true the description is not rebuilt on each box change; Init
			// rebuilds it once after setting all four boxes.
			if (!Loading)
				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
			this.chkIntSent = new Xceed.Editors.WinCheckBox();
			this.chkIntRec = new Xceed.Editors.WinCheckBox();
			this.chkExtSent = new Xceed.Editors.WinCheckBox();
			this.chkExtRec = new Xceed.Editors.WinCheckBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// chkIntSent
			// 
			this.chkIntSent.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkIntSent.Name = "chkIntSent";
			this.chkIntSent.Size = new System.Drawing.Size(492, 20);
			this.chkIntSent.TabIndex = 0;
			this.chkIntSent.Text = "internal sent";
			this.chkIntSent.CheckedChanged += new System.EventHandler(this.chkTraffic_CheckedChanged);
			// 
			// chkIntRec
			// 
			this.chkIntRec.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkIntRec.Name = "chkIntRec";
			this.chkIntRec.Size = new System.Drawing.Size(492, 20);
			this.chkIntRec.TabIndex = 1;
			this.chkIntRec.Text = "internal received";
			this.chkIntRec.CheckedChanged += new System.EventHandler(this.chkTraffic_CheckedChanged);
			// 
			// chkExtSent
			// 
			this.chkExtSent.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkExtSent.Name = "chkExtSent";
			this.chkExtSent.Size = new System.Drawing.Size(492, 20);
			this.chkExtSent.TabIndex = 2;
			this.chkExtSent.Text = "external sent";
			this.chkExtSent.CheckedChanged += new System.EventHandler(this.chkTraffic_CheckedChanged);
			// 
			// chkExtRec
			// 
			this.chkExtRec.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkExtRec.Name = "chkExtRec";
			this.chkExtRec.Size = new System.Drawing.Size(492, 20);
			this.chkExtRec.TabIndex = 3;
			this.chkExtRec.Text = "external received";
			this.chkExtRec.CheckedChanged += new System.EventHandler(this.chkTraffic_CheckedChanged);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.Visible = false;
			// 
			// ucStep3
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.chkExtRec);
			this.Controls.Add(this.chkExtSent);
			this.Controls.Add(this.chkIntRec);
			this.Controls.Add(this.chkIntSent);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep3";
			this.Size = new System.Drawing.Size(492, 244);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
