using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step that asks what happens to known spam: identify it (the default of the new
	/// category) or reject it. ValidateData stores the choice in the item list and in the primary
	/// action of the known spam category in PP4_ASCATEGORIES.
	/// </summary>
	public class ucStep_Upgrade_Known_PriAct : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard 
	{
		/// <summary>
		/// The controls are declared for the designer code below and are filled with localized text
		/// in the constructor.
		/// </summary>
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.RadioButton radioIdentify;
		private System.Windows.Forms.RadioButton radioReject;
		private System.Windows.Forms.PictureBox picCaption;

		private System.ComponentModel.Container components = null;

		public ucStep_Upgrade_Known_PriAct()
		{
			try
			{
				InitializeComponent();
				// Fonts are updated first, then the texts, so each label is laid out in the final
				// font.
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);

				lblInfo.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP2_LBLINFO");
				radioIdentify.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP2_RADIOIDENTIFY");
				radioReject.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP2_RADIOREJECT");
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
			Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP2_TITLE");
			TitleDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP2_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			StepIndex = -1; 
			StepCount = 0;
			EnableBack = true;
			EnableNext = true;

			// Primary action 4 identifies, 1 rejects (the codes of PP4_ASCATEGORIES.PRI_ACTION).
			radioReject.Checked = this.ItemDataList.GetItemValueInt("KNOWN_PRIACTION", 4) == 1;
			radioIdentify.Checked = !radioReject.Checked;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// This is stored in the item list so the choice comes back when the user returns
				// to this step.
				this.ItemDataList.UpdateItem("KNOWN_PRIACTION", this.radioReject.Checked ? 1 : 4);
				// The database is written on every pass through this step, not at the end of the
				// wizard.
				UpdateCategoryAction(this.Folder, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_KNOWNSPAMCATEGORY_NAME"), this.radioReject.Checked ? 1 : 4, "");
			}
			catch(Exception e)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,this.Folder.Component);
				frm.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Sets the primary action and its data of the live category with the given name.
		/// </summary>
		internal static void UpdateCategoryAction(PP_Folder Folder, string CategoryName, int PriAction, string PriData)
		{
			// If the table cannot be opened, the error is shown and no category is changed.
			CodeBase.Data4 categories = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES");
			if (Folder.Component.Computer.Codebase.errorCode != 0)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError objForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
				objForm.ShowDialog();
				objForm.Dispose();
				return;
			}
			CodeBase.Field4 nameField = new CodeBase.Field4(categories, "NAME");
			CodeBase.Field4 actionField = new CodeBase.Field4(categories, "PRI_ACTION");
			CodeBase.Field4 dataField = new CodeBase.Field4(categories, "PRI_DATA");
			CodeBase.Field4 lmDateField = new CodeBase.Field4(categories, "LM_DATE");
			CodeBase.Field4 lmUserField = new CodeBase.Field4(categories, "LM_USER");

			// The loop goes through every row in order and stops at the first live row whose name
			// matches. If none matches, nothing is written.
			for (categories.top(); categories.eof() == 0; categories.skip(1))
			{
				// The category is matched by its localized display name, after trailing spaces and
				// NULs are trimmed from the stored value.
				if (categories.deleted() == 0 && nameField.str().TrimEnd(' ', '\0').Equals(CategoryName))
				{
					categories.lockAll();
					actionField.assignInt(PriAction);
					// The value is written with a trailing NUL, the same padding that the name
					// comparison trims.
					dataField.assign(PriData + "\0");
					lmDateField.assign(DataUtils.CreateDBDate(DateTime.Now) + "\0");
					lmUserField.assignUnicode(Folder.Component.Computer.User.Username);
					categories.unlock();
					break;
				}
			}
			categories.close();
		}

		public override BaseUCWizard GetPrevStep()
		{
			return new ucStep_Upgrade_Actions();
		}

		public override BaseUCWizard GetNextStep()
		{
			return new ucStep_Upgrade_Sus_SecAct();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Upgrade_Known_PriAct));
			this.lblInfo = new System.Windows.Forms.Label();
			this.radioIdentify = new System.Windows.Forms.RadioButton();
			this.radioReject = new System.Windows.Forms.RadioButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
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
			// radioReject
			// 
			this.radioReject.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioReject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioReject.Name = "radioReject";
			this.radioReject.Size = new System.Drawing.Size(456, 20);
			this.radioReject.TabIndex = 12;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(214, 136);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep_Upgrade_Known_PriAct
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.radioReject);
			this.Controls.Add(this.radioIdentify);
			this.Controls.Add(this.lblInfo);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_Upgrade_Known_PriAct";
			this.Size = new System.Drawing.Size(456, 304);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
