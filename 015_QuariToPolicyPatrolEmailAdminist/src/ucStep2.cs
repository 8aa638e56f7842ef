/*
 * Second page of a four-step wizard, where the user picks a sender address and an email template.
 * Init copies SEND_FROM, TEMPLATE_NAME and TEMPLATE_ID from the shared ItemDataList into two text
 * boxes, keeping the template id in txtTemplate.Tag. ValidateData writes all three back before
 * checking them, so edits are stored even when the step fails validation. The two "..." buttons
 * open selection dialogs that overwrite the boxes. GetNextStep and GetPrevStep build new ucStep3
 * and ucStep1 instances, so no control state carries over between visits.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region using directives...
	
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using System.Reflection;
	using Xceed.SmartUI;
	using Xceed.SmartUI.Controls;
	using Xceed.Grid;
	
	using QuariTo.PolicyPatrol.Email.Administration.Resources;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using Xceed.Editors;
	using Xceed.UI;
	#endregion

	public class ucStep2 : BaseUCWizard
	{
		private System.Windows.Forms.Label lblTemplate;
		private Xceed.Editors.WinTextBox txtTemplate;
		private Xceed.Editors.WinButton btnTemplate;
		private System.Windows.Forms.Label lblFrom;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinTextBox txtFrom;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinButton btnFrom;
		private System.ComponentModel.Container components = null;

		public ucStep2()
		{
			try
			{
				// required to init designer controls
				InitializeComponent();
			
				// update language dependend layout
				ResourceUtils.UpdateFont(this);
				// Paired with SaveControlSize in Dispose, so a size saved on close is applied here
				// on the next construction.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				lblFrom.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP2_LBLFROM");
				lblTemplate.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP2_LBLTEMPLATE");
				// Only the template button gets the localized caption; btnFrom keeps its designer
				// text "...".
				btnTemplate.Text = ResourceUtils.GetString("BTN_BROWSE");
			}
			catch(Exception Ex)
			{
				frmException Dlg = new frmException(Ex);
				Dlg.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					// Runs before base.Dispose so the control is still intact when its size is
					// recorded.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception Ex)
			{
				frmException Dlg = new frmException(Ex, Folder.Component);
				Dlg.ShowDialog();
			}
		}

		/// <summary>
		/// All out values are assigned before the try, so the wizard receives them even if loading
		/// the item data throws.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// provide wizard properties
			StepIndex			= 2;
			StepCount			= 4;
			Title				= ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP2_TITLE");
			TitleDesc			= ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP2_TITLEDESC");
			InformationText		= "";
			// picCaption is hidden and serves only as the holder of the step's image resource.
			WizardImage			= this.picCaption.Image;
			PropertiesImage		= this.picCaption.Image;
			EnableBack			= true;
			EnableNext			= true;

			try
			{
				// from
				txtFrom.Text = ItemDataList.GetItemValueStr("SEND_FROM", "");
				// If SEND_FROM is stored as "" the box falls back to the SYS_EMAIL_FROM system
				// parameter of the component's computer.
				if(txtFrom.Text.Length == 0)
					txtFrom.Text = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_EMAIL_FROM", "");

				// template
				txtTemplate.Text = ItemDataList.GetItemValueStr("TEMPLATE_NAME", "");
				// A null Tag means no template was chosen, which ValidateData rejects.
				if(ItemDataList.ValueExists("TEMPLATE_ID"))
					txtTemplate.Tag = ItemDataList.GetItemValueInt("TEMPLATE_ID", 0);
				else
					txtTemplate.Tag = null;
			}
			catch(Exception Ex)
			{
				frmException Dlg = new frmException(Ex, Folder.Component);
				Dlg.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// update items
				ItemDataList.UpdateItem("SEND_FROM", txtFrom.Text);
				ItemDataList.UpdateItem("TEMPLATE_NAME", txtTemplate.Text);
				ItemDataList.UpdateItem("TEMPLATE_ID", txtTemplate.Tag);

				// validate email
				if(txtFrom.Text.IndexOf("@") == -1)
				{
					if(ShowMessages)
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP2_VALIDATION_NOFROMSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				else if(txtTemplate.Tag == null)
				{
					if(ShowMessages)
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP2_VALIDATION_NOTEMPLATESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch(Exception Ex)
			{
				frmException Dlg = new frmException(Ex, Folder.Component);
				Dlg.ShowDialog();
			}
			// Also reached after an exception was shown above, in which case the step is reported
			// valid.
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// provide next step
				return new ucStep3();
			}
			catch(Exception Ex)
			{
				frmException Dlg = new frmException(Ex, Folder.Component);
				Dlg.ShowDialog();
			}
			// Reached only when building ucStep3 throws.
			return null;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// provide previous step
				return new ucStep1();
			}
			catch(Exception Ex)
			{
				frmException Dlg = new frmException(Ex, Folder.Component);
				Dlg.ShowDialog();
			}
			return null;
		}

		private void btnFrom_Click(object sender, System.EventArgs e)
		{
			// show select dialog
			try
			{
				frmSelectUser Dlg = new frmSelectUser(false);
				Dlg.FillList(Folder, true);
				if(Dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					// Replaces the whole field with the dialog's selection rather than appending
					// to it.
					this.txtFrom.Text = Dlg.SelectedNameAndAddresses;
				}
				Dlg.Dispose();
			}
			catch(Exception Ex)
			{
				frmException Dlg = new frmException(Ex, Folder.Component.Computer);
				Dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Unlike btnFrom_Click, exceptions in this handler are not caught here.
		/// </summary>
		private void btnTemplate_Click(object sender, System.EventArgs e)
		{	
			// show select dialog
			frmSelectTemplate Dlg = new frmSelectTemplate("EMAIL");
			// MiscUtils.ToInt32 turns the current Tag, which may be null, into the id passed to
			// the dialog.
			Dlg.FillListEx(Folder, MiscUtils.ToInt32(txtTemplate.Tag));
			if(Dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				txtTemplate.Text = Dlg.SelectedItem.Name;
				// Name and ID are set together so ValidateData stores a matching TEMPLATE_NAME and
				// TEMPLATE_ID.
				txtTemplate.Tag = Dlg.SelectedItem.ID;
			}
			Dlg.Dispose();
		}

		#region Component Designer generated code
		/// <summary>
		/// The template box is read-only, so its text changes only through the dialog and stays in
		/// step with Tag; top-docked controls are added in reverse order so lblFrom ends up at the
		/// top.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
			this.lblTemplate = new System.Windows.Forms.Label();
			this.txtTemplate = new Xceed.Editors.WinTextBox();
			this.btnTemplate = new Xceed.Editors.WinButton();
			this.lblFrom = new System.Windows.Forms.Label();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.txtFrom = new Xceed.Editors.WinTextBox();
			this.btnFrom = new Xceed.Editors.WinButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).BeginInit();
			this.txtTemplate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFrom)).BeginInit();
			this.txtFrom.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTemplate
			// 
			this.lblTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTemplate.Location = new System.Drawing.Point(0, 40);
			this.lblTemplate.Name = "lblTemplate";
			this.lblTemplate.Size = new System.Drawing.Size(496, 16);
			this.lblTemplate.TabIndex = 10;
			this.lblTemplate.Text = "template:";
			// 
			// txtTemplate
			// 
			this.txtTemplate.Controls.Add(this.txtTemplate.TextBoxArea);
			this.txtTemplate.Controls.Add(this.btnTemplate);
			this.txtTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplate.DropDownButton = null;
			this.txtTemplate.Location = new System.Drawing.Point(0, 56);
			this.txtTemplate.Name = "txtTemplate";
			this.txtTemplate.Size = new System.Drawing.Size(496, 20);
			this.txtTemplate.TabIndex = 1;
			this.txtTemplate.TextBoxArea.Name = "";
			this.txtTemplate.TextBoxArea.ReadOnly = true;
			this.txtTemplate.TextBoxArea.TabIndex = 0;
			this.txtTemplate.TextBoxArea.TabStop = false;
			this.txtTemplate.UIStyle = Xceed.UI.UIStyle.Standard;
			// 
			// btnTemplate
			// 
			this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnTemplate.Location = new System.Drawing.Point(470, 0);
			this.btnTemplate.Name = "btnTemplate";
			this.btnTemplate.Size = new System.Drawing.Size(24, 18);
			this.btnTemplate.TabIndex = 1;
			this.btnTemplate.Text = "...";
			this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
			// 
			// lblFrom
			// 
			this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFrom.Location = new System.Drawing.Point(0, 0);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(496, 16);
			this.lblFrom.TabIndex = 85;
			this.lblFrom.Text = "from:";
			// 
			// winPanel1
			// 
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 36);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(496, 4);
			this.winPanel1.TabIndex = 86;
			// 
			// txtFrom
			// 
			this.txtFrom.Controls.Add(this.txtFrom.TextBoxArea);
			this.txtFrom.Controls.Add(this.btnFrom);
			this.txtFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFrom.DropDownButton = null;
			this.txtFrom.Location = new System.Drawing.Point(0, 16);
			this.txtFrom.Name = "txtFrom";
			this.txtFrom.Size = new System.Drawing.Size(496, 20);
			this.txtFrom.TabIndex = 0;
			this.txtFrom.TextBoxArea.Name = "";
			this.txtFrom.TextBoxArea.SelectOnFocus = true;
			this.txtFrom.TextBoxArea.TabIndex = 0;
			this.txtFrom.UIStyle = Xceed.UI.UIStyle.Standard;
			// 
			// btnFrom
			// 
			this.btnFrom.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFrom.Location = new System.Drawing.Point(470, 0);
			this.btnFrom.Name = "btnFrom";
			this.btnFrom.Size = new System.Drawing.Size(24, 18);
			this.btnFrom.TabIndex = 1;
			this.btnFrom.Text = "...";
			this.btnFrom.Click += new System.EventHandler(this.btnFrom_Click);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(234, 90);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 87;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep2
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.txtTemplate);
			this.Controls.Add(this.lblTemplate);
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.txtFrom);
			this.Controls.Add(this.lblFrom);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2";
			this.Size = new System.Drawing.Size(496, 212);
			((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).EndInit();
			this.txtTemplate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFrom)).EndInit();
			this.txtFrom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
