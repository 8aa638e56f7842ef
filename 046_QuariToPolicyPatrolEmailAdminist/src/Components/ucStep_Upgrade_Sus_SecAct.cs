using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step that asks what happens to suspected spam: identify it, or move it to a
	/// monitoring folder. The choice goes to the item list as SUS_MOVETOFOLDER / SUS_FOLDERID (the
	/// report job step points its report at that folder) and to the suspected spam category.
	/// </summary>
	public class ucStep_Upgrade_Sus_SecAct : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard 
	{
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.RadioButton radioIdentify;
		private System.Windows.Forms.RadioButton radioMove;
		private System.Windows.Forms.Panel panelFolder;
		private System.Windows.Forms.TextBox txtFolder;
		private Xceed.Editors.WinButton btnFolder;
		private System.Windows.Forms.PictureBox picCaption;

		private System.ComponentModel.Container components = null;

		public ucStep_Upgrade_Sus_SecAct()
		{
			try
			{
				InitializeComponent();
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);

				lblInfo.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP5_LBLINFO");
				radioIdentify.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP5_RADIOIDENTIFY");
				radioMove.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP5_RADIOMOVE");
			}
			catch(Exception e)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e);
				frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) 
		{
			Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP5_TITLE");
			TitleDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP5_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			StepIndex = -1; 
			StepCount = 0;
			EnableBack = true;
			EnableNext = true;

			// The folder only counts while moving is chosen.
			int folderID = this.ItemDataList.GetItemValueInt("SUS_FOLDERID", 0);
			radioMove.Checked = this.ItemDataList.GetItemValueBool("SUS_MOVETOFOLDER", false);
			radioIdentify.Checked = !radioMove.Checked;
			// Tag holds the folder ID that ValidateData reads back. The text box only shows the
			// folder path.
			txtFolder.Tag = folderID;
			// A folder ID of 0 means no folder, and shows as an empty path.
			txtFolder.Text = folderID > 0 ? this.Folder.Component.Computer.FolderTreePath(folderID) : "";
			// This is set directly because CheckedChanged does not fire when Init leaves the radio
			// state unchanged.
			panelFolder.Enabled = radioMove.Checked;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				int folderID = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(txtFolder.Tag);
				// Move with no folder keeps the wizard on this step. With ShowMessages false it
				// fails without a message box.
				if (radioMove.Checked && folderID <= 0)
				{
					if (ShowMessages) MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOFOLDERSPECIFIED"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				this.ItemDataList.UpdateItem("SUS_MOVETOFOLDER", radioMove.Checked);
				// When Identify is chosen, the ID is reset to 0 so an earlier folder is not kept.
				this.ItemDataList.UpdateItem("SUS_FOLDERID", radioMove.Checked ? folderID : 0);
				// Code 3 moves the mail and 4 identifies it. For a move, PRI_DATA holds the folder
				// ID as decimal text, so folder 17 is stored as "17".
				ucStep_Upgrade_Known_PriAct.UpdateCategoryAction(this.Folder, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_SUSPECTEDSPAMCATEGORY_NAME"), radioMove.Checked ? 3 : 4, radioMove.Checked ? folderID.ToString() : "");
			}
			catch(Exception e)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,this.Folder.Component);
				frm.ShowDialog();
			}
			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			return new ucStep_Upgrade_Known_PriAct();
		}

		public override BaseUCWizard GetNextStep()
		{
			return new ucStep_Upgrade_ReportJob();
		}

		private void radioMove_CheckedChanged(object sender, System.EventArgs e)
		{
			panelFolder.Enabled = radioMove.Checked;
		}

		private void btnFolder_Click(object sender, System.EventArgs e)
		{
			// The folders of the monitoring component, as the action step offers them.
			PP_Component objComponent = Folder.Component.Computer.FindComponent("PPE_FOLDERS.DLL");
			// If the monitoring component is not installed, the button does nothing.
			if (objComponent != null)
			{
				frmMoveToFolder objForm = new frmMoveToFolder(objComponent.ParentFolder, false);
				if (objForm.ShowDialog(this) == DialogResult.OK)
				{
					this.txtFolder.Text = objForm.DestinationFolder.FolderTree;
					// Tag is updated together with the text so that validation sees the chosen
					// folder.
					this.txtFolder.Tag = objForm.DestinationFolder.FolderID;
				}
				// The form is disposed only after DestinationFolder has been read.
				objForm.Dispose();
			}
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Upgrade_Sus_SecAct));
			this.lblInfo = new System.Windows.Forms.Label();
			this.radioIdentify = new System.Windows.Forms.RadioButton();
			this.radioMove = new System.Windows.Forms.RadioButton();
			this.panelFolder = new System.Windows.Forms.Panel();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.btnFolder = new Xceed.Editors.WinButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelFolder.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(456, 92);
			this.lblInfo.TabIndex = 10;
			// 
			// radioIdentify
			// 
			this.radioIdentify.Checked = true;
			this.radioIdentify.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioIdentify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioIdentify.Name = "radioIdentify";
			this.radioIdentify.Size = new System.Drawing.Size(456, 20);
			this.radioIdentify.TabIndex = 11;
			this.radioIdentify.TabStop = true;
			// 
			// radioMove
			// 
			this.radioMove.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioMove.Name = "radioMove";
			this.radioMove.Size = new System.Drawing.Size(456, 20);
			this.radioMove.TabIndex = 12;
			this.radioMove.CheckedChanged += new System.EventHandler(this.radioMove_CheckedChanged);
			// 
			// panelFolder
			// 
			this.panelFolder.Controls.Add(this.txtFolder);
			this.panelFolder.Controls.Add(this.btnFolder);
			this.panelFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFolder.DockPadding.Left = 18;
			this.panelFolder.Enabled = false;
			this.panelFolder.Name = "panelFolder";
			this.panelFolder.Size = new System.Drawing.Size(456, 22);
			this.panelFolder.TabIndex = 13;
			// 
			// txtFolder
			// 
			this.txtFolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.ReadOnly = true;
			this.txtFolder.TabIndex = 0;
			this.txtFolder.Tag = 0;
			// 
			// btnFolder
			// 
			this.btnFolder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFolder.Name = "btnFolder";
			this.btnFolder.Size = new System.Drawing.Size(25, 22);
			this.btnFolder.TabIndex = 1;
			this.btnFolder.Text = "...";
			this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(214, 160);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 14;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep_Upgrade_Sus_SecAct
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelFolder);
			this.Controls.Add(this.radioMove);
			this.Controls.Add(this.radioIdentify);
			this.Controls.Add(this.lblInfo);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_Upgrade_Sus_SecAct";
			this.Size = new System.Drawing.Size(456, 304);
			this.panelFolder.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
