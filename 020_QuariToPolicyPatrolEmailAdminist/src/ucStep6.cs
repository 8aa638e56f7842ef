/*
 * Wizard step six lets the user choose between no schedule and a schedule picked from a dialog,
 * and keeps that choice in the shared ItemDataList under USE_SCHEDULE, SCHEDULE_ID and
 * SCHEDULE_NAME. Init reads those items back into the radio buttons and text box. ValidateData
 * writes them again and refuses to advance when a schedule is requested but none was picked. Init
 * subscribes to the wizard's description RangeClick event outside properties mode, and GetNextStep
 * and GetPrevStep unsubscribe it before returning step 7 or step 5. Exceptions are caught and
 * shown in an exception dialog instead of propagating.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.UI;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;
	using Xceed.Editors;
	
	public class ucStep6 : BaseUCWizard
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelProtocolDetailsLeft;
		private System.Windows.Forms.RadioButton radioSchedule;
		private System.Windows.Forms.RadioButton radioNoSchedule;
		private Xceed.Editors.WinTextBox txtSchedule;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinButton btnBrowseSchedule;
		
		public ucStep6()
		{
			try
			{
				InitializeComponent();
				
				ResourceUtils.UpdateFont(this);
				// Restores the saved size here; Dispose saves it again, so the size persists
				// across visits.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				
				// set resources in designer can cause errors
				radioNoSchedule.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP6_RADIONOSCHEDULE");
				radioSchedule.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP6_RADIOUSESCHEDULE");
				btnBrowseSchedule.Text = ResourceUtils.GetString("BTN_BROWSE");
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex);
				frmException.ShowDialog();
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Size is saved only on an explicit dispose, not when called with disposing
					// false.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}
		
		public override void Init(out string Title, out string TitleDesc, out string InformationText,
			out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Reported as step 6 of a 7-step wizard.
			StepIndex = 6;
			StepCount = 7;
			Title = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP6_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP6_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
					
			EnableBack = true;
			EnableNext = true;
				
			try
			{
				// The handler attached here is removed in GetNextStep and GetPrevStep, so each
				// visit leaves one subscription at most once the user moves on.
				if (!this.PropertiesMode)
				{
					(this.FindForm() as frmWizard).ShowDescription = true;
					(this.FindForm() as frmWizard).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
				}

				// A missing USE_SCHEDULE item counts as false, so a new rule starts on the
				// no-schedule option.
				if (this.ItemDataList.GetItemValueBool("USE_SCHEDULE", false))
				{
					radioSchedule.Checked = true;
					// The Tag holds the schedule id; a null Tag means no schedule has been chosen.
					txtSchedule.Tag = this.ItemDataList.GetItemValue("SCHEDULE_ID");
					txtSchedule.TextBoxArea.Text = this.ItemDataList.GetItemValueStr("SCHEDULE_NAME", "");
				}
				else
				{
					radioNoSchedule.Checked = true;
				}

				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}
		
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// USE_SCHEDULE is written even when validation then fails.
				this.ItemDataList.UpdateItem("USE_SCHEDULE", radioSchedule.Checked);

				if (radioSchedule.Checked && (txtSchedule.Tag != null))
				{
					this.ItemDataList.UpdateItem("SCHEDULE_ID", txtSchedule.Tag);
					this.ItemDataList.UpdateItem("SCHEDULE_NAME", txtSchedule.TextBoxArea.Text);
				}
				else
				{
					// Without a chosen schedule the id and name are removed, so a stale selection
					// is not kept.
					this.ItemDataList.RemoveItem("SCHEDULE_ID");
					this.ItemDataList.RemoveItem("SCHEDULE_NAME");
				}
			
				// Returns false with USE_SCHEDULE already stored as true and the id and name
				// removed.
				if (radioSchedule.Checked && (txtSchedule.Tag == null))
				{
					// message
					if(ShowMessages)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP6_VALIDATION_NOSCHEDULESELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
			// An exception above falls through to here, so the step still counts as valid.
			return true;
		}
		
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				if (!this.PropertiesMode)
					(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
				return new ucStep7();
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
			// Null is returned only when creating the step or detaching the handler threw.
			return null;
		}
		
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				if (!this.PropertiesMode)
					(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
				return new ucStep5();
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
			return null;
		}
		
		private void radioNoSchedule_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radioNoSchedule.Checked)
				{
					// The browse button is a child of txtSchedule, so it is disabled along with
					// the text box.
					txtSchedule.Enabled = false;

					// While the step is loading, the description is refreshed once by Init
					// instead.
					if (!this.Loading)
					{
						UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}
		
		private void radioSchedule_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radioSchedule.Checked)
				{
					txtSchedule.Enabled = true;

					if (!this.Loading)
					{
						UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}

		private void btnBrowseSchedule_Click(object sender, System.EventArgs e)
		{
			frmSelectSchedule dlg = new frmSelectSchedule();
			
			dlg.FillList(Folder);
			// Only an OK result changes the selection; cancelling keeps the previous id and name.
			if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				txtSchedule.Tag= dlg.SelectedItem.ID;
				txtSchedule.TextBoxArea.Text = dlg.SelectedItem.Name;
			
				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, true);
			}
		}

		/// <summary>
		/// picCaption is hidden and only supplies the image that Init returns; the browse button is
		/// docked inside txtSchedule, whose text area is read-only.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep6));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.txtSchedule = new Xceed.Editors.WinTextBox();
			this.btnBrowseSchedule = new Xceed.Editors.WinButton();
			this.panelProtocolDetailsLeft = new System.Windows.Forms.Panel();
			this.radioSchedule = new System.Windows.Forms.RadioButton();
			this.radioNoSchedule = new System.Windows.Forms.RadioButton();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelClient.SuspendLayout();
			this.panelOptions.SuspendLayout();
			this.txtSchedule.BeginInit();
			this.txtSchedule.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelOptions);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.Location = new System.Drawing.Point(0, 0);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(492, 184);
			this.panelClient.TabIndex = 58;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.txtSchedule);
			this.panelOptions.Controls.Add(this.panelProtocolDetailsLeft);
			this.panelOptions.Controls.Add(this.radioSchedule);
			this.panelOptions.Controls.Add(this.radioNoSchedule);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(492, 68);
			this.panelOptions.TabIndex = 0;
			// 
			// txtSchedule
			// 
			this.txtSchedule.Controls.Add(this.txtSchedule.TextBoxArea);
			this.txtSchedule.Controls.Add(this.btnBrowseSchedule);
			this.txtSchedule.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtSchedule.DropDownButton = null;
			this.txtSchedule.Location = new System.Drawing.Point(16, 40);
			this.txtSchedule.Name = "txtSchedule";
			this.txtSchedule.Size = new System.Drawing.Size(476, 20);
			this.txtSchedule.TabIndex = 82;
			// 
			// txtSchedule.TextBoxArea
			// 
			this.txtSchedule.TextBoxArea.Name = "";
			this.txtSchedule.TextBoxArea.ReadOnly = true;
			this.txtSchedule.TextBoxArea.TabIndex = 0;
			this.txtSchedule.TextBoxArea.TabStop = false;
			this.txtSchedule.UIStyle = Xceed.UI.UIStyle.Flat;
			// 
			// btnBrowseSchedule
			// 
			this.btnBrowseSchedule.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnBrowseSchedule.Location = new System.Drawing.Point(450, 0);
			this.btnBrowseSchedule.Name = "btnBrowseSchedule";
			this.btnBrowseSchedule.Size = new System.Drawing.Size(24, 18);
			this.btnBrowseSchedule.TabIndex = 1;
			this.btnBrowseSchedule.Text = "...";
			this.btnBrowseSchedule.Click += new System.EventHandler(this.btnBrowseSchedule_Click);
			// 
			// panelProtocolDetailsLeft
			// 
			this.panelProtocolDetailsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelProtocolDetailsLeft.Location = new System.Drawing.Point(0, 40);
			this.panelProtocolDetailsLeft.Name = "panelProtocolDetailsLeft";
			this.panelProtocolDetailsLeft.Size = new System.Drawing.Size(16, 28);
			this.panelProtocolDetailsLeft.TabIndex = 2;
			// 
			// radioSchedule
			// 
			this.radioSchedule.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSchedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioSchedule.Location = new System.Drawing.Point(0, 20);
			this.radioSchedule.Name = "radioSchedule";
			this.radioSchedule.Size = new System.Drawing.Size(492, 20);
			this.radioSchedule.TabIndex = 1;
			this.radioSchedule.Text = "USE SCHEDULE";
			this.radioSchedule.CheckedChanged += new System.EventHandler(this.radioSchedule_CheckedChanged);
			// 
			// radioNoSchedule
			// 
			this.radioNoSchedule.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNoSchedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNoSchedule.Location = new System.Drawing.Point(0, 0);
			this.radioNoSchedule.Name = "radioNoSchedule";
			this.radioNoSchedule.Size = new System.Drawing.Size(492, 20);
			this.radioNoSchedule.TabIndex = 0;
			this.radioNoSchedule.Text = "NO SCHEDULE";
			this.radioNoSchedule.CheckedChanged += new System.EventHandler(this.radioNoSchedule_CheckedChanged);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 184);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(492, 4);
			this.splitter1.TabIndex = 59;
			this.splitter1.TabStop = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(232, 78);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 60;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep6
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.splitter1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((System.Byte)(0)));
			this.Name = "ucStep6";
			this.Size = new System.Drawing.Size(492, 188);
			this.panelClient.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.txtSchedule.EndInit();
			this.txtSchedule.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
