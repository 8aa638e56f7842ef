/*
 * A wizard step control that shows read-only details of the folder's component and updates that
 * folder's audit fields in the PP4_FOLDERS table. The constructor replaces resource-key label
 * texts with localized strings. Init tells the hosting wizard the title, the images and that this
 * is step 1 of 1. LoadPropertyData fills the text boxes and copies the creation and last-modified
 * values into ItemDataList. SavePropertyData writes the current date and user into the
 * last-modified fields. Both data methods open the table, seek the folder ID on PK_TAG, and close
 * the table before returning.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStepComponent : BaseUCWizard
	{
		/// <summary>
		/// Hidden at runtime; Init hands its image to the wizard as both the wizard image and the
		/// properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinTextBox txtComponentDesc;
		private System.Windows.Forms.Label lblComponentDesc;
		private System.Windows.Forms.Panel panelSpe6;
		private Xceed.Editors.WinTextBox txtCopyright;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Panel panelSep2;
		private Xceed.Editors.WinTextBox txtVersion;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Panel panelSep5;
		private Xceed.Editors.WinTextBox txtFilename;
		private System.Windows.Forms.Label lblFilename;
		private System.Windows.Forms.Panel panelSep4;
		private Xceed.Editors.WinTextBox txtName;
		private System.Windows.Forms.Label lblName;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStepComponent()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			// Called after InitializeComponent so that every child control already exists when the
			// fonts are updated.
			Resources.ResourceUtils.UpdateFont(this);

			// The designer leaves the resource keys as label text; these lines swap them for the
			// localized strings.
			this.lblName.Text = Resources.ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLNAME");
			this.lblFilename.Text = Resources.ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLFILENAME");
			this.lblVersion.Text = Resources.ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLVERSION");
			this.lblCopyright.Text = Resources.ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLCOPYRIGHT");
			this.lblComponentDesc.Text = Resources.ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLCOMPONENTDESC");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Reports a single-step page with Back and Next enabled and empty information text.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			Title = Resources.ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLTITLE");
			TitleDesc = Resources.ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLTITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			StepIndex = 1;
			StepCount = 1;			
			EnableBack = true;
			EnableNext = true;
		}

		/// <summary>
		/// Every text box is read-only, so there is no input to check and the step always passes.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			return true;
		}

		public override bool LoadPropertyData(string ItemIdentifier)
		{
			System.Diagnostics.FileVersionInfo myFileVersionInfo;
			try
			{
				this.txtName.Text = Folder.Component.ComponentDescriptor.Name;
				this.txtFilename.Text = Folder.Component.ComponentDescriptor.Filename;
				this.txtComponentDesc.Text = Folder.Component.ComponentDescriptor.Description;
				this.txtCopyright.Text = Resources.ResourceUtils.GetString("FRM_MAINFORM_FRMABOUT_LBLCOPYRIGHT");
				try
				{
					// The file path joins the ComponentPath setting with the descriptor's
					// filename. Any failure here, such as a missing file, only sets the version to
					// "N/A" and loading continues.
					myFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(Utils.MiscUtils.MskePathFilename(Utils.RegUtils.GetPPString("ComponentPath"), Folder.Component.ComponentDescriptor.Filename));
					this.txtVersion.Text = myFileVersionInfo.FileVersion;
				}
				catch
				{
					this.txtVersion.Text = "N/A";
				}
				Data4 oData4 = new Data4(Folder.Component.Computer.Codebase, "PP4_FOLDERS");
				// A nonzero error code after opening means the table is unusable. The dialog is
				// shown and false is returned, while the text boxes filled above keep their
				// values.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError oError = new  Utils.frmDataError(Folder.Component.Computer.Codebase);
					oError.ShowDialog();
					oError.Dispose();
					return false;				
				}
				Field4 FolderIDField = new Field4(oData4, "FOLDER_ID");
				Field4 CrDateField = new Field4(oData4, "C_DATE");
				Field4 CrUserField = new Field4(oData4, "C_USER");
				Field4 LmDateField = new Field4(oData4, "LM_DATE");
				Field4 LmUserField = new Field4(oData4, "LM_USER");
				oData4.select("PK_TAG");
				// CodeBase seek returns 0 on an exact match. When no record matches, ItemDataList
				// is left unchanged.
				if (oData4.seek((double)Folder.FolderID) == 0)
				{
					ItemDataList.UpdateItem("C_DATE", CrDateField.str());
					ItemDataList.UpdateItem("C_USER", CrUserField.str());
					ItemDataList.UpdateItem("LM_DATE", LmDateField.str());
					ItemDataList.UpdateItem("LM_USER", LmUserField.str());
				}
				oData4.close();
			}
			catch (System.Exception Ex)
			{
				// Exceptions are only shown in a dialog. The method still returns true, so only a
				// failed table open reports false.
				Utils.frmException oException = new Utils.frmException(Ex, Folder.Component);
				oException.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Only the last-modified date and user are written; the name and description on the record
		/// are not changed.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				Data4 oData4 = new Data4(Folder.Component.Computer.Codebase, "PP4_FOLDERS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError oError = new  Utils.frmDataError(Folder.Component.Computer.Codebase);
					oError.ShowDialog();
					oError.Dispose();
					return false;				
				}
				Field4 FolderIDField = new Field4(oData4, "FOLDER_ID");
				Field4 NameField = new Field4(oData4, "NAME");
				Field4 MemoField = new Field4(oData4, "DESC");
				Field4 LmDateField = new Field4(oData4, "LM_DATE");
				Field4 LmUserField = new Field4(oData4, "LM_USER");

				oData4.select("PK_TAG");
				if (oData4.seek((double)Folder.FolderID) == 0)
				{
					// The table is locked around the two assignments and unlocked before it is
					// closed.
					oData4.lockAll();
					// The date string built by CreateDBDate is stored with a trailing NUL
					// character appended.
					LmDateField.assign(Utils.DataUtils.CreateDBDate(DateTime.Now) + "\0");
					LmUserField.assignUnicode(Folder.Component.Computer.User.Username);
					oData4.unlock();
				}
				oData4.close();
			}
			catch (System.Exception Ex)
			{
				Utils.frmException oException = new Utils.frmException(Ex, Folder.Component);
				oException.ShowDialog();
			}
			// Returns true both on success and after an exception has been displayed.
			return true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStepComponent));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.txtComponentDesc = new Xceed.Editors.WinTextBox();
			this.lblComponentDesc = new System.Windows.Forms.Label();
			this.panelSpe6 = new System.Windows.Forms.Panel();
			this.txtCopyright = new Xceed.Editors.WinTextBox();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.panelSep2 = new System.Windows.Forms.Panel();
			this.txtVersion = new Xceed.Editors.WinTextBox();
			this.lblVersion = new System.Windows.Forms.Label();
			this.panelSep5 = new System.Windows.Forms.Panel();
			this.txtFilename = new Xceed.Editors.WinTextBox();
			this.lblFilename = new System.Windows.Forms.Label();
			this.panelSep4 = new System.Windows.Forms.Panel();
			this.txtName = new Xceed.Editors.WinTextBox();
			this.lblName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.txtComponentDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCopyright)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFilename)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(8, 196);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// txtComponentDesc
			// 
			this.txtComponentDesc.Controls.Add(this.txtComponentDesc.TextBoxArea);
			this.txtComponentDesc.DropDownButton = null;
			this.txtComponentDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtComponentDesc.Location = new System.Drawing.Point(0, 176);
			this.txtComponentDesc.Name = "txtComponentDesc";
			this.txtComponentDesc.TextBoxArea.AcceptsReturn = true;
			this.txtComponentDesc.TextBoxArea.Multiline = true;
			this.txtComponentDesc.TextBoxArea.Name = "";
			this.txtComponentDesc.TextBoxArea.ReadOnly = true;
			this.txtComponentDesc.TextBoxArea.SelectOnFocus = true;
			this.txtComponentDesc.TextBoxArea.TabIndex = 0;
			this.txtComponentDesc.Size = new System.Drawing.Size(464, 60);
			this.txtComponentDesc.TabIndex = 47;
			this.txtComponentDesc.UIStyle = Xceed.UI.UIStyle.Blue;
			// 
			// lblComponentDesc
			// 
			this.lblComponentDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblComponentDesc.Location = new System.Drawing.Point(0, 160);
			this.lblComponentDesc.Name = "lblComponentDesc";
			this.lblComponentDesc.Size = new System.Drawing.Size(464, 16);
			this.lblComponentDesc.TabIndex = 42;
			this.lblComponentDesc.Text = "FRM_COMPONENTPROPERTIES_LBLCOMPONENTDESC";
			// 
			// panelSpe6
			// 
			this.panelSpe6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSpe6.Location = new System.Drawing.Point(0, 156);
			this.panelSpe6.Name = "panelSpe6";
			this.panelSpe6.Size = new System.Drawing.Size(464, 4);
			this.panelSpe6.TabIndex = 41;
			// 
			// txtCopyright
			// 
			this.txtCopyright.Controls.Add(this.txtCopyright.TextBoxArea);
			this.txtCopyright.DropDownButton = null;
			this.txtCopyright.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtCopyright.Location = new System.Drawing.Point(0, 136);
			this.txtCopyright.Name = "txtCopyright";
			this.txtCopyright.TextBoxArea.Name = "";
			this.txtCopyright.TextBoxArea.ReadOnly = true;
			this.txtCopyright.TextBoxArea.SelectOnFocus = true;
			this.txtCopyright.TextBoxArea.TabIndex = 0;
			this.txtCopyright.Size = new System.Drawing.Size(464, 20);
			this.txtCopyright.TabIndex = 46;
			this.txtCopyright.UIStyle = Xceed.UI.UIStyle.Blue;
			// 
			// lblCopyright
			// 
			this.lblCopyright.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCopyright.Location = new System.Drawing.Point(0, 120);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(464, 16);
			this.lblCopyright.TabIndex = 40;
			this.lblCopyright.Text = "FRM_COMPONENTPROPERTIES_LBLCOPYRIGHT";
			// 
			// panelSep2
			// 
			this.panelSep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep2.Location = new System.Drawing.Point(0, 116);
			this.panelSep2.Name = "panelSep2";
			this.panelSep2.Size = new System.Drawing.Size(464, 4);
			this.panelSep2.TabIndex = 35;
			// 
			// txtVersion
			// 
			this.txtVersion.Controls.Add(this.txtVersion.TextBoxArea);
			this.txtVersion.DropDownButton = null;
			this.txtVersion.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtVersion.Location = new System.Drawing.Point(0, 96);
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.TextBoxArea.Name = "";
			this.txtVersion.TextBoxArea.ReadOnly = true;
			this.txtVersion.TextBoxArea.SelectOnFocus = true;
			this.txtVersion.TextBoxArea.TabIndex = 0;
			this.txtVersion.Size = new System.Drawing.Size(464, 20);
			this.txtVersion.TabIndex = 45;
			this.txtVersion.UIStyle = Xceed.UI.UIStyle.Blue;
			// 
			// lblVersion
			// 
			this.lblVersion.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblVersion.Location = new System.Drawing.Point(0, 80);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(464, 16);
			this.lblVersion.TabIndex = 38;
			this.lblVersion.Text = "FRM_COMPONENTPROPERTIES_LBLVERSION";
			// 
			// panelSep5
			// 
			this.panelSep5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep5.Location = new System.Drawing.Point(0, 76);
			this.panelSep5.Name = "panelSep5";
			this.panelSep5.Size = new System.Drawing.Size(464, 4);
			this.panelSep5.TabIndex = 39;
			// 
			// txtFilename
			// 
			this.txtFilename.Controls.Add(this.txtFilename.TextBoxArea);
			this.txtFilename.DropDownButton = null;
			this.txtFilename.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilename.Location = new System.Drawing.Point(0, 56);
			this.txtFilename.Name = "txtFilename";
			this.txtFilename.TextBoxArea.Name = "";
			this.txtFilename.TextBoxArea.ReadOnly = true;
			this.txtFilename.TextBoxArea.SelectOnFocus = true;
			this.txtFilename.TextBoxArea.TabIndex = 0;
			this.txtFilename.Size = new System.Drawing.Size(464, 20);
			this.txtFilename.TabIndex = 44;
			this.txtFilename.UIStyle = Xceed.UI.UIStyle.Blue;
			// 
			// lblFilename
			// 
			this.lblFilename.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilename.Location = new System.Drawing.Point(0, 40);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(464, 16);
			this.lblFilename.TabIndex = 36;
			this.lblFilename.Text = "FRM_COMPONENTPROPERTIES_LBLFILENAME";
			// 
			// panelSep4
			// 
			this.panelSep4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep4.Location = new System.Drawing.Point(0, 36);
			this.panelSep4.Name = "panelSep4";
			this.panelSep4.Size = new System.Drawing.Size(464, 4);
			this.panelSep4.TabIndex = 37;
			// 
			// txtName
			// 
			this.txtName.Controls.Add(this.txtName.TextBoxArea);
			this.txtName.DropDownButton = null;
			this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtName.Location = new System.Drawing.Point(0, 16);
			this.txtName.Name = "txtName";
			this.txtName.TextBoxArea.Name = "";
			this.txtName.TextBoxArea.ReadOnly = true;
			this.txtName.TextBoxArea.SelectOnFocus = true;
			this.txtName.TextBoxArea.TabIndex = 0;
			this.txtName.Size = new System.Drawing.Size(464, 20);
			this.txtName.TabIndex = 43;
			this.txtName.UIStyle = Xceed.UI.UIStyle.Blue;
			// 
			// lblName
			// 
			this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblName.Location = new System.Drawing.Point(0, 0);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(464, 16);
			this.lblName.TabIndex = 34;
			this.lblName.Text = "FRM_COMPONENTPROPERTIES_LBLNAME";
			// 
			// ucStepComponent
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.txtComponentDesc);
			this.Controls.Add(this.lblComponentDesc);
			this.Controls.Add(this.panelSpe6);
			this.Controls.Add(this.txtCopyright);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.panelSep2);
			this.Controls.Add(this.txtVersion);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.panelSep5);
			this.Controls.Add(this.txtFilename);
			this.Controls.Add(this.lblFilename);
			this.Controls.Add(this.panelSep4);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Font=new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStepComponent";
			this.Size = new System.Drawing.Size(464, 236);
			((System.ComponentModel.ISupportInitialize)(this.txtComponentDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCopyright)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFilename)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
